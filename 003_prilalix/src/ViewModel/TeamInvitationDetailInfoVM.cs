/*
 * A view model for a team invitation page that shows the team, the inviter and whether the
 * invitation can be accepted, and then accepts it. On navigation it reads the team ID, inviter ID
 * and time tag, looks up the display values and raises one change for all of them. AcceptJoinTeam
 * sends the stored IDs and tag, so it relies on InitialParams having run first. The result comes
 * back through a callback that is handled on the UI dispatcher. That handler either opens the
 * team's group session or shows a toast picked from the error code.
 */
using System;
using Windows.UI.Core;
using nbiz.provider;
using prilalix.Common.Controls;
using prilalix.Common.Utilities;
using prilalix.Data;
using prilalix.Resources;
using prilalix.View;

namespace prilalix.ViewModel
{
    public class TeamInvitationDetailInfoVM : BaseViewModel
    {
        /// <summary>
        /// Set by InitialParams and sent unchanged by AcceptJoinTeam; the time tag is cast to uint
        /// when sent.
        /// </summary>
        private string _teamID;
        private string _invitorID;
        private int _timeTag;

        public string TeamName { get; set; }
        public uint MembersCount { get; set; }
        public string InvitorName { get; set; }
        public string InvitationDesc { get; set; }
        public bool CanAcceptInvitation { get; set; }
        public string ContentText { get; set; }

        public override void OnNavigatedTo(Windows.UI.Xaml.Navigation.NavigationEventArgs e)
        {
            base.OnNavigatedTo(e);
            // Expects a TeamInvitationPageParam; with any other parameter the cast leaves param
            // null before its members are read.
            TeamInvitationPageParam param = e.Parameter as TeamInvitationPageParam;
            InitialParams(param.TeamID, param.InvitorID, param.TimeTag);
        }

        public void InitialParams(string teamID, string invitorID, int timeTag)
        {
            _teamID = teamID;
            _invitorID = invitorID;
            _timeTag = timeTag;

            TeamName = TeamProvider.GetTeamName(teamID);
            // A null or empty name from the team lookup falls back to the locally stored temporary
            // name.
            if (string.IsNullOrEmpty(TeamName))
            {
                TeamName = TeamProvider.GetLocalTempTeamName(teamID);
            }
            MembersCount = TeamProvider.GetLocalTempTeamCount(teamID);

            InvitorName = UsersProvider.GetUserShowname(invitorID);
            InvitationDesc = string.Format(AppResources.Current["TeamInvitationDescFormat"], InvitorName);

            // An invitation to a team that is already mine cannot be accepted, and the content
            // text switches to the already-joined message.
            CanAcceptInvitation = !TeamProvider.IsMyTeam(teamID);

            ContentText = AppResources.Current["JoinPATeam.Content"];
            if (!CanAcceptInvitation)
            {
                ContentText = AppResources.Current["AlreadyJoinTeam"];
            }
            // The properties above raise nothing, and the page was bound before navigation
            // brought them: one change for all refreshes its bindings.
            RaisePropertyChangedEx(string.Empty);
        }

        public void AcceptJoinTeam()
        {
            // The callback is registered before the request is sent, so the result is routed to
            // this instance's handler.
            TeamProvider.SetAcceptTeamInvitationCallback(OnAcceptTeamInvitation);
            TeamProvider.InvokeAcceptInvite(_teamID, (uint)_timeTag, _invitorID, true);
        }

        private async void OnAcceptTeamInvitation(TeamCommonParam param)
        {
            // The handling is posted to the main view's dispatcher, so the property changes,
            // navigation and toast happen on the UI thread.
            await Windows.ApplicationModel.Core.CoreApplication.MainView.CoreWindow.Dispatcher.RunAsync(CoreDispatcherPriority.Normal, () =>
            {
                // Error code 200 is the success case: the page navigates to the group session for
                // the returned team ID.
                if (param.error_ == 200)
                {
                    CanAcceptInvitation = false;
                    ParameterDictionary command = new ParameterDictionary();
                    command["id"] = param.tid_;
                    command["stype"] = SessionType.GROUP;
                    NavigationUtil.Navigate(typeof(SessionPage), command);
                }
                else
                {
                    CanAcceptInvitation = true;
                    PraseAcceptError(param.error_);
                }
            });
        }

        /// <summary>
        /// Picks the toast text from the error code: 509 and 508 get their own messages, and any
        /// other code gets the generic join-failed text.
        /// </summary>
        private void PraseAcceptError(uint error)
        {
            string toast = AppResources.Current["JoinTeamFailed"];
            switch (error)
            {
                case 509:
                    toast = AppResources.Current["InvalidInvitation"];
                    break;
                case 508:
                    toast = AppResources.Current["OverdueInvitation"];
                    break;
            }
            SlidePrompt.Toast(toast, 2000, null);
        }
    }
}
