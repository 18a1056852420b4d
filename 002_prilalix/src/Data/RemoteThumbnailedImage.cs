/*
 * Loads an image for display from either a web URL or a local file path, and caches downloaded
 * images as files named by a hash of the URL in a folder under app data. Setting ImageUrl
 * classifies the source. GetRemoteImage then either opens the cached file, or requests a download
 * and returns the default image for now. PraseDownloadResult later writes the bytes to a temporary
 * file and renames it to the cached name. GetTargetImageFileAsync must run before a save, because
 * it creates that temporary file. One static semaphore shared by all instances serializes the
 * cache lookup and the save.
 */
using System;
using System.IO;
using System.Runtime.Serialization.Json;
using System.Threading;
using System.Threading.Tasks;
using Windows.ApplicationModel;
using Windows.Storage;
using Windows.Storage.Streams;
using nbiz.provider;
using prilalix.Common;
using prilalix.Common.Utilities;

namespace prilalix.Data
{
    /// <summary>
    /// 表示带缩略图功能的远程图片
    /// </summary>
    public class RemoteThumbnailedImage : RemoteThumbnailedImageBase
    {
        /// <summary>
        /// Written by the ImageUrl setter through CheckSourceImage, and read by every method that
        /// branches on the source kind.
        /// </summary>
        private SourceImageType _sourceType;
        /// <summary>
        /// Marks a file as an unfinished download, so a partial file never has the hashed name that
        /// GetTargetImageFileAsync opens.
        /// </summary>
        private static readonly string TmpImageSuffix = ".tmpremoteimage";
        /// <summary>
        /// Static with a count of 1, so across all instances only one cache lookup or save runs at
        /// a time.
        /// </summary>
        private static SemaphoreSlim _semaphore = new SemaphoreSlim(1);

        public SourceImageType SourceType
        {
            get { return _sourceType; }
            private set { _sourceType = value; }
        }

        /// <summary>
        /// 初始化 RemoteThumbnailedImage 的新实例
        /// </summary>
        public RemoteThumbnailedImage()
        {
            string appPath = Package.Current.InstalledLocation.Path;
            DefaultImage = Path.Combine(appPath, "Assets\\PublicAccount\\ImageViewerBk.jpg");
            ImageIndex = 0;

            // Relative folder under app data for cached files. Set SavedPath before the first
            // lookup, because GetTargetFolderAsync keeps the folder it resolves first.
            _savedPath = "image";
        }

        public RemoteThumbnailedImage(int index):this()
        {
            ImageIndex = index;
        }

        private string _savedPath;
        /// <summary>
        /// 存储的文件夹内相对路径
        /// </summary>
        public string SavedPath
        {
            get { return _savedPath; }
            set { _savedPath = value; }
        }

        private string _imageUrl;
        /// <summary>
        /// 原始图片的Url
        /// </summary>
        public override string ImageUrl
        {
            get { return _imageUrl; }
            set
            {
                // Blank and repeated values are ignored, so the previous URL and source type stay
                // in place and classification runs only on a real change.
                if (!string.IsNullOrWhiteSpace(value) && _imageUrl != value)
                {
                    _imageUrl = value;
                    _sourceType = CheckSourceImage();
                }
            }
        }

        private bool _downloadCompleted;
        public bool DownloadCompleted
        {
            get { return _downloadCompleted; }
            private set { _downloadCompleted = value; }
        }

        /// <summary>
        /// Created by GetTargetImageFileAsync when no cached image exists; SaveImageFileAsync
        /// consumes it and then clears it after the rename.
        /// </summary>
        private StorageFile _tmpImageFile;

        /// <summary>
        /// Becomes true only after ReadLocalImageFileAsync succeeds, so a local path reports no
        /// image until it has been read once.
        /// </summary>
        private bool _localFileExist;
        private StorageFolder _targetFolder;

        /// <summary>
        /// 打开默认图片，并返回此文件的Stream
        /// </summary>
        protected override async Task<IRandomAccessStream> GetLocalThumbnailImage()
        {
            StorageFile file = await StorageFile.GetFileFromPathAsync(DefaultImage);
            var stream = await file.OpenAsync(FileAccessMode.Read);
            return stream;
        }

