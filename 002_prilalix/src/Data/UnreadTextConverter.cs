using System;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Data;

namespace prilalix.Data
{
    /// <summary>
    /// Text of an unread badge: the count up to 99, "99+" above it, and an empty text for none.
    /// </summary>
    public class UnreadTextConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, string language)
        {
            long count = value == null ? 0 : System.Convert.ToInt64(value);
            if (count <= 0)
                return string.Empty;
            return count > 99 ? "99+" : count.ToString();
        }

        public object ConvertBack(object value, Type targetType, object parameter, string language)
        {
            throw new NotSupportedException();
        }
    }
}
