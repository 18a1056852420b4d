/*
 * Holds one image's metadata, parsed from a JSON dictionary, and resolves it to a local file path
 * that bound UI can show through LocalImgPath. CheckImage builds a download URL, adding a resize
 * query when ImageSize is set, and maps it to a file under SavedPath. If that file exists it is
 * used; otherwise DefaultImagePath is shown while the image downloads. A static _imageCache shared
 * by all instances merges concurrent requests for the same URL, so only the first one downloads,
 * and every waiting instance gets the saved path once the write finishes. LocalImgPath changes are
 * always made on the main view's dispatcher.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Windows.Foundation;
using prilalix.Common;
using prilalix.Common.Utilities;
using prilalix.Http;
using prilalix.Common.Controls;
using ICSharpCode.SharpZipLib.Zip;
using System.IO;
using Windows.ApplicationModel.Core;
using Windows.Storage;
using Windows.UI.Core;
using Windows.UI.Popups;
using Windows.System;
using Windows.System.Threading;
using nbiz.provider;
using Windows.Storage.Streams;

namespace prilalix.Data
{
    public class ImageInfo : NotificationObject
    {
        private string _url;
        private string _localImgPath;

        public string SavedPath { get; set; }

        public ImageInfo()
        {
            // Relative folder under the local user folder where downloaded images are stored;
            // GetPathForUrl creates it on demand.
            SavedPath = "publicaccount\\images";
        }
        [Json(JsonTagField = "url")]
        public string Url
        {
            get { return _url; }
            set
            {
                if (_url != value)
                {
                    _url = value;
                    // Notifies only when the value actually changes, so assigning the same URL
                    // again does not update bindings.
                    RaisePropertyChanged(() => this.Url);
                }
            }
        }

        [Json(JsonTagField = "name")]
        public string Name
        {
            get;
            set;
        }

        [Json(JsonTagField = "key")]
        public string Key
        {
            get;
            set;
        }

        [Json(JsonTagField = "size")]
        public int Size
        {
            get;
            set;
        }

        public string LocalImgPath
        {
            get { return _localImgPath; }
            // Assigned only through SetLoaclImageFile, which runs the assignment on the UI
            // dispatcher because CheckImage calls it from a thread-pool thread.
            private set
            {
                if (_localImgPath != value)
                {
                    _localImgPath = value;
                    RaisePropertyChanged(() => this.LocalImgPath);
                }
            }
        }

        public string DefaultImagePath
        {
            get;
            set;
        }

        private Size? _imageSize = null;
        /// <summary>
        /// When set, the download URL gains a resize query, which also changes the cached file
        /// name, so the same Url at two sizes is stored twice.
        /// </summary>
        public Size? ImageSize
        {
            get { return _imageSize; }
            set
            {
                if(_imageSize != value)
                {
                    _imageSize = value;
                }
            }
        }

        #region Public Functions

        /// <summary>
        /// 图片属性解析
        /// </summary>
        public void CreateImageInfo(IDictionary<string, object> dic)
        {
            // Copies only the keys that are present; a missing key leaves the current value
            // unchanged. A present key with a null value throws NullReferenceException at
            // ToString.
            object objectValue;
            if (dic.TryGetValue("name", out objectValue))
            {
                Name = objectValue.ToString();
            }

            if (dic.TryGetValue("url", out objectValue))
            {
                Url = objectValue.ToString();
            }

            if (dic.TryGetValue("key", out objectValue))
            {
                Key = objectValue.ToString();
            }

            if (dic.TryGetValue("size", out objectValue))
            {
                // The double cast requires the boxed value to be a double, and a boxed int or
                // string here throws InvalidCastException. Fractions are truncated, so 1024.9
                // becomes 1024.
                Size = (int)(double)objectValue;
            }
        }

        private static string AppDataPath = null;
        private async Task<string> GetPathForUrl(string url)
        {
            // The file name comes only from the URL string, so identical resize URLs share one
            // cached file across instances.
            string fileName = ToolProvider.GetMD5(url);

            if (AppDataPath == null)
            {
                AppDataPath = ToolProvider.GetCurrentAppDataPath();
            }

            // OpenIfExists lets repeated and concurrent calls reuse the same folder instead of
            // failing.
            var folder = await StoreFolderAccess.LocalUserFolder.CreateFolderAsync(SavedPath, CreationCollisionOption.OpenIfExists);
            string localPath = Path.Combine(folder.Path, fileName);
            return localPath;
        }

        private string GetResizeUrl(string url)
        {
            string resizeUrl = url;
            if (ImageSize.HasValue)
            {
                resizeUrl = string.Format("{0}?resize={1}x{2}", url, (int)_imageSize.Value.Width, (int)_imageSize.Value.Height);
            }
            return resizeUrl;
        }

        /// <summary>
        /// Maps each resize URL with a download in progress to the instances waiting for it; every
        /// access is made under a lock on the dictionary itself. A key's presence means a download
        /// is under way.
        /// </summary>
        static Dictionary<string, HashSet<ImageInfo>> _imageCache = new Dictionary<string, HashSet<ImageInfo>>();
        public async void CheckImage(string url)
        {
            // Without a URL nothing is fetched, and the default image is shown if one is
            // configured.
            if (string.IsNullOrEmpty(url))
            {
                if (!string.IsNullOrEmpty(DefaultImagePath))
                {
                    SetLoaclImageFile(DefaultImagePath);
                }
                return;
            }

            // As async void, the caller gets control back at once and does not observe exceptions
            // raised inside. Path lookup, the file check and the download all run on the thread
            // pool.
            await ThreadPool.RunAsync(async (obj) =>
            {
                string resizeUrl = GetResizeUrl(url);
                string localPath = await GetPathForUrl(resizeUrl);
                //if file not exists,download
                if (await StoreFolderAccess.LocalUserFolder.IsFileExistAsync(localPath))
                {
                    SetLoaclImageFile(localPath);
                    return;
                }

                // The placeholder is shown before registering, so an instance waiting on another
                // instance's download still has something to display.
                if (!string.IsNullOrEmpty(DefaultImagePath))
                {
                    SetLoaclImageFile(DefaultImagePath);
                }

                //Ignore duplicated image load request
                bool isFirstRequest;
                // The check and the insert happen under one lock, so two callers cannot both
                // become the first requester for the same URL.
                lock (_imageCache)
                {
                    isFirstRequest = !_imageCache.ContainsKey(resizeUrl);
                    if (isFirstRequest)
                        _imageCache[resizeUrl] = new HashSet<ImageInfo>();
                    //The first request may be downloading already, so add current instance to the waiting list
                    _imageCache[resizeUrl].Add(this);
                }

                if (isFirstRequest)
                {
                    // Only the first requester downloads; later ones just wait in the set until
                    // OnImageDownloadComplete notifies them.
                    var client = new PrilalixWebClient();
                    var stream = await client.GetStreamAsync(resizeUrl); 
                    OnPrilalixWebClientCompleted(stream);
                }
            });
        }

        private void OnPrilalixWebClientCompleted(System.IO.Stream stream)
        {
            if (stream != null)
            {
                OnImageDownloadComplete(stream);
                return;
            }
            // A null stream means nothing was downloaded. Removing the key lets the next
            // CheckImage call try again, while current waiters keep the default image. The key is
            // rebuilt from the Url property and the current ImageSize.
            lock (_imageCache)
            {
                _imageCache.Remove(GetResizeUrl(Url));
            }
        }

        public async void SetLoaclImageFile(string file)
        {
            // Queues the assignment on the main view's dispatcher without blocking; callers do not
            // wait for LocalImgPath to change.
            await CoreApplication.MainView.CoreWindow.Dispatcher.RunAsync(CoreDispatcherPriority.Normal, () =>
                LocalImgPath = file);
        }
        private async void OnImageDownloadComplete(Stream stream)
        {
            if (stream != null)
            {
                try
                {
                    string resizeUrl = GetResizeUrl(Url);

                    string url = await GetPathForUrl(resizeUrl);
                    // ReplaceExisting overwrites any older file already at that path.
                    StorageFile file = await StoreFolderAccess.LocalUserFolder.CreateFileAsync(url, CreationCollisionOption.ReplaceExisting);

                    await StoreFileAccess.WriteStreamAsync(file, stream);

                    stream.Dispose();

                    // Notifying and removing under the same lock means no new instance can join
                    // the set after the waiters have been handed the path.
                    lock (_imageCache)
                    {
                        var imageArray = _imageCache[resizeUrl];
                        foreach (var image in imageArray)
                            image.SetLoaclImageFile(url);

                        _imageCache.Remove(resizeUrl);
                    }
                }
                catch (Exception)
                {
                    // If writing or notifying fails, the remote URL itself is used as the image
                    // source. Other waiters get it too, and the key is removed.
                    SetLoaclImageFile(Url);
                    lock (_imageCache)
                    {
                        HashSet<ImageInfo> waiters;
                        string resizeUrl = GetResizeUrl(Url);
                        if (_imageCache.TryGetValue(resizeUrl, out waiters))
                        {
                            foreach (var image in waiters)
                                image.SetLoaclImageFile(image.Url);
                            _imageCache.Remove(resizeUrl);
                        }
                    }
                }
            }
        }

        #endregion
    }
}
