/*
 * Keeps the client's in-memory team list and its address-book subset in step with team data from
 * the native provider layer. It also turns team operations into local tip messages in team chat
 * sessions. Onload wires data-change handlers and provider callbacks to private methods, and
 * OnUnload detaches the same set and clears the data set. LoadTeams has to run before change
 * notifications take effect, because the change handler ignores them while the team collection is
 * null. Provider values are read on the calling thread, while edits to the shared TeamsDataSet are
 * queued to the main view's dispatcher. Command, admin and mute callbacks build localized tip
 * text, save it to the message log, update the session list through SessionService and raise the
 * matching public events.
 */
namespace prilalix.Service
{
    using System;
    using System.Collections.Generic;
    using System.Text;
    using Windows.ApplicationModel.Core;
    using Windows.UI.Core;
    using prilalix.Common.Utilities;
    using prilalix.Data;
    using prilalix.Resources;
    using nbiz.provider;
    using System.Linq;
    
    /// <summary>
    /// Implements IService through Onload and OnUnload; the TeamsDataSet field is assigned once
    /// with the instance, and its members are replaced in place rather than the set being swapped.
    /// </summary>
    public class TeamService : IService
    {

        /// <summary>
        /// Raised after every create-team result, successful or not, carrying the error code so
        /// subscribers can tell them apart.
        /// </summary>
        public event EventHandler<CreateTeamEventArgs> CreateTeamHandler;
        /// <summary>
        /// Raised after UpdateTeamEvent has saved the tip messages, and carries the two tip texts
        /// it built.
        /// </summary>
        public event EventHandler<TeamCommadEventArgs> TeamCommandHandler;
        public event EventHandler<TeamInviteUserEventArgs> InviteUserHandler;
        /// <summary>
        /// Raised both for the result of an admin change made by this user and for pushed
        /// admin-change notifications, since both provider callbacks point at OnTeamAdminChanged.
        /// </summary>
        public event EventHandler<TeamAdminChangedEventArgs> TeamAdminChangedHandler;
        /// <summary>
        /// Raised for the result of a member-mute request made by this user, failures included.
        /// </summary>
        public event EventHandler<SetMemberMutedEventArgs> SetMemberMutedEventhandler;
        /// <summary>
        /// Raised for member-mute notifications pushed by the provider, with no error-code filter.
        /// </summary>
        public event EventHandler<SetMemberMutedEventArgs> MemberMutingStateChangedHandler;
        /// <summary>
        /// Raised before the team-wide mute tip message is written.
        /// </summary>
        public event EventHandler<TeamMutedEventArgs> TeamMutingStateChangedHandler;
        

        /// <summary>
        /// Returns the same instance for the service's lifetime, so callers see the changes that
        /// the dispatcher lambdas make to its collections.
        /// </summary>
        public TeamsDataSet DataSet
        {
            get
            {
                return this.team_data_;
            }
        }

        /// <summary>
        /// Registers two data-change handlers and nine provider callbacks. The admin result setter
        /// and the admin notification property both point at OnTeamAdminChanged, so one method
        /// handles both. Always returns true.
        /// </summary>
        public bool Onload()
        {
            DataCenter.TListHandler += DataChangedHanlder;
            DataCenter.TInfoHandler += DataChangedHanlder;
            TeamProvider.SetCreateTeamCallBack(this.RaiseCreateTeamHandler);
            TeamProvider.SetTeamCommandCallBack(this.RaiseTeamCommandHandler);
            TeamProvider.SetInviteUserCallback(this.RaiseInviteUserHandler);
            TeamProvider.SetSetTeamMuteCallback(this.OnTeamMutedChanged);
            TeamProvider.SetSetTeamMuteNotifyCallback(this.OnReceiveMuteTeamNotification);
            TeamProvider.SetMuteTeamMemberCallback(this.OnMemberMutingChanged);
            TeamProvider.SetSetTeamAdminCallback(this.OnTeamAdminChanged);
            TeamProvider.TeamAdminSettedNotifyCallback = this.OnTeamAdminChanged;
            TeamProvider.MuteTeamMemberNotifyCallback = this.OnReceiveMemberMutingNotify;
            return true;
        }

        /// <summary>
        /// Mirrors Onload one for one: it detaches the same two handlers, replaces each of the nine
        /// callbacks with null, then clears the data set. Always returns true.
        /// </summary>
        public bool OnUnload()
        {
            DataCenter.TListHandler -= DataChangedHanlder;
            DataCenter.TInfoHandler -= DataChangedHanlder;
            TeamProvider.SetCreateTeamCallBack(null);
            TeamProvider.SetTeamCommandCallBack(null);
            TeamProvider.SetInviteUserCallback(null);
            TeamProvider.SetSetTeamMuteCallback(null);
            TeamProvider.SetSetTeamMuteNotifyCallback(null);
            TeamProvider.SetMuteTeamMemberCallback(null);
            TeamProvider.SetSetTeamAdminCallback(null);
            TeamProvider.TeamAdminSettedNotifyCallback = null;
            TeamProvider.MuteTeamMemberNotifyCallback = null;
            this.DataSet.Clear();
            return true;
        }

