/*
 * Builds a thumbnail image control for an SNS feed image, and IsRemote chooses the source. Remote
 * images load from the media URL and use the converter parameter as the default image. Local
 * images are built from the upload file path.
 */
using System;
using Windows.Storage;
using Windows.Storage.Streams;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Data;
using Windows.UI.Xaml.Documents;
using Windows.UI.Xaml.Media;
using Windows.UI.Xaml.Media.Imaging;
using prilalix.Common;
using prilalix.Common.Controls;
using prilalix.Data;
using prilalix.Service;

namespace prilalix.ViewModel
{
    public class SnsMediaImageConverter : IValueConverter
    {
        public bool IsRemote { get; set; }

        #region IValueConverter 成员

        public object Convert(object value, Type targetType, object parameter, string language)
        {
            var media = value as SnsFeedImage;
            // Null or any value that is not an SnsFeedImage yields null, so the binding shows
            // nothing.
            if (media == null)
                return null;

            if (IsRemote)
            {
                return new RemoteThumbnailedImage()
                {
                    DefaultImage = parameter as string,
                    ImageUrl = media.Url
                };
            }
            else
            {
                // The same local upload path is passed as both constructor arguments.
                var image = new LocalFolderThumbnailedImage(media.LocalUploadFilePath, media.LocalUploadFilePath);
                return image;
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, string language)
        {
            throw new NotImplementedException();
        }

        #endregion
    }
}
