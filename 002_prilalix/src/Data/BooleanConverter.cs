using System;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Data;

namespace prilalix.Data
{
    /// <summary>
    /// A bool passes through; a number is true when non-zero; a string when it reads "true" or is non-empty; any other value when it is not null.
    /// </summary>
    public class BooleanConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, string language)
        {
            if (value is bool)
                return (bool)value;
            if (value is string)
            {
                bool parsed;
                return bool.TryParse((string)value, out parsed) ? parsed : ((string)value).Length > 0;
            }
            if (value is IConvertible && !(value is Enum))
                return System.Convert.ToDouble(value) != 0;
            return value != null;
        }

        public object ConvertBack(object value, Type targetType, object parameter, string language)
        {
            return value is bool && (bool)value;
        }
    }
}
