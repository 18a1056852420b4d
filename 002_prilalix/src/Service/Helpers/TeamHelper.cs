/*
 * Static helpers around TeamProvider for team membership queries, refreshing a Team data object,
 * team creation, invitations, admin checks and mute checks. Creation and invite results come back
 * through events on the TeamService from DataCenter. The handlers for those events are attached
 * lazily on the first RemoteCreateTeam or InviteUserToJoinTeam call, guarded by static flags that
 * live as long as the class. Every dialog and toast is run through the main view's CoreDispatcher.
 */
using System.Net.Http;
using System.Collections.Generic;

using nbiz.provider;
using prilalix.Resources;
using prilalix.Common.Controls;
using System.Diagnostics.CodeAnalysis;
using Windows.ApplicationModel.Core;
using Windows.UI.Core;
using System.Threading.Tasks;
using prilalix.Common.Utilities;
using Json;

using System;

namespace prilalix.Service.Helpers
{
    public static class TeamHelper
    {
        /// <summary>
        /// Set on the first RemoteCreateTeam call so OnCreateTeamCompleted is subscribed to
        /// CreateTeamHandler once; without it each call would add another subscription and a single
        /// result would show the dialog repeatedly.
        /// </summary>
        static bool _createTeamHandlerAttached = false;
        /// <summary>
        /// Same one-time subscription guard for InviteUserHandler, set in InviteUserToJoinTeam.
        /// </summary>
        static bool _inviteUserHandlerAttached = false;
        #region 群通讯录
        /// <summary>
        /// Copies the whole member list from the provider and scans it linearly; a blank tid
        /// returns false without calling the provider.
        /// </summary>
        public static bool IsInTeam(string uid, string tid)
        {
            if (String.IsNullOrWhiteSpace(tid))
                return false;
            var users = new System.Collections.Generic.List<string>();
            TeamProvider.GetAllTeamUsers(tid, users);
            bool result = users.Contains(uid);
            return result;
        }

        public static bool IsTeamInAddressBook(string tid)
        {
            if (String.IsNullOrWhiteSpace(tid))
                return false;

            var result = TeamProvider.IsTeamInAddressBook(tid);
            return result;
        }

        /// <summary>
        /// A blank tid gives 0; otherwise this is the count of the list filled by the provider.
        /// </summary>
        public static int TeamMemberCount(string tid)
        {
            if (String.IsNullOrWhiteSpace(tid))
                return 0;
            var users = new System.Collections.Generic.List<string>();
            TeamProvider.GetAllTeamUsers(tid, users);
            return users.Count;
        }

        /// <summary>
        /// Returns null for a blank tid but a list, possibly empty, otherwise, so callers must
        /// handle both.
        /// </summary>
        public static List<string> TeamUsers(string tid)
        {
            if (String.IsNullOrWhiteSpace(tid))
                return null;
            var users = new System.Collections.Generic.List<string>();
            TeamProvider.GetAllTeamUsers(tid, users);
            return users;
        }

        /// <summary>
        /// Overwrites the fields of t from the provider's Team_CX for the same tid; a null t is
        /// ignored.
        /// </summary>
        public static void ReloadTeam(this prilalix.Data.Team t)
        {
            if (t == null)
                return;

            string tid = t.Tid;
            Team_CX team = TeamProvider.GetTeam(tid);
            t.IsMyTeam = team.is_my_team_;
            t.IsInAddressBook = team.is_in_addressbook_;
            t.NewMsgNotify = team.is_newmsg_notify_;
            t.Icon = team.icon_;
            t.Level = team.level_;
            t.MemberValid = team.membervalid_;
            t.ValidFlag = team.validflag_;

            t.TeamBoardInfomation.GetTeamBoardInfoEx(team.board_info_, tid);
            t.NameUsers = null;
            t.TeamMuted = TeamProvider.IsTeamMuted(tid);

            // An empty provider name makes TeamNameHelper refresh the name instead of assigning it
            // directly.
            if (String.IsNullOrWhiteSpace(team.name_))
                TeamNameHelper.RefreshTeamName(t);
            else
                t.Name = team.name_;
        }

