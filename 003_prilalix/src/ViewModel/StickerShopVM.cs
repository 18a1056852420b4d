/*
 * Backs the sticker shop page. It exposes the shared sticker data set, cycles a banner index on a
 * timer while the page is shown, and turns taps into detail views, navigation or status changes on
 * list items. Downloads go through Windows background transfer in a group named "StickerShop":
 * DownloadSticker creates or looks up the operation, and HandleDownloader runs it, reports
 * progress and sets the final status. Two lazily created maps carry state between these steps, one
 * holding the live DownloadOperation per item URL and one holding its cancellation source.
 * DiscoverActiveDownload rebuilds that state from transfers that outlived the app, and Dispose
 * releases any cancellation sources still held.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using prilalix.Data;
using prilalix.Service;
using prilalix.Common;
using System.Windows.Input;
using System.Threading;
using Windows.UI.Xaml;

namespace prilalix.ViewModel
{
    public class StickerShopVM : BaseViewModel, IDisposable
    {
        /// <summary>
        /// Assigned from StickerService in the constructor, so this view model and the service
        /// share one data set, and the list items and banners bound here are the service's own
        /// objects.
        /// </summary>
        public StickerDataSet StickerDataSet { get; set; }
        private DispatcherTimer _displayTimer;

        /// <summary>
        /// Keyed by the download's RequestedUri.AbsoluteUri. HandleDownloader adds an entry and its
        /// finally block disposes and removes it, and Dispose uses IsValueCreated to skip work when
        /// no download ever ran.
        /// </summary>
        private System.Lazy<Dictionary<string, CancellationTokenSource>> CtsQueryMap = new System.Lazy<Dictionary<string, CancellationTokenSource>>();
        /// <summary>
        /// Keyed by the item's IosUrl, not the request URI. ProgressTapCommand and DownloadSticker
        /// with start false look up the operation here to pause or resume it.
        /// </summary>
        private System.Lazy<Dictionary<string, Windows.Networking.BackgroundTransfer.DownloadOperation>> DownloadsQueryMap = new System.Lazy<Dictionary<string, Windows.Networking.BackgroundTransfer.DownloadOperation>>();

        public StickerShopVM()
            : base(true)
        {
            var stickerService = DataCenter.GetService<StickerService>();
            StickerDataSet = stickerService.StickerDataSet;
        }

        public override void OnNavigatedTo(Windows.UI.Xaml.Navigation.NavigationEventArgs e)
        {
            bPageShown = true;

            var sticker = DataCenter.GetService<StickerService>();
            // Both requests are sent on every navigation to the page. Their results land in
            // StickerDataSet, which the banner timer reads.
            sticker.RequestChartletListFromServer();
            sticker.RemoteGetBanners();

            // Create the timer
            _displayTimer = new DispatcherTimer();
            _displayTimer.Interval = TimeSpan.FromSeconds(5);
            _displayTimer.Tick += (o, a) =>
            {
                if (StickerDataSet.BannerDatas != null && StickerDataSet.BannerDatas.Count > 0)
                {
                    // Wraps around. With 3 banners the index goes 0, 1, 2, and then, since 2 + 1
                    // is not less than 3, back to 0. A null or empty banner list leaves
                    // DisplayIndex unchanged.
                    if (DisplayIndex + 1 < StickerDataSet.BannerDatas.Count)
                    {
                        DisplayIndex++;
                    }
                    else
                    {
                        DisplayIndex = 0;
                    }
                }
            };
            _displayTimer.Start();
        }

        public override void OnNavigatedFrom(Windows.UI.Xaml.Navigation.NavigationEventArgs e)
        {
            base.OnNavigatedFrom(e);

            // The null check covers leaving the page without OnNavigatedTo having created a timer.
            if (_displayTimer != null)
            {
                _displayTimer.Stop();
                _displayTimer = null;
            }
        }

        public ICommand CommandStickerTapCommand
        {
            get
            {
                // A new command object is built on every get, unlike the cached commands below.
                // The handler matches the banner's Content against sticker names and opens the
                // first matching pack. It does nothing if the parameter is not a BannerData or if
                // no pack has that name.
                return new DelegateCommand<object>(p =>
                    {
                        var item = p as BannerData;
                        if (item == null)
                            return;

                        string content = item.Content;
                        var sticker = DataCenter.GetService<StickerService>();
                        var sticketShop_ListItem = sticker.StickerDataSet.StickerShopListData.FirstOrDefault(i => i.Data.Name == content);
                        if (sticketShop_ListItem != null)
                        {
                            var detailView = new prilalix.View.StickerDetailShow();
                            detailView.ShowStickerInfo(sticketShop_ListItem);
                        }
                    });
            }
        }

        private DelegateCommand<StickerShopListItemData> _listItemClickCommand;
        public DelegateCommand<StickerShopListItemData> ListItemClickCommand
        {
            get
            {
                if (_listItemClickCommand == null)
                {
                    // Built once and cached, so bindings always see the same command instance. The
                    // tapped list item is passed straight to the detail view.
                    _listItemClickCommand = new DelegateCommand<StickerShopListItemData>(item =>
                            {
                                var detailView = new prilalix.View.StickerDetailShow();
                                detailView.ShowStickerInfo(item);
                            });
                }
                return _listItemClickCommand;
            }
        }

        private DelegateCommand _appBarMyStickerCommand;
        public DelegateCommand AppBarMyStickerCommand
        {
            get
            {
                if (_appBarMyStickerCommand == null)
                {
                    _appBarMyStickerCommand = new DelegateCommand(() =>
                        {
                            // Navigates the app's root frame. If the window content is not a
                            // Frame, the tap is ignored.
                            var rootFrame = Windows.UI.Xaml.Window.Current.Content as Windows.UI.Xaml.Controls.Frame;
                            if (rootFrame != null)
                            {
                                rootFrame.Navigate(typeof(prilalix.View.StickerManagePage));
                            }
                        });
                }
                return _appBarMyStickerCommand;
            }
        }

        private int _displayIndex;
        public int DisplayIndex
        {
            get
            {
                return _displayIndex;
            }
            set
            {
                // Only a real change raises PropertyChanged. With a single banner, each tick
                // computes 0 + 1, which is not less than 1, and sets 0 again, so no notification
                // fires.
                if (_displayIndex != value)
                {
                    this._displayIndex = value;
                    RaisePropertyChanged(() => DisplayIndex);
                }
            }
        }

        private DelegateCommand<RoutedEventArgs> _freeBtnCommand;
        public DelegateCommand<RoutedEventArgs> FreeBtnCommand
        {
            get
            {
                if (_freeBtnCommand == null)
                {
                    _freeBtnCommand = new DelegateCommand<RoutedEventArgs>(args =>
                    {
                        // The item is read from the tapped element's DataContext, so the command
                        // relies on being raised from inside a list item template. The item is
                        // marked Possession directly, with no download.
                        var btn = args.OriginalSource as Windows.UI.Xaml.FrameworkElement;
                        var data = btn.DataContext as StickerShopListItemData;
                        data.Status = StickerStatus.Possession;
                    });
                }
                return _freeBtnCommand;
            }
        }

        private DelegateCommand<RoutedEventArgs> _downloadBtnCommand;
        public DelegateCommand<RoutedEventArgs> DownloadBtnCommand
        {
            get
            {
                if (_downloadBtnCommand == null)
                {
                    _downloadBtnCommand = new DelegateCommand<RoutedEventArgs>(args =>
                    {
                        var btn = args.OriginalSource as Windows.UI.Xaml.FrameworkElement;
                        var data = btn.DataContext as StickerShopListItemData;

                        // The status flips to Downloading before the async work begins, so the
                        // bound UI changes at once. DownloadSticker is not awaited, and
                        // HandleDownloader later sets Suspend or Undownload.
                        data.Status = StickerStatus.Downloading;
                        DownloadSticker(data, true);
                    });
                }
                return _downloadBtnCommand;
            }
        }


        public async void DiscoverActiveDownload()
        {
            // Uses the same group name as DownloadSticker, so only transfers started by this page
            // are returned.
            var currentGroup = Windows.Networking.BackgroundTransfer.BackgroundTransferGroup.CreateGroup("StickerShop");
            var downloads = await Windows.Networking.BackgroundTransfer.BackgroundDownloader.GetCurrentDownloadsForTransferGroupAsync(currentGroup);
            foreach (var download in downloads)
            {
                // Operations are matched back to list items by URL, and any without a matching
                // item are skipped.
                var data = StickerDataSet.StickerShopListData.QueryByUrl(download.RequestedUri.AbsoluteUri);
                if (data == null)
                    continue;

                // Completed operations are not stored, since there is nothing left to pause or
                // resume.
                if (download.Progress.Status != Windows.Networking.BackgroundTransfer.BackgroundTransferStatus.Completed)
                {
                    DownloadsQueryMap.Value[data.Data.IosUrl] = download;
                }
                switch (download.Progress.Status)
                {
                    case Windows.Networking.BackgroundTransfer.BackgroundTransferStatus.Running:
                        data.Status = StickerStatus.Downloading;
                        // Each running download is reattached without waiting, so the next
                        // operation in the list is handled at once.
                        var attachTask = HandleDownloader(download, data, false);
                        break;
                    case Windows.Networking.BackgroundTransfer.BackgroundTransferStatus.Canceled:
                        data.Status = StickerStatus.Undownload;
                        break;
                    // A completed transfer found here was never handled by this view model, so the
                    // pack is flagged as Suspend instead of being treated as installed.
                    case Windows.Networking.BackgroundTransfer.BackgroundTransferStatus.Completed:
                        data.Status = StickerStatus.Suspend;
                        break;
                    // Every other status, for example a paused or errored transfer, is shown as
                    // Pause so that ContinueBtnCommand can pick it up.
                    default:
                        data.Status = StickerStatus.Pause;
                        break;
                }
            }
        }

        private async void DownloadSticker(StickerShopListItemData data, bool start = true)
        {
            // With start false, no new operation is created. The stored one is resumed and
            // reattached. If none is stored, the call returns and the item keeps whatever status
            // the caller set.
            if (!start)
            {
                Windows.Networking.BackgroundTransfer.DownloadOperation activeDownload = null;
                if (DownloadsQueryMap.Value.TryGetValue(data.Data.IosUrl, out activeDownload) && activeDownload != null)
                {
                    await HandleDownloader(activeDownload, data, start);
                }
                return;
            }

            Uri sourceUri;
            // An IosUrl that is not an absolute URI ends the call quietly, leaving the item's
            // status as the caller set it.
            if (!Uri.TryCreate(data.Data.IosUrl, UriKind.Absolute, out sourceUri))
            {
                return;
            }

            Windows.Storage.StorageFile destFile = null;
            try
            {
                // The destination is a file named after the sticker in the temporary folder, and
                // it replaces any earlier file of that name. If the file cannot be created, no
                // download starts.
                destFile = await Windows.Storage.ApplicationData.Current.TemporaryFolder.CreateFileAsync(data.Data.Name, Windows.Storage.CreationCollisionOption.ReplaceExisting);
            }
            catch (Exception)
            {
                return;
            }

            var backgroundDownloader = new Windows.Networking.BackgroundTransfer.BackgroundDownloader();
            var currentGroup = Windows.Networking.BackgroundTransfer.BackgroundTransferGroup.CreateGroup("StickerShop");
            // Parallel behavior lets several sticker packs in the group download at the same time
            // rather than one after another.
            currentGroup.TransferBehavior = Windows.Networking.BackgroundTransfer.BackgroundTransferBehavior.Parallel;
            backgroundDownloader.TransferGroup = currentGroup;

            var download = backgroundDownloader.CreateDownload(sourceUri, destFile);

            await HandleDownloader(download, data, start);
        }

        private async Task HandleDownloader(Windows.Networking.BackgroundTransfer.DownloadOperation download, StickerShopListItemData data, bool start)
        {
            // Computes the percentage with integer division on the byte counts before it becomes a
            // double. For example, 1500 of 4000 bytes gives 150000 / 4000 = 37. When the total is
            // 0 or not yet known, HttpProgressValue is left as it was.
            var progressCallback = new Progress<Windows.Networking.BackgroundTransfer.DownloadOperation>(opt =>
            {
                double progressPercent = 0;
                if (opt.Progress.TotalBytesToReceive > 0)
                {
                    progressPercent = opt.Progress.BytesReceived * 100 / opt.Progress.TotalBytesToReceive;
                    data.HttpProgressValue = (int)progressPercent;
                }
            });

            // Stored again here so that freshly started operations can also be found by the pause
            // command while they run.
            DownloadsQueryMap.Value[data.Data.IosUrl] = download;

            // One cancellation source is made per run and stored under the request URI, so that
            // Dispose can release it if the view model is disposed mid-download.
            var cts = new System.Threading.CancellationTokenSource();
            CtsQueryMap.Value[download.RequestedUri.AbsoluteUri] = cts;

            try
            {
                if (start)
                {
                    await download.StartAsync().AsTask(cts.Token, progressCallback);
                }
                else
                {
                    // The range check relies on the order of the status enum, where
                    // PausedByApplication through PausedNoNetwork are the paused states. Only a
                    // paused operation gets Resume; a running one is simply reattached.
                    if (download.Progress.Status >= Windows.Networking.BackgroundTransfer.BackgroundTransferStatus.PausedByApplication && download.Progress.Status <= Windows.Networking.BackgroundTransfer.BackgroundTransferStatus.PausedNoNetwork)
                    {
                        download.Resume();
                    }
                    await download.AttachAsync().AsTask(cts.Token, progressCallback);
                }
                // Nothing here unpacks the pack, so a finished download is flagged as Suspend, as a
                // completed transfer is in DiscoverActiveDownload, not as installed.
                data.Status = StickerStatus.Suspend;
            }
            catch (TaskCanceledException)
            {
                data.Status = StickerStatus.Undownload;
            }
            catch (Exception)
            {
                data.Status = StickerStatus.Undownload;
            }
            finally
            {
                // This runs on success, cancellation and failure alike, so neither map keeps an
                // entry for an operation that has ended.
                this.DownloadsQueryMap.Value.Remove(data.Data.IosUrl);
                CancellationTokenSource cts2 = null;
                if (this.CtsQueryMap.IsValueCreated && this.CtsQueryMap.Value.TryGetValue(download.RequestedUri.AbsoluteUri, out cts2) && (cts2 != null))
                {
                    cts2.Dispose();
                    this.CtsQueryMap.Value.Remove(download.RequestedUri.AbsoluteUri);
                }
            }
        }

        private DelegateCommand<Windows.UI.Xaml.Input.TappedRoutedEventArgs> _progressTapCommand;
        public DelegateCommand<Windows.UI.Xaml.Input.TappedRoutedEventArgs> ProgressTapCommand
        {
            get
            {
                if (_progressTapCommand == null)
                {
                    _progressTapCommand = new DelegateCommand<Windows.UI.Xaml.Input.TappedRoutedEventArgs>(args =>
                        {
                            var btn = args.OriginalSource as Windows.UI.Xaml.FrameworkElement;
                            var data = btn.DataContext as StickerShopListItemData;
                            // The status becomes Pause at once. The operation itself is paused
                            // only if it is stored and still Running; otherwise only the displayed
                            // status changes.
                            data.Status = StickerStatus.Pause;

                            Windows.Networking.BackgroundTransfer.DownloadOperation d = null;

                            if (this.DownloadsQueryMap.Value.TryGetValue(data.Data.IosUrl, out d) && d != null &&
                                d.Progress.Status == Windows.Networking.BackgroundTransfer.BackgroundTransferStatus.Running)
                            {
                                DownloadsQueryMap.Value[data.Data.IosUrl].Pause();
                            }
                        });
                }
                return _progressTapCommand;
            }
        }

        private DelegateCommand<Windows.UI.Xaml.RoutedEventArgs> _continueBtnCommand;
        public DelegateCommand<Windows.UI.Xaml.RoutedEventArgs> ContinueBtnCommand
        {
            get
            {
                if (_continueBtnCommand == null)
                {
                    _continueBtnCommand = new DelegateCommand<Windows.UI.Xaml.RoutedEventArgs>(args =>
                        {
                            var btn = args.OriginalSource as Windows.UI.Xaml.FrameworkElement;
                            var data = btn.DataContext as StickerShopListItemData;
                            // Continue marks the item Downloading and calls DownloadSticker with
                            // start false, which resumes and reattaches the stored operation
                            // instead of creating a new file.
                            data.Status = StickerStatus.Downloading;
                            this.DownloadSticker(data, false);
                        });
                }
                return _continueBtnCommand;
            }
        }

        private DelegateCommand<RoutedEventArgs> _sendBtnCommand;
        public DelegateCommand<RoutedEventArgs> SendBtnCommand
        {
            get
            {
                if (_sendBtnCommand == null)
                {
                    _sendBtnCommand = new DelegateCommand<RoutedEventArgs>(args =>
                    {
                    });
                }
                return _sendBtnCommand;
            }
        }

        private bool disposed_;
        public void Dispose()
        {
            // SuppressFinalize follows the standard dispose pattern.
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            // The disposed_ flag makes repeated calls no-ops. Only the cancellation sources in
            // CtsQueryMap are disposed here.
            if (disposed_)
                return;

            if (disposing)
            {
                if (CtsQueryMap.IsValueCreated)
                {
                    foreach (var cts in CtsQueryMap.Value.Values)
                    {
                        cts.Dispose();
                    }
                }
            }

            disposed_ = true;
        }
    }
}
