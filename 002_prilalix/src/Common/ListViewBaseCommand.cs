/*
 * Lets markup bind ICommands to two ListViewBase events through attached properties. Setting
 * either property hooks one shared static handler onto the list, and each event later reads the
 * command back from the list that raised it before checking CanExecute and running it. Nothing is
 * stored beyond the property values, so one handler serves every list.
 */
using System.Windows.Input;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;

namespace prilalix.Common
{
    /// <summary>
    /// Attached commands for a ListView or GridView: ItemClickCommand runs with the clicked item,
    /// ContainerContentChangingCommand with the event's arguments.
    /// </summary>
    public static class ListViewBaseCommand
    {
        public static readonly DependencyProperty ItemClickCommandProperty =
            DependencyProperty.RegisterAttached(
            "ItemClickCommand",
            typeof(ICommand),
            typeof(ListViewBaseCommand),
            new PropertyMetadata(null, OnItemClickCommandPropertyChanged));

        public static readonly DependencyProperty ContainerContentChangingCommandProperty =
            DependencyProperty.RegisterAttached(
            "ContainerContentChangingCommand",
            typeof(ICommand),
            typeof(ListViewBaseCommand),
            new PropertyMetadata(null, OnContainerContentChangingCommandPropertyChanged));

        public static void SetItemClickCommand(DependencyObject d, ICommand value)
        {
            d.SetValue(ItemClickCommandProperty, value);
        }

        public static ICommand GetItemClickCommand(DependencyObject d)
        {
            return (ICommand)d.GetValue(ItemClickCommandProperty);
        }

        public static void SetContainerContentChangingCommand(DependencyObject d, ICommand value)
        {
            d.SetValue(ContainerContentChangingCommandProperty, value);
        }

        public static ICommand GetContainerContentChangingCommand(DependencyObject d)
        {
            return (ICommand)d.GetValue(ContainerContentChangingCommandProperty);
        }

        private static void OnItemClickCommandPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            // On anything that is not a ListViewBase the property is stored but no event is
            // hooked, so the command never runs.
            ListViewBase list = d as ListViewBase;
            if (list != null)
            {
                // Removing and then adding keeps exactly one handler per list.
                list.ItemClick -= OnItemClick;
                list.ItemClick += OnItemClick;
            }
        }

        private static void OnContainerContentChangingCommandPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ListViewBase list = d as ListViewBase;
            if (list != null)
            {
                list.ContainerContentChanging -= OnContainerContentChanging;
                list.ContainerContentChanging += OnContainerContentChanging;
            }
        }

        /// <summary>
        /// Setting the command to null later leaves the handler attached; it then finds no command
        /// and does nothing. ListViewBase raises ItemClick only while IsItemClickEnabled is true,
        /// which this class never sets.
        /// </summary>
        private static void OnItemClick(object sender, ItemClickEventArgs e)
        {
            ICommand command = GetItemClickCommand(sender as DependencyObject);
            // The command receives the clicked data item, not the event arguments, for both
            // CanExecute and Execute.
            if (command != null && command.CanExecute(e.ClickedItem))
            {
                command.Execute(e.ClickedItem);
            }
        }

        private static void OnContainerContentChanging(ListViewBase sender, ContainerContentChangingEventArgs e)
        {
            ICommand command = GetContainerContentChangingCommand(sender);
            // Here the whole ContainerContentChangingEventArgs is passed, so the command can read
            // the item, the container and the phase itself.
            if (command != null && command.CanExecute(e))
            {
                command.Execute(e);
            }
        }
    }
}
