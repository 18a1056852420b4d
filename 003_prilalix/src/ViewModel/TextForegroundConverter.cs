/*
 * Maps a boolean to a text brush: true gives white, and false gives the app's normal text brush
 * from application resources.
 */
using System;
using Windows.UI;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Data;
using Windows.UI.Xaml.Media;

namespace prilalix.ViewModel
{
    public class TextForegroundConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, string language)
        {        
            // Unboxing throws on a null or non-boolean value.
            bool b = (bool)value;
            Brush color = Application.Current.Resources["CustomNormalTextForegroundThemeBrush"] as SolidColorBrush;
            if (b)
            {
                color = new SolidColorBrush(Colors.White);
            }

            return color;
        }

        public object ConvertBack(object value, Type targetType, object parameter, string language)
        {
            // Converting back is unsupported, so this suits one-way bindings only.
            throw new NotImplementedException();
        }
    }
}