        /// <summary>
        /// Falls back to TeamNameHelper.CreateTeamName when the provider has no name; a blank tid
        /// gives an empty string.
        /// </summary>
        public static string GetTeamName(string tid, bool enum_names_if_empty = true)
        {
            if (String.IsNullOrWhiteSpace(tid))
                return String.Empty;
            string tname = TeamProvider.GetTeamName(tid);
            if (String.IsNullOrWhiteSpace(tname))
                tname = TeamNameHelper.CreateTeamName(tid);
            return tname;
        }
        #endregion

        #region 建群建群
        /// <summary>
        /// Starts from the generic CreateTeamFailed text and replaces it only for the team-count
        /// and member-limit codes, so any other code keeps the generic text.
        /// </summary>
        public static async Task ProcessCreateTeamFailedAsync(ResponseCode code)
        {
            string text = AppResources.Current["CreateTeamFailed"];
            switch (code)
            {
                case ResponseCode.res_team_exceed_team_count_limit:
                    text = AppResources.Current["TeamCountAboveLimit"];
                    break;
                case ResponseCode.res_team_of_tmember_above_limit_failed:
                    text = AppResources.Current["TeamMemberLimitFailed"];
                    break;
                default:
                    break;
            }
            await Windows.ApplicationModel.Core.CoreApplication.MainView.CoreWindow.Dispatcher.RunAsync(CoreDispatcherPriority.Normal, () => YxMessageBox.ShowConfirmBox(text, "", null));
        }

        /// <summary>
        /// Subscribes the completion handler once, then sends the create request; the outcome
        /// arrives later through OnCreateTeamCompleted.
        /// </summary>
        public static void RemoteCreateTeam(string tname, IList<string> users)
        {
            if (!TeamHelper._createTeamHandlerAttached)
            {
                TeamHelper._createTeamHandlerAttached = true;
                var ts = DataCenter.GetService<prilalix.Service.TeamService>();
                ts.CreateTeamHandler += OnCreateTeamCompleted;
            }
            TeamProvider.InvokeCreateTeam(tname, users);
        }

        /// <summary>
        /// Threshold read only by InvokeCreateTeamWithConfirm.
        /// </summary>
        static int TeamMemberCountLimit = 40;

        /// <summary>
        /// Reacts only to res_team_memeber_exist; other error values show nothing here. On
        /// confirmation it resends the request with verification for e.Uids and an empty name, then
        /// shows a toast.
        /// </summary>
        static void OnCreateTeamCompleted(object sender, CreateTeamEventArgs e)
        {
            Windows.ApplicationModel.Core.CoreApplication.MainView.CoreWindow.Dispatcher.RunAsync(Windows.UI.Core.CoreDispatcherPriority.Normal, () =>
            {
                if (e.Error == (int)ResponseCode.res_team_memeber_exist)
                {
                    var tip = prilalix.Resources.AppResources.Current["CreateTeamWithConfirmTip"];
                    YxMessageBox.Show(tip, "", delegate(bool confirm)
                    {
                        if (confirm)
                        {
                            TeamProvider.InvokeCreateTeamWithVerification(String.Empty, e.Uids);
                            Windows.ApplicationModel.Core.CoreApplication.MainView.CoreWindow.Dispatcher.RunAsync(Windows.UI.Core.CoreDispatcherPriority.Normal, () =>
                            {
                                SlidePrompt.Toast(prilalix.Resources.AppResources.Current["InviteUserRequestSended"], 2000, null);
                            });
                        }
                    });
                }
            });
        }

        public static void InvokeCreateTeamWithConfirm(string tname, IList<string> users)
        {
            // With 40 or more users the request waits for the user to confirm a dialog and passes
            // tname. For example, 40 users show the dialog, while 39 go straight to the call
            // below.
            if (users.Count >= TeamMemberCountLimit)
            {
                Windows.ApplicationModel.Core.CoreApplication.MainView.CoreWindow.Dispatcher.RunAsync(Windows.UI.Core.CoreDispatcherPriority.Normal, () =>
                {
                    YxMessageBox.Show(AppResources.Current["CreateTeamWithConfirmTip"], "", delegate(bool confirm)
                    {
                        if (confirm)
                            TeamProvider.InvokeCreateTeam(tname, users);
                    });
                });
                // Returning here keeps the create call below from also running while the dialog is
                // pending.
                return;
            }
            // Below the limit, the create call receives an empty name rather than tname.
            TeamProvider.InvokeCreateTeam(String.Empty, users);
        }
        #endregion

