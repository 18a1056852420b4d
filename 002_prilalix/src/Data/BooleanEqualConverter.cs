/*
 * Lets several two-way bound toggles share one source value: each passes its own value as the
 * parameter and is on when the source's text matches.
 */
using System;
using System.Reflection;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Data;

namespace prilalix.Data
{
    /// <summary>
    /// True when the value's text equals the parameter's text; converting back gives the parameter for true.
    /// </summary>
    public class BooleanEqualConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, string language)
        {
            return value != null && parameter != null && string.Equals(value.ToString(), parameter.ToString(), StringComparison.Ordinal);
        }

        public object ConvertBack(object value, Type targetType, object parameter, string language)
        {
            if (value is bool && (bool)value && parameter != null)
            {
                // XAML parameters arrive as strings, so an enum target gets the text parsed; a
                // name the enum lacks throws ArgumentException.
                if (targetType != null && targetType.GetTypeInfo().IsEnum)
                    return Enum.Parse(targetType, parameter.ToString());
                return parameter;
            }
            // UnsetValue for false leaves the source unchanged, so switching one toggle off does
            // not overwrite the value another set.
            return DependencyProperty.UnsetValue;
        }
    }
}
