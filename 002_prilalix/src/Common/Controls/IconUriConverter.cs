using System;
using Windows.UI.Xaml.Data;

namespace prilalix.Common.Controls
{
    /// <summary>
    /// Turns an icon path into a Uri; a path without a scheme is taken from the app package.
    /// </summary>
    public class IconUriConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, string language)
        {
            var path = value as string;
            if (string.IsNullOrWhiteSpace(path))
            {
                return null;
            }
            if (Uri.IsWellFormedUriString(path, UriKind.Absolute))
            {
                return new Uri(path);
            }
            return new Uri("ms-appx:///" + path.TrimStart('/'));
        }

        public object ConvertBack(object value, Type targetType, object parameter, string language)
        {
            throw new NotImplementedException();
        }
    }
}
