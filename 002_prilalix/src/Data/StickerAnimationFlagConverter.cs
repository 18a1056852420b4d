/*
 * Turns a sticker pack's flag into a visibility; it converts one way only.
 */
using System;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Data;

namespace prilalix.Data
{
    /// <summary>
    /// Shows the "new" mark of a sticker pack (its NewChartlet flag); "Inverse" flips it.
    /// </summary>
    public class StickerAnimationFlagConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, string language)
        {
            var sticker = value as StickerInfoData;
            // A StickerInfoData gives its NewChartlet flag and a bare bool is used as is. Anything
            // else, including null, counts as false before "Inverse", matched ignoring case, flips
            // it.
            bool visible = sticker != null ? sticker.NewChartlet : (value is bool && (bool)value);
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
