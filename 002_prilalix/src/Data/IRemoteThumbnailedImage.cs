/*
 * Defines a base for images that have a local thumbnail and a remote full image, and leaves three
 * things to subclasses: how each stream is obtained and how a downloaded stream is parsed.
 * GetThumbnailImage and GetImage only await those abstract hooks. DownLoadImageAsync fetches
 * ImageUrl through a PrilalixWebClient, passes the stream to PraseDownloadResult, and uses the
 * _downloading flag to return early while a download is already running. Subclasses report results
 * through NotifyDownloadCompleted, which tags the event with ImageIndex, or through
 * NotifyCompleted, which raises Completed.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Threading.Tasks;
using Windows.Storage.Streams;
using Windows.UI.Xaml;
using prilalix.Common.Controls;
using prilalix.Http;

namespace prilalix.Data
{
    public class DownloadCompletedArgs : EventArgs
    {
        public bool DownloadCompleted { get; set; }
        public int Index { get; set; }

        public DownloadCompletedArgs(bool completed, int index)
        {
            DownloadCompleted = completed;
            Index = index;
        }
    }

    public abstract class RemoteThumbnailedImageBase: IRemoteThumbnailedImage, IThumbnailedImage
    {
        bool _downloading;
        PrilalixWebClient _webClient;

        public virtual string ImageUrl
        {get;set;}

        public string DefaultImage
        { get; set; }

        public int ImageIndex { get; set; }

        public bool Downloading
        {
            get
            {
                return _downloading;
            }
        }

        protected abstract Task<IRandomAccessStream> GetLocalThumbnailImage();

        protected abstract Task<IRandomAccessStream> GetRemoteImage();

        protected abstract  void PraseDownloadResult(Stream stream);

        public event EventHandler<DownloadCompletedArgs> OnImageDownloadCompleted;

        public async Task<IRandomAccessStream> GetThumbnailImage()
        {
            return await GetLocalThumbnailImage();
        }

        public async Task<IRandomAccessStream> GetImage()
        {
            return await GetRemoteImage();
        }

        protected void NotifyCompleted(Stream stream)
        {
            if (Completed != null)
            {
                Completed(this, new CompletedEventArgs(null));
            }
        }

        /// <summary>
        /// ImageIndex goes into the event args, so one handler attached to several images can tell
        /// which image finished.
        /// </summary>
        protected void NotifyDownloadCompleted(bool completed)
        {
            if (OnImageDownloadCompleted != null)
            {
                OnImageDownloadCompleted(this, new DownloadCompletedArgs(completed, ImageIndex));
            }
        }

        protected async Task  DownLoadImageAsync()
        {
            // A null or empty ImageUrl returns before the flag is set or a client is created, so
            // no download starts.
            if (String.IsNullOrEmpty(ImageUrl))
                return;

            if (_downloading)
                return;

            _downloading = true;
            // The client is created on the first real download and reused by later calls on the
            // same instance.
            if (this._webClient == null)
            {
                this._webClient = new PrilalixWebClient();
            }

            try
            {
                Stream stream = await _webClient.GetStreamAsync(ImageUrl);
                PraseDownloadResult(stream);
                // Reset on success here; if GetStreamAsync or PraseDownloadResult throws, the catch
                // below resets it so later calls on this instance can try again.
                _downloading = false;
            }
            catch (Exception ex)
            {
                _downloading = false;
                Debug.WriteLine(ex.Message);
            }

 
        }

        void OnPrilalixWebClientCompleted(Stream stream)
        {
            _downloading = false;
            PraseDownloadResult(stream);
        }

        /// <summary>
        /// A fresh DateTime.Now is returned on every read, so two reads of the same image give
        /// different values.
        /// </summary>
        public DateTime DateTaken
        {
            get
            {
                return DateTime.Now;
            }
        }

        public event EventHandler<CompletedEventArgs> Completed;
    }
}
