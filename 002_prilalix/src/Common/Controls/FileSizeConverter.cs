/*
 * Turns a byte count bound in XAML into display text. FileUtil.GetFileSizeWithUnit produces the
 * sized value, and the binding's ConverterParameter is the composite format string that receives
 * it.
 */
using System;
using Windows.UI.Xaml.Data;
using prilalix.Common.Utilities;

namespace prilalix.Common.Controls
{
    public class FileSizeConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, string language)
        {
            string unit = string.Empty;
            var sFormat = parameter as string;
            if (!string.IsNullOrWhiteSpace(sFormat)) sFormat += unit;

            // The value must be a boxed ulong, because unboxing with this cast fails for any other
            // numeric type.
            var result = FileUtil.GetFileSizeWithUnit((ulong)value);
            return string.Format(sFormat, result);
        }

        public object ConvertBack(object value, Type targetType, object parameter, string language)
        {
            throw new NotImplementedException();
        }
    }
}
