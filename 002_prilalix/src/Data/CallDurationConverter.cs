using System;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Data;

namespace prilalix.Data
{
    /// <summary>
    /// Call length in seconds as "mm:ss", or "hh:mm:ss" from one hour on; an unconnected call (0) gives an empty text.
    /// </summary>
    public class CallDurationConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, string language)
        {
            long seconds = value == null ? 0 : System.Convert.ToInt64(value);
            if (seconds <= 0)
                return string.Empty;
            var span = TimeSpan.FromSeconds(seconds);
            if (span.TotalHours >= 1)
                return string.Format("{0:00}:{1:00}:{2:00}", (int)span.TotalHours, span.Minutes, span.Seconds);
            return string.Format("{0:00}:{1:00}", span.Minutes, span.Seconds);
        }

        public object ConvertBack(object value, Type targetType, object parameter, string language)
        {
            throw new NotSupportedException();
        }
    }
}
