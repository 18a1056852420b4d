using Microsoft.Xaml.Interactivity;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Navigation;

namespace prilalix.Common
{
    public class TextBoxBehavior : Behavior<TextBox>
    {
        /// <summary>
        /// Attached so a SelectionChanged handler can be set from markup; every value change goes
        /// through SelectionChangedChanged.
        /// </summary>
        public static readonly DependencyProperty SelectionChangedProperty =
        DependencyProperty.RegisterAttached(
            "SelectionChanged",
            typeof(RoutedEventHandler),
            typeof(TextBoxBehavior),
            new PropertyMetadata(null, SelectionChangedChanged));

        public static RoutedEventHandler GetSelectionChanged(DependencyObject obj)
        {
            return (RoutedEventHandler)obj.GetValue(SelectionChangedProperty);
        }

        public static void SetSelectionChanged(DependencyObject obj, RoutedEventHandler value)
        {
            obj.SetValue(SelectionChangedProperty, value);
        }

        /// <summary>
        /// Only TextBox targets get the handler; any other element is ignored.
        /// </summary>
        private static void SelectionChangedChanged(DependencyObject s, DependencyPropertyChangedEventArgs e)
        {
            var textBox = s as TextBox;
            if (textBox != null)
            {
                // A null or non-handler value makes the cast yield null, and adding or removing
                // null changes nothing. The old handler is removed, so only the newest one runs.
                textBox.SelectionChanged -= e.OldValue as RoutedEventHandler;
                textBox.SelectionChanged += e.NewValue as RoutedEventHandler;
            }
        }
    }
}
