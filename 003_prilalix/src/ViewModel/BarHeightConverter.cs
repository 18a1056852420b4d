using System;
using Windows.UI.Xaml.Data;

namespace prilalix.ViewModel
{
    /// <summary>
    /// Height the home page keeps free for its app bar: none while the bar is invisible, otherwise
    /// the height the parameter gives.
    /// </summary>
    public class BarHeightConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, string language)
        {
            if (!(value is AppBarState) || (AppBarState)value == AppBarState.kInvisible || parameter == null)
            {
                return 0d;
            }
            return System.Convert.ToDouble(parameter, System.Globalization.CultureInfo.InvariantCulture);
        }

        public object ConvertBack(object value, Type targetType, object parameter, string language)
        {
            throw new NotSupportedException();
        }
    }
}
