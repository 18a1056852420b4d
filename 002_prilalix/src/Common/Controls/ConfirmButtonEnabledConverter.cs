using System;
using Windows.UI.Xaml.Data;

namespace prilalix.Common.Controls
{
    /// <summary>
    /// A confirm button is enabled once something is chosen: a count above zero gives true.
    /// </summary>
    public class ConfirmButtonEnabledConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, string language)
        {
            return value != null && System.Convert.ToInt32(value) > 0;
        }

        public object ConvertBack(object value, Type targetType, object parameter, string language)
        {
            throw new NotImplementedException();
        }
    }
}
