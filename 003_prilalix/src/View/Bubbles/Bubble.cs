using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Shapes;
using Windows.UI.Xaml.Media;
using Windows.UI;
using Windows.UI.Xaml.Media.Animation;
using prilalix.Common;

namespace prilalix.View.Bubbles
{
    /// <summary>
    /// A Grid whose first child is a BubbleBG that draws the bubble's background brush.
    /// </summary>
    public class Bubble : Grid
    {
        public static readonly DependencyProperty BubbleBackgroundProperty = DependencyProperty.Register("BubbleBackground", typeof(Brush), typeof(Bubble), new PropertyMetadata(new SolidColorBrush(Colors.Transparent), new PropertyChangedCallback(OnBubbleBackgroundPropertyChanged)));

        public Windows.UI.Xaml.Media.Brush BubbleBackground
        {
            get
            {
                return (Windows.UI.Xaml.Media.Brush)GetValue(BubbleBackgroundProperty);
            }

            set
            {
                this.SetValue(BubbleBackgroundProperty, value);
                // Setting the property through the CLR setter also pushes the brush to the
                // background child.
                _bg.BubbleBrush = value;
            }
        }
        private static void OnBubbleBackgroundPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            // On a real change the value is written again through the setter so the child is
            // updated; that write sets the same value, so the callback is not triggered again.
            if ((Windows.UI.Xaml.Media.Brush)e.OldValue == (Windows.UI.Xaml.Media.Brush)e.NewValue) return;
            (d as Bubble).BubbleBackground = (Windows.UI.Xaml.Media.Brush)e.NewValue;
        }



        /// <summary>
        /// Created along with the field so it exists before the setter or the callback uses it.
        /// </summary>
        private BubbleBG _bg = new BubbleBG();
        public Bubble()
        {
            this.Children.Add(_bg);
        }
    }
}
