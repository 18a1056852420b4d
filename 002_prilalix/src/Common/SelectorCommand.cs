using System.Windows.Input;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Controls.Primitives;

namespace prilalix.Common
{
    /// <summary>
    /// Attached command for a Selector (ListView, GridView, FlipView, Pivot ...): Command runs with
    /// the SelectionChangedEventArgs each time the selection changes. The core type info names it as
    /// the attachable member SelectorCommand.Command.
    /// </summary>
    public static class SelectorCommand
    {
        private static readonly DependencyProperty CommandProperty =
            DependencyProperty.RegisterAttached(
            "Command",
            typeof(ICommand),
            typeof(SelectorCommand),
            new PropertyMetadata(null, OnCommandPropertyChanged));

        public static void SetCommand(DependencyObject d, ICommand value)
        {
            d.SetValue(CommandProperty, value);
        }

        public static ICommand GetCommand(DependencyObject d)
        {
            return (ICommand)d.GetValue(CommandProperty);
        }

        private static void OnCommandPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            Selector selector = d as Selector;
            if (selector != null)
            {
                // Removing and then adding keeps exactly one handler per selector.
                selector.SelectionChanged -= OnSelectionChanged;
                selector.SelectionChanged += OnSelectionChanged;
            }
        }

        private static void OnSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            ICommand command = GetCommand(sender as DependencyObject);
            if (command != null && command.CanExecute(e))
            {
                command.Execute(e);
            }
        }
    }
}
