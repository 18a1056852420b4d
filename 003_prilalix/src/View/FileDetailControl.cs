/*
 * Shows a file message and manages its download. Init parses the message body into FileData and
 * returns if a file for its MD5 already exists locally; otherwise it reattaches to a live
 * background download in the "FileDownload" group with the same URL. The Download button either
 * resumes a paused operation or starts a new one into the temporary folder. Progress callbacks
 * write a percentage into MsgData.HttpProgressValue. After a download succeeds, MoveTempFile
 * copies the file into the user cache directory, records it with FileTransferProvider and switches
 * the buttons on the UI thread. The handlers share _download_opt: Cancel pauses it and Download
 * resumes it.
 */
#pragma warning disable 1591

namespace prilalix.View
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;

    using Windows.Networking.BackgroundTransfer;
    using Windows.Storage;
    using Windows.UI.Xaml;
    using Windows.UI.Xaml.Controls;

    using nbiz.provider;

    using prilalix.Common.Utilities;
    using prilalix.Data;
    using Windows.ApplicationModel.Core;

    internal class FileDetailControl : ContentControl
    {
        #region Construct

        public FileDetailControl()
        {
            // The template in this style must supply parts named DownloadButton, OpenButton and
            // CancelButton, which OnApplyTemplate looks up.
            this.Style = Application.Current.Resources["FileDetailControlStyle"] as Style;

            // Template bindings resolve against the control itself, so paths such as FileData and
            // MsgData point at these properties.
            this.DataContext = this; //如果不绑定，alpha的动画周期到了之后会有问题           
        }

        protected override void OnApplyTemplate()
        {
            base.OnApplyTemplate();

            this._uiDownloadButton = this.GetTemplateChild("DownloadButton") as Button;
            this._uiOpenButton = this.GetTemplateChild("OpenButton") as Button;
            this._uiCancelButton = this.GetTemplateChild("CancelButton") as Button;

            // If any of the three parts is missing, no Click handler is attached at all, and every
            // button stays inert.
            if (this._uiDownloadButton == null || this._uiOpenButton == null || this._uiCancelButton == null)
            {
                return;
            }

            this._uiDownloadButton.Click += DownloadButton_Click;
            this._uiOpenButton.Click += OpenButton_Click;
            this._uiCancelButton.Click += CancelButton_Click;
        }
        #endregion
        #region Public Properties

        public FileMsgInfo FileData { get; set; }

        public prilalix.Data.SessionMsgData MsgData { get; set; }

        #endregion

        #region Public Methods

        /// <summary>
        /// FileData and MsgData are set before the first await, and the click handlers dereference
        /// both, so Init has to run before any button is used.
        /// </summary>
        public async void Init(prilalix.Data.SessionMsgData data)
        {
            this.FileData = new FileMsgInfo();
            this.FileData.ParseFileMsgInfo(data.MsgBody);
            this.MsgData = data;

            string QRFilepath = null;
            // A stored path whose file still exists means the download already finished, so there
            // is nothing to reattach.
            FileTransferProvider.GetFilepathByMD5(this.FileData.MD5, out QRFilepath);

            if (!string.IsNullOrEmpty(QRFilepath) && FileUtil.IsFileExist(QRFilepath, false))
            {
                return;
            }

            // CreateGroup with the same name as StartDownload reaches downloads started earlier,
            // including those from a previous run of the app.
            BackgroundTransferGroup group = BackgroundTransferGroup.CreateGroup(kDownloadGroupName);
            IReadOnlyList<DownloadOperation> downloads = await BackgroundDownloader.GetCurrentDownloadsForTransferGroupAsync(group);

            // Matches on the exact absolute URI string; only the first matching operation is used.
            var download = downloads.FirstOrDefault(d => d.RequestedUri.AbsoluteUri == this.FileData.Url);
            if (download != null)
            {
                // By the order of BackgroundTransferStatus, this range covers Running plus the
                // three paused states (application, costed network, no network). Idle, Completed,
                // Canceled and Error are skipped.
                if (download.Progress.Status >= BackgroundTransferStatus.Running && download.Progress.Status <= BackgroundTransferStatus.PausedNoNetwork)
                {
                    if (download.Progress.Status != BackgroundTransferStatus.Running)
                    {
                        // -1 marks a paused download, the same value CancelButton_Click sets after
                        // pausing.
                        this.MsgData.HttpProgressValue = -1;
                    }
                    // AttachAsync is awaited until the transfer ends, so the file is moved only
                    // once the transfer has finished without an exception.
                    if (await this.AttachDownload(download))
                    {
                        await this.MoveTempFile();
                    }
                }
            }
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Returns true when AttachAsync completes and false on any exception. On false,
        /// _download_opt is cleared so the next Download click starts a fresh download through
        /// StartDownload.
        /// </summary>
        private async System.Threading.Tasks.Task<bool> AttachDownload(DownloadOperation download)
        {
            // 创建 Progress处理对象，会反复执行
            var progressCallback = new Progress<DownloadOperation>(this.HandleAttachProgress);

            // Stored so that the Cancel and Download buttons can pause and resume this operation
            // while the await below is pending.
            this._download_opt = download;

            // 当超时时会抛出异常， 需要使用此对象标识
            System.Threading.CancellationTokenSource cts = new System.Threading.CancellationTokenSource();

            bool error = true;

            try
            {
                //Download started. This method will not return until the transfer carries on until completion so we run it in a task.
                await download.AttachAsync().AsTask(cts.Token, progressCallback);   // This method will loop in progress callback!
            }
            catch
            {
                error = false;
                this._download_opt = null;
            }
            finally
            {
                cts.Dispose();
                cts = null;
            }

            return error;
        }

        private async System.Threading.Tasks.Task MoveTempFile()
        {
            string folderPath;

            PrilalixCoreProvider.GetUserCacheDirectory(UserCacheDirectoryType.File, out folderPath);

            string relativePath = folderPath.Remove(0, ApplicationData.Current.LocalFolder.Path.Length + 1);
            
            bool error = true;
            try
            {
                // The temporary file is named by the MD5, the same name StartDownload gave it.
                using (var rs = await ApplicationData.Current.TemporaryFolder.OpenStreamForReadAsync(this.FileData.MD5))
                {
                    StorageFolder folder = await ApplicationData.Current.LocalFolder.CreateFolderAsync(relativePath, CreationCollisionOption.OpenIfExists);
                    // ReplaceExisting overwrites any earlier copy with the same MD5.
                    using (Stream writeStream = await folder.OpenStreamForWriteAsync(this.FileData.MD5, Windows.Storage.CreationCollisionOption.ReplaceExisting))
                    {
                        await rs.CopyToAsync(writeStream);
                    }
                }

                // The temporary file is deleted only after the copy succeeded. An exception at any
                // step skips the record below.
                StorageFile file = await ApplicationData.Current.TemporaryFolder.GetFileAsync(this.FileData.MD5);
                await file.DeleteAsync();
            }
            catch
            {
                error = false;
            }

            if (error)
            {
                FileTransData data = new nbiz.provider.FileTransData();
                data.md5_ = this.FileData.MD5;
                // The stored path is the full path, built from LocalFolder, the relative cache
                // path and the MD5.
                data.relative_filepath_ = ApplicationData.Current.LocalFolder.Path + "\\" + relativePath + "\\" + this.FileData.MD5;
                FileTransferProvider.SaveFileTrasData(data);

                // The message body is parsed again after the transfer record is saved.
                this.MsgData.ParseMsgBody();

                // Button visibility must change on the UI thread, while this code may resume
                // elsewhere after the download, so the change is dispatched to the main view.
                await CoreApplication.MainView.CoreWindow.Dispatcher.RunAsync(Windows.UI.Core.CoreDispatcherPriority.Normal, this.HandleDownloadFileOver);
            }
        }

        private void HandleDownloadFileOver()
        {
            this._uiDownloadButton.Visibility = Visibility.Collapsed;
            this._uiOpenButton.Visibility = Visibility.Visible;
        }

        /// <summary>
        /// BytesReceived and TotalBytesToReceive are unsigned integers, so the percentage is
        /// truncated before it becomes a double. For example, 512 of 2048 bytes gives 51200 / 2048
        /// = 25. An unknown total (0) leaves the value unchanged.
        /// </summary>
        private async void HandleAttachProgress(DownloadOperation opt)
        {
            double progress = 0;
            if (opt.Progress.TotalBytesToReceive > 0)
            {
                progress = opt.Progress.BytesReceived * 100 / opt.Progress.TotalBytesToReceive;
                this.MsgData.HttpProgressValue = (int)progress;
            }
        }

        /// <summary>
        /// Same calculation as HandleAttachProgress, used for operations started by StartAsync.
        /// </summary>
        private void HandleDownloadProgress(DownloadOperation opt)
        {
            double progress = 0;
            if (opt.Progress.TotalBytesToReceive > 0)
            {
                progress = opt.Progress.BytesReceived * 100 / opt.Progress.TotalBytesToReceive;
                this.MsgData.HttpProgressValue = (int)progress;
            }
        }

        /// <summary>
        /// Same shape as AttachDownload, but it calls StartAsync on a newly created operation and
        /// returns true only when no exception was thrown.
        /// </summary>
        private async System.Threading.Tasks.Task<bool> HandleDownload(DownloadOperation download)
        {
            var progressCallback = new Progress<DownloadOperation>(this.HandleDownloadProgress);

            this._download_opt = download;

            System.Threading.CancellationTokenSource cts = new System.Threading.CancellationTokenSource();

            bool success = true;

            try
            {
                await download.StartAsync().AsTask(cts.Token, progressCallback);
            }
            catch
            {
                success = false;
                this._download_opt = null;
            }
            finally
            {
                cts.Dispose();
                cts = null;
            }

            return success;
        }
  
        private async void StartDownload()
        {
            Uri source;
            // An invalid or relative URL returns silently, and the button states set by the click
            // stay as they are.
            if (!Uri.TryCreate(this.FileData.Url, UriKind.Absolute, out source))
            {
                return;
            }

            StorageFile destinationFile = null;
            try
            {
                // ReplaceExisting discards any partial temporary file left under this MD5.
                destinationFile = await ApplicationData.Current.TemporaryFolder.CreateFileAsync(this.FileData.MD5, CreationCollisionOption.ReplaceExisting);
            }
            catch (Exception)
            {
                return;
            }

            // 后台下载仅仅用于临时的文件
            BackgroundDownloader downloader = new BackgroundDownloader();

            // 创建群组
            BackgroundTransferGroup group = BackgroundTransferGroup.CreateGroup(kDownloadGroupName);
            // Parallel lets several file messages download at once instead of one after another.
            group.TransferBehavior = BackgroundTransferBehavior.Parallel; //Parallel are fired at the same time, Serialized one-by-one.
            downloader.TransferGroup = group;

            // 创建下载项目
            DownloadOperation download = downloader.CreateDownload(source, destinationFile);

            // 处理下载过程中的事件， success,failed, end
            bool success = await this.HandleDownload(download);

            if (success)
            {
                await this.MoveTempFile();
            }
        }

        /// <summary>
        /// Resumes the stored operation only when it is in a paused state. With no stored
        /// operation, it starts a new download. In any other state, only the button states and the
        /// progress reset take effect.
        /// </summary>
        private void DownloadButton_Click(object sender, RoutedEventArgs e)
        {
            this._uiCancelButton.IsEnabled = true;
            this._uiDownloadButton.IsEnabled = false;
            this.MsgData.HttpProgressValue = 0;

            if (this._download_opt != null)
            {
                if (this._download_opt.Progress.Status >= BackgroundTransferStatus.PausedByApplication && this._download_opt.Progress.Status <= BackgroundTransferStatus.PausedNoNetwork)
                {
                    try
                    {
                        // Exceptions from Resume are swallowed, so a failed resume leaves the
                        // buttons in their post-click state.
                        this._download_opt.Resume();
                    }
                    catch
                    {

                    }
                }
            }
            else
            {
                this.StartDownload();
            }
        }

        /// <summary>
        /// Only a Running operation is paused. It stays in _download_opt so that a later Download
        /// click can resume it.
        /// </summary>
        private async void CancelButton_Click(object sender, RoutedEventArgs e)
        {
            this._uiCancelButton.IsEnabled = false;
            this._uiDownloadButton.IsEnabled = true;

            //这段代码不能从后台下载的原调用线程发起，目前是从UI线程发起的，所以无所谓； 要是需要放到别的线程，只需要传递一个Progress<T>对象就行了。  
            if (this._download_opt != null)
            {
                if (this._download_opt.Progress.Status == BackgroundTransferStatus.Running)
                {
                    this._download_opt.Pause();
                }
            }
            // Waits one second asynchronously without blocking the UI thread, then sets the paused
            // marker.
            await System.Threading.Tasks.Task.Delay(1000); //System.Threading.Tasks.Task.sleep()不能在此应用  
            this.MsgData.HttpProgressValue = -1;
        }

        /// <summary>
        /// Opens the MD5-named file in the cache directory under StoreFolderAccess.LocalUserFolder
        /// with the default app. Any failure, such as a missing file, is ignored.
        /// </summary>
        private async void OpenButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                string relativePath;
                PrilalixCoreProvider.GetUserCacheDirectory(UserCacheDirectoryType.File, out relativePath);

                StorageFolder folder = await prilalix.Common.StoreFolderAccess.LocalUserFolder.CreateFolderAsync(relativePath, CreationCollisionOption.OpenIfExists);

                var file = await folder.GetFileAsync(this.FileData.MD5);
                bool result = await Windows.System.Launcher.LaunchFileAsync(file);
            }
            catch
            {

            }

        }


        #endregion

        #region Private Properties

        /// <summary>
        /// Shared by Init and StartDownload so that both refer to the same transfer group.
        /// </summary>
        private const string kDownloadGroupName = "FileDownload";
        private const string kSaveLocalFolderName = "received_files";

        private Button _uiDownloadButton;
        private Button _uiOpenButton;
        private Button _uiCancelButton;

        /// <summary>
        /// Set when a download is started or attached and cleared when it fails. A completed
        /// download leaves it set.
        /// </summary>
        private Windows.Networking.BackgroundTransfer.DownloadOperation _download_opt;
        #endregion
    }
}
#pragma warning restore 1591