        /// <summary>
        /// Builds the team collection once from a synchronous provider snapshot. When
        /// TeamCollection is already set the call does nothing, so it cannot refresh existing data.
        /// </summary>
        public void LoadTeams()
        {
            if (this.DataSet.TeamCollection == null)
            {
                TeamCollection collection = new TeamCollection();

                var all = new List<IDictionary<String, Property>>();
                // Fills the list with one dictionary per team, each holding the team-list and
                // team-info property sets under the DN_TLIST and DN_TINFO keys read below.
                TeamProvider.GetAllTeamsInfo(all, false);
                foreach (var item in all)
                {
                    var tlist = item.TryGetValue(Constant.DN_TLIST);
                    var tinfo = item.TryGetValue(Constant.DN_TINFO);
                    // The modify value from the team-list record is passed to Team.Create along
                    // with the info record.
                    var tmodifya = tlist.get_uint64((uint)EnumTlist.TLIST_KEY_INT_TINFOMODIFY);
                    var abbr = tinfo.get_string((uint)EnumTInfo.TINFO_KEY_STR_ABBR);
                    // Teams without a non-blank abbreviation are left out of both the collection
                    // and the address-book view.
                    if (String.IsNullOrWhiteSpace(abbr))
                    {
                        continue;
                    }
                    var total = tinfo.get_uint32((uint)EnumTInfo.TINFO_KEY_INT_TOTAL);
                    var filled = tinfo.get_uint32((uint)EnumTInfo.TINFO_KEY_INT_FILLED);
                    var videochating = false;
                    // Video chatting is inferred only when both counters are positive. For
                    // example, total 4 and filled 0 gives false, while total 4 and filled 2 gives
                    // true.
                    if (total > 0 && filled > 0)
                    {
                        videochating = true;
                    }
                    var team = Team.Create(tinfo, videochating, tmodifya);
                    // Keyed by Tid, so a repeated tid in the snapshot overwrites the earlier entry
                    // and the last one wins.
                    collection[team.Tid] = team;

                    
                }
                // Assigning the collection is what enables DataChangedHanlder, which returns early
                // while it is null.
                this.DataSet.TeamCollection = collection;
                // The address-book view is built from the same Team objects, so changes made to a
                // team through either set affect the same instance.
                this.DataSet.TeamInAddressBook = new TeamInAddressBook(TeamInAddressBook.GetTeams(collection.Values.ToList(), true));
            }
        }

        /// <summary>
        /// Because it is async void, callers get no task and cannot await completion or observe
        /// exceptions. The dictionary is assigned only once the helper finishes.
        /// </summary>
        public async void LoadTeamPhotoRecords()
        {
            this.DataSet.TeamPhotoIdDictionary = await prilalix.Service.Helpers.TeamIconHelper.LoadTeamPhotoIds();
            // A null result from the helper is replaced with an empty dictionary, so later readers
            // of TeamPhotoIdDictionary always find an object.
            if (this.DataSet.TeamPhotoIdDictionary == null)
            {
                this.DataSet.TeamPhotoIdDictionary = new TeamPhotoIdDictionary();
            }
        }

        public void LoadTeamMembers(String tid)
        {

        }

