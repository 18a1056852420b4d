/*
 * Builds and shows pop-up menus of actions for a tapped team member, choosing which actions to
 * offer from the viewer's role and the member's role. ShowMemberActionSheet builds a Grid of
 * buttons with CreateBaseActionSheet and CreateMenuItem, then shows it in a CustomMessageBox kept
 * in _memberActionSheet. Each button hides whichever sheet is current and runs its action only
 * once that sheet raises Dismissed. The call and mute sub-sheets therefore open after the first
 * sheet has closed, and each replaces _memberActionSheet. Actions either navigate to other pages,
 * start phone calls, or ask TeamProvider to change admin status, mute a member or kick them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Windows.ApplicationModel.Calls;
using prilalix.Common.Controls;
using prilalix.Common.Utilities;
using prilalix.Data;
using prilalix.Resources;
using prilalix.Service.Helpers;
using prilalix.View;
using nbiz.provider;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Media;

namespace prilalix.ViewModel
{
    internal class TeamMemberOperation
    {
        private string _teamID;
        private TeamUserType _myRoleInTeam;
        /// <summary>
        /// Holds uids the creator has confirmed for removal, so a later kick request for the same
        /// member returns early. Only the creator's path adds to this list.
        /// </summary>
        private List<string> _removedUids=new List<string>();
        private FriendRegistration _friendRegistration;
        public TeamMemberOperation(string tid)
        {
            _teamID = tid;
            // Read once here. RemoveUserFromTeam uses this stored role, while
            // ShowMemberActionSheet reads the role again on every call.
            _myRoleInTeam = (TeamUserType)TeamProvider.GetUserType(tid,PrilalixCoreProvider.GetUid());
        }
        private CustomMessageBox _memberActionSheet;
        public void ShowMemberActionSheet(TeamMember member)
        {
            var uid = PrilalixCoreProvider.GetUid();
            var myRoleInTeam = (TeamUserType)TeamProvider.GetUserType(member.Tid, uid);
            var memberRole = (TeamUserType)TeamProvider.GetUserType(member.Tid, member.Uid);
            // Tapping yourself skips the menu and opens your own card directly.
            if (uid == member.Uid)
            {
                ViewMemberCard(member);
                return;
            }
            _memberActionSheet = new CustomMessageBox(CustomMessageBoxButton.None);
            var aciontSheet = CreateBaseActionSheet(member);

            // Unless the viewer is the creator, a target who is an admin or the creator gets only
            // the base items.
            if ((memberRole == TeamUserType.Admin || memberRole == TeamUserType.Creator) && myRoleInTeam != TeamUserType.Creator)
            {
                _memberActionSheet.Content = aciontSheet;
                _memberActionSheet.Show();
                return;
            }
            if (myRoleInTeam == TeamUserType.Creator || myRoleInTeam == TeamUserType.Admin)
            {
                if (myRoleInTeam == TeamUserType.Creator)
                {
                    if (memberRole == TeamUserType.Admin)
                    {
                        CreateMenuItem("CancelTeamAdmin", SetTeamAdmin, member, ref aciontSheet);
                    }
                    else
                    {
                        CreateMenuItem("SetMemberAsTeamadmin", SetTeamAdmin, member, ref aciontSheet);
                    }
                }
                // Compares the raw enum values of the two roles, so mute options appear only when
                // the viewer's value is lower than the member's.
                if (myRoleInTeam < memberRole)
                {
                    var userMuteDeadline = TeamProvider.GetTeamMemberMuteDeadline(member.Tid, member.Uid);
                    // A deadline still in the future means the member is muted now, so the menu
                    // offers to lift the mute instead of setting a new one.
                    if (DateTime.Now < userMuteDeadline.ToDateTime())
                    {
                        CreateMenuItem("CancelTeamMuting", CancelMemberMuting, member, ref aciontSheet);
                    }
                    else
                    {
                        CreateMenuItem("MuteTeamMessage", ShowMuteMemberActionSheet, member, ref aciontSheet);
                    }
                }
                var teamType = TeamProvider.GetTeamType(_teamID);
                // Kicking is offered for every team type except Private.
                if (teamType!=TeamType.Private)
                {
                    CreateMenuItem("KickMemberFromTeam", RemoveUserFromTeam, member, ref aciontSheet);
                }
            }
            _memberActionSheet.Content = aciontSheet;
            _memberActionSheet.Show();
        }
        private void ViewMemberCard(object param)
        {
            var visitorUid = param as TeamMember;
            var rootFrame = Window.Current.Content as Frame;
            rootFrame.Navigate(typeof(UserCard), visitorUid.Uid);
        }
        private void ChatWithMember(object param)
        {
            var visitor = param as TeamMember;
            this.DoNavigateToSessionPage(visitor.Uid, SessionType.P2P);
        }

        private void DoNavigateToSessionPage(string id, SessionType sessionType)
        {
            ParameterDictionary parameter = new ParameterDictionary();
            parameter["id"] = id;
            parameter["stype"] = sessionType;
            NavigationUtil.Navigate(typeof(SessionPage), parameter);
        }
        private void SetTeamAdmin(object param)
        {
            var member = param as TeamMember;
            var tid = member.Tid;
            // Toggles admin status. A member who is already an admin gets setToAdmin false, so the
            // request removes admin rights; anyone else is promoted.
            var setToAdmin = !TeamHelper.IsTeamAdmin(member.Uid, member.Tid);
            List<string> uids = new List<string> { member.Uid };
            TeamProvider.InvokeSetTeamAdmin(tid, setToAdmin, uids);
        }
        public void RemoveUserFromTeam(object param)
        {
            var member = param as TeamMember;
            if (_removedUids.Contains(member.Uid))
            {
                return;
            }
            CustomMessageBox messageBox = null;
            List<string> uids = new List<string> { member.Uid };
            // The creator sees a two-button prompt. Both buttons kick the member and differ only
            // in the last argument passed to InvokeKickUser: false for the first button, true for
            // the second.
            if (_myRoleInTeam == TeamUserType.Creator)
            {
                messageBox = new CustomMessageBox(CustomMessageBoxButton.None);
                var deleteUserDataTemplate = Application.Current.Resources["DeleteUserPromptPanelTemplate"] as DataTemplate;
                var deleteUserPromptPanel = deleteUserDataTemplate.LoadContent() as Panel;
                var firstButton = deleteUserPromptPanel.FindName("FirstButton") as Button;
                var secondButton = deleteUserPromptPanel.FindName("SecondButton") as Button;
                messageBox.Content = deleteUserPromptPanel;
                firstButton.Click += (obj, args) =>
                 {
                     _removedUids.Add(member.Uid);
                     TeamProvider.InvokeKickUser(member.Tid, uids, false);
                     messageBox.Hide();
                 };
                secondButton.Click += (obj, args) =>
                {
                    _removedUids.Add(member.Uid);
                    TeamProvider.InvokeKickUser(member.Tid, uids, true);
                    messageBox.Hide();
                };
                messageBox.Show();
                return;
            }
            else if (_myRoleInTeam == TeamUserType.Admin)
            {
                messageBox = new CustomMessageBox(CustomMessageBoxButton.OkCancel);
                var promptText = string.Format(AppResources.Current["RemoveTeamMemberTipFormat"], member.Name);
                messageBox.Dismissed += (s, e) =>
                {
                    if (e.Result == CustomMessageBoxResult.LeftButton)
                    {
                        TeamProvider.InvokeKickUser(member.Tid, uids, false);
                    }
                };
                messageBox.Show("", "", promptText);
            }
        }
        /// <summary>
        /// Row 0 holds the member's name. The buttons follow in this order: card, call (only when a
        /// phone number is present), then message for friends or add-friend for everyone else.
        /// </summary>
        private Grid CreateBaseActionSheet(TeamMember member)
        {

            var stackPanel = CreateEmptyActionSheetWithTitle(member.Name);

            CreateMenuItem("ViewTeamMemberCard", ViewMemberCard, member, ref stackPanel);

            if (!string.IsNullOrWhiteSpace(member.PhoneNumber))
            {
                CreateMenuItem("MakingTelephoneCall", ShowCallActionSheet, member, ref stackPanel);
            }
            if (UsersHelper.IsFriend(member.Uid))
            {
                CreateMenuItem("SendMessageToTeamMember", ChatWithMember, member, ref stackPanel);
            }
            else
            {
                CreateMenuItem("AddMemberAsFriend", AddAsFriend, member, ref stackPanel);
            }
            return stackPanel;
        }
        /// <summary>
        /// Creates a single row for the title, so menu items that CreateMenuItem appends start at
        /// row 1.
        /// </summary>
        private Grid CreateEmptyActionSheetWithTitle(string title)
        {
            var grid = new Grid();
            var textbox = new TextBlock();
            textbox.Style = Application.Current.Resources["CustomBodyTextBlockStyle"] as Style;

            textbox.HorizontalAlignment = HorizontalAlignment.Center;
            grid.RowDefinitions.Add(new RowDefinition());

            Grid.SetRow(textbox, 0);
            textbox.Text = title;
            grid.Children.Add(textbox);
            return grid;
        }
        /// <summary>
        /// This grid has no title row, so the first call option lands in row 0. The sheet is
        /// assigned to _memberActionSheet so that these buttons hide this sheet and not the one
        /// that is already closing.
        /// </summary>
        private void ShowCallActionSheet(object member)
        {
            var callActionSheet = new Grid();

            CreateMenuItem("TeamMemberPrivateCall", MakePrivateLineCall, member, ref callActionSheet);
            CreateMenuItem("LeaveTelephoneMessage", LeaveTeleMessage, member, ref callActionSheet);
            CreateMenuItem("MakeNativePhoneCall", MakePhoneCall, member, ref callActionSheet);
            _memberActionSheet = new CustomMessageBox(CustomMessageBoxButton.None);
            _memberActionSheet.Content = callActionSheet;
            _memberActionSheet.Show();
        }
        private void ShowMuteMemberActionSheet(object param)
        {
            var muteActionSheet = CreateEmptyActionSheetWithTitle(AppResources.Current["MutingTimeTitle"]);
            // Each entry becomes one button. Choosing 6, for example, reaches SetMemberMuted and
            // mutes the member for 21600 seconds.
            int[] hours = new[] { 2, 6, 12 };
            for (int i = 0; i < hours.Length; i++)
            {
                var title = string.Format(AppResources.Current["MutingTimeSpanFormat"], hours[i]);
                // The member and the hour count travel together in one tuple because every menu
                // action takes a single object.
                CreateMenuItem(title, SetMemberMuted, new Tuple<object, int>(param, hours[i]), ref muteActionSheet);
            }
            _memberActionSheet = new CustomMessageBox(CustomMessageBoxButton.None);
            _memberActionSheet.Content = muteActionSheet;
            _memberActionSheet.Show();
        }
        private void SetMemberMuted(object param)
        {
            var tuple = param as Tuple<object, int>;
            var member = tuple.Item1 as TeamMember;
            int hours = tuple.Item2;
            // Converts hours to seconds, so 2 hours becomes 7200.
            TeamProvider.InvokeMuteTeamMember(member.Tid, member.Uid, (uint)(hours * 3600));
        }
        private void CancelMemberMuting(object param)
        {
            var member = param as TeamMember;
            // A duration of zero is used to lift an existing mute.
            TeamProvider.InvokeMuteTeamMember(member.Tid, member.Uid, 0);
        }
        private void AddAsFriend(object member)
        {
            // The registration is built only on the first call, so later calls reuse the instance
            // created with the first member's Uid.
            if (_friendRegistration == null)
            {
                _friendRegistration = new FriendRegistration(((dynamic)member).Uid);
            }
            _friendRegistration.AddFriend();
        }
        private void MakePhoneCall(object member)
        {
            var visitor = member as TeamMember;
            PhoneCallManager.ShowPhoneCallUI(visitor.PhoneNumber, visitor.Name);
        }
        private void LeaveTeleMessage(object member)
        {
            var contacts = member as TeamMember;
            var param = new ParameterDictionary();
            param.Add("id", contacts.Uid);
            // Here the session type is passed as a string, while DoNavigateToSessionPage passes
            // the enum value itself.
            param.Add("stype", SessionType.TeleCommitMessage.ToString());
            param.Add("phonenumber", contacts.PhoneNumber);
            NavigationUtil.Navigate(typeof(SessionPage), param);
        }
        private void MakePrivateLineCall(object member)
        {
            var contacts = member as TeamMember;
            PrilalixCallHelper.StartEcpMakeCallWithCheckNumber(contacts.PhoneNumber, false);
        }
        /// <summary>
        /// Appends a button to parent as the next row. For a title grid with one row, the first
        /// button gets row 1 and the row count then rises to 2. The label is the resource text, or
        /// the key itself when that text is blank.
        /// </summary>
        private FrameworkElement CreateMenuItem(string resourceKey, Action<object> action, Object param, ref Grid parent)
        {
            var button = new Button();
            button.Style = Application.Current.Resources["CustomNormalMessageBoxButtonStyle"] as Style;
            button.HorizontalAlignment = HorizontalAlignment.Stretch;
            button.Margin = new Thickness(0, 16, 0, 0);
            button.HorizontalContentAlignment = HorizontalAlignment.Center;
            // The row count is read before the new row is added, so it is exactly the index of the
            // row about to be created.
            int row = parent.RowDefinitions.Count;
            Grid.SetRow(button, row);
            // The mute options pass text that is already formatted as the key, and they show that
            // text whenever the lookup comes back blank or whitespace.
            var btnContent = string.IsNullOrWhiteSpace(AppResources.Current[resourceKey]) ? resourceKey : AppResources.Current[resourceKey];
            button.Content = btnContent;
            button.Click += (sender, args) =>
            {
                // _memberActionSheet is read when the button is clicked, not when it is built. The
                // action runs only after Hide finishes dismissing the sheet, so any follow-up
                // sheet opens after this one has closed.
                _memberActionSheet.Dismissed += (s, e) =>
                 {
                     if (action != null)
                     {
                         action(param);
                     }
                 };
                _memberActionSheet.Hide();
            };

            // An Auto-height row lets each button size to its own content.
            RowDefinition row1 = new RowDefinition();
            row1.Height = GridLength.Auto;
            parent.RowDefinitions.Add(row1);

            parent.Children.Add(button);
            return button;
        }
    }
}
