using System;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Data;

namespace prilalix.Data
{
    /// <summary>
    /// Replaces a null or empty text with the parameter (or with an empty string when no parameter is given).
    /// </summary>
    public class EmptyStringConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, string language)
        {
            var text = value == null ? null : value.ToString();
            if (string.IsNullOrEmpty(text))
                return parameter == null ? string.Empty : parameter.ToString();
            return text;
        }

        public object ConvertBack(object value, Type targetType, object parameter, string language)
        {
            throw new NotSupportedException();
        }
    }
}
