/*
 * Formats a timestamp for display and accepts a DateTime, a DateTimeOffset or a count of seconds
 * since the Unix epoch; it formats one way only.
 */
using System;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Data;

namespace prilalix.Data
{
    /// <summary>
    /// Formats a DateTime (or unix seconds) with the parameter as format string; "g" when none is given.
    /// </summary>
    public class DateTimeFormatConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, string language)
        {
            DateTime time;
            if (value is DateTime)
                time = (DateTime)value;
            else if (value is DateTimeOffset)
                time = ((DateTimeOffset)value).LocalDateTime;
            else if (value != null)
                time = DateTimeOffset.FromUnixTimeSeconds(System.Convert.ToInt64(value)).LocalDateTime;
            else
                return string.Empty;
            var format = parameter as string;
            return time.ToString(string.IsNullOrEmpty(format) ? "g" : format);
        }

        public object ConvertBack(object value, Type targetType, object parameter, string language)
        {
            throw new NotSupportedException();
        }
    }
}
