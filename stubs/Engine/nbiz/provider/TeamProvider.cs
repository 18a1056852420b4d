// Stands in for the messaging engine's TeamProvider (the maker's native component, which can't be
// had). Keeps the service's teams in memory (name, kind, board, mute, members with their role, card
// name, mute deadline and own settings, invitations, barred users) and answers each team request
// from them through the callbacks the client registered, a round trip after the call (EngineQueue),
// with the rules the callers check: roles (owner, admins, members), team kinds, member and team limits, users asked in
// who join only after confirming (815). Every change the signed-in user takes part in is also
// reported to the watchers of the "tinfo"/"tlist" documents.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.Json;

namespace nbiz.provider
{
    public static class TeamProvider
    {
        // the service's limits
        private const int kMaxMembers = 200;
        private const int kMaxTeamsPerUser = 100;
        // answer codes of the team requests
        private const uint kOk = 200;
        private const uint kForbidden = 403;
        private const uint kNoSuchTeam = 404;
        private const uint kTimeout = 408;
        private const uint kTooManyTeams = 801;
        private const uint kTooManyMembers = 806;
        private const uint kBarred = 812;
        // some of the users asked in join a team only after confirming (their NO_JOIN_TEAM_ALONE
        // setting); the client then asks again with verification
        private const uint kConfirmationNeeded = (uint)ResponseCode.res_team_memeber_exist;
        private const uint kInvitationGone = 509;
        // the member's own settings of the team (EnumTlist.TLIST_KEY_INT_TINFOMODIFY)
        private const ulong kBitNotifyOff = 1;
        private const ulong kBitInAddressBook = 2;

        private sealed class Member
        {
            public string Uid;
            public TeamUserType Role;
            public string Card = string.Empty;
            public uint MuteDeadline;
            public string Misc = string.Empty;
            public ulong Bits;
            public uint JoinTime;
        }

        private sealed class Invitation
        {
            public string Invitor;
            public uint Time;
        }

        private sealed class Team
        {
            public string Tid;
            public string Name = string.Empty;
            public TeamType Type;
            public string Creator;
            public string Owner;
            public string Board = string.Empty;
            public int Level = 1;
            public uint CreateTime;
            public bool Muted;
            public bool Dissolved;
            public readonly List<Member> Members = new List<Member>();
            public readonly Dictionary<string, Invitation> Invitations = new Dictionary<string, Invitation>();
            public readonly HashSet<string> Barred = new HashSet<string>();

            public Member Find(string uid)
            {
                return Members.FirstOrDefault(m => m.Uid == uid);
            }
        }

        private static readonly object gate_ = new object();
        private static readonly Dictionary<string, Team> teams_ = new Dictionary<string, Team>();
        private static long next_tid_ = 500000001;
        private static string current_session_id_;

        private static Action<CreateTeamParam> create_team_cb_;
        private static Action<TeamCommandParam> team_command_cb_;
        private static Action<InviteUserParam> invite_user_cb_;
        private static Action<SetTeamMuteParam> set_team_mute_cb_;
        private static Action<SetTeamMuteNotifyParam> set_team_mute_notify_cb_;
        private static Action<TeamMemberMuteParam> mute_member_cb_;
        private static Action<SetTeamAdminParam> set_team_admin_cb_;
        private static Action<ReceiveTeamMsgParam> receive_team_msg_cb_;
        private static Action<KickUserParam> kick_user_cb_;
        private static Action<LeaveTeamParam> leave_team_cb_;
        private static Action<UpdateTeamParam> update_team_info_cb_;
        private static Action<TeamCommonParam> update_team_config_cb_;
        private static Action<TeamCommonParam> accept_invitation_cb_;
        private static Action<JoinTeamParam> join_team_cb_;
        private static Action<JoinPATeamParam> join_pa_team_cb_;

        // Notices of changes made by others (another admin's admin or mute settings), and the answer
        // to handing a team over.
        public static Action<SetTeamAdminParam> TeamAdminSettedNotifyCallback { get; set; }
        public static Action<TeamMemberMuteParam> MuteTeamMemberNotifyCallback { get; set; }
        public static Action<TransferTeamParam> TransferTeamCallback { get; set; }

        public static void SetCreateTeamCallBack(Action<CreateTeamParam> cb) { create_team_cb_ = cb; }
        public static void SetTeamCommandCallBack(Action<TeamCommandParam> cb) { team_command_cb_ = cb; }
        public static void SetInviteUserCallback(Action<InviteUserParam> cb) { invite_user_cb_ = cb; }
        public static void SetSetTeamMuteCallback(Action<SetTeamMuteParam> cb) { set_team_mute_cb_ = cb; }
        public static void SetSetTeamMuteNotifyCallback(Action<SetTeamMuteNotifyParam> cb) { set_team_mute_notify_cb_ = cb; }
        public static void SetMuteTeamMemberCallback(Action<TeamMemberMuteParam> cb) { mute_member_cb_ = cb; }
        public static void SetSetTeamAdminCallback(Action<SetTeamAdminParam> cb) { set_team_admin_cb_ = cb; }
        public static void SetReceiveTeamMsgCallBack(Action<ReceiveTeamMsgParam> cb) { receive_team_msg_cb_ = cb; }
        public static void SetKickUserCallback(Action<KickUserParam> cb) { kick_user_cb_ = cb; }
        public static void SetLeaveTeamCallback(Action<LeaveTeamParam> cb) { leave_team_cb_ = cb; }
        public static void SetUpdateTeamInfoCallback(Action<UpdateTeamParam> cb) { update_team_info_cb_ = cb; }
        public static void SetUpdateTeamConfigCallback(Action<TeamCommonParam> cb) { update_team_config_cb_ = cb; }
        public static void SetAcceptTeamInvitationCallback(Action<TeamCommonParam> cb) { accept_invitation_cb_ = cb; }
        public static void SetJoinTeamCallback(Action<JoinTeamParam> cb) { join_team_cb_ = cb; }
        public static void SetJoinPATeamCallback(Action<JoinPATeamParam> cb) { join_pa_team_cb_ = cb; }

