/*
 * A templated Control that draws a bubble background. Its look comes from the default style keyed
 * on its own type, and that template can read the BubbleBrush dependency property, which defaults
 * to a transparent brush.
 */
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Shapes;
using Windows.UI.Xaml.Media;
using Windows.UI;

namespace prilalix.View.Bubbles
{
    public class BubbleBG : Control
    {
        public static readonly DependencyProperty BubbleBrushProperty = DependencyProperty.Register("BubbleBrush", typeof(Brush), typeof(BubbleBG), new PropertyMetadata(new SolidColorBrush(Colors.Transparent), new PropertyChangedCallback(OnBubbleBrushPropertyChanged)));

        public Windows.UI.Xaml.Media.Brush BubbleBrush
        {
            get
            {
                return (Windows.UI.Xaml.Media.Brush)GetValue(BubbleBrushProperty);
            }

            set
            {
                this.SetValue(BubbleBrushProperty, value);
            }
        }
        private static void OnBubbleBrushPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            // Equal old and new brushes mean nothing changed, so the callback returns without
            // writing the property again.
            if ((Windows.UI.Xaml.Media.Brush)e.OldValue == (Windows.UI.Xaml.Media.Brush)e.NewValue) return;
            (d as BubbleBG).BubbleBrush = (Windows.UI.Xaml.Media.Brush)e.NewValue;
        }

        public BubbleBG()
        {
            // Makes the framework look up this control's template in the app's default styles
            // under the BubbleBG key.
            this.DefaultStyleKey = typeof(BubbleBG);
        }
    }
}
