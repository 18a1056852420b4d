/*
 * Backs a page about a one-to-one session with a friend. OnNavigatedTo takes the friend id from
 * the navigation parameter, looks the friend up in the user service's data set and seeds the
 * notify flag from it. Inviting others opens a contact picker, and the picked contacts plus this
 * friend become the member list for a remote team creation. The team service's create-team event
 * is subscribed in OnLoaded and removed in OnUnload; it either opens the new team's session page
 * or reports the failure. OnNavigatedTo has to run before the properties or the invite are used,
 * because it fills _id and _userDataSet.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Windows.ApplicationModel.Core;
using Windows.UI.Core;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Navigation;
using prilalix.Common.Controls;
using prilalix.Common.Utilities;
using prilalix.Data;
using prilalix.Service;
using prilalix.Service.Helpers;
using prilalix.View;
using nbiz.provider;

namespace prilalix.ViewModel
{
    public class DoubleSessionInfoVM : BaseViewModel
    {
        private Friend _friend;
        private bool _newMsgNotify;
        private UsersDataSet _userDataSet;
        private String _id;

        /// <summary>
        /// Null when the id from navigation was not found in the friend collection.
        /// </summary>
        public Friend FriendInSession
        {
            get 
            {
                return _friend;
            }

            set
            { _friend = value; }
        }

        public bool NewMsgNotify
        {
            get { return _newMsgNotify; }
            set
            {
                // The provider is called only when SetProperty reports a real change. The call
                // reads _friend.Uid, so it relies on OnNavigatedTo having found the friend.
                if (SetProperty(ref _newMsgNotify, value))
                {
                    UsersProvider.InvokeSetMsgNotify(this._friend.Uid, value);
                }
            }
        }

        public Friend MySelf
        {
            get
            {
                // Reads through the data set, which stays null until OnNavigatedTo has run.
                return _userDataSet.Self;
            }
        }

        public override void OnNavigatedTo(NavigationEventArgs e)
        {
            base.OnNavigatedTo(e);

            // The parameter is expected to be the friend's uid as a string; any other type leaves
            // _id null.
            _id = e.Parameter as string;
            var userSrv = DataCenter.GetService<UserService>();
            this._userDataSet = userSrv.DataSet;
            this._friend = Utils.TryGetValue<Friend>(this._userDataSet.FriendCollection, _id);

            if (this._friend != null)
            {
                // Sets the field directly, not the property, so loading the stored value does not
                // call back into the provider.
                this._newMsgNotify = this._friend.NewMsgNotify;
            }
        }

        public void InviteUsersToJoinChatting()
        {
            var selector = new ContactsSelector(false);
            // The current friend is kept out of the picker because the selection handler always
            // adds it to the member list.
            selector.ExcludedFriends.Add(this._id);
            selector.TeamItemVisibility = Visibility.Collapsed;
            selector.ContactSelected += selector_CantactSelected;
            selector.Show();
        }

        private void selector_CantactSelected(object sender, ContactSelectedEventArgs e)
        {
            var friendlist = e.SelectedObject as List<Friend>;
            List<string> uidlist = new List<string>();

            foreach (Friend friend in friendlist)
            {
                uidlist.Add(friend.Uid);
            }

            // For example, picking contacts A and B gives [A, B, _id], and the team is created
            // with an empty name string.
            uidlist.Add(this._id);
            TeamHelper.RemoteCreateTeam("", uidlist);
        }

        private async void teamSrv_CreateTeamHandler(object sender, TeamCommonEventArgs e)
        {
            // The result is marshalled onto the main view's dispatcher because the handler
            // navigates the UI frame.
            await CoreApplication.MainView.CoreWindow.Dispatcher.RunAsync(CoreDispatcherPriority.Normal, async () =>
            {
                // Code 200 opens SessionPage as a team session for the new team id.
                if (200 == e.Error)
                {
                    var frame = Window.Current.Content as Frame;
                    var param = new ParameterDictionary();
                    param["id"] = e.Tid;
                    param["stype"] = SessionType.Team;
                    frame.Navigate(typeof(SessionPage), param);
                }
                else if (815 != e.Error)
                {
                    // Any code other than 200 and 815 goes to the helper as a ResponseCode; 815 is
                    // dropped without any action.
                    await TeamHelper.ProcessCreateTeamFailedAsync((ResponseCode)(int)e.Error);
                }
            });
        }

        public void OnLoaded(object sender, RoutedEventArgs e)
        {
            var teamSrv = DataCenter.GetService<TeamService>();
            // Paired with the removal in OnUnload; without it, the service would keep calling this
            // instance after the page is gone.
            teamSrv.CreateTeamHandler += teamSrv_CreateTeamHandler;
        }

        public void OnUnload(object sender, RoutedEventArgs e)
        {
            var teamSrv = DataCenter.GetService<TeamService>();
            teamSrv.CreateTeamHandler -= teamSrv_CreateTeamHandler;
        }
    }
}
