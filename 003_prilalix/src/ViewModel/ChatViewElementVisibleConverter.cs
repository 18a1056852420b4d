using System;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Data;
using prilalix.Common.Utilities;

namespace prilalix.ViewModel
{
    /// <summary>
    /// Shows an element of the chat page's input area when the page's ChatViewElementEnum value
    /// holds the element's bit; the parameter names the element ("kLeftAudio", or several joined
    /// by commas, every one of which must be set).
    /// </summary>
    public class ChatViewElementVisibleConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, string language)
        {
            return IsElementVisible(value, parameter) ? Visibility.Visible : Visibility.Collapsed;
        }

        public object ConvertBack(object value, Type targetType, object parameter, string language)
        {
            throw new NotSupportedException();
        }

        internal static bool IsElementVisible(object value, object parameter)
        {
            if (!(value is ChatViewElementEnum) || parameter == null)
            {
                return false;
            }
            var element = (ChatViewElementEnum)Enum.Parse(typeof(ChatViewElementEnum), parameter.ToString());
            return BitUtil.IsFlagExists((uint)(ChatViewElementEnum)value, (uint)element);
        }
    }
}
