/*
 * Backs a paged image viewer. The constructor turns each URL in the parameter into a
 * RemoteThumbnailedImage at the same position, and ImageIndex tracks which image is shown. The
 * view's item-displayed event moves ImageIndex and refreshes CurrentImageReady and ShowProgress.
 * Download-completed callbacks update CurrentImageReady only for the image at the current index.
 * The save, send and share actions all read the entry at ImageIndex, so they rely on _imageUrlList
 * and ImageDataSource having the same order and length.
 */
using System;
using System.Threading.Tasks;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Media.Imaging;
using Windows.Storage;
using Windows.Storage.Pickers;
using Windows.Storage.Streams;
using System.Linq;
using Windows.ApplicationModel.Activation;
using prilalix.Resources;
using nbiz.provider;
using prilalix.Data;
using prilalix.Da;
using prilalix.Common.Utilities;
using prilalix.View;

namespace prilalix.Common.Controls
{
    public class ImageViewerData : NotificationObject
    { 
        #region data members

        private int _imageIndex;
        /// <summary>
        /// ImageIndex从0开始。
        /// </summary>
        public int ImageIndex
        {
            get { return _imageIndex; }
            set { SetProperty(ref _imageIndex, value); }
        }

        /// <summary>
        /// Kept alongside ImageDataSource so the URL at a given index can be read to name a saved
        /// file or to share it; both lists are indexed by the same ImageIndex.
        /// </summary>
        private List<String> _imageUrlList;
        /// <summary>
        /// Set from the current image's download result or from its local-file check; download
        /// events for other indices leave it unchanged.
        /// </summary>
        private Boolean _currentImageReady;
        public Boolean CurrentImageReady
        {
            get { return _currentImageReady; }
            set { SetProperty(ref _currentImageReady, value); }
        }

        /// <summary>
        /// True when the displayed image comes from an HTTP URL; it is set only in
        /// OnItemDisplayedChanged.
        /// </summary>
        private Boolean _showProgress;
        public Boolean ShowProgress
        {
            get { return _showProgress; }
            set { SetProperty(ref _showProgress, value); }
        }

        /// <summary>
        /// Holds one RemoteThumbnailedImage per URL, typed as object; the code below casts items
        /// back with "as", which yields null for an item of another type.
        /// </summary>
        private ObservableCollection<object> _imageDataSource;
        public ObservableCollection<object> ImageDataSource
        {
            get { return _imageDataSource; }
            set { SetProperty(ref _imageDataSource, value); }
        }
        #endregion
        /// <summary>
        /// Passed as SavedPath to every image created in the constructor.
        /// </summary>
        private readonly String SavedPath = "webview";
        public ImageViewerData(WebImageViewerParam param)
        {
            _imageUrlList = param.ImageUrlList;
            // A null or empty Index leaves ImageIndex at 0; a non-numeric Index makes int.Parse
            // throw, and a value past the end of the list is not checked here.
            if (!String.IsNullOrEmpty(param.Index))
            {
                ImageIndex = int.Parse(param.Index);
            }
             //初始化MediaDataSource
            ImageDataSource = new ObservableCollection<object>();

            // Each image gets its list position as its index, which OnImageDownloadCompleted
            // compares with ImageIndex; for example, the third URL gets 2.
            for (int i = 0; i < _imageUrlList.Count; ++i)
            {
                RemoteThumbnailedImage img = new RemoteThumbnailedImage(i)
                {
                    ImageUrl = _imageUrlList[i],
                    SavedPath = this.SavedPath
                };

                // Subscribed once per image; nothing in this class unsubscribes.
                img.OnImageDownloadCompleted += OnImageDownloadCompleted;
                ImageDataSource.Add(img);
            }
        }