        #region 邀请
        /// <summary>
        /// Works like RemoteCreateTeam: the invite handler is attached once, then the request is
        /// sent, and results come back through OnInviteUserCompleted.
        /// </summary>
        public static void InviteUserToJoinTeam(string tid, IList<string> uids)
        {
            if (!TeamHelper._inviteUserHandlerAttached)
            {
                TeamHelper._inviteUserHandlerAttached = true;
                var ts = DataCenter.GetService<prilalix.Service.TeamService>();
                ts.InviteUserHandler += OnInviteUserCompleted;
            }
            TeamProvider.InvokeInviteUser(tid, uids);
        }

        /// <summary>
        /// Mirrors OnCreateTeamCompleted but retries the invitation with verification for e.Tid and
        /// e.Uids. It is async void because it is an event handler.
        /// </summary>
        static async void OnInviteUserCompleted(object sender, TeamInviteUserEventArgs e)
        {
            await Windows.ApplicationModel.Core.CoreApplication.MainView.CoreWindow.Dispatcher.RunAsync(Windows.UI.Core.CoreDispatcherPriority.Normal, () =>
            {
                if (e.Error == (int)ResponseCode.res_team_memeber_exist)
                {
                    var tip = prilalix.Resources.AppResources.Current["CreateTeamWithConfirmTip"];
                    YxMessageBox.Show(tip, "", delegate(bool confirm)
                    {
                        if (confirm)
                        {
                            TeamProvider.InvokeInviteUserWithVerification(e.Tid, e.Uids);
                            Windows.ApplicationModel.Core.CoreApplication.MainView.CoreWindow.Dispatcher.RunAsync(Windows.UI.Core.CoreDispatcherPriority.Normal, () =>
                            {
                                SlidePrompt.Toast(prilalix.Resources.AppResources.Current["InviteUserRequestSended"], 2000, null);
                            });
                        }
                    });
                }
            });
        }
        #endregion

        /// <summary>
        /// Both the owner and admins count; any other value from GetUserType gives false.
        /// </summary>
        public static bool IsTeamAdmin(string uid, string tid)
        {
            uint userType = TeamProvider.GetUserType(tid, uid);
            return userType == (uint)TeamUserType.kTeamUserTypeOwner ||
                   userType == (uint)TeamUserType.kTeamUserTypeAdmin;
        }

        #region 群成员信息
        /// <summary>
        /// Returns null when the member has no misc JSON and an empty string when parsing yields
        /// nothing or there is no "mobile" key. Otherwise it returns the value's ToString.
        /// </summary>
        public static string GetTeamMemberPhoneNumber(string tid, string uid)
        {
            var teamMiscJsonString = nbiz.provider.TeamProvider.GetTeamMiscJsonString(tid, uid);
            if (String.IsNullOrWhiteSpace(teamMiscJsonString))
                return null;
            var d = Json.JsonParser.FromJson(teamMiscJsonString);
            string mobile = String.Empty;
            object val;
            if (d != null && d.TryGetValue("mobile", out val))
            {
                mobile = val.ToString();
            }
            return mobile;
        }

        /// <summary>
        /// The member counts as muted while the current time is before the deadline converted by
        /// Utils.ToDateTime; a deadline already passed gives false.
        /// </summary>
        public static bool IsMemberMutedNow(string tid, string uid)
        {
            var mutedDeadline = nbiz.provider.TeamProvider.GetTeamMemberMuteDeadline(tid, uid);
            var utcTimestamp = Utils.ToDateTime(mutedDeadline);
            var now = DateTime.Now;
            bool muted = now < utcTimestamp;
            return muted;
        }
        #endregion

        public static bool CanSendMsgInTeam(string tid)
        {
            var uid = PrilalixCoreProvider.GetUid();
            // Because && binds tighter than ||, this reads as (team muted and the current user not
            // owner or admin) or the current user individually muted. For example, an admin in a
            // muted team can send unless their own mute deadline is still in the future.
            bool muted = TeamProvider.IsTeamMuted(tid) && !IsTeamAdmin(uid, tid) || IsMemberMutedNow(tid, uid);
            return !muted;
        }
    }
}
