/*
 * Shows a list of recent chat partners, filled from ContactData when the control loads, with muted
 * teams optionally hidden. Picking an entry turns it into a Friend or Team: friends and teams are
 * looked up through the user and team services. That choice is raised as ContactSelected, and all
 * popups are then closed. Tapping the create-new item opens a full ContactsSelector instead,
 * passing on the current handlers and exclusions. Show places the control in a SelectorUIBase,
 * which only the hideMutedTeams constructor creates.
 */
using System;
using System.Collections.Generic;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using prilalix.Data;


namespace prilalix.Common.Controls
{
    public sealed partial class RecentChattingUserSelector : UserControl, IContactsSelector
    {
        #region constructor

        /// <summary>
        /// Passed to ContactData each time the list loads; set only by the hideMutedTeams
        /// constructor.
        /// </summary>
        private bool _hideMutedTeams;

        public RecentChattingUserSelector()
        {
            this.InitializeComponent();
            this.Loaded += RecentChattingUserSelector_Loaded;
        }

        /// <summary>
        /// Chains to the parameterless constructor first, so InitializeComponent and the Loaded
        /// hookup run before the container and an empty exclusion list are created for Show and the
        /// create-new handler.
        /// </summary>
        public RecentChattingUserSelector(bool hideMutedTeams) : this()
        {
            this._hideMutedTeams = hideMutedTeams;
            this._parentContainer = new SelectorUIBase();
            this.ExcludedFriends = new List<String>();
        }

        /// <summary>
        /// Runs on every Loaded, so each time the control enters the visual tree the list is
        /// rebuilt from current data.
        /// </summary>
        void RecentChattingUserSelector_Loaded(object sender, RoutedEventArgs e)
        {
            this.RecentChattingUList.ItemsSource = ContactData.GetRecentChattingUsers(this._hideMutedTeams);
        }


        /// <summary>
        /// Defaults to Collapsed; the callback copies each new value onto ShareMomentPanel.
        /// </summary>
        public static DependencyProperty ShowShareMomentPanelProperty = DependencyProperty.Register("ShowShareMomentPanel", typeof(Visibility), typeof(RecentChattingUserSelector), new PropertyMetadata(Visibility.Collapsed, new PropertyChangedCallback(ShowShareMomentPanelChanged)));

        private static void ShowShareMomentPanelChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((d as RecentChattingUserSelector)).OnShowShareMomentPanelChanged(e);
        }

        public Visibility ShowShareMomentPanel
        {
            get { return (Visibility)GetValue(ShowShareMomentPanelProperty); }
            set { SetValue(ShowShareMomentPanelProperty, value); }
        }

        private void OnShowShareMomentPanelChanged(DependencyPropertyChangedEventArgs e)
        {
            // If the named panel does not exist yet, the change is skipped rather than throwing.
            if (this.ShareMomentPanel != null)
            {
                this.ShareMomentPanel.Visibility = (Visibility)e.NewValue;
            }
        }

        public List<String> ExcludedFriends
        {
            get;
            set;
        }

        #endregion

        #region public methods
        public event EventHandler<ContactSelectedEventArgs> ContactSelected;

        private void OnCreateNewChatItemTapped(object sender, Windows.UI.Xaml.Input.TappedRoutedEventArgs e)
        {
            ContactsSelector selector = new ContactsSelector(true);
            // Delegates are immutable, so this adds the handlers subscribed at tap time; handlers
            // added here later are not forwarded.
            selector.ContactSelected += this.ContactSelected;
            // The full selector hides the same friends this control was told to exclude.
            selector.ExcludedFriends.AddRange(this.ExcludedFriends);
            selector.TeamItemVisibility = Visibility.Visible;
            selector.Show();
        }

        private void OnRecentChattingUlistSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            ContactInfo userInfo = this.RecentChattingUList.SelectedItem as ContactInfo;
            if (userInfo != null)
            {
                if (this.ContactSelected != null)
                {
                    ContactSelectedEventArgs args = null;
                    // Friends are resolved by ID from the user service's friend collection and
                    // sent as a one-element list.
                    if (userInfo.UserType == ContactType.Friend)
                    {
                        prilalix.Service.UserService userService = prilalix.Service.DataCenter.GetService<prilalix.Service.UserService>();
                        prilalix.Data.Friend item = null;
                        userService.DataSet.FriendCollection.TryGetValue(userInfo.ID, out item);
                        if (item != null)
                        {
                            List<Friend> friendList = new List<Friend>();
                            friendList.Add(item);
                            args = new ContactSelectedEventArgs(ContactType.Friend, friendList);
                        }
                    }
                    else if (userInfo.UserType == ContactType.Team)
                    {
                        // Teams are resolved by ID from the team service's team collection.
                        prilalix.Service.TeamService teamService = prilalix.Service.DataCenter.GetService<prilalix.Service.TeamService>();
                        prilalix.Data.Team item = null;
                        teamService.DataSet.TeamCollection.TryGetValue(userInfo.ID, out item);
                        if (item != null)
                            args = new ContactSelectedEventArgs(ContactType.Team, item);
                    }
                    else if (userInfo.UserType == ContactType.Stranger && userInfo.ID == Constant.kFileTransAccount)
                    {
                        // This account is not looked up; a Friend is built from the list entry's
                        // ID and name.
                        Friend item = new Friend();
                        item.Uid = userInfo.ID;
                        item.Name = userInfo.Name;
                        List<Friend> friendList = new List<Friend>();
                        friendList.Add(item);
                        args = new ContactSelectedEventArgs(ContactType.Friend, friendList);

                    }

                    // When the lookup fails or the type matches no branch, args stays null and
                    // nothing is raised, though popups still close.
                    if (args != null)
                    {
                        this.ContactSelected(this, args);
                    }
                }
                this._parentContainer.CloseAllPopup(true);
                // Clearing the selection lets the same entry be picked again; the resulting
                // SelectionChanged finds no item and does nothing.
                this.RecentChattingUList.SelectedItem = null;
            }

        }

        SelectorUIBase _parentContainer;
        public void Show()
        {
            this._parentContainer.ChildElement = this;
            this._parentContainer.Show();
        }
        #endregion
    }
}
