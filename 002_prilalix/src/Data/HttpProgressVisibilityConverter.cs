/*
 * Binding converter that shows a progress element while an integer progress value is running and
 * hides it at -1 or 100. An "Inverse" parameter flips the result for an element meant to show the
 * opposite state.
 */
using Windows.UI.Xaml;
using Windows.UI.Xaml.Data;

namespace prilalix.Data
{
    public sealed class HttpProgressVisibilityConverter : FrameworkElement, IValueConverter
    {
        public object Convert(object value, System.Type targetType, object parameter, string language)
        {
            if (value == null)
            {
                return Visibility.Collapsed;
            }

            string type = (string)parameter;
            // The value must be a boxed int, and the parameter a string or null; anything else
            // makes these casts throw.
            int val = (int)value;

            Visibility progressVisibility;
            // Only -1 and 100 hide the bar. Any other integer, including values above 100 or below
            // -1, shows it.
            if (val == -1 || val == 100)
            {
                progressVisibility = Visibility.Collapsed;
            }
            else
            {
                progressVisibility = Visibility.Visible;
            }

            // Only a computed result is flipped: a null value already returned Collapsed above
            // without reaching this step. A null parameter compares unequal to "Inverse", so
            // nothing is flipped.
            if (string.CompareOrdinal(type, "Inverse") == 0)
            {
                progressVisibility = progressVisibility == Visibility.Collapsed ? Visibility.Visible : Visibility.Collapsed;
            }

            return progressVisibility;
        }

        public object ConvertBack(object value, System.Type targetType, object parameter, string language)
        {
            throw new System.NotImplementedException();
        }
    }
}
