/*
 * A Grid that hosts a single BubbleBG child and forwards its BubbleBackground dependency property
 * to that child's BubbleBrush. The child is created by the field initializer and added in the
 * constructor, so it exists before the setter or the change callback can touch it. Both paths push
 * the brush, because values from bindings or styles bypass the CLR setter and only reach the child
 * through the callback.
 */
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Shapes;
using Windows.UI.Xaml.Media;
using Windows.UI;
using Windows.UI.Xaml.Media.Animation;
using prilalix.Common;

namespace prilalix.View.Bubbles
{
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
                // Writing straight to the child keeps it in step even when the callback's equality
                // check skips an unchanged value.
                _bg.BubbleBrush = value;
            }
        }
        private static void OnBubbleBackgroundPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            // On a real change the brush is pushed straight to the background child so the
            // property's value source (such as a binding) is left in place.
            if ((Windows.UI.Xaml.Media.Brush)e.OldValue == (Windows.UI.Xaml.Media.Brush)e.NewValue) return;
            (d as Bubble)._bg.BubbleBrush = (Windows.UI.Xaml.Media.Brush)e.NewValue;
        }



        /// <summary>
        /// Owned by this Grid as its only child from construction on; the setter and the callback
        /// both depend on it being non-null.
        /// </summary>
        private BubbleBG _bg = new BubbleBG();
        public Bubble()
        {
            this.Children.Add(_bg);
        }
    }
}
