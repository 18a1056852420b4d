using System;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Data;

namespace prilalix.Data
{
    /// <summary>
    /// Shown name of a sticker pack: its title, or its name when it has no title.
    /// </summary>
    public class StickerNameConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, string language)
        {
            var sticker = value as StickerInfoData;
            if (sticker == null)
                return value == null ? string.Empty : value.ToString();
            return string.IsNullOrEmpty(sticker.Title) ? (sticker.Name ?? string.Empty) : sticker.Title;
        }

        public object ConvertBack(object value, Type targetType, object parameter, string language)
        {
            throw new NotSupportedException();
        }
    }
}
