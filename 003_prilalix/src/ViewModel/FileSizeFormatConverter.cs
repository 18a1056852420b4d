/*
 * A one-way binding converter. It reads the bound value through its string form, parses that as a
 * double, and shows the result of ToolProvider.FormatBytes.
 */
using System;
using Windows.UI.Xaml.Data;
using nbiz.provider;

namespace prilalix.ViewModel
{
    public class FileSizeFormatConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, string language)
        {
            return ToolProvider.FormatBytes(Double.Parse(value.ToString()));
        }

        public object ConvertBack(object value, Type targetType, object parameter, string language)
        {
            throw new NotSupportedException();
        }
    }
}