        /// <summary>
        /// 尝试获取原始图片，如果图片不存在，则返回本地缓存的图片缩略图
        /// </summary>
        protected override async Task<IRandomAccessStream> GetRemoteImage()
        {
            IRandomAccessStream stream = null;
            if (_sourceType == SourceImageType.HttpUrl)
            {
                StorageFile targetFile = await GetTargetImageFileAsync();
                // Null means there is no non-empty cached file or the lookup failed; the download
                // is requested and the default image is returned instead of downloaded bytes.
                if (targetFile == null)
                {
                    await DownLoadImageAsync();
                    stream = await GetLocalThumbnailImage();
                }
                else
                {
                    stream = await targetFile.OpenAsync(FileAccessMode.Read);
                }
            }
            else if (_sourceType == SourceImageType.LocalFilePath)
            {
                stream = await ReadLocalImageFileAsync();
            }

            // An Invalid source or an unreadable local file ends here, and the fallback image also
            // reports the download as failed.
            if (stream == null)
            {
                stream = await ReadDownloadFailedDefauleImageAsync();
            }
            return stream;
        }

        /// <summary>
        /// 解析下载下来的Stream
        /// </summary>
        protected async override void PraseDownloadResult(Stream result)
        {
            if (result != null)
            {
                // The save is awaited before the dispose, because the save reads from this stream.
                await SaveImageFileAsync(result);
                result.Dispose();
                NotifyCompleted(null);
                NotifyDownloadCompleted(true);
                _downloadCompleted = true;
            }
            else
            {
                // A null result only reports failure; DownloadCompleted keeps its previous value.
                NotifyDownloadCompleted(false);
            }
        }

        /// <summary>
        /// 使用事务性IO操作来保存文件，以防写了一半图片中断，文件损坏读不出的异常情况
        /// </summary>
        private async Task SaveImageFileAsync(Stream inputStream)
        {
            // Nothing is written when no temporary file was prepared, for example because a cached
            // file already existed or the lookup failed.
            if (_tmpImageFile != null)
            {
                try
                {
                    try
                    {
                        await _semaphore.WaitAsync();
                        // Written data becomes visible only on CommitAsync, so an interrupted
                        // write cannot leave a truncated image.
                        var transaction = await _tmpImageFile.OpenTransactedWriteAsync();
                        // Rewinds in case the stream was already read to its end before this
                        // point.
                        inputStream.Seek(0, SeekOrigin.Begin);
                        var buffer = await inputStream.ConvertStreamToIBuffer();
                        await transaction.Stream.WriteAsync(buffer);
                        await transaction.CommitAsync();
                        string realFileName = ToolProvider.GetMD5(ImageUrl);
                        // The final name is the hash GetTargetImageFileAsync looks up.
                        // ReplaceExisting lets this result overwrite a file saved by another
                        // instance for the same URL.
                        await _tmpImageFile.RenameAsync(realFileName, NameCollisionOption.ReplaceExisting);
                        // Clearing the field makes any second save call for this instance do
                        // nothing.
                        _tmpImageFile = null;
                    }
                    catch (Exception)
                    {

                    }
                }
                finally
                {
                    _semaphore.Release();
                }
            }
        }


        /// <summary>
        /// 获取图片保存的文件夹和文件
        /// </summary>
        private async Task<StorageFile> GetTargetImageFileAsync()
        {
            StorageFile file = null;

            try
            {
                await _semaphore.WaitAsync();
                StorageFolder folder = await GetTargetFolderAsync();
                var imageUrl = ToolProvider.GetMD5(ImageUrl);
                // OpenIfExists creates an empty file when none exists, so a size of 0 covers both
                // a missing image and an empty leftover.
                file = await folder.CreateFileAsync(imageUrl, CreationCollisionOption.OpenIfExists);
                var properties = await file.GetBasicPropertiesAsync();
                if (properties.Size == 0)
                {
                    await file.DeleteAsync();
                    file = null;
                    // The name is the hash, then this instance's GetHashCode, then the suffix, for
                    // example "<hash>12345.tmpremoteimage", so two instances fetching one URL
                    // write separate files.
                    String tmpFileName = String.Format("{0}{1}{2}", imageUrl, GetHashCode(), TmpImageSuffix);
                    _tmpImageFile = await folder.CreateFileAsync(tmpFileName, CreationCollisionOption.ReplaceExisting);
                }
            }
            catch (Exception)
            {
                // After any failure no temporary file is kept, so a later save does nothing and
                // the caller gets null.
                _tmpImageFile = null;
                file = null;
            }
            finally
            {
                _semaphore.Release();
            }
           
            return file;
        }