        /// <summary>
        /// Handles change notifications for two documents: team info (DN_TINFO), whose item id is a
        /// tid, and team membership (DN_TLIST), whose item id is "tid:uid". Notifications that
        /// arrive before LoadTeams are dropped, not queued.
        /// </summary>
        private void DataChangedHanlder(object sender, DocChangedEventArgs e)
        {
            if (this.DataSet.TeamCollection == null)
            {
                return;
            }

            var doc = e.DataId;
            var item_id = e.ItemId;
            var tags = e.Tags;
            var state = e.DocChangeType;

            // Every branch defers collection edits to the main view's dispatcher without awaiting,
            // so this handler returns before the update is applied.
            if (doc == Constant.DN_TINFO) // 队伍信息
            {
                switch (state)
                {
                    // On a full reset, an unknown tid gets a new Team and a known one is reloaded
                    // in place. Either way it is added to the address book when flagged, and its
                    // icons are refreshed.
                    case DocChangeType.TotalReset: // 首次全量同步数据
                        CoreApplication.MainView.CoreWindow.Dispatcher.RunAsync(CoreDispatcherPriority.Normal, () =>
                        {
                            var tid = item_id;
                            var team = this.DataSet.TeamCollection.TryGetValue(tid);
                            if (team == null)
                            {
                                team = Team.Create(tid);
                                this.DataSet.TeamCollection[team.Tid] = team;
                            }
                            else
                            {
                                prilalix.Service.Helpers.TeamHelper.ReloadTeam(team);
                            }
                            if (team.IsInAddressBook)
                            {
                                this.DataSet.TeamInAddressBook.AddTeam(team);
                            }
                            prilalix.Service.Helpers.TeamIconHelper.RefreshIcons(team);
                        });
                        break;
                    case DocChangeType.Insert: // 被邀请加入队伍
                        // Insert acts only when the notification carries tags; an untagged insert
                        // is ignored.
                        if (tags.Count() > 0)
                        {
                            var tid = item_id;
                            // Provider state is read here on the notifying thread and captured by
                            // the lambda, so the dispatcher work only touches the in-memory sets.
                            var is_team_in_addressbook = TeamProvider.IsTeamInAddressBook(tid);
                            TeamProvider.NotifyNewMsg(tid);

                            CoreApplication.MainView.CoreWindow.Dispatcher.RunAsync(CoreDispatcherPriority.Normal, () =>
                            {
                                var team = this.DataSet.TeamCollection.TryGetValue(tid);
                                if (team == null)
                                {
                                    // A team not yet in the collection is skipped; this branch
                                    // never creates one.
                                    return;
                                }
                                // Only a change in the flag moves the team into or out of the
                                // address book, so a repeated notification with the same value
                                // does nothing there.
                                if (team.IsInAddressBook != is_team_in_addressbook)
                                {
                                    team.IsInAddressBook = is_team_in_addressbook;
                                    if (team.IsInAddressBook)
                                    {
                                        this.DataSet.TeamInAddressBook.AddTeam(team);
                                    }
                                    else
                                    {
                                        this.DataSet.TeamInAddressBook.Remove(team);
                                    }
                                }
                                prilalix.Service.Helpers.TeamHelper.ReloadTeam(team);
                            });
                        }
                        break;
                    // Removal only takes the team out of the address book; the Team object stays
                    // in TeamCollection.
                    case DocChangeType.Remove:
                        CoreApplication.MainView.CoreWindow.Dispatcher.RunAsync(CoreDispatcherPriority.Normal, () =>
                        {
                            var tid = item_id;
                            var team = this.DataSet.TeamCollection.TryGetValue(tid);
                            if (team == null)
                            {
                                return;
                            }
                            if (team.IsInAddressBook)
                            {
                                this.DataSet.TeamInAddressBook.Remove(team);
                            }
                        });
                        break;
                    default:// 更新, do nothing
                        break;
                }
            }
            else if (doc == Constant.DN_TLIST) // 队伍成员信息
            {
                // An item id such as "t1:u9" gives tid "t1" and uid "u9". Ids with no colon, or
                // with more than one, such as "t1:u9:x", are ignored.
                var parts = item_id.Split(':');
                if (parts.Length != 2)
                {
                    return;
                }
                var tid = parts[0];
                var uid = parts[1];

                // When the tags include the modify key, the team's new-message flag and
                // address-book membership are refreshed. This runs independently of the change
                // type handled in the switch below.
                if (tags.IndexOf((uint)EnumTlist.TLIST_KEY_INT_TINFOMODIFY) >= 0)
                {
                    var is_team_in_addressbook = TeamProvider.IsTeamInAddressBook(tid);
                    var is_new_msg_notify = TeamProvider.NotifyNewMsg(tid);

                    CoreApplication.MainView.CoreWindow.Dispatcher.RunAsync(CoreDispatcherPriority.Normal, () =>
                    {
                        var team = this.DataSet.TeamCollection.TryGetValue(tid);
                        if (team == null)
                        {
                            return;
                        }
                        // The new-message flag is copied on every such notification, even when the
                        // address-book flag is unchanged.
                        team.NewMsgNotify = is_new_msg_notify;

                        if (team.IsInAddressBook != is_team_in_addressbook)
                        {
                            team.IsInAddressBook = is_team_in_addressbook;
                            if (team.IsInAddressBook)
                            {
                                this.DataSet.TeamInAddressBook.AddTeam(team);
                            }
                            else
                            {
                                this.DataSet.TeamInAddressBook.Remove(team);
                            }
                        }
                    });
                }

                switch (state)
                {
                    case DocChangeType.Remove: // 退群, 离开群聊天
                        // When the departing member is this user, the team leaves the address
                        // book. The icon helper is then called with the team and the departing
                        // uid.
                        CoreApplication.MainView.CoreWindow.Dispatcher.RunAsync(CoreDispatcherPriority.Normal, () =>
                        {
                            var team = this.DataSet.TeamCollection.TryGetValue(tid);
                            if (Helpers.UsersHelper.IsSelf(uid))
                            {
                                if (team == null)
                                {
                                    return;
                                }
                                if (team.IsInAddressBook)
                                {
                                    this.DataSet.TeamInAddressBook.Remove(team);
                                }
                            }
                            prilalix.Service.Helpers.TeamIconHelper.RefreshTeamIconOnQuit(team, uid);
                        });
                        
                        break;
                    case DocChangeType.TotalReset: // 加群
                        // A membership reset for one member is treated as that member joining and
                        // only refreshes the team icon.
                        CoreApplication.MainView.CoreWindow.Dispatcher.RunAsync(CoreDispatcherPriority.Normal, () =>
                        {
                            var team = this.DataSet.TeamCollection.TryGetValue(tid);
                            prilalix.Service.Helpers.TeamIconHelper.RefreshTeamIconOnJoin(team, uid);
                        });
                        break;
                    default: // do nothing
                        break;
                }
            }

        }

