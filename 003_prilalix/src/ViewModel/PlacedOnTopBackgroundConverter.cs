/*
 * A binding converter that returns one of two brushes for a bool: PlacedOnTopBackground when the
 * value is true, and Default when it is false.
 */
using Windows.UI.Xaml;
using Windows.UI.Xaml.Data;
using Windows.UI.Xaml.Media;

namespace prilalix.ViewModel
{
    /// <summary>
    /// It derives from DependencyObject so the two brushes can be declared as dependency properties
    /// and set or bound in XAML. Both default to null.
    /// </summary>
    public class PlacedOnTopBackgroundConverter : DependencyObject, IValueConverter
    {
        public Brush PlacedOnTopBackground
        {
            get { return (Brush)GetValue(PlacedOnTopBackgroundProperty); }
            set { SetValue(PlacedOnTopBackgroundProperty, value); }
        }

        // Using a DependencyProperty as the backing store for PlacedOnTopBackground.  This enables animation, styling, binding, etc...
        public static readonly DependencyProperty PlacedOnTopBackgroundProperty =
            DependencyProperty.Register("PlacedOnTopBackground", typeof(Brush), typeof(PlacedOnTopBackgroundConverter), new PropertyMetadata(null));



        public Brush Default
        {
            get { return (Brush)GetValue(DefaultProperty); }
            set { SetValue(DefaultProperty, value); }
        }

        // Using a DependencyProperty as the backing store for Default.  This enables animation, styling, binding, etc...
        public static readonly DependencyProperty DefaultProperty =
            DependencyProperty.Register("Default", typeof(Brush), typeof(PlacedOnTopBackgroundConverter), new PropertyMetadata(null));



        public object Convert(object value, System.Type targetType, object parameter, string language)
        {
            // The cast throws when the value is null or not a bool. A brush left unset returns
            // null and leaves the target without a background.
            var isInTop = (bool)value;
            if (isInTop)
            {
                return PlacedOnTopBackground;
            }
            return Default;
        }

        public object ConvertBack(object value, System.Type targetType, object parameter, string language)
        {
            throw new System.NotImplementedException();
        }
    }
}
