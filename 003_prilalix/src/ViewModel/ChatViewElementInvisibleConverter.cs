using System;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Data;

namespace prilalix.ViewModel
{
    /// <summary>
    /// The reverse of ChatViewElementVisibleConverter: hides the element while the page's
    /// ChatViewElementEnum value holds the bit the parameter names.
    /// </summary>
    public class ChatViewElementInvisibleConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, string language)
        {
            return ChatViewElementVisibleConverter.IsElementVisible(value, parameter) ? Visibility.Collapsed : Visibility.Visible;
        }

        public object ConvertBack(object value, Type targetType, object parameter, string language)
        {
            throw new NotSupportedException();
        }
    }
}
