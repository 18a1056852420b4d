/*
 * Shows one user's card. On the first navigation it builds a UserCardVM from the uid parameter,
 * makes it the DataContext, and hooks the page's Loaded and Unloaded events to it. The button
 * handlers wired in Connect either call a view-model method or navigate the frame to the alias or
 * head-icon page.
 */
using Windows.UI.Xaml;
using Windows.UI.Xaml.Navigation;
using prilalix.ViewModel;

namespace prilalix.View
{
    /// <summary>
    /// A user's card, given by uid: the name, the latest moment pictures, and the friend
    /// operations.
    /// </summary>
    public sealed partial class UserCard : AwarePage
    {
        /// <summary>
        /// Created only in OnNavigatedTo; every click handler depends on it already being set.
        /// </summary>
        private UserCardVM _vm;

        public UserCard()
        {
            this.InitializeComponent();
        }

        protected override void OnNavigatedTo(NavigationEventArgs e)
        {
            // The navigation parameter is the user's uid.
            if (_vm == null)
            {
                // The null check means a later navigation to this same instance keeps the first
                // view model and avoids subscribing Loaded and Unloaded twice. If the parameter is
                // not a string, the uid is null.
                _vm = new UserCardVM(e.Parameter as string);
                this.DataContext = _vm;
                // Runs the view model's OnLoaded and OnUnload each time the page enters or leaves
                // the visual tree, not just once.
                this.Loaded += _vm.OnLoaded;
                this.Unloaded += _vm.OnUnload;
            }
            base.OnNavigatedTo(e);
        }

        private void OnSessionClick(object sender, RoutedEventArgs e)
        {
            _vm.NavigatToSessionPage();
        }

        private void OnAddFriendClick(object sender, RoutedEventArgs e)
        {
            _vm.AddNewFriend();
        }

        private void OnAcceptClick(object sender, RoutedEventArgs e)
        {
            _vm.AcceptAddFriendRequest();
        }

        private void OnSendCardClick(object sender, RoutedEventArgs e)
        {
            _vm.SendCardToFriend();
        }

        private void OnStarClick(object sender, RoutedEventArgs e)
        {
            _vm.StarFlagFriendChanged();
        }

        private void OnCreateTileClick(object sender, RoutedEventArgs e)
        {
            _vm.CreateTile();
        }

        private void OnBlacklistClick(object sender, RoutedEventArgs e)
        {
            _vm.BlackListedFriend();
        }

        private void OnRemoveFromBlacklistClick(object sender, RoutedEventArgs e)
        {
            _vm.RemoveFromBlacklist();
        }

        private void OnDeleteFriendClick(object sender, RoutedEventArgs e)
        {
            _vm.DeleteFriend();
        }

        private void OnAliasClick(object sender, RoutedEventArgs e)
        {
            // ModifyAliasName reads the Friend shown here.
            this.Frame.Navigate(typeof(ModifyAliasName), _vm.DataSet.CurrentUser);
        }

        private void OnHeadIconClick(object sender, RoutedEventArgs e)
        {
            // Passes the uid, whereas the alias page receives the Friend object.
            this.Frame.Navigate(typeof(HeadIconViewer), _vm.Uid);
        }

        private void OnMomentClick(object sender, RoutedEventArgs e)
        {
            _vm.ShwoPersonalMainPage();
        }
    }
}
