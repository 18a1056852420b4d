/*
 * Turns a bound path-markup string into a PathIcon. It wraps the string in a Geometry element and
 * parses it with XamlReader, and conversion runs one way only.
 */
using System;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Data;
using Windows.UI.Xaml.Markup;
using Windows.UI.Xaml.Media;

namespace prilalix.Common.Controls
{
    /// <summary>
    /// Builds an app bar PathIcon from path markup such as "M0,0 L10,10".
    /// </summary>
    public class PathIconConvterter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, string language)
        {
            var data = value as string;
            // Null, non-string and blank values all give no icon, so an empty Geometry is never
            // parsed.
            if (string.IsNullOrWhiteSpace(data))
            {
                return null;
            }
            // The markup becomes the element's content and is read as path mini-language;
            // malformed markup makes XamlReader.Load throw.
            var geometry = (Geometry)XamlReader.Load(
                "<Geometry xmlns=\"http://schemas.microsoft.com/winfx/2006/xaml/presentation\">" + data + "</Geometry>");
            return new PathIcon { Data = geometry };
        }

        public object ConvertBack(object value, Type targetType, object parameter, string language)
        {
            // Only source-to-target bindings work; a two-way binding throws here.
            throw new NotImplementedException();
        }
    }
}
