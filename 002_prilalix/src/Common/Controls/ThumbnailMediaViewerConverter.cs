/*
 * Wraps a bound Media item in a LocalFolderThumbnailedImage built from its Path and Thumbnail; any
 * value that is not a Media yields null.
 */
using System;
using Windows.UI.Xaml.Data;

namespace prilalix.Common.Controls
{
    public class ThumbnailMediaViewerConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, string language)
        {
            var media = value as Media;
            if (media == null) return null;

            var image = new LocalFolderThumbnailedImage(media.Path, media.Thumbnail);
            return image;
        }

        public object ConvertBack(object value, Type targetType, object parameter, string language)
        {
            throw new NotImplementedException();
        }
    }
}
