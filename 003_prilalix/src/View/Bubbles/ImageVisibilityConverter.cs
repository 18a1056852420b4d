using System;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Data;

namespace prilalix.View.Bubbles
{
    /// <summary>
    /// Shows a bubble's image only when it has an address: an empty or missing URL collapses it.
    /// </summary>
    public class ImageVisibilityConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, string language)
        {
            string url = value as string;
            return string.IsNullOrEmpty(url) ? Visibility.Collapsed : Visibility.Visible;
        }

        public object ConvertBack(object value, Type targetType, object parameter, string language)
        {
            // One-way binding only.
            throw new NotSupportedException();
        }
    }
}
