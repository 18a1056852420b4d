/*
 * Code-behind for the contacts list: the constructor gives each control its own AdressListVM and
 * ties that model's OnLoaded and OnUnload to the control's Loaded and Unloaded events. The click
 * handlers navigate the window's root Frame to other pages, and holding a friend passes that
 * friend to the home page's view model.
 */
using Windows.UI.Xaml;
using Windows.UI.Input;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Input;
using prilalix.Data;
using prilalix.ViewModel;

namespace prilalix.View
{
    /// <summary>
    /// The contacts pivot item of the home page: the friends grouped by initial, and the pages for
    /// friend requests, adding friends, teams and public accounts.
    /// </summary>
    public sealed partial class AddressList : UserControl
    {
        public AddressList()
        {
            this.InitializeComponent();
            var vm = new AdressListVM();
            this.DataContext = vm;
            this.Loaded += vm.OnLoaded;
            this.Unloaded += vm.OnUnload;
        }

        private void OnFriendClick(object sender, RoutedEventArgs e)
        {
            // The tapped element's DataContext is the list item it was templated for; anything
            // that is not a Friend causes no navigation.
            var friend = (sender as FrameworkElement).DataContext as Friend;
            if (friend != null)
            {
                var frame = Window.Current.Content as Frame;
                frame.Navigate(typeof(UserCard), friend.Uid);
            }
        }

        /// <summary>
        /// The home page's DeleteFriendCommand asks, then deletes the friend held.
        /// </summary>
        private void OnFriendHolding(object sender, HoldingRoutedEventArgs e)
        {
            // The home page is reached through the root Frame's current content; if its
            // DataContext is not a HomePivotVM, the hold does nothing.
            var home = (Window.Current.Content as Frame).Content as FrameworkElement;
            var vm = home == null ? null : home.DataContext as HomePivotVM;
            // Holding is raised for Started, Completed and Canceled, so checking Started runs the
            // command only once per hold.
            if (e.HoldingState == HoldingState.Started && vm != null)
            {
                vm.DeleteFriendCommand.Execute((sender as FrameworkElement).DataContext as Friend);
            }
        }

        private void OnCandidateClick(object sender, RoutedEventArgs e)
        {
            var frame = Window.Current.Content as Frame;
            frame.Navigate(typeof(Candidate));
        }

        private void OnFriendAddClick(object sender, RoutedEventArgs e)
        {
            var frame = Window.Current.Content as Frame;
            frame.Navigate(typeof(FriendAdd));
        }

        private void OnTeamListClick(object sender, RoutedEventArgs e)
        {
            var frame = Window.Current.Content as Frame;
            frame.Navigate(typeof(TeamList));
        }

        private void OnPublicAccountListClick(object sender, RoutedEventArgs e)
        {
            var frame = Window.Current.Content as Frame;
            frame.Navigate(typeof(PublicAccountList));
        }
    }
}
