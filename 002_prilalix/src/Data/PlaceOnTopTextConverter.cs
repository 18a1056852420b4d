using System;
using prilalix.Resources;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Data;

namespace prilalix.Data
{
    /// <summary>
    /// Menu text of a session: cancel placing on top for a session already on top, else place on top (from the resources).
    /// </summary>
    public class PlaceOnTopTextConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, string language)
        {
            bool on_top = value is bool && (bool)value;
            return AppResources.Current[on_top ? "CancelPlaceOnTop" : "PlaceOnTop"];
        }

        public object ConvertBack(object value, Type targetType, object parameter, string language)
        {
            throw new NotSupportedException();
        }
    }
}