        /// <summary>
        /// Ignores completions for images other than the one shown: a download of index 4 finishing
        /// while index 1 is displayed leaves CurrentImageReady as it is.
        /// </summary>
        private void OnImageDownloadCompleted(object sender, DownloadCompletedArgs args)
        {
            if (args.Index == ImageIndex)
            {
                CurrentImageReady = args.DownloadCompleted;
            }
        }

        
        /// <summary>
        /// Out-of-range indices are ignored. ImageIndex is updated before the await, so download
        /// callbacks arriving during it already compare against the new item.
        /// </summary>
        public async void OnItemDisplayedChanged(object sender, ItemDisplayedEventArgs e)
        {
            if (e.ItemIndex >= 0 && e.ItemIndex < _imageDataSource.Count)
            {
                ImageIndex = e.ItemIndex;
                RemoteThumbnailedImage img = _imageDataSource[ImageIndex] as RemoteThumbnailedImage;

                // Ready at once when the image is already stored locally; otherwise a later
                // download-completed event for this index sets it.
                CurrentImageReady = await img.IsLocalImageExist();
                ShowProgress = img.SourceType == SourceImageType.HttpUrl;
            }
        }

        /// <summary>
        /// 把图片保存到手机的相册。
        /// </summary>
        public async void SaveImage()
        {
            //保存的名字为webimage_md5(url),例如： webimage_2f113292ca7ed3a23c3ce057636b7793.png
            string localPath = _imageUrlList[ImageIndex];
            // The name is derived from the URL, not from the image data, so saving the same URL
            // again produces the same name.
            string savedName = string.Format("webimage_{0}.png", ToolProvider.GetMD5(localPath));

            RemoteThumbnailedImage img = _imageDataSource[ImageIndex] as RemoteThumbnailedImage;

            // The image data comes from the image object; the URL string is used only for naming.
            IRandomAccessStream stream = await img.GetImage();
		    SaveImageUtil.SavePngImageToMobile(stream, savedName);
        }

        /// <summary>
        /// 把图片保存到文件系统中。
        /// </summary>
        public async void ContinueFileSavePicker(FileSavePickerContinuationEventArgs args)
        {
            StorageFile saveFile = args.File;
            // A null file means no target was picked, so nothing is saved and no toast is shown.
            if (saveFile != null)
            {
       
                IThumbnailedImage img = _imageDataSource[ImageIndex] as IThumbnailedImage;

                IRandomAccessStream stream = await img.GetImage();
                // The failure text is the default and is replaced only when SaveStreamToFile
                // reports success, so exactly one toast appears either way.
                string toastStr = AppResources.Current["SaveToMobileFailed"];
                bool success = await SaveImageUtil.SaveStreamToFile(saveFile, stream);
                if (success)
                {
                    toastStr = AppResources.Current["WebImageSavedSuccessfully"];
                }
                SlidePrompt.Toast(toastStr);
            }
        }

        public async void SendImageToFriend()
        {
            // A null or empty path means no local copy was obtained, and then nothing is shared.
            string localImagePath = await GetCurrentImagePathAsync();
            if (!String.IsNullOrEmpty(localImagePath))
            {
                // Both the local file path and the original URL go to ShareImage.
                String imgUrl = _imageUrlList[ImageIndex];
                ShareMessageToSessionTask.ShareImage(localImagePath, imgUrl);
            }
        }

        public async void ShareToFriendCircle()
        {
            string localImagePath = await GetCurrentImagePathAsync();
            if (!String.IsNullOrEmpty(localImagePath))
            {
                // Passed to the MomentPublish page, which is resolved from its name string: the
                // share type, the local image path and needtoast set to true.
                var parameter = new ParameterDictionary();
                parameter["type"] = "kMomentShare";
                parameter["img"] = localImagePath;
                parameter["needtoast"] = true;
                var frame = Window.Current.Content as Frame;
                frame.Navigate(TypeExtensions.GetType("prilalix.View.MomentPublish"), parameter);
            }
        }

        /// <summary>
        /// Resolves the displayed image to a local file path through the image object; callers
        /// treat null or empty as unavailable.
        /// </summary>
        private async Task<string> GetCurrentImagePathAsync()
        {
            var img = _imageDataSource[ImageIndex] as RemoteThumbnailedImage;
            string toReturn = await img.GetLocalImagePathAsync();
            return toReturn;
        }

    }
}
