/*
 * A two-way XAML converter between bool and Visibility.
 */
using System;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Data;

namespace prilalix.Data
{
    /// <summary>
    /// True (or any non-null, non-bool value) shows the element; the parameter "Inverse" flips it.
    /// </summary>
    public class VisibilityConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, string language)
        {
            // Example: null gives Collapsed, the string "x" gives Visible, and false with the
            // parameter "inverse" gives Visible, because the parameter match ignores case.
            bool visible = value is bool ? (bool)value : value != null;
            if (string.Equals(parameter as string, "Inverse", StringComparison.OrdinalIgnoreCase))
                visible = !visible;
            return visible ? Visibility.Visible : Visibility.Collapsed;
        }

        public object ConvertBack(object value, Type targetType, object parameter, string language)
        {
            // Any value that is not a Visibility counts as not visible, so the result is false, or
            // true with Inverse.
            bool visible = value is Visibility && (Visibility)value == Visibility.Visible;
            if (string.Equals(parameter as string, "Inverse", StringComparison.OrdinalIgnoreCase))
                visible = !visible;
            return visible;
        }
    }
}