        /// <summary>
        /// Handles the provider's create-team result. On success the team is created or reloaded
        /// through the dispatcher. The event is raised straight away for every result, so a
        /// subscriber can run before the team appears in TeamCollection.
        /// </summary>
        private void RaiseCreateTeamHandler(CreateTeamParam param)
        {

            if (param.GetErrorCode() == Constant.CodeSuccess)
            {
                CoreApplication.MainView.CoreWindow.Dispatcher.RunAsync(CoreDispatcherPriority.Normal, () =>
                {
                    var tid = param.GetTid();
                    var team = this.DataSet.TeamCollection.TryGetValue(tid);
                    if (team == null)
                    {
                        team = Team.Create(tid);
                        this.DataSet.TeamCollection[team.Tid] = team;
                    }
                    else
                    {
                        prilalix.Service.Helpers.TeamHelper.ReloadTeam(team);
                    }
                });
            }

            if (this.CreateTeamHandler != null)
            {
                CreateTeamEventArgs createArgs = new CreateTeamEventArgs(param.GetErrorCode(), param.GetTid(), param.GetUids(), param.GetIsNeedSendVerification());
                this.CreateTeamHandler(this, createArgs);
            }
        }

        /// <summary>
        /// As an async void provider callback, it first builds and saves the tip texts. For
        /// DISSOLVE it then awaits the team reload on the dispatcher and takes the tid off
        /// SessionService's don't-show board list. Only after that is the event raised with both
        /// tip texts.
        /// </summary>
        private async void RaiseTeamCommandHandler(TeamCommandParam param)
        {
            
            string TeamTipMsg, TeamTipMsg2;
            UpdateTeamEvent(param, out TeamTipMsg, out TeamTipMsg2);

            if (param.GetTeamCommand() == TeamCommand.DISSOLVE)
            {
                await CoreApplication.MainView.CoreWindow.Dispatcher.RunAsync(CoreDispatcherPriority.Normal, () =>
                {
                    var tid = param.GetTid();
                    var team = this.DataSet.TeamCollection.TryGetValue(tid);
                    if (team != null)
                    {
                        Helpers.TeamHelper.ReloadTeam(team);
                    }
                });

                SessionService service = DataCenter.GetService<SessionService>();
                if (service != null)
                {
                    service.RemoveDontShowTeamBoardList(param.GetTid());
                }
            }
            
            if (this.TeamCommandHandler != null)
            {
                TeamCommadEventArgs args = new TeamCommadEventArgs(param.GetTeamCommand(), param.GetSender(), param.GetTid(), param.GetTimTag(), param.GetUids(), TeamTipMsg, TeamTipMsg2);
                this.TeamCommandHandler(this, args);
            }
         
        }

        private void RaiseInviteUserHandler(InviteUserParam param)
        {
            if (this.InviteUserHandler != null)
            {
                TeamInviteUserEventArgs args = new TeamInviteUserEventArgs(param.GetError(), param.GetTid(), param.GetUids());
                this.InviteUserHandler(this, args);
            }
        }

