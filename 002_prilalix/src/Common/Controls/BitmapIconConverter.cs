/*
 * Hands the bound value to IconUriConverter, wraps the Uri it returns in a BitmapIcon, and
 * supports only one-way binding.
 */
using System;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Data;

namespace prilalix.Common.Controls
{
    /// <summary>
    /// Builds an app bar BitmapIcon from an image path, resolved as IconUriConverter does.
    /// </summary>
    public class BitmapIconConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, string language)
        {
            // A null or non-Uri result becomes null through the as cast, so null is returned
            // instead of an icon with no source.
            var uri = new IconUriConverter().Convert(value, typeof(Uri), parameter, language) as Uri;
            if (uri == null)
            {
                return null;
            }
            return new BitmapIcon { UriSource = uri };
        }

        public object ConvertBack(object value, Type targetType, object parameter, string language)
        {
            throw new NotImplementedException();
        }
    }
}
