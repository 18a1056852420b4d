using System;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Data;

namespace prilalix.Common.Controls
{
    /// <summary>
    /// Visible for a video, Collapsed for anything else. The value is a Media item or a bool
    /// telling whether it is a video.
    /// </summary>
    public class VideoVisibilityConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, string language)
        {
            var media = value as Media;
            bool isVideo = media != null ? media.IsVideo : (value is bool && (bool)value);
            return isVideo ? Visibility.Visible : Visibility.Collapsed;
        }

        public object ConvertBack(object value, Type targetType, object parameter, string language)
        {
            throw new NotImplementedException();
        }
    }
}
