using System;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Data;

namespace prilalix.Data
{
    /// <summary>
    /// Writes a positive count in brackets, "(3)"; zero, a negative or a missing count gives an empty text.
    /// </summary>
    public class CountWithBracketsConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, string language)
        {
            long count = value == null ? 0 : System.Convert.ToInt64(value);
            return count > 0 ? "(" + count + ")" : string.Empty;
        }

        public object ConvertBack(object value, Type targetType, object parameter, string language)
        {
            throw new NotSupportedException();
        }
    }
}
