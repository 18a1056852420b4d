using System;
using Windows.UI.Xaml.Data;

namespace prilalix.View.Bubbles
{
    /// <summary>
    /// Shows a bubble's image only when it has an address: an empty or missing URL collapses it
    /// (the rule of EmptyStringVisibilityConverter).
    /// </summary>
    public class ImageVisibilityConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, string language)
        {
            return new prilalix.ViewModel.EmptyStringVisibilityConverter().Convert(value, targetType, parameter, language);
        }

        public object ConvertBack(object value, Type targetType, object parameter, string language)
        {
            // One-way binding only.
            throw new NotSupportedException();
        }
    }
}