        public static void SetCurrentSessionID(string sid)
        {
            lock (gate_)
            {
                current_session_id_ = sid;
            }
        }

        // ---- reading ----

        // The team's members into uids (owner first, then in joining order); returns their count.
        public static int GetAllTeamUsers(string tid, IList<string> uids)
        {
            lock (gate_)
            {
                Team t = Live(tid);
                if (t == null)
                {
                    return 0;
                }
                foreach (Member m in t.Members.OrderBy(m => m.Role == TeamUserType.kTeamUserTypeOwner ? 0 : 1))
                {
                    if (uids != null)
                    {
                        uids.Add(m.Uid);
                    }
                }
                return t.Members.Count;
            }
        }

        // For each team the signed-in user is in (with dissolved ones too when include_dissolved): its
        // "tlist" item (the user's membership) and its "tinfo" item.
        public static void GetAllTeamsInfo(IList<IDictionary<string, Property>> all, bool include_dissolved)
        {
            if (all == null)
            {
                return;
            }
            string self = PrilalixCoreProvider.GetUid();
            lock (gate_)
            {
                foreach (Team t in teams_.Values.OrderBy(t => t.CreateTime))
                {
                    Member me = t.Find(self);
                    if (me == null || (t.Dissolved && !include_dissolved))
                    {
                        continue;
                    }
                    all.Add(new Dictionary<string, Property>
                    {
                        { DocCenterProvider.TLIST, MemberItem(t, me) },
                        { DocCenterProvider.TINFO, InfoItem(t) },
                    });
                }
            }
        }

        public static Team_CX GetTeam(string tid)
        {
            string self = PrilalixCoreProvider.GetUid();
            lock (gate_)
            {
                Team t;
                teams_.TryGetValue(tid ?? string.Empty, out t);
                var cx = new Team_CX { tid_ = tid, name_ = string.Empty, icon_ = string.Empty, board_info_ = string.Empty };
                if (t == null)
                {
                    return cx;
                }
                Member me = t.Find(self);
                cx.name_ = t.Name;
                cx.is_my_team_ = me != null && !t.Dissolved;
                cx.is_in_addressbook_ = me != null && (me.Bits & kBitInAddressBook) != 0;
                cx.is_newmsg_notify_ = me == null || (me.Bits & kBitNotifyOff) == 0;
                cx.level_ = t.Level;
                cx.membervalid_ = me != null;
                cx.validflag_ = !t.Dissolved;
                cx.board_info_ = t.Board;
                return cx;
            }
        }

        public static string GetTeamName(string tid)
        {
            lock (gate_)
            {
                Team t = Live(tid);
                return t == null ? string.Empty : t.Name;
            }
        }

        // The name of a team one is not (yet) in, as an invitation shows it.
        public static string GetLocalTempTeamName(string tid)
        {
            lock (gate_)
            {
                Team t;
                return teams_.TryGetValue(tid ?? string.Empty, out t) ? t.Name : string.Empty;
            }
        }

        public static uint GetLocalTempTeamCount(string tid)
        {
            lock (gate_)
            {
                Team t;
                return teams_.TryGetValue(tid ?? string.Empty, out t) && !t.Dissolved ? (uint)t.Members.Count : 0;
            }
        }

        public static string GetTeamBoard(string tid)
        {
            lock (gate_)
            {
                Team t = Live(tid);
                return t == null ? string.Empty : t.Board;
            }
        }

        public static TeamType GetTeamType(string tid)
        {
            lock (gate_)
            {
                Team t;
                return teams_.TryGetValue(tid ?? string.Empty, out t) ? t.Type : TeamType.kTeamTypeDefault;
            }
        }

        // The member's TeamUserType value; kTeamUserTypeNone for one who is not in the team.
        public static uint GetUserType(string tid, string uid)
        {
            lock (gate_)
            {
                Team t = Live(tid);
                Member m = t == null ? null : t.Find(uid);
                return (uint)(m == null ? TeamUserType.kTeamUserTypeNone : m.Role);
            }
        }

        public static string GetTeamCardName(string tid, string uid)
        {
            lock (gate_)
            {
                Team t = Live(tid);
                Member m = t == null ? null : t.Find(uid);
                return m == null ? string.Empty : m.Card;
            }
        }

        // The member's card name in the team, or else the name the user goes by.
        public static string GetTeamShowname(string tid, string uid)
        {
            string card = GetTeamCardName(tid, uid);
            if (!string.IsNullOrEmpty(card))
            {
                return card;
            }
            return UsersProvider.GetUserShowname(uid);
        }

        // The member's own team data as JSON (e.g. {"mobile":"..."}).
        public static string GetTeamMiscJsonString(string tid, string uid)
        {
            lock (gate_)
            {
                Team t = Live(tid);
                Member m = t == null ? null : t.Find(uid);
                return m == null ? string.Empty : m.Misc;
            }
        }

        // Until when (seconds since 1970) the member may not speak; 0 when not muted.
        public static uint GetTeamMemberMuteDeadline(string tid, string uid)
        {
            lock (gate_)
            {
                Team t = Live(tid);
                Member m = t == null ? null : t.Find(uid);
                return m == null ? 0u : m.MuteDeadline;
            }
        }