        /// <summary>
        /// Turns a team command into up to two localized tips: TeamTipMsg describes the action, and
        /// TeamTipMsg2 warns about involved users who are not friends. Non-empty tips are saved as
        /// local tip messages in the team's session. The session is then either removed, for a KICK
        /// involving this user, or updated with the latest tip.
        /// </summary>
        private void UpdateTeamEvent(TeamCommandParam msg, out String TeamTipMsg, out String TeamTipMsg2)
        {
            TeamTipMsg = "";
            TeamTipMsg2 = "";
            String myUid = PrilalixCoreProvider.GetUid();

            String sender = msg.GetSender();
            String tid = msg.GetTid();

            String senderNickname = UsersProvider.GetUserShowname(sender);
            IList<String> uids = msg.GetUids();

            IList<String> nicknames = new List<String>();
            IList<String> noneFriendNicknames = new List<String>();

            var closeSession = false;

            // For each target uid, this user is shown as the localized "you" text and everyone
            // else by show name, falling back to the raw uid when the name is empty.
            foreach (String uid in uids)
            {
                string nickname = UsersProvider.GetUserShowname(uid);
                // Non-friend names are collected before the uid fallback is applied, so an empty
                // show name is added as it is.
                if (uid != myUid && UsersProvider.GetFriendBasicType(uid) == EnumSnsFriendBasicType.kSnsFriendBasicTypeNone)
                {
                    noneFriendNicknames.Add(nickname);
                }
                if (uid == myUid)
                {
                    nicknames.Add(AppResources.Current[ResourcesKey.GroupTipYou]);
                }
                else
                {
                    nickname = string.IsNullOrEmpty(nickname) ? uid : nickname;
                    nicknames.Add(nickname);
                }
            }

            String groupNickname = "";
            if (nicknames != null && nicknames.Count > 0)
            {
                StringBuilder sbg = new StringBuilder();
                foreach (String nickname in nicknames)
                {
                    sbg.AppendFormat("{0},", nickname);
                }
                // Each name is written with a trailing comma and the last character is then
                // dropped: "A" and "B" become "A,B," and then "A,B". An empty list leaves the
                // result as "".
                groupNickname = sbg.ToString(0, sbg.Length - 1);
            }
            String groupNoneFriendNickname = "";
            if (noneFriendNicknames != null && noneFriendNicknames.Count > 0)
            {
                StringBuilder sbnf = new StringBuilder();
                foreach (String nickname in noneFriendNicknames)
                {
                    sbnf.AppendFormat("{0},", nickname);
                }
                groupNoneFriendNickname = sbnf.ToString(0, sbnf.Length - 1);
            }

            // Commands not matched below leave both tips empty, so nothing is saved and the
            // session is not updated.
            TeamCommand command = msg.GetTeamCommand();
            {
                if (command == TeamCommand.APPLY)
                {
                    TeamTipMsg = String.Format(AppResources.Current[ResourcesKey.GroupTipJoinTeam], groupNickname);
                }
                else if(command == TeamCommand.AGREE)
                {
                    TeamTipMsg = AppResources.Current[ResourcesKey.GroupTipWelcome];
                }
                else if (command == TeamCommand.INVITE || command == TeamCommand.INVITE_ACCEPT)
                {
                    // There are three cases. If this user is among the targets, the tip reads as
                    // the sender inviting me. If this user is the sender, it reads as me inviting
                    // the targets, except that an INVITE_ACCEPT with no target names reads as me
                    // joining. Otherwise it reads as the sender inviting the targets.
                    bool amIinvited = false;
                    if (uids.Contains(myUid))
                    {
                        amIinvited = true;
                    }
                    if (amIinvited)
                    {
                        TeamTipMsg = String.Format(AppResources.Current[ResourcesKey.GroupTipOneInvitedMe], senderNickname);
                    }
                    else
                    {
                        if (sender == myUid)
                        {
                            if (command == TeamCommand.INVITE_ACCEPT && string.IsNullOrEmpty(groupNickname))
                            {
                                TeamTipMsg = String.Format(AppResources.Current[ResourcesKey.GroupTipJoinTeam], AppResources.Current[ResourcesKey.GroupTipYou]);
                            }
                            else
                            {
                                TeamTipMsg = String.Format(AppResources.Current[ResourcesKey.GroupTipIInvitedOne], groupNickname);
                            }
                        }
                        else
                        {
                            TeamTipMsg = String.Format(AppResources.Current[ResourcesKey.GroupTipOneInvitedOne], senderNickname, groupNickname);
                        }
                    }
                    // The non-friend warning is added alongside whichever invite tip was chosen.
                    if (noneFriendNicknames != null && noneFriendNicknames.Count > 0)
                    {
                        TeamTipMsg2 = String.Format(AppResources.Current[ResourcesKey.GroupTipWarn],
                            groupNoneFriendNickname);
                    }
                }
                else if (command == TeamCommand.KICK)
                {
                    // The session is closed when this user sent the kick or is the first uid in
                    // the list; only uids[0] is checked.
                    TeamTipMsg = String.Format(AppResources.Current[ResourcesKey.GroupTipLeaved], groupNickname);
                    String kUid = null;
                    if (uids.Count > 0)
                    {
                        kUid = uids[0];
                    }
                    if (Helpers.UsersHelper.IsSelf(sender) || Helpers.UsersHelper.IsSelf(kUid))
                    {
                        closeSession = true;
                    }
                }
                else if (command == TeamCommand.UPDATE)
                {
                    String ownerNick = sender == myUid ? AppResources.Current[ResourcesKey.GroupTipYou] : senderNickname;
                    // The new team name is read from the provider at the moment the tip is built.
                    String teamName = TeamProvider.GetTeamName(tid);
                    TeamTipMsg = String.Format(AppResources.Current[ResourcesKey.GroupTipRename], ownerNick, teamName);
                }
                else if (command == TeamCommand.REMOVE)
                {
                    // If this user is among those removed, the operator is the sender and the
                    // target list is replaced by "you". Otherwise the operator is "you" when this
                    // user sent it, and the sender's name when someone else did.
                    bool amIKicked = false;
                    if (uids.Contains(myUid))
                    {
                        amIKicked = true;
                    }
                    String op;
                    if (amIKicked)
                    {
                        op = senderNickname;
                        groupNickname = AppResources.Current[ResourcesKey.GroupTipYou];

                    }
                    else
                    {
                        if (sender == myUid)
                        {
                            op = AppResources.Current[ResourcesKey.GroupTipYou];

                        }
                        else
                        {
                            op = senderNickname;
                        }
                    }

                    TeamTipMsg = String.Format(AppResources.Current[ResourcesKey.GroupTipRemoved], op, groupNickname);
                }
                else if (command == TeamCommand.JOINVERIFY)
                {
                    // Three of the four sender/target combinations produce a tip. When this user
                    // is in the targets but someone else is the sender, TeamTipMsg stays empty,
                    // though the non-friend warning can still be set.
                    bool joinVerifyInvitedMe = false;
                    if (uids.Contains(myUid))
                    {
                        joinVerifyInvitedMe = true;
                    }
                    if(joinVerifyInvitedMe && sender == myUid)
                    {
                        TeamTipMsg = AppResources.Current[ResourcesKey.GroupTipJoinQrcode0];
                    }else if(!joinVerifyInvitedMe && sender != myUid)
                    {
                        TeamTipMsg = String.Format(AppResources.Current[ResourcesKey.GroupTipJoinQrcode1], groupNickname, senderNickname);
                    }else if(!joinVerifyInvitedMe && sender == myUid)
                    {
                        TeamTipMsg = String.Format(AppResources.Current[ResourcesKey.GroupTipJoinQrcode2], groupNickname);
                    }
                    if (noneFriendNicknames != null && noneFriendNicknames.Count > 0)
                    {
                        TeamTipMsg2 = String.Format(AppResources.Current[ResourcesKey.GroupTipWarn], groupNoneFriendNickname);
                    }
                }
                else if (command == TeamCommand.U_VER)
                {
                    TeamTipMsg = AppResources.Current[ResourcesKey.GroupTipUpdateTeamMobile];
                }
                else if (command == TeamCommand.E_JOIN)
                {
                    TeamTipMsg = AppResources.Current[ResourcesKey.JoinPATeamByServe];
                }

                // A zero time tag falls back to the current timestamp, so both saved tips share
                // one creation time.
                uint timeTag = msg.GetTimTag();
                if (timeTag == 0)
                {
                    timeTag = (uint)TimeUtil.GetCurrentTimeStamp();
                }
                if (!String.IsNullOrEmpty(TeamTipMsg))
                {
                    // Saved as a local tip message in the team session. TeamTipMsg2 is written
                    // after TeamTipMsg with the same time tag.
                    Property p3 = new Property();
                    p3.put_uint32((uint)EnumMsg.MSG_KEY_INT_TYPE, (uint)EnumMsgType.kMsgTypeTip);
                    p3.put_string((uint)EnumMsg.MSG_KEY_STR_CONTENT, TeamTipMsg);
                    p3.put_uint32((uint)EnumMsg.MSG_KEY_INT_CREATETIME, timeTag);
                    MsgLogProvider.SaveMsgLog(p3, tid, (uint)EnumSessionType.kSessionTypeTeam, (uint)EnumSessionState.kSessionStateLocal, 0);
                }
                if (!String.IsNullOrEmpty(TeamTipMsg2))
                {
                    Property p3 = new Property();
                    p3.put_uint32((uint)EnumMsg.MSG_KEY_INT_TYPE, (uint)EnumMsgType.kMsgTypeTip);
                    p3.put_string((uint)EnumMsg.MSG_KEY_STR_CONTENT, TeamTipMsg2);
                    p3.put_uint32((uint)EnumMsg.MSG_KEY_INT_CREATETIME, timeTag);
                    MsgLogProvider.SaveMsgLog(p3, tid, (uint)EnumSessionType.kSessionTypeTeam, (uint)EnumSessionState.kSessionStateLocal, 0);
                }

                // The session is removed through the dispatcher and the method returns, so a
                // closed session is not updated with the tip afterwards.
                if (closeSession)
                {
                    CoreApplication.MainView.CoreWindow.Dispatcher.RunAsync(CoreDispatcherPriority.Normal, () =>
                    {
                        SessionService s = DataCenter.GetService<SessionService>();
                        if (s == null)
                        {
                            return;
                        }
                        var session = s.DataSet.SessionDictionary.TryGetValue(tid);
                        if (session == null)
                        {
                            return;
                        }
                        Helpers.SessionHelper.RemoveSession(session, false, true);
                    });
                    return;
                }

                //  更新会话界面最后时间和内容
                String message = !String.IsNullOrWhiteSpace(TeamTipMsg2) ? TeamTipMsg2 : TeamTipMsg;
                // The session preview uses the warning when present and the main tip otherwise; if
                // both are blank, there is nothing to show.
                if (String.IsNullOrWhiteSpace(message))
                {
                    return;
                }
                SessionService sessionService = DataCenter.GetService<SessionService>();
                if (sessionService == null)
                {
                    return;
                }
                // The command's sender becomes the session's sender uid, and the time tag is
                // converted to a DateTime for the session's last-message time.
                sessionService.ProcessSession(tid, EnumSessionType.kSessionTypeTeam, sender, message, (uint)EnumMsgType.kMsgTypeTip, timeTag.ToDateTime(), false, true, "", SendState.kMsgStateNone);
            }
        }

