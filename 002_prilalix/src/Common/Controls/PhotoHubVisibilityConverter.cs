/*
 * Maps a bound value to Visibility. Anything System.Convert.ToBoolean reads as true becomes
 * Visible and false becomes Collapsed, and a ConverterParameter of "Inverse" in any letter case
 * swaps the two.
 */
using System;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Data;

namespace prilalix.Common.Controls
{
    public class PhotoHubVisibilityConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, string language)
        {
            var visibility = Visibility.Collapsed;
            var con = parameter as string;
            // A null value converts to false, so it gives Collapsed, or Visible when inverted.
            var result = System.Convert.ToBoolean(value);
            if (result)
            {
                visibility = Visibility.Visible;
            }

            // string.Compare ranks a null parameter below any string, so a missing parameter never
            // matches and causes no inversion.
            if (string.Compare(con, "Inverse", StringComparison.OrdinalIgnoreCase) == 0)
            {
                if (visibility == Visibility.Visible)
                {
                    visibility = Visibility.Collapsed;
                }
                else if (visibility == Visibility.Collapsed)
                {
                    visibility = Visibility.Visible;
                }
            }

            return visibility;
        }

        public object ConvertBack(object value, Type targetType, object parameter, string language)
        {
            throw new NotImplementedException();
        }
    }
}