        public static bool IsMyTeam(string tid)
        {
            string self = PrilalixCoreProvider.GetUid();
            lock (gate_)
            {
                Team t = Live(tid);
                return t != null && t.Find(self) != null;
            }
        }

        public static bool IsTeamMuted(string tid)
        {
            lock (gate_)
            {
                Team t = Live(tid);
                return t != null && t.Muted;
            }
        }

        public static bool IsTeamInAddressBook(string tid)
        {
            return (MyBits(tid) & kBitInAddressBook) != 0;
        }

        // Whether the signed-in user wants notices of the team's new messages.
        public static bool NotifyNewMsg(string tid)
        {
            return (MyBits(tid) & kBitNotifyOff) == 0;
        }

        // ---- requests ----

        // Creates a team (a plain group, the signed-in user its owner) with the users in it.
        public static void InvokeCreateTeam(string name, IList<string> uids)
        {
            CreateTeam(name, uids, false);
        }

        // Creates the team with the signed-in user alone and invites the users to confirm.
        public static void InvokeCreateTeamWithVerification(string name, IList<string> uids)
        {
            CreateTeam(name, uids, true);
        }

        public static void InvokeInviteUser(string tid, IList<string> uids)
        {
            Invite(tid, uids, false);
        }

        public static void InvokeInviteUserWithVerification(string tid, IList<string> uids)
        {
            Invite(tid, uids, true);
        }

        // The invited user's answer to an invitation.
        public static void InvokeAcceptInvite(string tid, uint timetag, string invitor, bool accept)
        {
            string self = PrilalixCoreProvider.GetUid();
            uint error;
            bool joined = false;
            lock (gate_)
            {
                Team t = Live(tid);
                Invitation inv;
                if (string.IsNullOrEmpty(self))
                {
                    error = kTimeout;
                }
                else if (t == null || !t.Invitations.TryGetValue(self, out inv))
                {
                    error = t != null && t.Find(self) != null ? kOk : kInvitationGone;
                }
                else if (!accept)
                {
                    t.Invitations.Remove(self);
                    error = kOk;
                }
                else if (t.Members.Count >= kMaxMembers)
                {
                    error = kTooManyMembers;
                }
                else if (TeamsOf(self) >= kMaxTeamsPerUser)
                {
                    error = kTooManyTeams;
                }
                else
                {
                    t.Invitations.Remove(self);
                    Join(t, self);
                    invitor = inv.Invitor;
                    joined = true;
                    error = kOk;
                }
            }
            if (joined)
            {
                ReportJoined(tid, self);
                Command(TeamCommand.INVITE_ACCEPT, invitor, tid, new List<string> { self });
            }
            EngineQueue.Answer(() => accept_invitation_cb_, new TeamCommonParam { error_ = error, tid_ = tid });
        }

        // Joins the team a QR code link (as DimenProvider gives it out) names.
        public static void InvokeJoinTeam(string dimen_url)
        {
            string self = PrilalixCoreProvider.GetUid();
            string tid = DimenProvider.FindTeamOfLink(dimen_url);
            uint error;
            bool joined = false;
            lock (gate_)
            {
                Team t = Live(tid);
                if (string.IsNullOrEmpty(self))
                {
                    error = kTimeout;
                }
                else if (t == null)
                {
                    error = kNoSuchTeam;
                }
                else if (t.Find(self) != null)
                {
                    error = kOk;
                }
                else if (t.Barred.Contains(self))
                {
                    error = kBarred;
                }
                else if (t.Members.Count >= kMaxMembers)
                {
                    error = kTooManyMembers;
                }
                else if (TeamsOf(self) >= kMaxTeamsPerUser)
                {
                    error = kTooManyTeams;
                }
                else
                {
                    Join(t, self);
                    joined = true;
                    error = kOk;
                }
            }
            if (joined)
            {
                ReportJoined(tid, self);
                Command(TeamCommand.JOINVERIFY, self, tid, new List<string> { self });
            }
            EngineQueue.Answer(() => join_team_cb_, new JoinTeamParam { error_ = error, tid_ = tid ?? string.Empty });
        }

        // Joins one of a public account's interaction teams.
        public static void InvokeJoinPATeam(string pid, string tid)
        {
            string self = PrilalixCoreProvider.GetUid();
            uint error;
            bool joined = false;
            lock (gate_)
            {
                Team t = Live(tid);
                if (string.IsNullOrEmpty(self))
                {
                    error = kTimeout;
                }
                else if (t == null || t.Owner != pid)
                {
                    error = kNoSuchTeam;
                }
                else if (t.Find(self) != null)
                {
                    error = kOk;
                }
                else if (t.Members.Count >= kMaxMembers)
                {
                    error = kTooManyMembers;
                }
                else
                {
                    Join(t, self);
                    joined = true;
                    error = kOk;
                }
            }
            if (joined)
            {
                ReportJoined(tid, self);
                Command(TeamCommand.E_JOIN, self, tid, new List<string> { self });
                PublicAccountProvider.ReportTeamsChanged(pid);
            }
            EngineQueue.Answer(() => join_pa_team_cb_, new JoinPATeamParam { error_ = error, tid_ = tid, pid_ = pid });
        }