        #region 全员禁言通知回调

        /// <summary>
        /// 全员禁言改变通知
        /// </summary>
        private void OnTeamMutedChanged(SetTeamMuteParam param)
        {
            // This is the result of this user's own team-mute request, so the tip is attributed to
            // this user. A failure produces neither the event nor a tip.
            if (param.error_ == Constant.CodeSuccess)
            {
                this.PraseTeamMutingSessionMsg(param.tid_, PrilalixCoreProvider.GetUid(), param.is_mute_);
            }
        }

        /// <summary>
        /// 接收到全员禁言变更的通知
        /// </summary>
        private void OnReceiveMuteTeamNotification(SetTeamMuteNotifyParam param)
        {
            // Pushed notifications take the same path, but the tip is attributed to the uid that
            // changed the setting.
            if (param.error_ == Constant.CodeSuccess)
            {
                this.PraseTeamMutingSessionMsg(param.tid_, param.sender_uid_, param.is_mute_);
            }
        }

        /// <summary>
        /// Raises TeamMutingStateChangedHandler first, then builds a "who turned team muting on or
        /// off" tip and sends it through SendTeamTipMessage under the given sender.
        /// </summary>
        private void PraseTeamMutingSessionMsg(string tid, string senderID, bool isMuted)
        {
            if (this.TeamMutingStateChangedHandler != null)
            {
                TeamMutedEventArgs arg = new TeamMutedEventArgs(tid, 0, isMuted);
                this.TeamMutingStateChangedHandler(this, arg);
            }

            string tipMessageFormat = AppResources.Current[ResourcesKey.TeamMuteNotificationTipFormat];
            string senderName;
            string state;

            string myUid = PrilalixCoreProvider.GetUid();
            if (senderID == myUid)
            {
                senderName = AppResources.Current[ResourcesKey.GroupTipYou];
            }
            else
            {
                TeamUserType sender = (TeamUserType)(int)TeamProvider.GetUserType(tid, senderID);
                // A sender other than this user is named by team show name only when the provider
                // reports them as admin or owner; any other type shows the generic administrator
                // label.
                if (sender == TeamUserType.kTeamUserTypeAdmin || sender == TeamUserType.kTeamUserTypeOwner)
                {
                    senderName = TeamProvider.GetTeamShowname(tid, senderID);
                }
                else
                {
                    senderName = AppResources.Current[ResourcesKey.Administrator];
                }
            }
            // The on or off wording follows isMuted and fills the second slot of the format.
            state = isMuted ? AppResources.Current[ResourcesKey.OpenTeamMuting] : AppResources.Current[ResourcesKey.CloseTeamMuting];

            string tipMessage = string.Format(tipMessageFormat, senderName, state);
            this.SendTeamTipMessage(tid, senderID, tipMessage);
        }

