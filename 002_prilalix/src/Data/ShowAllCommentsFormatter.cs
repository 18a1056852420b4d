using System;
using prilalix.Resources;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Data;

namespace prilalix.Data
{
    /// <summary>
    /// Text of the link that opens all comments of a feed, with the count put into the resource format.
    /// </summary>
    public class ShowAllCommentsFormatter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, string language)
        {
            long count = value == null ? 0 : System.Convert.ToInt64(value);
            return string.Format(AppResources.Current["ShowAllCommentsFormat"] ?? "{0}", count);
        }

        public object ConvertBack(object value, Type targetType, object parameter, string language)
        {
            throw new NotSupportedException();
        }
    }
}