        // Removes members. Only the owner and admins may, never from a private team, and an admin
        // only plain members. With bar set the removed users may not come back.
        public static void InvokeKickUser(string tid, IList<string> uids, bool bar)
        {
            string self = PrilalixCoreProvider.GetUid();
            var results = new List<KickUserParam>();
            var removed = new List<string>();
            lock (gate_)
            {
                Team t = Live(tid);
                Member me = t == null ? null : t.Find(self);
                foreach (string uid in (uids ?? new List<string>()).Distinct())
                {
                    uint error;
                    Member target = t == null ? null : t.Find(uid);
                    if (t == null)
                    {
                        error = kNoSuchTeam;
                    }
                    else if (me == null || me.Role > TeamUserType.kTeamUserTypeAdmin || t.Type == TeamType.Private)
                    {
                        error = kForbidden;
                    }
                    else if (target == null)
                    {
                        error = kNoSuchTeam;
                    }
                    else if (target.Role <= me.Role)
                    {
                        error = kForbidden;
                    }
                    else
                    {
                        t.Members.Remove(target);
                        t.Invitations.Remove(uid);
                        if (bar)
                        {
                            t.Barred.Add(uid);
                        }
                        removed.Add(uid);
                        error = kOk;
                    }
                    results.Add(new KickUserParam { error_ = error, tid_ = tid, uid_ = uid });
                }
            }
            if (removed.Count > 0)
            {
                foreach (string uid in removed)
                {
                    DocCenterProvider.Notify(DocCenterProvider.TLIST, tid + ":" + uid, new List<uint>(), DocChangeType.Remove);
                }
                ReportInfo(tid, DocChangeType.kDocItemChanged, EnumTInfo.TINFO_KEY_INT_FILLED);
                Command(TeamCommand.REMOVE, self, tid, removed);
            }
            foreach (KickUserParam p in results)
            {
                EngineQueue.Answer(() => kick_user_cb_, p);
            }
        }

        // Leaves the team. The owner must hand it over first, unless the team has nobody else, in
        // which case it is dissolved.
        public static void InvokeLeaveTeam(string tid)
        {
            string self = PrilalixCoreProvider.GetUid();
            uint error;
            bool dissolved = false;
            lock (gate_)
            {
                Team t = Live(tid);
                Member me = t == null ? null : t.Find(self);
                if (me == null)
                {
                    error = t == null ? kNoSuchTeam : kForbidden;
                }
                else if (me.Role == TeamUserType.kTeamUserTypeOwner && t.Members.Count > 1)
                {
                    error = kForbidden;
                }
                else
                {
                    t.Members.Remove(me);
                    if (t.Members.Count == 0)
                    {
                        t.Dissolved = true;
                        dissolved = true;
                    }
                    error = kOk;
                }
            }
            if (error == kOk)
            {
                Left(tid, self, dissolved);
            }
            EngineQueue.Answer(() => leave_team_cb_, new LeaveTeamParam { error_ = error, tid_ = tid });
        }

        // Hands the team over to another member (owner only); with leave the old owner then leaves.
        public static void InvokeTransferTeam(string tid, string new_owner, bool leave)
        {
            string self = PrilalixCoreProvider.GetUid();
            uint error;
            lock (gate_)
            {
                Team t = Live(tid);
                Member me = t == null ? null : t.Find(self);
                Member target = t == null ? null : t.Find(new_owner);
                if (t == null)
                {
                    error = kNoSuchTeam;
                }
                else if (me == null || me.Role != TeamUserType.kTeamUserTypeOwner || target == null || target == me)
                {
                    error = kForbidden;
                }
                else
                {
                    target.Role = TeamUserType.kTeamUserTypeOwner;
                    t.Owner = target.Uid;
                    if (leave)
                    {
                        t.Members.Remove(me);
                    }
                    else
                    {
                        me.Role = TeamUserType.kTeamUserTypeNormal;
                    }
                    error = kOk;
                }
            }
            if (error == kOk)
            {
                DocCenterProvider.Notify(DocCenterProvider.TLIST, tid + ":" + new_owner, new List<uint> { (uint)EnumTlist.TLIST_KEY_INT_TYPE }, DocChangeType.Updated);
                if (leave)
                {
                    Left(tid, self, false);
                }
                else
                {
                    DocCenterProvider.Notify(DocCenterProvider.TLIST, tid + ":" + self, new List<uint> { (uint)EnumTlist.TLIST_KEY_INT_TYPE }, DocChangeType.Updated);
                }
            }
            EngineQueue.Answer(() => TransferTeamCallback, new TransferTeamParam { error_ = error, tid_ = tid, new_owner_ = new_owner });
        }

        // Makes members admins or plain members again (owner only; not of a discussion group).
        public static void InvokeSetTeamAdmin(string tid, bool to_admin, IList<string> uids)
        {
            string self = PrilalixCoreProvider.GetUid();
            uint error = kOk;
            var changed = new List<string>();
            lock (gate_)
            {
                Team t = Live(tid);
                Member me = t == null ? null : t.Find(self);
                if (t == null)
                {
                    error = kNoSuchTeam;
                }
                else if (me == null || me.Role != TeamUserType.kTeamUserTypeOwner || t.Type == TeamType.Discuss)
                {
                    error = kForbidden;
                }
                else
                {
                    var targets = (uids ?? new List<string>()).Distinct().Select(u => t.Find(u)).ToList();
                    if (targets.Count == 0 || targets.Any(m => m == null || m.Role == TeamUserType.kTeamUserTypeOwner))
                    {
                        error = kForbidden;
                    }
                    else
                    {
                        foreach (Member m in targets)
                        {
                            m.Role = to_admin ? TeamUserType.kTeamUserTypeAdmin : TeamUserType.kTeamUserTypeNormal;
                            changed.Add(m.Uid);
                        }
                    }
                }
            }
            foreach (string uid in changed)
            {
                DocCenterProvider.Notify(DocCenterProvider.TLIST, tid + ":" + uid, new List<uint> { (uint)EnumTlist.TLIST_KEY_INT_TYPE }, DocChangeType.Updated);
            }
            EngineQueue.Answer(() => set_team_admin_cb_, new SetTeamAdminParam { error_ = error, tid_ = tid, is_admin_ = to_admin, uids_ = error == kOk ? changed : new List<string>(uids ?? new List<string>()) });
        }

