using System;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Data;

namespace prilalix.Data
{
    /// <summary>
    /// Shows the element when the value is the path of a file that exists; the parameter "Inverse" flips it.
    /// </summary>
    public class VisibilityFileReadyConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, string language)
        {
            var path = value as string;
            bool visible = !string.IsNullOrEmpty(path) && prilalix.Common.Utilities.FileUtil.IsFileExist(path, false);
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
