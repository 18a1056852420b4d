using System;
using Windows.UI.Xaml.Media.Imaging;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Data;

namespace prilalix.Data
{
    /// <summary>
    /// Icon of a sent file, picked by the extension of its name.
    /// </summary>
    public class FileIconConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, string language)
        {
            var name = value as string;
            string kind = "other";
            if (!string.IsNullOrEmpty(name))
            {
                switch (System.IO.Path.GetExtension(name).TrimStart('.').ToLowerInvariant())
                {
                    case "doc": case "docx": kind = "word"; break;
                    case "xls": case "xlsx": kind = "excel"; break;
                    case "ppt": case "pptx": kind = "ppt"; break;
                    case "pdf": kind = "pdf"; break;
                    case "txt": kind = "txt"; break;
                    case "zip": case "rar": case "7z": kind = "zip"; break;
                    case "jpg": case "jpeg": case "png": case "gif": case "bmp": kind = "image"; break;
                    case "mp3": case "wma": case "aac": case "amr": case "wav": kind = "audio"; break;
                    case "mp4": case "3gp": case "avi": case "wmv": kind = "video"; break;
                }
            }
            return new BitmapImage(new Uri("ms-appx:///Assets/Session/File/" + kind + ".png"));
        }

        public object ConvertBack(object value, Type targetType, object parameter, string language)
        {
            throw new NotSupportedException();
        }
    }
}
