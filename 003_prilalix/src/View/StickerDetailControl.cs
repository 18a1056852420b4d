/*
 * Shows the detail of one sticker pack and drives its single action button, which downloads,
 * sends, or exchanges the pack for star coins. The detail data lives in the StickerService's
 * shared StickerDataSet, and its Status and HttpProgressValue drive the button label and the
 * progress display. The constructor and Init both search a named background-transfer group for an
 * unfinished transfer of the pack's URL and reattach to it. A new download instead goes to a
 * temporary file, is unzipped into the user's online sticker folder and is then registered with
 * the sticker service. OnApplyTemplate must run before the button can be set up, and Init waits
 * for it through a TaskCompletionSource. Holding a sticker image opens a popup preview.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Input;
using nbiz.provider;
using Windows.ApplicationModel.Core;
using Windows.Networking.BackgroundTransfer;
using Windows.Storage;
using Windows.UI;
using Windows.UI.Core;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Controls.Primitives;
using Windows.UI.Xaml.Input;
using Windows.UI.Xaml.Media;
using Windows.UI.Xaml.Media.Animation;
using prilalix.Common;
using prilalix.Common.Controls;
using prilalix.Common.Utilities;
using prilalix.Data;
using prilalix.Service;
using prilalix.Service.Helpers;

namespace prilalix.View
{
    /// <summary>
    /// The style must supply an Image named CancelButton and a Button named DownloadButton, because
    /// OnApplyTemplate casts and subscribes to both directly.
    /// </summary>
    internal class StickerDetailControl : ContentControl
    {
        /// <summary>
        /// Selects which action the function button runs. None has no entry in the command map, so
        /// a click in that state does nothing.
        /// </summary>
        private enum FunctionType
        {
            None,
            Download,
            SendSticker,
            Exchange
        }

        /// <summary>
        /// Every download this control starts or looks up uses this group, which lets a transfer
        /// started earlier be found again by its URL.
        /// </summary>
        private const string kDownloadGroupName = "StickerDownload";

        Image _uiCancelButton;
        Button _functionButton;
        /// <summary>
        /// The operation most recently started or attached. Download and the cancel handlers read
        /// its status to decide whether to pause, resume or restart.
        /// </summary>
        DownloadOperation _download_opt;
        StickerShopListItemData _stickerShopItemData;
        /// <summary>
        /// Built lazily on the first click and keyed by FunctionType.
        /// </summary>
        Dictionary<FunctionType, Action> _buttonCommandMap;
        FunctionType _functionType;
        Popup _previewPopup;

        /// <summary>
        /// Holds the service's own data set object, so assigning StickerDetailData through it is
        /// seen by other code that reads the service's data set.
        /// </summary>
        public StickerDataSet DataSet { get; set; }

        /// <summary>
        /// Keeps CancelButton_Tapped to one run at a time, so taps during its one-second wait are
        /// ignored.
        /// </summary>
        bool _canceling;

        /// <summary>
        /// Set the first time an attached transfer finishes successfully, and never reset.
        /// </summary>
        bool _attachUnpackStarted;

        /// <summary>
        /// The data is stored in the shared data set first because CheckDownloadStatus, and later
        /// SetButtonState, read DataSet.StickerDetailData. DataContext is the control itself, so
        /// template bindings reach DataSet and the preview commands.
        /// </summary>
        public StickerDetailControl(StickerShopListItemData data)
        {
            this.Style = Application.Current.Resources["StickerDetailControlStyle"] as Style;
            var stickerService = DataCenter.GetService<StickerService>();
            stickerService.StickerDataSet.StickerDetailData = data;
            DataSet = stickerService.StickerDataSet;
            this.Name = "stickerdetailcontrol";
            _stickerShopItemData = data;
            this.DataContext = this;
            // This call is async void and is not awaited, so the constructor returns before the
            // transfer lookup finishes and possibly before the template is applied.
            CheckDownloadStatus();
        }

        /// <summary>
        /// Completed in OnApplyTemplate. Init awaits it so that SetButtonState never runs before
        /// _functionButton has been fetched from the template.
        /// </summary>
        private TaskCompletionSource<bool> _loadedSource = new TaskCompletionSource<bool>();

        protected override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
            _uiCancelButton = GetTemplateChild("CancelButton") as Image;
            _functionButton = GetTemplateChild("DownloadButton") as Button;
            // A default only. SetButtonState below replaces it from the pack's status.
            _functionType = FunctionType.Download;
            _loadedSource.TrySetResult(true);
            _functionButton.Click += ParseButtonCommand;
            _uiCancelButton.Tapped += CancelButton_Tapped;
            SetButtonState();
        }

        /// <summary>
        /// Runs the action for the current _functionType, which SetButtonState chose. A type with
        /// no map entry, such as None, falls through and the click is ignored.
        /// </summary>
        void ParseButtonCommand(object sender, RoutedEventArgs e)
        {
            if (_buttonCommandMap == null)
            {
                _buttonCommandMap = new Dictionary<FunctionType, Action>();
                _buttonCommandMap[FunctionType.Download] = Download;
                _buttonCommandMap[FunctionType.Exchange] = Exchange;
                _buttonCommandMap[FunctionType.SendSticker] = Send;
            }

            if (_buttonCommandMap.ContainsKey(_functionType))
            {
                _buttonCommandMap[_functionType]();
            }
        }

        /// <summary>
        /// The branches are checked in order, so an installed (Normal) pack always shows Send, even
        /// if it is also ordered or limited. When no branch matches, the button offers Download.
        /// </summary>
        void SetButtonState()
        {
            _functionButton.IsEnabled = true;
            // Normal status means the pack is already installed.
            if (DataSet.StickerDetailData.Status == prilalix.Data.StickerStatus.Normal)
            {
                _functionButton.Content = "给朋友发表情";
                _functionType = FunctionType.SendSticker;
            }
            else if (DataSet.StickerDetailData.Data.Order)
            {
                _functionButton.Content = "下载";
                _functionType = FunctionType.Download;
            }
                // 限量表情且隐藏兑换入口
            else if (DataSet.StickerDetailData.Data.IsPrivilegeChartlet)
            {
                // The pack is neither purchased nor still enabled, so it can no longer be
                // obtained. This is the only branch that disables the button.
                if (!DataSet.StickerDetailData.Data.PrivilegeInfo.Purchased && !DataSet.StickerDetailData.Data.PrivilegeInfo.Enabled)
                {
                    _functionButton.Content = "已下架";
                    _functionButton.IsEnabled = false;
                    _functionType = FunctionType.None;
                }
                else if (!DataSet.StickerDetailData.Data.PrivilegeInfo.Purchased)
                {
                    _functionButton.Content = "兑换";
                    _functionType = FunctionType.Exchange;
                }
                else
                {
                    _functionButton.Content = "下载";
                    _functionType = FunctionType.Download;
                }
            }
            else if (DataSet.StickerDetailData.Data.State == (int)StickerShelfStatus.Offline)
            {
                _functionButton.Content = "已下架";
                _functionType = FunctionType.None;
            }
            else
            {
                _functionButton.Content = "下载";
                _functionType = FunctionType.Download;
            }
        }

        #region SwipeAndDrag

        /// <summary>
        /// Either takes the given data or, when only a name is given, looks it up in
        /// StickerInfoQueryMap and falls back to a server request. If data is null and no info is
        /// found or no name is given, the current StickerDetailData is kept. After that it repeats
        /// the transfer check that CheckDownloadStatus performs.
        /// </summary>
        public async void Init(StickerShopListItemData data, string theStickerName = null)
        {
            if (data == null)
            {
                if (!string.IsNullOrEmpty(theStickerName))
                {
                    var service = DataCenter.GetService<StickerService>();
                    StickerInfoData stickerData = null;
                    if (!service.StickerInfoQueryMap.TryGetValue(theStickerName, out stickerData))
                    {
                        stickerData = await service.RequestChartletInfoFromServer(theStickerName);
                    }

                    if (stickerData != null)
                    {
                        StickerShopListItemData stickerShopListItemData = new StickerShopListItemData(stickerData);
                        DataSet.StickerDetailData = stickerShopListItemData;
                    }
                }
            }
            else
            {
                DataSet.StickerDetailData = data;
            }

            // SetButtonState touches _functionButton, which exists only after OnApplyTemplate has
            // completed this task.
            await _loadedSource.Task;

            SetButtonState();

            if (DataSet.StickerDetailData != null &&
                DataSet.StickerDetailData.Status != prilalix.Data.StickerStatus.Normal)
            {
                var transferGroup = BackgroundTransferGroup.CreateGroup(kDownloadGroupName);
                var downloads = await BackgroundDownloader.GetCurrentDownloadsForTransferGroupAsync(transferGroup);
                var download = downloads.FirstOrDefault(d => d.RequestedUri.AbsoluteUri == DataSet.StickerDetailData.Data.IosUrl);
                // The range relies on the order of BackgroundTransferStatus: Running (1) through
                // PausedNoNetwork (4) includes the three paused states. For example, a transfer
                // paused for lack of network (4) is reattached, while a completed one (5) is not.
                if (download != null && download.Progress.Status >= BackgroundTransferStatus.Running && download.Progress.Status <= BackgroundTransferStatus.PausedNoNetwork)
                {
                    if (download.Progress.Status != BackgroundTransferStatus.Running)
                    {
                        // -1 is the progress value used for a transfer that is not running. The
                        // cancel handlers set the same value.
                        DataSet.StickerDetailData.HttpProgressValue = -1;
                    }
                    await AttachDownload(download);
                }
            }
        }

        /// <summary>
        /// Does the same lookup as the tail of Init, but for the data passed to the constructor,
        /// and may run before the template exists. If both this method and Init attach to the same
        /// operation, the flag in AttachDownload still allows only one unpack.
        /// </summary>
        async void CheckDownloadStatus()
        {
            if (DataSet.StickerDetailData == null ||
                DataSet.StickerDetailData.Status == prilalix.Data.StickerStatus.Normal)
            {
                return;
            }

            var group = BackgroundTransferGroup.CreateGroup(kDownloadGroupName);
            var currentDownloads = await BackgroundDownloader.GetCurrentDownloadsForTransferGroupAsync(group);
            var pending = currentDownloads.FirstOrDefault(d => d.RequestedUri.AbsoluteUri == DataSet.StickerDetailData.Data.IosUrl);
            if (pending == null ||
                pending.Progress.Status < BackgroundTransferStatus.Running ||
                pending.Progress.Status > BackgroundTransferStatus.PausedNoNetwork)
            {
                return;
            }

            if (pending.Progress.Status != BackgroundTransferStatus.Running)
            {
                DataSet.StickerDetailData.HttpProgressValue = -1;
            }
            await AttachDownload(pending);
        }

        /// <summary>
        /// Reconnects to a download that survives in the transfer group. Because the transfer was
        /// not started here, unpacking is started here once the attached transfer has finished.
        /// </summary>
        async Task<bool> AttachDownload(DownloadOperation download)
        {
            // Each update is posted to the main view's dispatcher so that the bound progress value
            // changes on the UI thread.
            var progressCallback = new Progress<DownloadOperation>(async opt =>
            {
                await CoreApplication.MainView.CoreWindow.Dispatcher.RunAsync(CoreDispatcherPriority.Normal, () =>
                {
                    double total = 0;
                    // TotalBytesToReceive is 0 while the size is unknown. Skipping that case
                    // leaves the progress value unchanged and avoids dividing by zero.
                    if (opt.Progress.TotalBytesToReceive > 0)
                    {
                        // Integer percentage. For example, 512 of 2048 bytes gives 25. It is 100
                        // only once every byte has arrived.
                        total = opt.Progress.BytesReceived * 100 / opt.Progress.TotalBytesToReceive;
                        DataSet.StickerDetailData.HttpProgressValue = (int)total;
                    }
                });
            });
            // The token source lives only for the await below and is disposed in the finally
            // block.
            CancellationTokenSource cts = new CancellationTokenSource();
            // Stored so that Download and the cancel handlers act on this operation.
            _download_opt = download;

            bool success = true;
            try
            {
                // Any exception from the transfer, including a failure or a cancellation, is
                // turned into a false result, and no unpack follows.
                await download.AttachAsync().AsTask(cts.Token, progressCallback);
            }
            catch
            {
                success = false;
            }
            finally
            {
                cts.Dispose();
                cts = null;
            }
            // Unpacking runs once, even when the constructor and Init both attach the download.
            if (success && !_attachUnpackStarted)
            {
                _attachUnpackStarted = true;
                await DecompressSticker(DataSet.StickerDetailData);
            }
            return success;
        }

        /// <summary>
        /// The status is set to Normal on the UI thread before unzipping, so the button already
        /// shows the send action while unpacking runs. If unzipping or registration fails, the
        /// status goes back to Locked. On success the service is told the pack's name.
        /// </summary>
        async Task DecompressSticker(StickerShopListItemData data)
        {
            await CoreApplication.MainView.CoreWindow.Dispatcher.RunAsync(CoreDispatcherPriority.Normal, () =>
            {
                this.DataSet.StickerDetailData.Status = prilalix.Data.StickerStatus.Normal;
                SetButtonState();
            });
            bool bRet = await DoDecompressStickerEx(data);

            if (bRet)
            {
                StickerService _service = null;
                try
                {
                    _service = DataCenter.GetService<StickerService>();
                    string stickerFullPath = null;
                    PrilalixCoreProvider.GetUserOnlineChartletDirectory(ref stickerFullPath);
                    // Removes the LocalFolder path and one separator to get a relative path. For
                    // example, with LocalFolder "C:\L" and a directory "C:\L\X\", removing 5
                    // characters leaves "X\", and pack "abc" gives folder "X\abc". Because the
                    // name is appended directly, the directory must end in a separator.
                    string stickerParentName = stickerFullPath.Remove(0, ApplicationData.Current.LocalFolder.Path.Length + 1);
                    StorageFolder destinationFolder = await ApplicationData.Current.LocalFolder.GetFolderAsync(
                                stickerParentName + data.Data.Name
                            );
                    // Registers the unpacked folder with the service, then refreshes its data for
                    // the current emoji keyboard type.
                    await _service.EnumRoamingStickerData(destinationFolder, true);
                    _service.UpdateData(_service.CurrentEmojiKBType);
                }
                catch (Exception ex)
                {
                    // Any failure while locating or registering the folder counts as a failed
                    // install and leads to the Locked status below.
                    bRet = false;
                }
                if (bRet == false)
                {
                    await CoreApplication.MainView.CoreWindow.Dispatcher.RunAsync(CoreDispatcherPriority.Normal, () =>
                    {
                        this.DataSet.StickerDetailData.Status = prilalix.Data.StickerStatus.Locked;
                        SetButtonState();
                    });
                }
                else
                {
                    _service.NotifyDownloadSticker(data.Data.Name);
                }
            }
            else
            {
                await CoreApplication.MainView.CoreWindow.Dispatcher.RunAsync(CoreDispatcherPriority.Normal, () =>
                {
                    this.DataSet.StickerDetailData.Status = prilalix.Data.StickerStatus.Locked;
                    SetButtonState();
                });
            }
        }

        /// <summary>
        /// Opens the archive saved under the pack's name in the temporary folder, where
        /// StartDownload wrote it. If the file cannot be opened, stickerFile stays null and is
        /// still passed on.
        /// </summary>
        async Task<bool> DoDecompressStickerEx(StickerShopListItemData data)
        {
            bool bRet = false;
            string stickerName = data.Data.Name;
            StorageFile stickerFile = null; // 表情包文件（如果存在则将它解压到目标文件夹；如果不存在，表示已解压，删除解压目标文件夹）
            try
            {
                stickerFile =
                    await ApplicationData.Current.TemporaryFolder.GetFileAsync(stickerName);//temp folder
            }
            catch (Exception ex)
            {
            }
            StorageFolder destinationFolder = null;
            try
            {
                string stickerFullPath = null;
                PrilalixCoreProvider.GetUserOnlineChartletDirectory(ref stickerFullPath);
                string stickerParentName = stickerFullPath.Remove(0, ApplicationData.Current.LocalFolder.Path.Length + 1);
                // ReplaceExisting deletes any earlier contents of this pack's folder before
                // unzipping. If the folder cannot be created, the method returns false.
                destinationFolder = await ApplicationData.Current.LocalFolder.CreateFolderAsync(
                    stickerParentName + stickerName,
                    CreationCollisionOption.ReplaceExisting
                );
            }
            catch (Exception)
            {
                return bRet;
            }

            bRet = await ZipUtil.UnzipFiles(stickerFile, destinationFolder);
            return bRet;
        }

        /// <summary>
        /// Works like AttachDownload but starts a new operation and does no unpacking.
        /// StartDownload decides whether to unpack.
        /// </summary>
        async Task<bool> HandleDownload(DownloadOperation download)
        {
            var progressCallback = new Progress<DownloadOperation>(async opt =>
            {
                await CoreApplication.MainView.CoreWindow.Dispatcher.RunAsync(CoreDispatcherPriority.Normal, () =>
                {
                    double total = 0;
                    if (opt.Progress.TotalBytesToReceive > 0)
                    {
                        total = opt.Progress.BytesReceived * 100 / opt.Progress.TotalBytesToReceive;
                        DataSet.StickerDetailData.HttpProgressValue = (int)total;
                    }
                });
            });
            CancellationTokenSource cts = new CancellationTokenSource();
            _download_opt = download;

            bool success = true;
            try
            {
                await download.StartAsync().AsTask(cts.Token, progressCallback);
            }
            catch
            {
                success = false;
            }
            finally
            {
                cts.Dispose();
                cts = null;
            }
            return success;
        }

        /// <summary>
        /// Returns without downloading when the pack URL is not an absolute URI or the temporary
        /// file cannot be created. In that case the button keeps the disabled state that Download
        /// set.
        /// </summary>
        async void StartDownload()
        {
            Uri stickerUri;
            if (Uri.TryCreate(DataSet.StickerDetailData.Data.IosUrl, UriKind.Absolute, out stickerUri))
            {
                StorageFile storageFile;
                try
                {
                    // The file is named after the pack because DoDecompressStickerEx opens it by
                    // that name. ReplaceExisting discards any older file.
                    storageFile = await ApplicationData.Current.TemporaryFolder.CreateFileAsync(
                    DataSet.StickerDetailData.Data.Name, CreationCollisionOption.ReplaceExisting);
                }
                catch (Exception)
                {
                    return;
                }
                var downloader = new BackgroundDownloader();
                var transferGroup = BackgroundTransferGroup.CreateGroup(kDownloadGroupName);
                // Parallel behavior lets transfers in the group run at the same time rather than
                // one after another.
                transferGroup.TransferBehavior = BackgroundTransferBehavior.Parallel;
                downloader.TransferGroup = transferGroup;
                var download = downloader.CreateDownload(stickerUri, storageFile);

                // Only a successful transfer is unpacked. A failed or cancelled one leaves the
                // status unchanged.
                var retuslt = await HandleDownload(download);
                if (retuslt)
                {
                    await DecompressSticker(DataSet.StickerDetailData);
                }
            }
        }

        /// <summary>
        /// Pauses a running transfer and, after one second, marks progress as -1, without the
        /// _canceling guard that the Tapped handler uses.
        /// </summary>
        async void CancelButton_Click(object sender, RoutedEventArgs e)
        {
            _functionButton.IsEnabled = true;
            if (_download_opt != null && _download_opt.Progress.Status == BackgroundTransferStatus.Running)
            {
                _download_opt.Pause();
            }
            await Task.Delay(1000);
            DataSet.StickerDetailData.HttpProgressValue = -1;
        }

        /// <summary>
        /// Pauses rather than cancels. The paused status falls in the range Download resumes from,
        /// so a later click continues the same transfer. The cancel control stays non-tappable
        /// until Download enables it again.
        /// </summary>
        async void CancelButton_Tapped(object sender, TappedRoutedEventArgs e)
        {
            if (!_canceling)
            {
                _canceling = true;
                _functionButton.IsEnabled = true;
                _uiCancelButton.IsHitTestVisible = false;
                if (_download_opt != null && _download_opt.Progress.Status == BackgroundTransferStatus.Running)
                {
                    _download_opt.Pause();
                }
                await Task.Delay(1000);
                DataSet.StickerDetailData.HttpProgressValue = -1;
                _canceling = false;
            }
        }

        /// <summary>
        /// Moves the service's sticker flip view to this pack before sharing it to a session.
        /// </summary>
        void Send()
        {
            var stickerService = DataCenter.GetService<StickerService>();
            stickerService.ReposStickerFlipview(this.DataSet.StickerDetailData.Data.Name);
            ShareMessageToSessionTask.SendSticker(this.DataSet.StickerDetailData.Data.Name);
        }

        /// <summary>
        /// The button is disabled while downloading and the cancel control is made tappable. An
        /// existing operation is resumed only from a paused state. Otherwise a new download is
        /// started when none is held or the held one has ended.
        /// </summary>
        void Download()
        {
            _functionButton.IsEnabled = false;
            _uiCancelButton.IsHitTestVisible = true;
            // Resets the displayed progress, which may be -1 after a pause, before resuming or
            // restarting.
            DataSet.StickerDetailData.HttpProgressValue = 0;
            if (_download_opt != null)
            {
                // For example, after a cancel tap the status is PausedByApplication (2), which
                // lies in 2..4, so the transfer is resumed. While Running or Idle, neither branch
                // applies and nothing new starts.
                if (_download_opt.Progress.Status >= BackgroundTransferStatus.PausedByApplication &&
                    _download_opt.Progress.Status <= BackgroundTransferStatus.PausedNoNetwork)
                {
                    try
                    {
                        _download_opt.Resume();
                    }
                    catch { }
                }
                else if (_download_opt.Progress.Status == BackgroundTransferStatus.Completed ||
                         _download_opt.Progress.Status == BackgroundTransferStatus.Error ||
                         _download_opt.Progress.Status == BackgroundTransferStatus.Canceled)
                {
                    StartDownload();
                }
            }
            else
            {
                StartDownload();
            }
        }

        /// <summary>
        /// Checks the product with the server before spending anything. On success it only asks for
        /// confirmation showing the price, and the redeem runs when the left button is clicked. An
        /// already-purchased reply marks the pack purchased, so the button turns to Download. Other
        /// errors are shown as messages.
        /// </summary>
        async void Exchange()
        {
            var id = DataSet.StickerDetailData.Data.PrivilegeInfo.ID;
            var price = DataSet.StickerDetailData.Data.PrivilegeInfo.Price;
            var result = await StarCoinHelper.StartRequestCheckProductWithID(id);
            if (result.Error == StarCoinError.StarCoinNoError)
            {
                var message = string.Format("确定用{0}个星币兑换表情？", price);

                CommonMessageBox confirmBox = new CommonMessageBox();
                confirmBox.OnLeftButtonClicked += (s, e) => BuyChartlet(id);
                confirmBox.Show(message);
                return;
            }
            else if (result.Error == StarCoinError.RedeemProductError_IsPurchased)
            {
                DataSet.StickerDetailData.Data.PrivilegeInfo.Purchased = true;
                SetButtonState();
            }
            else
            {
                HandleResponseResult(result.Error);
            }
        }

        /// <summary>
        /// Called after every redeem attempt with its error code, whether it succeeded or not.
        /// </summary>
        public Action<StarCoinError> BuyChartletAction { get; set; }

        /// <summary>
        /// Both success and an already-purchased reply set Purchased, so SetButtonState picks the
        /// Download branch for the limited pack.
        /// </summary>
        async void BuyChartlet(long id)
        {
            var result = await StarCoinHelper.StartRequestRedeemProductWithID(id, null, null);
            if (result.Error == StarCoinError.StarCoinNoError)
            {
                DataSet.StickerDetailData.Data.PrivilegeInfo.Purchased = true;
                SetButtonState();
            }
            else if (result.Error == StarCoinError.RedeemProductError_IsPurchased)
            {
                DataSet.StickerDetailData.Data.PrivilegeInfo.Purchased = true;
                SetButtonState();
            }
            else
            {
                HandleResponseResult(result.Error);
            }

            if (BuyChartletAction != null)
            {
                BuyChartletAction(result.Error);
            }
        }

        /// <summary>
        /// Four known errors have their own text, and any other error gets the generic text set
        /// first. The map is rebuilt on each call.
        /// </summary>
        void HandleResponseResult(StarCoinError error)
        {
            string message = "兑换出错啦";
            var errorText = new Dictionary<StarCoinError, string>()
            {
                {StarCoinError.RedeemProductError_InsufficientBalance,"星币不够用？听说提升活跃度下月可以领取更多星币"},
            	{StarCoinError.RedeemProductError_PrizeOut,"奖品已全部抢完，看看其他奖品吧"},
            	{StarCoinError.CheckProductError_ScoreIsNotEnough,"赶紧提升活跃度吧，需要坚持不懈的哦"},
            	{StarCoinError.OutOfRange,"活动已经结束了哦，看看其他奖品吧"}
            };
            if (errorText.ContainsKey(error))
            {
                message = errorText[error];
            }

            YxMessageBox.ShowConfirmBox(message, "", null);
        }

        #endregion

        #region preview

        /// <summary>
        /// Each get returns a new command. The event's OriginalSource must be an Image whose
        /// DataContext is StickerPreviewData. The Started state opens a 120 by 120 preview near the
        /// touch, and any other holding state closes it.
        /// </summary>
        public ICommand StickerHoldingCommand
        {
            get
            {
                return new DelegateCommand<HoldingRoutedEventArgs>(
                    (e) =>
                    {
                        var data = ((e.OriginalSource as Image).DataContext as StickerPreviewData);
                        if (e.HoldingState == Windows.UI.Input.HoldingState.Started)
                        {
                            // Closes a preview left open by an earlier hold, so at most one popup
                            // is shown.
                            if (_previewPopup != null)
                            {
                                _previewPopup.IsOpen = false;
                                _previewPopup = null;
                            }
                            Windows.Foundation.Point position = e.GetPosition(Window.Current.Content);
                            _previewPopup = new Popup();
                            double vOffset = position.Y;
                            double hOffset = position.X;
                            // The popup sits 150 above the touch, or at 10 when that would go past
                            // the top. For example, Y 400 gives 250, and Y 100 gives 10.
                            if (vOffset - 150 <= 0)
                            {
                                vOffset = 10;
                            }
                            else
                            {
                                vOffset -= 150;
                            }
                            // It is centred 60 left of the touch and clamped to both edges. In a
                            // frame 480 wide, X 300 gives 240, X 450 gives 360 (480 minus 120),
                            // and X 30 gives 10.
                            if (hOffset + 60 >= (Window.Current.Content as Frame).ActualWidth)
                            {
                                hOffset = (Window.Current.Content as Frame).ActualWidth - 120;
                            }
                            else
                            {
                                if (hOffset - 60 <= 0)
                                {
                                    hOffset = 10;
                                }
                                else
                                {
                                    hOffset -= 60;
                                }
                            }

                            _previewPopup.VerticalOffset = vOffset;
                            _previewPopup.HorizontalOffset = hOffset;

                            var border = new Border();

                            border.Background = new SolidColorBrush(Colors.White);
                            border.BorderBrush = new SolidColorBrush(Colors.Gray);
                            border.BorderThickness = new Thickness(1);

                            var source = new AnimatedSource
                            {
                                DefaultUri = "ms-appx:///Assets/Chartlet/ChartletShopItemDefault.png",
                                Uri = data.NormalUrl
                            };

                            var image = new AnimatedImage()
                            {
                                Width = 120,
                                Height = 120,
                                Source = source,
                                Stretch = Stretch.Uniform
                            };
                            border.Child = image;
                            _previewPopup.Child = border;
                            _previewPopup.IsOpen = true;
                        }
                        else
                        {
                            if (_previewPopup != null)
                            {
                                _previewPopup.IsOpen = false;
                                _previewPopup = null;
                            }
                        }
                    }
                );
            }
        }

        /// <summary>
        /// Closes any open preview when pointer capture is lost, whatever the holding state was.
        /// Each get also returns a new command.
        /// </summary>
        public ICommand StickerPointerCaptureLostCommand
        {
            get
            {
                return new DelegateCommand<object>(
                    (e) =>
                    {
                        //remove popup
                        if (_previewPopup != null)
                        {
                            _previewPopup.IsOpen = false;
                            _previewPopup = null;
                        }
                    }
            );
            }
        }
        #endregion

    }
}
