/*
 * A user control that lists team members and exposes two dependency properties for its host to
 * set: a selection command and the visibility of a search box. When a list item is tapped, the
 * tapped element's DataContext is passed to the selection command. Nothing runs unless a host has
 * supplied that command.
 */
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Input;
using prilalix.Common.Controls;
using prilalix.Resources;
using prilalix.ViewModel;

namespace prilalix.View
{
    public sealed partial class TeamMemberListPanel : UserControl
    {
        public TeamMemberListPanel()
        {
            InitializeComponent();
        }

        #region DP binding item

        /// <summary>
        /// Command run with the tapped item's DataContext as its parameter. When it is unset or
        /// null, taps do nothing.
        /// </summary>
        public System.Windows.Input.ICommand ItemSelectionCommand
        {
            get { return this.GetValue(ItemSelectionCommandProperty) as System.Windows.Input.ICommand; }
            set { this.SetValue(ItemSelectionCommandProperty, value); }
        }

        public Windows.UI.Xaml.Visibility SearchBoxVisibility
        {
            get { return (Windows.UI.Xaml.Visibility)this.GetValue(SearchBoxVisibilityProperty); }
            set { this.SetValue(SearchBoxVisibilityProperty, value); }
        }

        /// <summary>
        /// Registered with no metadata, so there is no change callback. The value is read only at
        /// tap time.
        /// </summary>
        public static Windows.UI.Xaml.DependencyProperty ItemSelectionCommandProperty =
Windows.UI.Xaml.DependencyProperty.Register("ItemSelectionCommand", typeof(System.Windows.Input.ICommand), typeof(TeamMemberListPanel), null);

        public static Windows.UI.Xaml.DependencyProperty SearchBoxVisibilityProperty = Windows.UI.Xaml.DependencyProperty.Register("SearchBoxVisibility", typeof(Windows.UI.Xaml.Visibility), typeof(TeamMemberListPanel), null);

        #endregion
        #region Event

        /// <summary>
        /// The sender's DataContext is the item bound to the tapped element, and it becomes the
        /// command parameter. CanExecute is checked first, so a command that rejects that item
        /// never runs.
        /// </summary>
        private void OnListItemTapped(object sender, TappedRoutedEventArgs e)
        {
            var group = sender as Windows.UI.Xaml.FrameworkElement;

            if (ItemSelectionCommand != null
                && ItemSelectionCommand.CanExecute(group.DataContext))
            {
                ItemSelectionCommand.Execute(group.DataContext);
            }
        }

        #endregion
    }
}
