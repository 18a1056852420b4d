/*
 * Shows the bound element unless value and parameter give the same text, compared
 * case-sensitively.
 */
using System;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Data;

namespace prilalix.Data
{
    /// <summary>
    /// Shows the element when the value's text differs from the parameter's text.
    /// </summary>
    public class VisibilityNotEqualConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, string language)
        {
            // A null value or parameter never counts as equal, so the element stays visible; value
            // 3 with parameter "3" collapses it.
            bool equal = value != null && parameter != null && string.Equals(value.ToString(), parameter.ToString(), StringComparison.Ordinal);
            return equal ? Visibility.Collapsed : Visibility.Visible;
        }

        public object ConvertBack(object value, Type targetType, object parameter, string language)
        {
            throw new NotSupportedException();
        }
    }
}
