using System;
using Windows.UI.Xaml.Media.Imaging;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Data;

namespace prilalix.Data
{
    /// <summary>
    /// Icon of a sent file, picked by the extension of its name (FileUtil.GetFileIconRelativePath).
    /// </summary>
    public class FileIconConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, string language)
        {
            string path;
            prilalix.Common.Utilities.FileUtil.GetFileIconRelativePath(value as string ?? string.Empty, false, out path);
            return new BitmapImage(new Uri("ms-appx://" + path));
        }

        public object ConvertBack(object value, Type targetType, object parameter, string language)
        {
            throw new NotSupportedException();
        }
    }
}
