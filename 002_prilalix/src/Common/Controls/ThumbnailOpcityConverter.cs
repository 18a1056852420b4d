using System;
using Windows.UI.Xaml.Data;

namespace prilalix.Common.Controls
{
    public class ThumbnailOpcityConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, string language)
        {
            // Passes the bound value through as a double so it can bind to Opacity.
            return System.Convert.ToDouble(value);
        }

        public object ConvertBack(object value, Type targetType, object parameter, string language)
        {
            throw new NotImplementedException();
        }
    }
}