        private async Task<StorageFolder> GetTargetFolderAsync()
        {
            // Resolved once per instance; later changes to SavedPath have no effect after this.
            if (_targetFolder == null)
            {
                var appData = ToolProvider.GetCurrentAppDataPath();
                var folderDataPath = Path.Combine(appData, _savedPath);
                _targetFolder =  
                    await StoreFolderAccess.LocalUserFolder.CreateFolderAsync(folderDataPath, 
                    CreationCollisionOption.OpenIfExists);
            }
            return _targetFolder;
        }

         private async Task<IRandomAccessStream> ReadLocalImageFileAsync()
        {
            try
            {
                StorageFile file = await StorageFile.GetFileFromPathAsync(ImageUrl);
                var stream = await file.OpenReadAsync();
                // A readable local file counts as a successful download for listeners.
                NotifyDownloadCompleted(true);
                _localFileExist = true;
                return stream;
            }
            catch
            {
                return null;
            }
        }

         private async Task<IRandomAccessStream> ReadDownloadFailedDefauleImageAsync()
         {
             StorageFile file = await StorageFile.GetFileFromApplicationUriAsync(
                 new Uri("ms-appx:///Assets/Moment/sns_undownload.png"));
             var stream = await file.OpenReadAsync();
             NotifyDownloadCompleted(false);
             return stream;
         }
         /// <summary>
         /// URL detection comes first; a path is then accepted only by its prefix.
         /// </summary>
         private SourceImageType CheckSourceImage()
        {
            if (string.IsNullOrWhiteSpace(ImageUrl))
            {
                return SourceImageType.Invalid;
            }

            if (ImageUrl.IsUrl())
            {
                return SourceImageType.HttpUrl;
            }

            string appFilePath = Package.Current.InstalledLocation.Path;
            string dataFilePath = ApplicationData.Current.LocalFolder.Path;
            // Only paths under the install folder or the local app-data folder qualify, compared
            // case-insensitively; every other path is Invalid.
            if (ImageUrl.StartsWith(appFilePath, StringComparison.OrdinalIgnoreCase) ||
                ImageUrl.StartsWith(dataFilePath,StringComparison.OrdinalIgnoreCase))
            {
                return SourceImageType.LocalFilePath;
            }

            return SourceImageType.Invalid;
        }

        private bool IsTmpFile(StorageFile file)
        {
            // True for names built with TmpImageSuffix, meaning an unfinished download.
            return file.Name.EndsWith(TmpImageSuffix);
        }

        public async Task<bool> IsLocalImageExist()
        {
            if (_sourceType==SourceImageType.HttpUrl)
            {
                // For a URL source this check has a side effect: when no cached image exists, it
                // creates a new temporary file.
                var targetfile = await GetTargetImageFileAsync();
                return targetfile != null;
            }
            else if (_sourceType==SourceImageType.LocalFilePath)
            {
                return _localFileExist;
            }
            else
            {
                return false;
            }
        }

        public async Task<string> GetLocalImagePathAsync()
        {
            if (_sourceType == SourceImageType.HttpUrl)
            {
                var targetfile = await GetTargetImageFileAsync();
                // Returns the cached file path, or null when none exists; this also prepares a
                // temporary file, as in IsLocalImageExist.
                return targetfile == null ? null : targetfile.Path;
            }
            else if (_sourceType == SourceImageType.LocalFilePath)
            {
                // The original path is returned only after it has been read successfully once.
                return _localFileExist ? ImageUrl : null;
            }
            else
            {
                return null;
            }
        }
    }
}