        // Mutes or unmutes the whole team (owner and admins); admins may still speak.
        public static void InvokeSetTeamMute(string tid, bool mute)
        {
            string self = PrilalixCoreProvider.GetUid();
            uint error;
            lock (gate_)
            {
                Team t = Live(tid);
                Member me = t == null ? null : t.Find(self);
                if (t == null)
                {
                    error = kNoSuchTeam;
                }
                else if (me == null || me.Role > TeamUserType.kTeamUserTypeAdmin)
                {
                    error = kForbidden;
                }
                else
                {
                    t.Muted = mute;
                    error = kOk;
                }
            }
            if (error == kOk)
            {
                ReportInfo(tid, DocChangeType.kDocItemChanged, EnumTInfo.TINFO_KEY_INT_MUTE);
            }
            EngineQueue.Answer(() => set_team_mute_cb_, new SetTeamMuteParam { error_ = error, tid_ = tid, is_mute_ = mute });
        }

        // Mutes a member for seconds (0 lifts it). The owner and admins may, over members of a lower
        // role only.
        public static void InvokeMuteTeamMember(string tid, string uid, uint seconds)
        {
            string self = PrilalixCoreProvider.GetUid();
            uint error;
            lock (gate_)
            {
                Team t = Live(tid);
                Member me = t == null ? null : t.Find(self);
                Member target = t == null ? null : t.Find(uid);
                if (t == null)
                {
                    error = kNoSuchTeam;
                }
                else if (me == null || target == null || me.Role > TeamUserType.kTeamUserTypeAdmin || target.Role <= me.Role)
                {
                    error = kForbidden;
                }
                else
                {
                    target.MuteDeadline = seconds == 0 ? 0u : MsgLogProvider.Now() + seconds;
                    error = kOk;
                }
            }
            if (error == kOk)
            {
                DocCenterProvider.Notify(DocCenterProvider.TLIST, tid + ":" + uid, new List<uint> { (uint)EnumTlist.TLIST_KEY_INT_MUTE_DEADLINE }, DocChangeType.Updated);
            }
            EngineQueue.Answer(() => mute_member_cb_, new TeamMemberMuteParam { error_ = error, tid_ = tid, uid_ = uid, mute_seconds_ = seconds });
        }

        // Changes the team's name (key 2) and/or board (key 12). A discussion group cannot be renamed;
        // in an advanced group only the owner and admins may change either.
        public static void InvokeUpdateTeamInfo(string tid, Property info)
        {
            string self = PrilalixCoreProvider.GetUid();
            uint error;
            var tags = new List<uint>();
            string name = null;
            string board = null;
            if (info != null && info.Has((uint)EnumTInfo.TINFO_KEY_STR_NAME))
            {
                name = info.get_string((uint)EnumTInfo.TINFO_KEY_STR_NAME).Trim();
            }
            if (info != null && info.Has((uint)EnumTInfo.TINFO_KEY_STR_INFO))
            {
                board = info.get_string((uint)EnumTInfo.TINFO_KEY_STR_INFO);
            }
            lock (gate_)
            {
                Team t = Live(tid);
                Member me = t == null ? null : t.Find(self);
                if (t == null)
                {
                    error = kNoSuchTeam;
                }
                else if (me == null || (name == null && board == null)
                    || (name != null && (name.Length == 0 || t.Type == TeamType.Discuss))
                    || (t.Type == TeamType.Advanced && me.Role > TeamUserType.kTeamUserTypeAdmin))
                {
                    error = kForbidden;
                }
                else
                {
                    if (name != null && name != t.Name)
                    {
                        t.Name = name;
                        tags.Add((uint)EnumTInfo.TINFO_KEY_STR_NAME);
                        tags.Add((uint)EnumTInfo.TINFO_KEY_STR_ABBR);
                    }
                    if (board != null && board != t.Board)
                    {
                        t.Board = StampBoard(board);
                        tags.Add((uint)EnumTInfo.TINFO_KEY_STR_INFO);
                    }
                    error = kOk;
                }
            }
            if (tags.Count > 0)
            {
                // Told as an item changed, with the changed tags: the app reloads a team it knows (TeamService).
                DocCenterProvider.Notify(DocCenterProvider.TINFO, tid, tags, DocChangeType.kDocItemChanged);
            }
            EngineQueue.Answer(() => update_team_info_cb_, new UpdateTeamParam { error_ = error, tid_ = tid });
            if (tags.Contains((uint)EnumTInfo.TINFO_KEY_STR_NAME))
            {
                Command(TeamCommand.UPDATE, self, tid, new List<string>());
            }
            if (tags.Contains((uint)EnumTInfo.TINFO_KEY_STR_INFO))
            {
                Command(TeamCommand.kTeamCommandChangeNotice, self, tid, new List<string>());
            }
        }

