/*
 * Opens a full-size image and its thumbnail as read-only streams from two paths set at
 * construction, and reports a taken date fixed at first read.
 */
using Windows.Storage;
using Windows.Storage.Streams;
using System;
using System.Threading.Tasks;



namespace prilalix.Common.Controls
{
    public class LocalFolderThumbnailedImage : IThumbnailedImage
    {
        
        #region Properties
        public string ImageFileName { get; private set; }
        public string ThumbnailFileName { get; private set; }
        
        #endregion

        #region Events
        public event EventHandler<CompletedEventArgs> Completed;
        #endregion

        #region Constructors
        public LocalFolderThumbnailedImage(string imageFileName, string thumbnailFileName)
        {
            this.ImageFileName = imageFileName;
            this.ThumbnailFileName = thumbnailFileName;
        }

        #endregion

        #region Methods


        /// <summary>
        /// Resolves the thumbnail path to a StorageFile and opens it read-only; the stream is not
        /// disposed here, so the caller owns it and must close it.
        /// </summary>
        public async Task<IRandomAccessStream> GetThumbnailImage()
        {
            StorageFile file = await StorageFile.GetFileFromPathAsync(this.ThumbnailFileName);
            IRandomAccessStream result = await file.OpenAsync(FileAccessMode.Read);
            return result;
        }
        /// <summary>
        /// Same as GetThumbnailImage, but for the full image path, opened through OpenReadAsync.
        /// </summary>
        public async Task<IRandomAccessStream> GetImage()
        {
            StorageFile file = await StorageFile.GetFileFromPathAsync(this.ImageFileName);
            IRandomAccessStream result = await file.OpenReadAsync();
            return result;
        }

      
        private void NotifyCompleted()
        {
            if (Completed != null)
            {
                // Passes null as the event args, so handlers must not read them.
                Completed(this, null);
            }
        }
       
        private DateTime? _dateTaken = null;
        public DateTime DateTaken
        {
            get
            {
                // The first read stores the current time rather than any file metadata; later
                // reads return that same value.
                if (!_dateTaken.HasValue)
                {
                    _dateTaken = DateTime.Now;
                }
                return _dateTaken.Value;
            }
        }
        #endregion
    }
}
