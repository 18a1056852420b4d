using System;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Data;

namespace prilalix.Data
{
    /// <summary>
    /// Shows the element when the value's text equals the parameter's text, or one of the names it
    /// lists ("A,B"); a parameter "!A,B" shows it when the value is none of them.
    /// </summary>
    public class VisibilityEqualConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, string language)
        {
            string name = parameter == null ? null : parameter.ToString();
            bool not = name != null && name.StartsWith("!", StringComparison.Ordinal);
            bool visible = value != null && name != null && (Array.IndexOf(name.TrimStart('!').Split(','), value.ToString()) >= 0) != not;
            return visible ? Visibility.Visible : Visibility.Collapsed;
        }

        public object ConvertBack(object value, Type targetType, object parameter, string language)
        {
            throw new NotSupportedException();
        }
    }
}
