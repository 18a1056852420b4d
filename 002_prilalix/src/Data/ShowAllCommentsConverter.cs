using System;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Data;

namespace prilalix.Data
{
    /// <summary>
    /// Shows the link to all comments when a feed has more comments than are shown under it; "Inverse" flips it.
    /// </summary>
    public class ShowAllCommentsConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, string language)
        {
            long count = value == null ? 0 : System.Convert.ToInt64(value);
            bool visible = count > Constant.kSnsCommentShowLimit;
            if (string.Equals(parameter as string, "Inverse", StringComparison.OrdinalIgnoreCase))
                visible = !visible;
            return visible ? Visibility.Visible : Visibility.Collapsed;
        }

        public object ConvertBack(object value, Type targetType, object parameter, string language)
        {
            throw new NotSupportedException();
        }
    }
}
