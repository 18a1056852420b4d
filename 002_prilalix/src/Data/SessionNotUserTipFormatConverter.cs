using System;
using prilalix.Resources;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Data;

namespace prilalix.Data
{
    /// <summary>
    /// Tip shown in a session with a number that has no account, with the session's name put into the resource format.
    /// </summary>
    public class SessionNotUserTipFormatConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, string language)
        {
            return string.Format(AppResources.Current["SessionNotUserTipFormat"] ?? "{0}", value ?? string.Empty);
        }

        public object ConvertBack(object value, Type targetType, object parameter, string language)
        {
            throw new NotSupportedException();
        }
    }
}
