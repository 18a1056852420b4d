using System;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Data;

namespace prilalix.Data
{
    /// <summary>
    /// Shows the element for the sticker pack state given as parameter (for example "Downloading"); "!" before the name inverts it.
    /// </summary>
    public class StickerStatusConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, string language)
        {
            if (!(value is StickerStatus) || parameter == null)
                return Visibility.Collapsed;
            var name = parameter.ToString();
            bool inverse = name.StartsWith("!");
            if (inverse)
                name = name.Substring(1);
            bool visible = string.Equals(((StickerStatus)value).ToString(), name, StringComparison.OrdinalIgnoreCase);
            if (inverse)
                visible = !visible;
            return visible ? Visibility.Visible : Visibility.Collapsed;
        }

        public object ConvertBack(object value, Type targetType, object parameter, string language)
        {
            throw new NotSupportedException();
        }
    }
}
