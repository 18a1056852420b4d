using System;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Data;

namespace prilalix.Data
{
    /// <summary>
    /// Shows the element (a "more" link) when the text is longer than the parameter's number of characters (140 when none is given); "Inverse" flips it.
    /// </summary>
    public class LongTextVisibilityConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, string language)
        {
            var text = value as string;
            int limit = 140;
            int parsed;
            var para = parameter as string;
            if (para != null && int.TryParse(para, out parsed))
                limit = parsed;
            bool visible = text != null && text.Length > limit;
            if (string.Equals(para, "Inverse", StringComparison.OrdinalIgnoreCase))
                visible = !visible;
            return visible ? Visibility.Visible : Visibility.Collapsed;
        }

        public object ConvertBack(object value, Type targetType, object parameter, string language)
        {
            throw new NotSupportedException();
        }
    }
}
