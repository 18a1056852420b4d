using System;
using System.Collections;
using Windows.UI.Xaml.Data;

namespace prilalix.ViewModel
{
    /// <summary>
    /// Height of a list that shows all its rows at once: the number of items (a count or a
    /// collection) times the row height the parameter gives.
    /// </summary>
    public class LLSHeightConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, string language)
        {
            int count = 0;
            if (value is ICollection)
            {
                count = ((ICollection)value).Count;
            }
            else if (value != null)
            {
                count = System.Convert.ToInt32(value);
            }
            double row = parameter == null ? 0d : System.Convert.ToDouble(parameter, System.Globalization.CultureInfo.InvariantCulture);
            return count * row;
        }

        public object ConvertBack(object value, Type targetType, object parameter, string language)
        {
            throw new NotSupportedException();
        }
    }
}
