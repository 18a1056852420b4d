using System;
using Windows.UI.Xaml.Data;
using prilalix.Resources;

namespace prilalix.ViewModel
{
    /// <summary>
    /// Text of the button that asks for a new verification code: while seconds remain it carries the
    /// count, "ReSendVerifyCode(25)"; at zero it is the plain text again.
    /// </summary>
    public class CountDownTimeConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, string language)
        {
            int seconds = value == null ? 0 : System.Convert.ToInt32(value);
            string text = AppResources.Current["ReSendVerifyCode"];
            return seconds > 0 ? string.Format(text + "({0})", seconds) : text;
        }

        public object ConvertBack(object value, Type targetType, object parameter, string language)
        {
            throw new NotSupportedException();
        }
    }
}
