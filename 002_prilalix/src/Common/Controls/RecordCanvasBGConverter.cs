/*
 * Turns a bool record state into a canvas background brush taken from the application resources.
 * True gives CustomGreenThemeBrush, false gives CustomRedThemeBrush and null gives null.
 * ConvertBack throws.
 */
using System;

using Windows.UI.Xaml;
using Windows.UI.Xaml.Data;
using Windows.UI.Xaml.Media;

namespace prilalix.Common.Controls
{
    public class RecordCanvasBGConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, string language)
        {
            if (value == null)
            {
                return null;
            }
            // A value that is neither null nor a bool throws on this cast.
            var status = (bool)value;
            if (status)
            {
                return Application.Current.Resources["CustomGreenThemeBrush"] as SolidColorBrush;
            }
            return Application.Current.Resources["CustomRedThemeBrush"] as SolidColorBrush;
        }

        public object ConvertBack(object value, Type targetType, object parameter, string language)
        {
            throw new NotImplementedException();
        }
    }
}
