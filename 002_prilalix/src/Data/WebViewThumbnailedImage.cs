/*
 * Serves an image as a stream: until a download has been stored, both getters open a fresh read
 * stream over the packaged default image, and afterwards both return one shared in-memory stream.
 * GetRemoteImage awaits DownLoadImageAsync before falling back to the default. PraseDownloadResult
 * stores the downloaded data, sets the completed flag and raises the notifications.
 */
using System;
using System.IO;
using System.Threading.Tasks;
using Windows.ApplicationModel;
using Windows.Storage;
using Windows.Storage.Streams;
using prilalix.Common;

namespace prilalix.Data
{
    public class WebViewThumbnailedImage : RemoteThumbnailedImageBase
    {
        
        private Windows.Storage.Streams.IRandomAccessStream _memoryStream;
        private bool _downloadCompleted=false;

        public WebViewThumbnailedImage()
        {
            string installedLocation = Windows.ApplicationModel.Package.Current.InstalledLocation.Path;
            // The getters open this background image while no download has been stored.
            DefaultImage = Path.Combine(installedLocation, @"Assets\PublicAccount\ImageViewerBk.jpg");
            ImageIndex = 0;
        }

        public WebViewThumbnailedImage(int index)
            : this()
        {
            ImageIndex = index;
        }

        public bool DownloadCompleted
        {
            get { return _downloadCompleted; }
            private set { _downloadCompleted = value; }
        }

        protected override async Task<IRandomAccessStream> GetRemoteImage()
        {
            // The flag is checked before awaiting the download, so this call returns the default
            // image even if the download finishes meanwhile; the downloaded copy is served on
            // later calls.
            if (!_downloadCompleted)
            {
                await DownLoadImageAsync();

                StorageFile file = await StoreFolderAccess.PackageInstalledFolder.GetFileAsync(DefaultImage);
                IRandomAccessStream ramstream = await file.OpenAsync(FileAccessMode.Read);
                return ramstream;
            }
            else
            {
                // Both getters hand out this same stream, so it is rewound in case an earlier
                // reader left it at the end.
                _memoryStream.Seek(0);
                return _memoryStream;
            }
        }

        protected async override Task<IRandomAccessStream> GetLocalThumbnailImage()
        {
        
            if(!_downloadCompleted)
            {
                {
                    StorageFile file = await StoreFolderAccess.PackageInstalledFolder.GetFileAsync(DefaultImage);
                    IRandomAccessStream ramstream = await file.OpenAsync(FileAccessMode.Read);
                    return ramstream;
                }
            }
            else
            {
                _memoryStream.Seek(0);
                return _memoryStream;
            }
        }

        protected async override void PraseDownloadResult(Stream stream)
        {
            // With a null stream only the failure notification is raised, and the default image
            // keeps being served.
            if (stream != null)
            {
                _memoryStream = await stream.ConvertStreamToIRandomAccessStream();
                stream.Dispose();
                _memoryStream.Seek(0);
                // The flag is set only after _memoryStream is assigned, so a getter never finds it
                // null once the flag is true.
                _downloadCompleted = true;
                NotifyCompleted(null);
                NotifyDownloadCompleted(true);
            }
            else
                NotifyDownloadCompleted(false);
        }
    }
}
