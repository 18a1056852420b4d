using System;
using Windows.UI.Xaml.Data;

namespace prilalix.Common.Controls
{
    /// <summary>
    /// Turns a percentage into the sweep of a PieSlice: 25 gives 90 degrees. Values are clamped to
    /// 0..100.
    /// </summary>
    public class PercentToAngleConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, string language)
        {
            double percent = value == null ? 0 : System.Convert.ToDouble(value);
            percent = Math.Max(0, Math.Min(100, percent));
            return percent * 360.0 / 100.0;
        }

        public object ConvertBack(object value, Type targetType, object parameter, string language)
        {
            throw new NotImplementedException();
        }
    }
}