        // Sets the signed-in user's card name in the team.
        public static void InvokeUpdateTeamCard(string tid, string card)
        {
            string self = PrilalixCoreProvider.GetUid();
            uint error;
            lock (gate_)
            {
                Team t = Live(tid);
                Member me = t == null ? null : t.Find(self);
                if (t == null)
                {
                    error = kNoSuchTeam;
                }
                else if (me == null || t.Type == TeamType.Discuss)
                {
                    error = kForbidden;
                }
                else
                {
                    me.Card = (card ?? string.Empty).Trim();
                    error = kOk;
                }
            }
            if (error == kOk)
            {
                DocCenterProvider.Notify(DocCenterProvider.TLIST, tid + ":" + self, new List<uint> { (uint)TableTlist.kFieldProfileHotTag }, DocChangeType.Updated);
            }
            EngineQueue.Answer(() => update_team_config_cb_, new TeamCommonParam { error_ = error, tid_ = tid });
            if (error == kOk)
            {
                Command(TeamCommand.TEAM_COMMAND_MODIFY_MEMBERNICK, self, tid, new List<string> { self });
            }
        }

        // Sets the signed-in user's own team data (JSON, e.g. the mobile shown in the team's book).
        public static void InvokeUpdateTeamMisc(string tid, string misc_json)
        {
            string self = PrilalixCoreProvider.GetUid();
            bool changed = false;
            lock (gate_)
            {
                Team t = Live(tid);
                Member me = t == null ? null : t.Find(self);
                if (me != null && me.Misc != (misc_json ?? string.Empty))
                {
                    me.Misc = misc_json ?? string.Empty;
                    changed = true;
                }
            }
            if (changed)
            {
                DocCenterProvider.Notify(DocCenterProvider.TLIST, tid + ":" + self, new List<uint> { (uint)EnumTlist.TLIST_KEY_STR_MISC }, DocChangeType.Updated);
                Command(TeamCommand.U_VER, self, tid, new List<string> { self });
            }
        }

        public static void InvokeSetMsgNotify(string tid, bool notify)
        {
            SetMyBit(tid, kBitNotifyOff, !notify);
        }

        public static void InvokeSaveTeamToAB(string tid, bool save)
        {
            SetMyBit(tid, kBitInAddressBook, save);
        }

        // Sends a message to the team: a member may, unless the team is muted (admins excepted) or the
        // member is. The answer goes to the send callback.
        public static void InvokeSay(string tid, Property msg, string client_msg_id)
        {
            if (msg == null)
            {
                return;
            }
            string self = PrilalixCoreProvider.GetUid();
            uint error;
            lock (gate_)
            {
                Team t = Live(tid);
                Member me = t == null ? null : t.Find(self);
                if (string.IsNullOrEmpty(self))
                {
                    error = kTimeout;
                }
                else if (t == null)
                {
                    error = kNoSuchTeam;
                }
                else if (me == null
                    || (t.Muted && me.Role > TeamUserType.kTeamUserTypeAdmin)
                    || me.MuteDeadline > MsgLogProvider.Now())
                {
                    error = kForbidden;
                }
                else
                {
                    error = kOk;
                }
            }
            SessionProvider.Finish(msg, client_msg_id, tid, (uint)SessionType.kSessionTypeTeam, (int)error, false);
        }

        // ---- engine side ----

        // The interaction teams of a public account (its teams of kind kTeamTypePA).
        internal static Dictionary<string, PATeam> GetPATeams(string pid)
        {
            var result = new Dictionary<string, PATeam>();
            lock (gate_)
            {
                foreach (Team t in teams_.Values.Where(x => !x.Dissolved && x.Type == TeamType.kTeamTypePA && x.Owner == pid && pid != null))
                {
                    result[t.Tid] = new PATeam
                    {
                        tid_ = t.Tid,
                        name_ = t.Name,
                        creator_ = t.Creator,
                        icon_ = string.Empty,
                        count_ = (uint)t.Members.Count,
                        create_time_ = t.CreateTime.ToString(),
                        timetag_ = t.CreateTime,
                    };
                }
            }
            return result;
        }

        // ---- helpers ----

        private static void CreateTeam(string name, IList<string> uids, bool verification)
        {
            string self = PrilalixCoreProvider.GetUid();
            var asked = (uids ?? new List<string>()).Where(u => !string.IsNullOrWhiteSpace(u) && u != self).Distinct().ToList();
            HashSet<string> confirm_first = verification ? new HashSet<string>() : NeedingConfirmation(asked);
            uint error;
            string tid = string.Empty;
            var added = new List<string>();
            lock (gate_)
            {
                if (string.IsNullOrEmpty(self))
                {
                    error = kTimeout;
                }
                else if (asked.Count == 0)
                {
                    error = kForbidden;
                }
                else if (TeamsOf(self) >= kMaxTeamsPerUser)
                {
                    error = kTooManyTeams;
                }
                else if (asked.Count + 1 > kMaxMembers)
                {
                    error = kTooManyMembers;
                }
                else if (confirm_first.Count > 0)
                {
                    error = kConfirmationNeeded;
                }
                else
                {
                    uint now = MsgLogProvider.Now();
                    var t = new Team
                    {
                        Tid = (next_tid_++).ToString(),
                        Name = (name ?? string.Empty).Trim(),
                        Type = TeamType.Normal,
                        Creator = self,
                        Owner = self,
                        CreateTime = now,
                    };
                    t.Members.Add(new Member { Uid = self, Role = TeamUserType.kTeamUserTypeOwner, JoinTime = now });
                    foreach (string uid in asked)
                    {
                        if (verification)
                        {
                            t.Invitations[uid] = new Invitation { Invitor = self, Time = now };
                        }
                        else
                        {
                            t.Members.Add(new Member { Uid = uid, Role = TeamUserType.kTeamUserTypeNormal, JoinTime = now });
                            added.Add(uid);
                        }
                    }
                    teams_[t.Tid] = t;
                    tid = t.Tid;
                    error = kOk;
                }
            }
            if (error == kOk)
            {
                ReportJoined(tid, self);
            }
            EngineQueue.Answer(() => create_team_cb_, new CreateTeamParam(error, tid, error == kOk ? (verification ? asked : added) : asked, verification));
            if (added.Count > 0)
            {
                Command(TeamCommand.INVITE, self, tid, added);
            }
        }

