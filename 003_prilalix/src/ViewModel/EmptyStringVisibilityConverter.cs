/*
 * Turns a bound string into Visibility: null or empty text collapses the element, and any other
 * text shows it. Binding back is not supported.
 */
using System;
using Windows.UI.Xaml.Data;
using System.Windows;
using prilalix.Data;
using Windows.UI.Xaml;

namespace prilalix.ViewModel
{
    public class EmptyStringVisibilityConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, string language)
        {
            // A value that is not a string becomes null through the as cast, so it is treated as
            // empty.
            string s = value as string;
            if (string.IsNullOrEmpty(s))
            {
                return Visibility.Collapsed;
            }
            else
            {
                return Visibility.Visible;
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, string language)
        {
            throw new NotSupportedException();
        }
    }
}
