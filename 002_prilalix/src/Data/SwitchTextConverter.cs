using System;
using prilalix.Resources;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Data;

namespace prilalix.Data
{
    /// <summary>
    /// On/off text of a switch setting, read from the resources "Open" and "Closed".
    /// </summary>
    public class SwitchTextConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, string language)
        {
            bool on = value is bool && (bool)value;
            return AppResources.Current[on ? "Open" : "Closed"];
        }

        public object ConvertBack(object value, Type targetType, object parameter, string language)
        {
            throw new NotSupportedException();
        }
    }
}
