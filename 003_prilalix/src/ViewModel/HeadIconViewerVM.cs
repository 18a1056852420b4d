/*
 * Builds a one-item image collection for displaying a user's head icon. The constructor stores the
 * uid and starts InitImageData without awaiting it, so ImageDataSource stays null until that work
 * finishes. The SetProperty setter then notifies bindings of the new collection. The default image
 * is the packaged male_big.png, and it is replaced by a locally cached resized photo when that
 * file exists.
 */
using System;
using System.Collections.ObjectModel;
using prilalix.Common;
using nbiz.provider;
using prilalix.Data;
using prilalix.Common.Utilities;
using Windows.Storage;

namespace prilalix.ViewModel
{
    internal class HeadIconViewerVM : NotificationObject
    {
        private string _uid;
        public HeadIconViewerVM(string uid)
        {
            _uid = uid;
            InitImageData();
        }

        private async void InitImageData()
        {
            RemoteThumbnailedImage HeadImageData = new RemoteThumbnailedImage();

            string _defaultFaceImage = null;
            string _imageUrl = UsersProvider.GetUserPhotoURL(_uid);
            string location = Windows.ApplicationModel.Package.Current.InstalledLocation.Path;
            _defaultFaceImage = System.IO.Path.Combine(location, @"Assets\Faces\default\male_big.png");
            if (!string.IsNullOrEmpty(_imageUrl))
            {
                // The cache path is derived from the photo URL with the resize suffix appended, so
                // it points to the resized copy.
                string resizeUrl = _imageUrl + Constant.kPhotoUrlResize;
                string file = FileUtil.CalcPhotoFilePath(resizeUrl);
                try
                {
                    // GetFileFromPathAsync throws when the file is absent. The empty catch then
                    // keeps the packaged default.
                    StorageFile storageFile = await StorageFile.GetFileFromPathAsync(file);
                    _defaultFaceImage = file;// must check if has exist
                }
                catch { }
            }
            HeadImageData.DefaultImage = _defaultFaceImage;
            // ImageUrl receives the raw URL even when it is null or empty.
            HeadImageData.ImageUrl = _imageUrl;
            ImageDataSource = new ObservableCollection<object>();
            ImageDataSource.Add(HeadImageData);
        }

        private ObservableCollection<object> _imageDataSource;
        public ObservableCollection<object> ImageDataSource
        {
            get { return _imageDataSource; }
            set { SetProperty(ref _imageDataSource, value); }
        }
    }

}