        private static void Invite(string tid, IList<string> uids, bool verification)
        {
            string self = PrilalixCoreProvider.GetUid();
            HashSet<string> confirm_first = verification ? new HashSet<string>() : NeedingConfirmation(uids);
            uint error;
            var added = new List<string>();
            var asked = new List<string>();
            lock (gate_)
            {
                Team t = Live(tid);
                Member me = t == null ? null : t.Find(self);
                if (t != null)
                {
                    asked = (uids ?? new List<string>()).Where(u => !string.IsNullOrWhiteSpace(u) && t.Find(u) == null).Distinct().ToList();
                }
                if (t == null)
                {
                    error = kNoSuchTeam;
                }
                else if (me == null || t.Type == TeamType.Discuss
                    || (t.Type == TeamType.Advanced && me.Role > TeamUserType.kTeamUserTypeAdmin))
                {
                    error = kForbidden;
                }
                else if (asked.Count == 0)
                {
                    error = kOk;
                }
                else if (asked.Any(u => t.Barred.Contains(u)) && me.Role != TeamUserType.kTeamUserTypeOwner)
                {
                    error = kBarred;
                }
                else if (t.Members.Count + asked.Count > kMaxMembers)
                {
                    error = kTooManyMembers;
                }
                else if (asked.Any(confirm_first.Contains))
                {
                    error = kConfirmationNeeded;
                }
                else
                {
                    uint now = MsgLogProvider.Now();
                    foreach (string uid in asked)
                    {
                        // the owner asking a barred user in lifts the bar
                        t.Barred.Remove(uid);
                        if (verification)
                        {
                            t.Invitations[uid] = new Invitation { Invitor = self, Time = now };
                        }
                        else
                        {
                            t.Members.Add(new Member { Uid = uid, Role = TeamUserType.kTeamUserTypeNormal, JoinTime = now });
                            added.Add(uid);
                        }
                    }
                    error = kOk;
                }
            }
            foreach (string uid in added)
            {
                DocCenterProvider.Notify(DocCenterProvider.TLIST, tid + ":" + uid, new List<uint>(), DocChangeType.TotalReset);
            }
            if (added.Count > 0)
            {
                ReportInfo(tid, DocChangeType.kDocItemChanged, EnumTInfo.TINFO_KEY_INT_FILLED);
            }
            EngineQueue.Answer(() => invite_user_cb_, new InviteUserParam(error, tid, error == kOk && !verification ? added : asked));
            if (added.Count > 0)
            {
                Command(TeamCommand.INVITE, self, tid, added);
            }
        }

        // The users among uids who join a team only after confirming (ConfigBitsMask.NO_JOIN_TEAM_ALONE).
        private static HashSet<string> NeedingConfirmation(IEnumerable<string> uids)
        {
            var result = new HashSet<string>();
            foreach (string uid in (uids ?? new List<string>()).Where(u => !string.IsNullOrWhiteSpace(u)))
            {
                EngineAccount account = EngineServer.FindByUid(uid);
                if (account == null)
                {
                    continue;
                }
                lock (EngineServer.Sync)
                {
                    if ((account.ConfigBits & (uint)ConfigBitsMask.NO_JOIN_TEAM_ALONE) != 0)
                    {
                        result.Add(uid);
                    }
                }
            }
            return result;
        }

        // Caller holds gate_.
        private static void Join(Team t, string uid)
        {
            t.Barred.Remove(uid);
            t.Members.Add(new Member { Uid = uid, Role = TeamUserType.kTeamUserTypeNormal, JoinTime = MsgLogProvider.Now() });
        }

        // The signed-in user's client learns of a team it is now in.
        private static void ReportJoined(string tid, string uid)
        {
            DocCenterProvider.Notify(DocCenterProvider.TINFO, tid, new List<uint>(), DocChangeType.TotalReset);
            DocCenterProvider.Notify(DocCenterProvider.TLIST, tid + ":" + uid, new List<uint>(), DocChangeType.TotalReset);
        }

        private static void Left(string tid, string uid, bool dissolved)
        {
            DocCenterProvider.Notify(DocCenterProvider.TLIST, tid + ":" + uid, new List<uint>(), DocChangeType.Remove);
            if (dissolved)
            {
                DocCenterProvider.Notify(DocCenterProvider.TINFO, tid, new List<uint>(), DocChangeType.Remove);
                Command(TeamCommand.DISSOLVE, uid, tid, new List<string> { uid });
            }
            else
            {
                ReportInfo(tid, DocChangeType.kDocItemChanged, EnumTInfo.TINFO_KEY_INT_FILLED);
                Command(TeamCommand.KICK, uid, tid, new List<string> { uid });
            }
        }

        // The mute and the member count are told as an item changed with the tag, like a rename: the app reloads a team it knows (TeamService).
        private static void ReportInfo(string tid, DocChangeType type, EnumTInfo tag)
        {
            DocCenterProvider.Notify(DocCenterProvider.TINFO, tid, new List<uint> { (uint)tag }, type);
        }

        private static void Command(TeamCommand command, string sender, string tid, IList<string> uids)
        {
            EngineQueue.Answer(() => team_command_cb_, new TeamCommandParam(command, sender, tid, MsgLogProvider.Now(), uids));
        }