        #endregion

        #region 设置队伍管理员 通知回调

        private void OnTeamAdminChanged(SetTeamAdminParam param)
        {
            // The event is raised for every call, failures included; the tip follows only on
            // success and is always attributed to this user, even for pushed notifications.
            if (this.TeamAdminChangedHandler != null)
            {
                TeamAdminChangedEventArgs arg
                    = new TeamAdminChangedEventArgs(param.error_, param.tid_, param.is_admin_, param.uids_);
                this.TeamAdminChangedHandler(this, arg);
            }

            if (param.error_ == Constant.CodeSuccess)
            {
                string names = string.Empty;
                string myUid = PrilalixCoreProvider.GetUid();
                // Names are joined with "、", so for uids ["u1","u2"] the result is "A、B". This
                // user appears as the "you" text.
                foreach (string uid in param.uids_)
                {
                    string name = uid == myUid ? AppResources.Current[ResourcesKey.GroupTipYou] : TeamProvider.GetTeamShowname(param.tid_, uid);
                    names += name;
                    if (uid != param.uids_.Last())
                    {
                        names += "、";
                    }
                }
                // The set format is used when is_admin_ is true and the cancel format otherwise.
                string tipMessageFormat = param.is_admin_ ? AppResources.Current[ResourcesKey.SetTeamAdminTipFormat] : AppResources.Current[ResourcesKey.CancelTeamAdminTipFormat];
                string tipMessage = string.Format(tipMessageFormat, names);
                this.SendTeamTipMessage(param.tid_, PrilalixCoreProvider.GetUid(), tipMessage);
            }
        }

        #endregion

