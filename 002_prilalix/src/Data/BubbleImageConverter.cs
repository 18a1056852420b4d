/*
 * Binding converter that supplies a bubble image by producing a default cover image loaded from a
 * relative asset path.
 */
using Windows.UI.Xaml;
using Windows.UI.Xaml.Data;
using Windows.UI.Xaml.Media.Imaging;

namespace prilalix.Data
{
    public sealed class BubbleImageConverter : FrameworkElement, IValueConverter
    {
        /// <summary>
        /// The value is cast to string, so a non-string, non-null value throws
        /// InvalidCastException. Each call returns a new BitmapImage for the same asset path.
        /// </summary>
        public object Convert(object value, System.Type targetType, object parameter, string language)
        {
            string localPath = (string)value;
            return new BitmapImage(new System.Uri("/Assets/Session/Msg/DefaultCover.png", System.UriKind.Relative));
        }

        public object ConvertBack(object value, System.Type targetType, object parameter, string language)
        {
            throw new System.NotImplementedException();
        }
    }
}