        private static void SetMyBit(string tid, ulong bit, bool on)
        {
            string self = PrilalixCoreProvider.GetUid();
            bool changed = false;
            lock (gate_)
            {
                Team t = Live(tid);
                Member me = t == null ? null : t.Find(self);
                if (me != null)
                {
                    ulong bits = on ? me.Bits | bit : me.Bits & ~bit;
                    changed = bits != me.Bits;
                    me.Bits = bits;
                }
            }
            if (changed)
            {
                DocCenterProvider.Notify(DocCenterProvider.TLIST, tid + ":" + self, new List<uint> { (uint)EnumTlist.TLIST_KEY_INT_TINFOMODIFY }, DocChangeType.Updated);
            }
        }

        private static ulong MyBits(string tid)
        {
            string self = PrilalixCoreProvider.GetUid();
            lock (gate_)
            {
                Team t = Live(tid);
                Member me = t == null ? null : t.Find(self);
                return me == null ? 0ul : me.Bits;
            }
        }

        // The board as stored: the JSON the client sent, with the time it was set added.
        private static string StampBoard(string board)
        {
            if (string.IsNullOrWhiteSpace(board))
            {
                return string.Empty;
            }
            try
            {
                var node = System.Text.Json.Nodes.JsonNode.Parse(board) as System.Text.Json.Nodes.JsonObject;
                if (node == null)
                {
                    return board;
                }
                node["timetag"] = MsgLogProvider.Now();
                return node.ToJsonString();
            }
            catch (System.Text.Json.JsonException)
            {
                return board;
            }
        }

        // Caller holds gate_.
        private static Team Live(string tid)
        {
            Team t;
            if (string.IsNullOrEmpty(tid) || !teams_.TryGetValue(tid, out t) || t.Dissolved)
            {
                return null;
            }
            return t;
        }

        private static int TeamsOf(string uid)
        {
            return teams_.Values.Count(t => !t.Dissolved && t.Find(uid) != null);
        }

        private static Property InfoItem(Team t)
        {
            var p = new Property();
            p.put_string((uint)EnumTInfo.TINFO_KEY_STR_TID, t.Tid);
            p.put_string((uint)EnumTInfo.TINFO_KEY_STR_NAME, t.Name);
            p.put_string((uint)EnumTInfo.TINFO_KEY_STR_CREATOR, t.Creator ?? string.Empty);
            p.put_uint32((uint)EnumTInfo.TINFO_KEY_INT_TYPE, (uint)t.Type);
            p.put_uint32((uint)EnumTInfo.TINFO_KEY_INT_LEVEL, (uint)t.Level);
            p.put_uint32((uint)EnumTInfo.TINFO_KEY_INT_CREATETIME, t.CreateTime);
            p.put_uint32((uint)EnumTInfo.TINFO_KEY_INT_MUTE, t.Muted ? 1u : 0u);
            p.put_uint32((uint)EnumTInfo.TINFO_KEY_INT_TOTAL, (uint)kMaxMembers);
            p.put_uint32((uint)EnumTInfo.TINFO_KEY_INT_FILLED, (uint)t.Members.Count);
            p.put_string((uint)EnumTInfo.TINFO_KEY_STR_ABBR, Abbreviation(t));
            p.put_string((uint)EnumTInfo.TINFO_KEY_STR_INFO, t.Board);
            p.put_uint32((uint)EnumTInfo.TINFO_KEY_INT_VALIDFLAG, t.Dissolved ? 0u : 1u);
            return p;
        }

        private static Property MemberItem(Team t, Member m)
        {
            var p = new Property();
            p.put_string((uint)EnumTlist.TLIST_KEY_STR_TID, t.Tid);
            p.put_string((uint)EnumTlist.TLIST_KEY_STR_UID, m.Uid);
            p.put_uint32((uint)EnumTlist.TLIST_KEY_INT_TYPE, (uint)m.Role);
            p.put_string((uint)EnumTlist.TLIST_KEY_STR_NICK, m.Card);
            p.put_uint64((uint)EnumTlist.TLIST_KEY_INT_TINFOMODIFY, m.Bits);
            p.put_uint32((uint)EnumTlist.TLIST_KEY_INT_MUTE_DEADLINE, m.MuteDeadline);
            p.put_string((uint)EnumTlist.TLIST_KEY_STR_MISC, m.Misc);
            p.put_uint32((uint)EnumTlist.TLIST_KEY_INT_JOINTIME, m.JoinTime);
            return p;
        }

        // The short form of the team's name for lists and search: the initial of each word, or the
        // team id while it has no name.
        private static string Abbreviation(Team t)
        {
            if (string.IsNullOrWhiteSpace(t.Name))
            {
                return t.Tid;
            }
            var sb = new StringBuilder();
            foreach (string word in t.Name.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries))
            {
                sb.Append(char.ToUpperInvariant(word[0]));
            }
            return sb.ToString();
        }

        // ---- kept across runs (EngineStore): the teams with their members, invitations and barred users ----

        internal static JsonElement Keep()
        {
            lock (gate_)
            {
                return EngineStore.ToJson((teams_, next_tid_));
            }
        }

        internal static void Restore(JsonElement kept)
        {
            var (teams, next_tid) = EngineStore.FromJson<(Dictionary<string, Team>, long)>(kept);
            lock (gate_)
            {
                foreach (var kv in teams)
                {
                    teams_[kv.Key] = kv.Value;
                }
                next_tid_ = next_tid;
            }
        }
    }
}