        #region 队员禁言相关
        /// <summary>
        /// 队长设置队员禁言通知
        /// </summary>
        private void OnMemberMutingChanged(TeamMemberMuteParam param)
        {
            // The event fires for failures too, while the tip follows only on success.
            if (this.SetMemberMutedEventhandler != null)
            {
                SetMemberMutedEventArgs arg
                    = new SetMemberMutedEventArgs(param.tid_, param.uid_, param.mute_seconds_, param.error_);
                this.SetMemberMutedEventhandler(this, arg);
            }

            if (param.error_ != Constant.CodeSuccess)
            {
                return;
            }
            string myUid = PrilalixCoreProvider.GetUid();
            // The member name always comes from the team show name, even when the target is this
            // user.
            string memberName = TeamProvider.GetTeamShowname(param.tid_, param.uid_);
            string tipMessage;
            // A positive mute_seconds_ means muted, shown in whole hours by integer division: 7200
            // gives 2, 5400 gives 1 and anything under 3600 gives 0. Zero or less means muting was
            // lifted.
            if (param.mute_seconds_ > 0)
            {
                tipMessage = string.Format(AppResources.Current[ResourcesKey.MuteTeamMemberTipFormat], memberName, param.mute_seconds_ / 3600);

            }
            else
            {
                tipMessage = string.Format(AppResources.Current[ResourcesKey.RelieveTeamMemberMutingTipFormat], memberName);
            }
            this.SendTeamTipMessage(param.tid_, myUid, tipMessage);
        }

        /// <summary>
        /// 队员禁言状态变更通知
        /// </summary>
        private void OnReceiveMemberMutingNotify(TeamMemberMuteParam param)
        {
            // Unlike the request-result path, every pushed notification produces both an event and
            // a tip, whatever its error code.
            if (this.MemberMutingStateChangedHandler != null)
            {
                SetMemberMutedEventArgs arg
                    = new SetMemberMutedEventArgs(param.tid_, param.uid_, param.mute_seconds_, param.error_);
                this.MemberMutingStateChangedHandler(this, arg);
            }

            string myUid = PrilalixCoreProvider.GetUid();
            string memberName = param.uid_ == myUid ? AppResources.Current[ResourcesKey.GroupTipYou] : TeamProvider.GetTeamShowname(param.tid_, param.uid_);
            string tipMessage;
            if (param.mute_seconds_ > 0)
            {
                // Hours use the same integer division as the request-result path.
                tipMessage = string.Format(AppResources.Current[ResourcesKey.MemberMutingNotifyFormat], memberName, param.mute_seconds_ / 3600);
            }
            else
            {
                // When this user's own muting is lifted, the name is blanked, so the cancel format
                // is filled with an empty string.
                memberName = param.uid_ == myUid ? string.Empty : memberName;
                tipMessage = string.Format(AppResources.Current[ResourcesKey.MemberMutingCancelingNotifyFormat], memberName);
            }
            this.SendTeamTipMessage(param.tid_, myUid, tipMessage);
        }

        #endregion

        #region 发送队伍 提示消息
        /// <summary>
        /// The shared writer for mute and admin tips requires SessionService; when it is missing,
        /// nothing is saved at all. Otherwise the tip is saved to the team's message log, pushed
        /// into the session list with the current time and handed to ReceiveTeamCommandMsg.
        /// </summary>
        private void SendTeamTipMessage(string tid, string senderID, string tipMsg)
        {
            SessionService service = DataCenter.GetService<SessionService>();
            if (service == null)
            {
                return;
            }

            DateTime now = DateTime.Now;
            // The same uint time value is stored as the log's creation time and passed to
            // ReceiveTeamCommandMsg, while ProcessSession receives the DateTime it came from.
            uint ticks = (uint)now.ToTicks();

            Property p3 = new Property();
            p3.put_uint32((uint)EnumMsg.MSG_KEY_INT_TYPE, (uint)EnumMsgType.kMsgTypeTip);
            p3.put_string((uint)EnumMsg.MSG_KEY_STR_CONTENT, tipMsg);
            p3.put_uint32((uint)EnumMsg.MSG_KEY_INT_CREATETIME, ticks);
            MsgLogProvider.SaveMsgLog(p3, tid, (uint)EnumSessionType.kSessionTypeTeam, (uint)EnumSessionState.kSessionStateLocal, 0);
            service.ProcessSession(tid, EnumSessionType.kSessionTypeTeam, senderID, tipMsg, (uint)EnumMsgType.kMsgTypeTip, now, false, true, "", SendState.kMsgStateNone);
            service.ReceiveTeamCommandMsg(senderID, tid, ticks, tipMsg, null);
        }
        #endregion

        /// <summary>
        /// Created with the service and exposed through DataSet; OnUnload clears its contents
        /// rather than replacing it.
        /// </summary>
        private TeamsDataSet team_data_ = new TeamsDataSet();
    }
}
