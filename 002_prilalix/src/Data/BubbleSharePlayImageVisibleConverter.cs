/*
 * Binding converter that shows an element for one specific application id and collapses it for
 * every other id.
 */
using Windows.UI.Xaml;
using Windows.UI.Xaml.Data;
using Windows.UI.Xaml.Media;

namespace prilalix.Data
{
    public sealed class BubbleSharePlayImageVisibleConverter : FrameworkElement, IValueConverter
    {
        /// <summary>
        /// The value must be a boxed uint, or the unboxing cast throws. A null value also throws
        /// here, since nothing checks for it first.
        /// </summary>
        public object Convert(object value, System.Type targetType, object parameter, string language)
        {
            uint appId = (uint)value;

            if (appId == 21) // PA Subtype is Audio Type
            {
                return Visibility.Visible;
            }

            return Visibility.Collapsed;
        }

        public object ConvertBack(object value, System.Type targetType, object parameter, string language)
        {
            throw new System.NotImplementedException();
        }
    }
}
