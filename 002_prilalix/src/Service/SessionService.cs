/*
 * Keeps the chat client's conversation list and the message page of the open conversation in step
 * with the messaging providers, and sends and resends every kind of outgoing message. Onload
 * registers provider callbacks and data-change handlers. Those callbacks, which mostly arrive off
 * the UI thread, push their updates through the main view's dispatcher into the shared
 * SessionDataSet. LoadSessions must fill the list before SetCurrentSession accepts a conversation,
 * and SetCurrentSession must run before LoadSessionMsg pages in history. Outgoing messages are
 * saved and shown locally first; media is uploaded when needed, and only then handed to a
 * provider. A debounce timer and a few paging and read-receipt fields are the state the methods
 * share.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Collections.ObjectModel;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using Windows.ApplicationModel.Core;
using Windows.Media.Playback;
using Windows.Storage;
using Windows.UI.Core;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using nbiz.provider;
using prilalix.Common;
using prilalix.Common.Controls;
using static prilalix.Common.StoreFolderAccess;
using prilalix.Common.Utilities;
using prilalix.Data;
using prilalix.Http;
using prilalix.Resources;
using prilalix.Service.Helpers;

namespace prilalix.Service
{
    /// <summary>
    /// One instance holds all conversation state in DataSet. Onload and OnUnload bracket the time
    /// during which provider callbacks can reach it; handlers that touch bound data switch to the
    /// main view dispatcher first.
    /// </summary>
    public class SessionService : IService
    {
        #region PublicFunctions

        /// <summary>
        /// Nothing is set up here. Callbacks, event subscriptions and the team-board list are wired
        /// in Onload, so an instance is inert until the service host calls Onload.
        /// </summary>
        public SessionService()
        {
        }

        /// <summary>
        /// Registers this instance as the target of every session, team, voice-message and core
        /// provider callback, subscribes to four DataCenter document feeds, and hooks friend and
        /// team events. LoadDontShowTeamBoardTeamList is started without being awaited, so Onload
        /// returns true while that list may still be loading.
        /// </summary>
        public bool Onload()
        {
            //消息相关的回调请求业务层做处理
            SessionProvider.SetReceiveSessionMsgCallback(ReceiveSessionMsgHandler);
            // Each session-list update also pushes back the debounce timer that saves sessions to
            // storage; see UpdateSessionListCallbackHandler.
            SessionProvider.SetUpdateSessionListCallback(UpdateSessionListCallbackHandler);
            TeamProvider.SetReceiveTeamMsgCallBack(ReceiveTeamMsgHandler);
            SessionProvider.SetReceivePAMessageCallback(ReceivePublicAccountMsgHandler);  

            // Acks and read receipts change the send state of the session preview and of the
            // matching message row, if that conversation is open.
            SessionProvider.SetSendMsgAckCallBack(SendMsgAckHandler);
            SessionProvider.SetReceiptCallBack(ReceiptHandler);
            
            // Invite SMS text, deletions and reads made elsewhere are applied to DataSet on the UI
            // thread by the handlers registered here.
            SessionProvider.SetGetInviteSMSContentCallback(GetInviteSMSContentHandler);
            SessionProvider.SetDeleteSessionCallback(DeleteSessionCallbackHandler);
            SessionProvider.SetReadSessionCallback(ReadSessionCallbackHandler);
            
            // The SMS quota handler only copies values when the provider reports code 200.
            SessionProvider.SetSMSQuotaCallback(GetSmsQuotaCallbackHandler);
            // Resend timeouts arrive as "sid#msgid" strings and mark the listed messages as
            // failed.
            PrilalixCoreProvider.SetResendTimeoutCallback(SendMsgTimeoutHandler);

            // These five callbacks cover voice-message quota, send results, answers from others,
            // delivery feedback and the remaining-count reply.
            VoicemsgProvider.SetVoiceMsgQuotaCallback(GetVoiceMsgQuotaCallbackHandler);
            VoicemsgProvider.SetVoiceMsgSendCallback(SendVoiceMsgCallback);
            VoicemsgProvider.SetVoiceMsgAnswerCallback(ReceiveVoiceAnswerHandler);//收取他人回复
            VoicemsgProvider.SetVoiceMsgFeedbackCallback(VoiceMsgFeedbackCallback);
            VoicemsgProvider.SetVoiceMsgRequestCallback(VoiceMsgRequestCallbackHanlder);


            // All four documents share one handler, which tells them apart by
            // DocChangedEventArgs.DataId.
            DataCenter.UListHandler += DataChangedHanlder;
            DataCenter.UInfoHandler += DataChangedHanlder;
            DataCenter.TListHandler += DataChangedHanlder;
            DataCenter.PhotoHandler += DataChangedHanlder;
            //好友通知
            UserService userService = DataCenter.GetService<UserService>();
            // Friend events are hooked only when a UserService is registered, and the team command
            // subscription sits inside the same branch, so without a UserService team command tips
            // are not received either.
            if (userService != null)
            {
                userService.AddFriendHandler += us_AddFriendHandler;
                userService.AddFriendWithVerifyHandler += us_AddFriendWithVirifyHandler;
                userService.AcceptHandler += us_AcceptHandler;
                userService.AcceptNotifyHandler += us_AcceptNotifyHandler;
                userService.UpdateFriendHandler += us_UpdateFriendHandler;
                TeamService teamService = DataCenter.GetService<TeamService>();
                teamService.TeamCommandHandler +=TeamCommandHandler;
            }
            // Not awaited: the task runs on after Onload returns, and any exception inside it is
            // caught within the method.
            LoadDontShowTeamBoardTeamList();

            return true;
        }

        /// <summary>
        /// Turns team commands into tip rows in the open team chat. Group-profile commands are
        /// dropped; all others are forwarded with their sender, team id, time tag and up to two tip
        /// texts.
        /// </summary>
        void TeamCommandHandler(object sender, TeamCommadEventArgs e)
        {
            if (e.TeamCommand != TeamCommand.eTCmdGroupProfile)
                ReceiveTeamCommandMsg(e.Sender, e.Tid, e.TimTag, e.TeamTip, e.TeamTip2);
        }

        /// <summary>
        /// Undoes Onload: detaches the DataCenter handlers, replaces provider callbacks with null
        /// so no further events reach this instance, clears DataSet and stops the save timer.
        /// Returns true.
        /// </summary>
        public bool OnUnload()
        {
            DataCenter.UListHandler -= DataChangedHanlder;
            DataCenter.UInfoHandler -= DataChangedHanlder;
            DataCenter.TListHandler -= DataChangedHanlder;
            DataCenter.PhotoHandler -= DataChangedHanlder;

            //消息相关的回调请求业务层做处理
            SessionProvider.SetGetInviteSMSContentCallback(null);
            SessionProvider.SetReceiveSessionMsgCallback(null);
            SessionProvider.SetUpdateSessionListCallback(null);
            TeamProvider.SetReceiveTeamMsgCallBack(null);

            SessionProvider.SetSendMsgAckCallBack(null);
            SessionProvider.SetReceiptCallBack(null);

            SessionProvider.SetDeleteSessionCallback(null);
            SessionProvider.SetReadSessionCallback(null);
            SessionProvider.SetSMSQuotaCallback(null);

            VoicemsgProvider.SetVoiceMsgQuotaCallback(null);
            VoicemsgProvider.SetVoiceMsgSendCallback(null);
            VoicemsgProvider.SetVoiceMsgAnswerCallback(null);
            VoicemsgProvider.SetVoiceMsgFeedbackCallback(null);
            VoicemsgProvider.SetVoiceMsgRequestCallback(null);
            PrilalixCoreProvider.SetResendTimeoutCallback(null);
            // Drops sessions and message rows, so a later LoadSessions starts from a null
            // SessionCollection and reloads from storage.
            this.DataSet.Clear();

            // Change to Infinite stops any pending save before Dispose. Nulling the field lets the
            // next session-list update create a fresh timer.
            if (timer_ != null)
            {
                timer_.Change(Timeout.Infinite, 0);
                timer_.Dispose();
                timer_ = null;
            }

            return true;
        }

        /// <summary>
        /// Builds the conversation list once per load. Quotas are read first, the stored sessions
        /// are awaited, then sorted with SessionCollection.Sort. Public-account sessions flagged to
        /// fold go into FoldedPublicAccountsSessions, and only the first of them, in sorted order,
        /// also yields one FoldPASession placeholder in the main list at its position. Example:
        /// sorted [A, P1(fold), B, P2(fold)] gives main [A, Fold(P1), B] and folded [P1, P2].
        /// Because the method is async void, callers cannot await it; SessionCollection stays null
        /// until the await completes.
        /// </summary>
        public async void LoadSessions()
        {
            // A non-null collection means the list is already loaded, so repeated calls do nothing
            // until OnUnload clears DataSet.
            if (DataSet.SessionCollection == null)
            {
                DataSet.FreeSMSQuota = SessionHelper.GetFreeSmsQuota();
                DataSet.VoiceMsgQuota = SessionHelper.GetVoiceMsgQuota();
                // SessionDictionary is the id lookup used by every callback; SessionCollection is
                // the ordered list bound to the page.
                SessionDictionary dictionary = await SessionHelper.LoadSessions();
                DataSet.SessionDictionary = dictionary;
                var source = new ObservableCollection<Session>(dictionary.Values.ToList());
                DataSet.FoldedPublicAccountsSessions = new SessionCollection();
                DataSet.SessionCollection = new SessionCollection();
                var sorted_collection = SessionCollection.Sort(source);
                // Tracks whether the placeholder exists, so later folded sessions are added only
                // to the folded list.
                Session fold_session = null;
                foreach (var session in sorted_collection)
                {
                    if (session.Object is PublicAccount)
                    {
                        var pa = session.Object as PublicAccount;
                        if (pa.DetailInfo.IsAccountShouldFold)
                        {
                            DataSet.FoldedPublicAccountsSessions.Add(session);
                            if (fold_session == null)
                            {
                                // The placeholder is built from the first folded session and
                                // stands for the whole group in the main list.
                                fold_session = new FoldPASession(session);
                                DataSet.SessionCollection.Add(fold_session);
                            }
                        }
                        else
                        {
                            DataSet.SessionCollection.Add(session);
                        }
                    }
                    else
                    {
                        DataSet.SessionCollection.Add(session);
                    }
                }               
            }
        }

        /// <summary>
        /// Makes sid the open conversation. It returns false until LoadSessions has built the list.
        /// A known session is reused, and an unknown sid gets a new one from
        /// SessionHelper.CreateSession. The id is then passed to the voice, session and team
        /// providers.
        /// </summary>
        public bool SetCurrentSession(string sid, SessionType type)
        {
            if (DataSet.SessionCollection == null)
            {
                return false;
            }
            Session temp = Utils.TryGetValue(this.DataSet.SessionDictionary, sid);
            if (temp == null)
            {
                temp = SessionHelper.CreateSession(sid, type);
            }
            else if (temp.SessionType != SessionType.SessionTypeP2P && temp.SessionType != type)
            {
                temp.SessionType = type;
            }
            // DataSet.CurrentSession is set before the providers are told, so callbacks that check
            // CheckSessionValid already see the new sid.
            DataSet.CurrentSession = temp;
            VoicemsgProvider.SetCurrentSessionID(sid);
            SessionProvider.SetCurrentSessionID(sid);
            TeamProvider.SetCurrentSessionID(sid);
            return true;
        }

        /// <summary>
        /// Resets page-level state when leaving a chat: the new-message tip and its panel, the
        /// navigation flag that lets messages for other sessions through, and the no-more-history
        /// marker.
        /// </summary>
        public void SetCurrentSessionNull()
        {
            DataSet.CurrentSession = null;
            DataSet.NewMsg = null;
            DataSet.ShowNewMsgTipPanel = false;
            this.NavigateFromSessionPageWithNew = false;
            this.NoHistroyAnymore = false;
        }

        /// <summary>
        /// Replaces the cached member map of the open chat. An empty array sets it to null. For a
        /// team session each non-blank uid becomes a TeamMember with its user info filled in, and
        /// duplicate uids keep the last one. Other session types always get null. A session must be
        /// open whenever uids is non-empty.
        /// </summary>
        public void SetCurrentSessionUsers(string[] uids)
        {
            if (uids.Length == 0)
            {
                DataSet.CurrentSessionUsers = null;
                return;
            }
            SessionType type = DataSet.CurrentSession.SessionType;
            string sid = DataSet.CurrentSession.Sid;
            if (type == SessionType.SessionTypeTeam)
            {
                Dictionary<string, object> d = new Dictionary<string, object>();
                TeamMember temp;
                foreach (var uid in uids)
                {
                    if (!string.IsNullOrWhiteSpace(uid))
                    {
                        temp = TeamMember.Create(sid, uid);
                        UsersHelper.CreateUserInfo(temp);
                        d[uid] = temp;
                    }
                }
                DataSet.CurrentSessionUsers = d;
            }
            else
            {
                //个人暂时不用CurrentSessionUsers
                DataSet.CurrentSessionUsers = null;
            }
        }

        /// <summary>
        /// Adds or replaces one member of the open team chat, creating the map the first time.
        /// Blank uids and non-team sessions change nothing. LoadSessionMsg calls this for the
        /// sender of every loaded message, so senders of visible rows are cached.
        /// </summary>
        public void SetCurrentSessionUser(string uid)
        {
            if (string.IsNullOrWhiteSpace(uid))
            {
                return;
            }
            SessionType type = DataSet.CurrentSession.SessionType;
            if (DataSet.CurrentSessionUsers == null && type == SessionType.SessionTypeTeam)
            {
                DataSet.CurrentSessionUsers = new Dictionary<string, object>();
            }
            string sid = DataSet.CurrentSession.Sid;
            if (type == SessionType.SessionTypeTeam)
            {
                var member = TeamMember.Create(sid, uid);
                UsersHelper.CreateUserInfo(member);
                DataSet.CurrentSessionUsers[uid] = member;
            }
        }

        /// <summary>
        /// 先从当前聊天会话找，再从朋友，黑名单，最近聊天中找，最后才从好友列表中找
        /// </summary>
        /// <param name="uid">用户ID</param>
        /// <returns></returns>
        public Object GetSessionUser(string uid)
        {
            // With no open conversation this returns null before uid is checked, so a blank uid
            // throws ArgumentException only while a session is open.
            if (DataSet.CurrentSession == null)
            {
                return null;
            }
            if (string.IsNullOrWhiteSpace(uid))
            {
                throw new ArgumentException("uid is empty or null");
            }
            // The actual lookup order is: self, subscribed public account, cached members of the
            // open chat, the open peer itself, any stored session, then the friend list.
            UserService service = DataCenter.GetService<UserService>();
            if (UsersHelper.IsSelf(uid))
            {
                return service.DataSet.Self;
            }
            else
            {
                PublicAccountService pa_service = DataCenter.GetService<PublicAccountService>();
                if (pa_service.IsAccountSubscribed(uid))
                {
                    return pa_service.DataSet.PublicAccountCollection.FindPublicAccountByID(uid);
                }
                // A non-null map exists only for team chats. Any uid missing from it becomes a new
                // TeamMember that is cached and returned, so this branch never falls through to
                // the friend list.
                if (DataSet.CurrentSessionUsers != null)
                {
                    Object user = Utils.TryGetValue(DataSet.CurrentSessionUsers, uid);
                    if (user != null)
                    {
                        return user;
                    }
                    else
                    {
                        TeamMember member = TeamMember.Create(DataSet.CurrentSession.Sid, uid);
                        UsersHelper.CreateUserInfo(member);
                        DataSet.CurrentSessionUsers[uid] = member;
                        return member;
                    }
                }
                else if (DataSet.CurrentSession != null && DataSet.CurrentSession.Sid == uid)
                {
                    return DataSet.CurrentSession.Object;
                }
                else if (DataSet.SessionDictionary != null)
                {
                    // A stored session for this uid supplies its Object; when none is found, the
                    // search continues to friends.
                    Session temp = Utils.TryGetValue(DataSet.SessionDictionary, uid);
                    if (temp != null)
                    {
                        return temp.Object;
                    }
                }
                if (service.DataSet.FriendCollection != null)
                {
                    // The friend lookup may also return null, so callers must handle null even
                    // after a successful session check.
                    return Utils.TryGetValue<Friend>(service.DataSet.FriendCollection, uid);
                }
                return null;
            }
        }

        /// <summary>
        /// Updates the session-list entry for one message. Service sessions go to
        /// ProcessPublicAccountSession. Everything else runs later on the UI dispatcher, and the
        /// call returns at once. Unread grows by one per message with shouldAddUnread, and the
        /// preview, time, id and send state change only when is_last is set. Example: a batch of
        /// three messages with only the third marked is_last adds 3 to UnRead and shows the third
        /// message's text.
        /// </summary>
        public void ProcessSession(string sid, SessionType type, string sender_id, string content, uint content_type, DateTime time, bool shouldAddUnread, bool is_last, string msgid, SendState state)
        {
            if (string.IsNullOrWhiteSpace(sid))
            {
                return;
            }
            if (type == SessionType.SessionTypeService)
            {
                ProcessPublicAccountSession(sid, sender_id, content, content_type, time, shouldAddUnread, is_last);
                return;
            }
            // The returned operation is not awaited, so list changes happen on the UI thread after
            // this method has returned.
            var action = CoreApplication.MainView.CoreWindow.Dispatcher.RunAsync(CoreDispatcherPriority.Normal, () =>
            {
                // Callbacks can arrive before LoadSessions has built both structures; such updates
                // are dropped.
                if (DataSet.SessionDictionary == null || DataSet.SessionCollection == null)
                {
                    return;
                }
                Session temp = Utils.TryGetValue(DataSet.SessionDictionary, sid);
                if (temp == null)
                {
                    // A chat opened through SetCurrentSession but not yet stored reuses the same
                    // Session object, so the open page and the list share one instance.
                    if (DataSet.CurrentSession != null && DataSet.CurrentSession.Sid == sid)
                    {
                        temp = DataSet.CurrentSession;
                    }
                    else
                    {
                        temp = SessionHelper.CreateSession(sid, type);
                    }
                    // A new entry gets the raw content here; the filtered preview is applied only
                    // in the is_last block below.
                    temp.Content = content;
                    temp.TimeTag = time;
                    temp.LastMsgId = msgid;
                    temp.SendState = state;
                    // The entry is stored in the dictionary and placed at index 0 of the list
                    // before the unread and is_last steps run.
                    DataSet.SessionDictionary[sid] = temp;
                    DataSet.SessionCollection.AddSession(temp, 0);
                }
                // The boolean becomes 0 or 1, so one call never adds more than one unread.
                temp.UnRead = temp.UnRead + (uint)(shouldAddUnread ? 1 : 0);
                DataSet.RaiseUnReadChanged();
                if (is_last)
                {
                    temp.Content = SessionHelper.FilterMessage(sid, type, sender_id, content, content_type);
                    temp.TimeTag = time;
                    temp.LastMsgId = msgid;
                    temp.SendState = state;
                    // Removing first and then asking SessionCollection.FirstOrDefault for an index
                    // repositions the entry by its new time instead of leaving it where it was.
                    DataSet.SessionCollection.Remove(temp);
                    int idx = DataSet.SessionCollection.FirstOrDefault(temp);
                    DataSet.SessionCollection.AddSession(temp, idx);
                }
            });
        }

        /// <summary>
        /// Public-account version of ProcessSession, also run on the UI dispatcher. Unread grows
        /// only when this account's chat is not open. PrePrasePublicAccountSession returns either
        /// the session itself or the fold placeholder. For a folded account the session is updated
        /// inside the folded list and the placeholder's sender label and unread flag are set. When
        /// is_last is set, whichever session was returned is refreshed and repositioned in the main
        /// list.
        /// </summary>
        private void ProcessPublicAccountSession(string sid, string sender_id, string content, uint content_type, DateTime time, bool shouldAddUnread, bool is_last)
        {
            var action = CoreApplication.MainView.CoreWindow.Dispatcher.RunAsync(CoreDispatcherPriority.Normal, () =>
            {
                if (DataSet.SessionDictionary == null)
                {
                    return;
                }
                Session temp = Utils.TryGetValue(DataSet.SessionDictionary, sid);
                // As in ProcessSession, a new entry reuses the open chat's Session object when the
                // sid matches.
                if (temp == null)
                {
                    if (DataSet.CurrentSession != null && DataSet.CurrentSession.Sid == sid)
                    {
                        temp = DataSet.CurrentSession;
                    }
                    else
                    {
                        temp = SessionHelper.CreateSession(sid, SessionType.SessionTypeService);
                    }
                    temp.Content = content;
                    temp.TimeTag = time;
                    DataSet.SessionDictionary[sid] = temp;
                }
                // Messages for the open account do not raise unread, since the user is reading
                // them.
                if (DataSet.CurrentSession == null || DataSet.CurrentSession.Sid != sid)
                {
                    temp.UnRead = temp.UnRead + (uint)(shouldAddUnread ? 1 : 0);
                    DataSet.RaiseUnReadChanged();
                }
                // The returned object's type is the only signal used here to tell whether the
                // account is shown inside the fold group.
                Session fold_session = DataSet.SessionCollection.PrePrasePublicAccountSession(temp);
                if (fold_session is FoldPASession)
                {
                    temp.Content = SessionHelper.FilterMessage(sid, SessionType.SessionTypeService, sender_id, content, content_type);
                    temp.TimeTag = time;
                    // Remove then reinsert at the index SessionCollection reports, which
                    // repositions the account inside the folded list.
                    DataSet.FoldedPublicAccountsSessions.Remove(temp);
                    int idx = DataSet.FoldedPublicAccountsSessions.FirstOrDefault(temp);
                    DataSet.FoldedPublicAccountsSessions.AddSession(temp, idx);
                    // When the message is from the current user, the placeholder shows the
                    // localized "MySelf" label instead of an account name.
                    if (sender_id == PrilalixCoreProvider.GetUid())
                    {
                        (fold_session as FoldPASession).AccountName = AppResources.Current["MySelf"];
                    }
                    //前台显示折叠会话卡片的时候就没有。调试下来界面是空白的时候为1
                    if (Window.Current.Content != null)
                    {
                        // The placeholder's UnRead is set to 0 or 1 rather than accumulated, so it
                        // acts as a marker and not a count.
                        fold_session.UnRead = 0;
                    }
                    else
                    {
                        fold_session.UnRead = 1;
                    }
                }
                if (is_last)
                {
                    // For an unfolded account this is the session itself, so its preview text and
                    // time are set only on this is_last path.
                    fold_session.Content = SessionHelper.FilterMessage(sid, type: SessionType.SessionTypeService, sender_id: sender_id, content: content, content_type: content_type);
                    fold_session.TimeTag = time;
                    DataSet.SessionCollection.Remove(fold_session);
                    int idx = DataSet.SessionCollection.FirstOrDefault(fold_session);
                    DataSet.SessionCollection.AddSession(fold_session, idx);
                }
            });
        }
        /// <summary>
        /// 处理联系人数据改变（新增联系人申请订阅号处理除外）
        /// </summary>
        private void DataChangedHanlder(Object sender, DocChangedEventArgs e)
        {
            // Keeps member display names of the open team chat current and drops P2P sessions of
            // removed contacts. Nothing happens unless a team chat is open with at least one
            // cached member.
            string id = e.DataId;
            string item_id = e.ItemId;
            IList<uint> tags = e.Tags;
            DocChangeType change_type = e.DocChangeType;
            Session current_session = DataSet.CurrentSession;
            Dictionary<string, object> current_sessionusers = DataSet.CurrentSessionUsers;
            if (current_session == null || current_sessionusers == null || current_sessionusers.Count == 0)
            {
                return;
            }
            // Because of this check, the P2P removal branches below run only while a team chat is
            // open.
            if (current_session.SessionType != SessionType.SessionTypeTeam)
            {
                return;
            }

            if (id == Constant.DN_ULIST)
            {
                if (change_type == DocChangeType.DocUpdate)
                {
                    // IndexOf of at least 0 means the remark-name field is among the changed tags.
                    if (tags.IndexOf((uint)TableUlist.kFieldRemarkname) >= 0)
                    {
                        var action = CoreApplication.MainView.CoreWindow.Dispatcher.RunAsync(CoreDispatcherPriority.Normal, () =>
                        {
                            object user = null;
                            // Only members already cached are renamed; other contacts are ignored.
                            if (current_sessionusers.TryGetValue(item_id, out user) == false)
                            {
                                return;
                            }
                            // Here the display name is read inside the dispatcher call, whereas
                            // the UINFO and TLIST branches read it before dispatching.
                            string Name = TeamProvider.GetTeamShowname(current_session.Sid, item_id);
                            if (user == null)
                            {
                                return;
                            }
                            TeamMember member = user as TeamMember;
                            if (member == null)
                            {
                                return;
                            }
                            member.Name = Name;
                        });
                        return;
                    }
                    else if (tags.Contains((uint)TableUlist.kFieldState) && (UsersHelper.IsFriend(item_id) == false || UsersHelper.IsInBlackList(item_id)))
                    {
                        var action = CoreApplication.MainView.CoreWindow.Dispatcher.RunAsync(CoreDispatcherPriority.Normal, () =>
                        {
                            SessionHelper.RemoveSession(item_id, SessionType.SessionTypeP2P, false, true);
                        });
                        return;
                    }
                }
                else if (change_type == DocChangeType.DocDelete)
                {
                    // A deleted contact's P2P session is removed unconditionally.
                    var action = CoreApplication.MainView.CoreWindow.Dispatcher.RunAsync(CoreDispatcherPriority.Normal, () =>
                    {
                        SessionHelper.RemoveSession(item_id, SessionType.SessionTypeP2P, false, true);
                    });
                    return;
                }
            }
            else if (id == Constant.DN_UINFO)
            {
                // && binds tighter than ||: this is true for an update carrying the photo tag, or
                // for any list update.
                if (change_type == DocChangeType.DocUpdate && tags.IndexOf((uint)TableUinfo.kFieldPhotoId) >= 0 || change_type == DocChangeType.DocUpdateList)
                {
                    List<string> list = new List<string>();
                    // The full member list of the open team is read before dispatching, so UI work
                    // is queued only for actual members.
                    TeamProvider.GetAllTeamUsers(current_session.Sid, list);
                    if (!list.Contains(item_id))
                    {
                        return;
                    }
                    string Name = TeamProvider.GetTeamShowname(current_session.Sid, item_id);
                    var action = CoreApplication.MainView.CoreWindow.Dispatcher.RunAsync(CoreDispatcherPriority.Normal, () =>
                    {

                        object user = null;
                        if (current_sessionusers.TryGetValue(item_id, out user) == false)
                        {
                            return;
                        }
                        if (user == null)
                        {
                            return;
                        }
                        TeamMember member = user as TeamMember;
                        if (member == null)
                        {
                            return;
                        }
                        member.Name = Name;
                    });
                    return;
                }    
            }
            else if (id == Constant.DN_TLIST)
            {
                // Team-list item ids have the form "tid:uid". Example: "t1:u9" gives text "t1" and
                // uid "u9". Ids that do not split into exactly two parts are ignored.
                if (change_type == DocChangeType.DocUpdate && tags.IndexOf((uint)TableTlist.kFieldProfileHotTag) >= 0)
                {
                    string[] array = item_id.Split(new char[]
				    {
					    ':'
				    });
                    if (array.Length != 2)
                    {
                        return;
                    }
                    string text = array[0];
                    string uid = array[1];
                    // Only profile changes in the open team are applied.
                    if (text != current_session.Sid)
                    {
                        return;
                    }
                    string Name = TeamProvider.GetTeamShowname(text, uid);
                    var action = CoreApplication.MainView.CoreWindow.Dispatcher.RunAsync(CoreDispatcherPriority.Normal, () =>
                    {
                        object user = null;
                        if (current_sessionusers.TryGetValue(uid, out user) == false)
                        {
                            return;
                        }
                        if (user == null)
                        {
                            return;
                        }
                        TeamMember member = user as TeamMember;
                        if (member == null)
                        {
                            return;
                        }
                        member.Name = Name;
                    });
                }        
            }
        }

        /// <summary>
        /// 消息接收的回调：onUpdateSessionList
        /// </summary>
        private void UpdateSessionListCallbackHandler(UpdateSessionListParam message)
        {
            // Feeds one session-list update into ProcessSession. Unread grows only for messages
            // that are neither sync nor roaming, and the send state is reset to none.
            DateTime time = message.msg_time_.ToDateTime();
            ProcessSession(message.uid_or_tid_, (SessionType)message.session_type_, message.uid_from_msg_, message.msg_body_, message.msg_content_type_, time, !message.is_sync_msg_ && (message.is_roaming_msg_ == false), message.is_last_, message.msg_id_, SendState.kMsgStateNone);

            // The timer is created disarmed with Infinite due time, so it fires only after Change.
            if (timer_ == null)
            {
                timer_ = new Timer(TimerCallbackHandler, null, Timeout.Infinite, Timeout.Infinite);
            }
            // Each update re-arms a one-shot 2000 ms timer (period 0), so a burst of updates
            // triggers a single save 2 s after the last one. Example: updates at 0, 500 and 1200
            // ms save once at 3200 ms.
            timer_.Change(SessionService.timer_interval_, 0);
        }

        /// <summary>
        /// Runs on a thread-pool thread and performs both saves on the UI thread, since the session
        /// data is UI-bound.
        /// </summary>
        private async void TimerCallbackHandler(Object state)
        {
            var action = CoreApplication.MainView.CoreWindow.Dispatcher.RunAsync(CoreDispatcherPriority.Normal, () =>
            {
                SessionHelper.SaveSessions();
                TeamIconHelper.SaveTeamPhotoIds();
            });
            await action;
        }
        /// <summary>
        /// 消息接收的回调：onReadSession
        /// </summary>
        private void ReadSessionCallbackHandler(SessionParam param)
        {
            // A read made on another client clears unread for that session; unknown ids change
            // nothing.
            var action = CoreApplication.MainView.CoreWindow.Dispatcher.RunAsync(CoreDispatcherPriority.Normal, () =>
            {
                Session temp = Utils.TryGetValue(DataSet.SessionDictionary, param.uid_);
                if (temp != null)
                {
                    temp.UnRead = 0;
                    DataSet.RaiseUnReadChanged();
                }
            });
        }

        /// <summary>
        /// 消息接收的回调：onDeleteSession
        /// </summary>
        private void DeleteSessionCallbackHandler(SessionParam param)
        {
            // The looked-up session is passed straight to SessionHelper.RemoveSession on the UI
            // thread.
            var action = CoreApplication.MainView.CoreWindow.Dispatcher.RunAsync(CoreDispatcherPriority.Normal, () =>
            {
                Session temp = Utils.TryGetValue(DataSet.SessionDictionary, param.uid_);
                SessionHelper.RemoveSession(temp, false, true);
            });
        }

        private void GetInviteSMSContentHandler(GetInviteSMSContentParam param)
        {
            var action = CoreApplication.MainView.CoreWindow.Dispatcher.RunAsync(CoreDispatcherPriority.Normal, () =>
            {
                // Stored on the UI thread so bindings to InviteSmsContent update safely.
                DataSet.InviteSmsContent = param.invite_content_;
            });
        }

        #endregion

        #region LoadMessage
        /// <summary>
        /// Resets paging and receipt state for a newly opened chat: first_open_ enables the
        /// one-time time-label fix in LoadSessionMsg, the receipt row id is cleared, and the
        /// cursors and time labels go to 0. Returns false when no chat is open.
        /// </summary>
        private bool InitSessionMsg()
        {
            if (DataSet == null || DataSet.CurrentSession == null)
            {
                return false;
            }
            first_open_ = true;
            this._last_receipt_msg_id = null;
            InitLastUnreadSentReceipt();
            SetFirstMsgTimeShowInPage(0);
            SetLastMsgTimeShowInPage(0);
            SetLastMsgSerialIdAndTime(0, 0);
            return true;
        }

        private void InitLastUnreadSentReceipt()
        {
            // True means no receipt is pending. For P2P it starts true and flips to false once a
            // peer message is chosen; for other types it stays false, but last_unread_msg_id_ is
            // null, so SendReceipt still sends nothing.
            last_unread_sent_receipt_ = DataSet.CurrentSession.SessionType == SessionType.SessionTypeP2P;
            last_unread_msg_id_ = null;
        }

        /// <summary>
        /// The serial id and time form the cursor QueryLogs pages backwards from; LoadSessionMsg
        /// moves it to the oldest loaded row.
        /// </summary>
        private void SetLastMsgSerialIdAndTime(long id, long time)
        {
            last_msglog_serial_id_ = id;
            last_msglog_time_ = time;
        }

        private void SetLastMsgTimeShowInPage(long time)
        {
            last_msglog_show_time_ = time;
        }

        private void SetFirstMsgTimeShowInPage(long time)
        {
            first_msglog_show_time_ = time;
        }

        /// <summary>
        /// Loads one page of up to msglog_nums_ older messages for the open chat and returns how
        /// many were read. With first set, it resets state, seeds the cursor from the newest stored
        /// message, adds the page in one batch and may send a read receipt. Otherwise each row is
        /// inserted at the top of the live list. A second query afterwards decides
        /// NoHistroyAnymore, and the first page also starts image indexing in the background.
        /// </summary>
        public int LoadSessionMsg(bool first)
        {
            bool needResumeMedia = false;
            string backgroundTrackID = null;
            MediaPlayer backPlayer = null;

            Session currentSession = DataSet.CurrentSession;
            if (currentSession == null)
            {
                return 0;
            }

            // Captures a background track that is opening, buffering or playing (states between
            // Closed and Paused) whose tag starts with the background-music prefix. The rest of
            // the tag is the id of the message being played, so that row can show the live state.
            // Example: prefix + "abc" gives "abc". Any exception is swallowed so media state
            // cannot stop loading.
            try
            {
                backPlayer = BackgroundMediaPlayer.Current;
                if (backPlayer.CurrentState > MediaPlayerState.Closed &&
                    backPlayer.CurrentState < MediaPlayerState.Paused &&
                    prilalix.Common.Controls.MediaPlayerHelper.CurrentTrackInfo != null &&
                    !String.IsNullOrEmpty(prilalix.Common.Controls.MediaPlayerHelper.CurrentTrackInfo.Tag) &&
                    prilalix.Common.Controls.MediaPlayerHelper.CurrentTrackInfo.Tag.IndexOf(prilalix.Data.Constant.kBackgroundMusicTrackPrefix) == 0)
                {
                    backgroundTrackID = prilalix.Common.Controls.MediaPlayerHelper.CurrentTrackInfo.Tag.Substring(prilalix.Data.Constant.kBackgroundMusicTrackPrefix.Length);
                    needResumeMedia = true;
                }
            }
            catch (System.Exception)
            {
            }

            // On the first page a false result from InitSessionMsg ends loading with 0.
            if (first && InitSessionMsg() == false)
            {
                return 0;
            }

            string uid = DataSet.CurrentSession.Sid;
            SessionType type = DataSet.CurrentSession.SessionType;
            // Team-system and self-server conversations are stored under the system type, the same
            // mapping DoCreateLocalMsg uses when saving.
            if (type == SessionType.SessionTypeTeamSystem || type == SessionType.SessionTypeMySelfServer)
            {
                type = SessionType.SessionTypeSystem;
            }

            if (first)
            {
                // The newest stored message seeds the cursor (its serial, with time 0) and both
                // time labels, so the first page starts from it.
                MsgLog lastMsg = new MsgLog();
                MsgLogProvider.QueryLastMessage(uid, (int)type, ref lastMsg);
                SetLastMsgSerialIdAndTime(lastMsg.serial_, 0);
                SetLastMsgTimeShowInPage(lastMsg.msg_time_);
                SetFirstMsgTimeShowInPage(lastMsg.msg_time_);
            }

            SessionMsgDataCollection newMsgs = new SessionMsgDataCollection();
            bool show_msg_time = false;
            bool was_receipted = false;
            int index = 0;
            List<MsgLog> logs = new List<MsgLog>();
            // A failed query is only logged; the loop then handles whatever the list holds, which
            // may be nothing.
            bool ret = MsgLogProvider.QueryLogs(uid, (int)type, msglog_nums_, last_msglog_serial_id_, last_msglog_time_, logs);
            if (!ret)
            {
                LogHelper.LogErr("***LoadSessionMsg service null!");
            }
            // LoadingMsg is true while rows are being built and is cleared after the look-ahead
            // query.
            LoadingMsg = true;
            foreach (MsgLog log in logs)
            {
                MsgLog msg = log;
                // Messages still marked send-pending when history loads are rewritten as Read,
                // both in storage and in the copy used for the row.
                if (msg.msg_status_ == (uint)MsgLogStatus.MsgLogStatus_SendPending)
                {
                    MsgLogProvider.SetMsglogStatus(msg.uuid_, MsgLogStatus.MsgLogStatus_Read);
                    msg.msg_status_ = (uint)MsgLogStatus.MsgLogStatus_Read;
                }
                show_msg_time = false;
                // Rows with time 0 never get a time label.
                if (msg.msg_time_ != 0)
                {
                    // Each row is inserted at position 0, so the last log ends up at the top of
                    // the page. It always shows its time, and its serial and time become the
                    // cursor for the next page.
                    if (index == logs.Count - 1)
                    {
                        show_msg_time = true;
                        SetLastMsgSerialIdAndTime(msg.serial_, msg.msg_time_);
                    }
                    else
                    {
                        // True when the current top label is at least 300 later than this message.
                        // Example: label 10000 and message 9650 give 350, so the time shows and
                        // the label moves to 9650; a message at 9800 gives 200 and shows no time.
                        if (ShouldShowMsgTime(first_msglog_show_time_, msg.msg_time_))
                        {
                            show_msg_time = true;
                            SetFirstMsgTimeShowInPage(msg.msg_time_);

                            //第一条消息特殊处理，由于是从最后一条往上加载时，最下方的第一条消息不会显示时间,因此需要手动判断需要显示第一条消息的时间;
                            if (first_open_ && index >= 1)
                            {
                                var last_msg = logs[index - 1];
                                if (ShouldShowMsgTime(last_msg.msg_time_, msg.msg_time_))
                                {
                                    if (first == true)
                                        newMsgs[0].ShowMsgTime = true;
                                    else
                                        DataSet.SessionMsgDatas[0].ShowMsgTime = true;
                                }
                                first_open_ = false;
                            }
                        }
                    }
                }

                // Caches the sender as a team member so name lookups for visible rows hit the map;
                // for P2P this changes nothing.
                SetCurrentSessionUser(msg.msg_from_uid_);

                //init app session msg
                var msgData = new SessionMsgData(msg, show_msg_time);

                // The row whose id matches the captured track takes the player's state, so
                // playback resumes visually on that row.
                if (needResumeMedia == true && String.IsNullOrEmpty(backgroundTrackID) == false && msgData.ClientMsgID == backgroundTrackID)
                {
                    msgData.MediaPlayState = backPlayer.CurrentState;
                }

                // The first page collects rows in newMsgs and adds them in one AddMsgs call; later
                // pages go straight into the live list.
                if (first == true)
                    newMsgs.Insert(0, msgData);
                else
                    DataSet.SessionMsgDatas.InsertMsg(0, msgData);

                // Starts downloading voice content whose local file is missing; other content
                // types are skipped inside CheckDownloadResource.
                CheckDownloadResource(msgData);
                // Only one own P2P message keeps the read-receipt mark. The first one met while
                // _last_receipt_msg_id is empty keeps it and its id is stored; every later one,
                // including all on later pages since the id is then set, is downgraded to Read in
                // memory and in storage.
                if (type == SessionType.SessionTypeP2P && msgData.IsMyMsg == true && msgData.MsglogStatus == MsgLogStatus.MsgLogStatus_SentReceipt /*before*/)
                {
                    if (!was_receipted && string.IsNullOrEmpty(_last_receipt_msg_id))
                    {
                        _last_receipt_msg_id = msgData.ClientMsgID;
                        was_receipted = true;
                    }
                    else
                    {
                        msgData.MsglogStatus = MsgLogStatus.MsgLogStatus_Read; /*after*/
                        MsgLogProvider.SetMsglogStatus(msgData.ClientMsgID, MsgLogStatus.MsgLogStatus_Read);
                    }
                }
                index++;
            }

            // When receipts are enabled and none is pending, the first loaded log sent by the peer
            // becomes the receipt target; a non-empty uuid_ marks that one was found and clears
            // the flag so SendReceipt will send.
            if (ConfigProvider.SendReceipt() && last_unread_sent_receipt_ && logs.Count > 0)
            {
                MsgLog last_P2P_msg = logs.FirstOrDefault(s=>s.msg_from_uid_ == currentSession.Sid);
                if (!string.IsNullOrEmpty(last_P2P_msg.uuid_))
                {
                    last_unread_sent_receipt_ = false;
                    last_unread_msg_id_ = last_P2P_msg.uuid_;
                }
            }

            if (first == true)
            {
                if (newMsgs != null && newMsgs.Count > 0)
                    DataSet.SessionMsgDatas.AddMsgs(newMsgs);
                // first_open_ is cleared here too, so the time-label fix above cannot run on later
                // pages.
                first_open_ = false;
                SendReceipt();
            }
            // The count is taken before logs is reused for the look-ahead query.
            int results = logs.Count;
            logs.Clear();
            // A look-ahead with the moved cursor: an empty result means no older page exists,
            // which sets NoHistroyAnymore.
            MsgLogProvider.QueryLogs(currentSession.Sid,

            (int)type, msglog_nums_, last_msglog_serial_id_, last_msglog_time_, logs);
            if (logs.Count == 0)
            {
                NoHistroyAnymore = true;
            }
            else
            {
                NoHistroyAnymore = false;
            }
            // In the file-transfer conversation, a tip row is placed at the top once history is
            // exhausted.
            if (NoHistroyAnymore && String.Compare(currentSession.Sid, Constant.kFileTransAccount, StringComparison.OrdinalIgnoreCase) == 0)
            {
                SessionMsgData data = new SessionMsgData(MsgPos.kMsgPosFileTransferTip);
                DataSet.SessionMsgDatas.InsertMsg(0, data);
            }

            LoadingMsg = false;
            if (first)
            {
                // Image indexing for the viewer runs on a pool thread after the first page only.
                Task.Run(() => { LoadImageMsgs(); });
            }
            return results;
        }

        /// <summary>
        /// Removes every stored message of one conversation. A limit of 0 means no limit
        /// (int.MaxValue). The query starts from cursor 0,0, each result's row is removed from the
        /// visible list, the image list is emptied, and the provider marks the messages deleted.
        /// </summary>
        public void DeleteSessionMessage(string sid, MsgLogType msgType, uint limit = 0)
        {
            if (limit == 0)
            {
                limit = int.MaxValue;
            }
            List<MsgLog> logs = new List<MsgLog>();
            MsgLogProvider.QueryLogs(sid, (int)msgType, limit, 0, 0, logs);
            foreach (MsgLog item in logs)
            {
                DataSet.SessionMsgDatas.Remove(item.uuid_);
            }
            _lstImageMsgDatas.Clear();
            MsgLogProvider.SetMessagesDeleted(sid, msgType);
        }

        /// <summary>
        /// Deletes one message. A sid equal to the current user maps to the file-transfer account.
        /// If that chat is open, its row and any image entry are removed. The message is marked
        /// delete-pending in storage. If it was the last visible row, the new last stored message
        /// refreshes the session preview without adding unread. Example: deleting the 5th of 5 rows
        /// makes the 4th the preview.
        /// </summary>
        public void DeleteSessionMsg(string uid, string msg_id, MsgLogContentType type)
        {
            bool check_last = false;

            if (uid == PrilalixCoreProvider.GetUid())
                uid = Constant.kFileTransAccount;

            if( DataSet.CurrentSession != null && DataSet.CurrentSession.Sid == uid && DataSet.SessionMsgDatas != null)
            { 
                // True when the row is at the end of the list, i.e. it is the one the session
                // preview shows.
                check_last = DataSet.SessionMsgDatas.GetMsgIndex(msg_id) == DataSet.SessionMsgDatas.Count - 1;

                if (_lstImageMsgDatas != null)
                {
                    // Image entries are matched by equal MsgTime, not by message id.
                    if (type == MsgLogContentType.kMsgTypeImage || type == MsgLogContentType.kMsgTypeCard)
                    {
                        var data = DataSet.SessionMsgDatas.FirstOrDefault(d => d.ClientMsgID == msg_id);
                        if (data != null)
                        {
                            var item = _lstImageMsgDatas.FirstOrDefault(img => img.MsgTime == data.MsgTime);
                            if (item != null)
                                _lstImageMsgDatas.Remove(item);
                        }
                    }
                }

                // Row removal runs on the UI dispatcher, so it may land after the store update
                // below.
                var action = CoreApplication.MainView.CoreWindow.Dispatcher.RunAsync(CoreDispatcherPriority.Normal, () => { DataSet.SessionMsgDatas.Remove(msg_id); });
            }
            
            MsgLogProvider.SetMsglogStatus(msg_id, MsgLogStatus.MsgLogStatus_DelPending);
            if (check_last && DataSet.CurrentSession != null && (DataSet.CurrentSession.Sid == uid) )
            {
                MsgLog last_log = new MsgLog();
                if (MsgLogProvider.QueryLastMessage(uid, (int)DataSet.CurrentSession.SessionType, ref last_log))
                {
                    // A send-failed status of the new last message is carried into the preview's
                    // send state; any other status shows as none.
                    ProcessSession(uid, DataSet.CurrentSession.SessionType, last_log.msg_from_uid_, last_log.msg_body_, last_log.msg_content_type_, last_log.msg_time_.ToDateTime(), false, true, last_log.uuid_, last_log.msg_status_ == (uint)MsgLogStatus.MsgLogStatus_SendFailed ? SendState.kMsgStateSendFailed : SendState.kMsgStateNone);
                }
            }
        }

        /// <summary>
        /// Empties the visible rows; the open session itself stays set.
        /// </summary>
        public void UnloadSessionMsg()
        {
            if (DataSet.SessionMsgDatas != null)
            {
                DataSet.SessionMsgDatas.Clear();
            }
        }

        /// <summary>
        /// True only when DataSet exists and a chat is open.
        /// </summary>
        public bool CheckCurrentSessionValid()
        {
            if (DataSet == null)
            {
                return false;
            }
            if (DataSet.CurrentSession == null)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// True only for an open P2P chat whose peer's mobile number is in the local phone book.
        /// </summary>
        public bool CheckLocalPhone()
        {
            if (CheckCurrentSessionValid() && DataSet.CurrentSession.SessionType == SessionType.SessionTypeP2P)
            {
                Property temp = UsersProvider.GetUserInfo(DataSet.CurrentSession.Sid);
                string mobile = temp.get_string((uint)UsersProvider.CareKeyTypes.EMobile);
                if (UsersHelper.IsMobileInPhoneBook(mobile))
                {
                    return true;
                }
            }
            return false;
        }
        #endregion

        #region OperateMessage
        /// <summary>
        /// Decides whether a callback concerns the chat on screen: a chat must be open, rows must
        /// exist and the sid must match by ordinal comparison. Callbacks use it to skip row updates
        /// for other conversations.
        /// </summary>
        private bool CheckSessionValid(string sid)
        {
            if (DataSet.CurrentSession == null)
            {
                return false;
            }
            if (DataSet.SessionMsgDatas == null)
            {
                return false;
            }
            if (string.CompareOrdinal(sid, DataSet.CurrentSession.Sid) != 0)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Returns true when the first value minus the second is at least 300. AddMessage passes
        /// the new time then the last label, so newer rows get a label after a gap; LoadSessionMsg
        /// passes the current top label then an older time. Example: 1300 and 1000 give true, 1200
        /// and 1000 give false.
        /// </summary>
        private bool ShouldShowMsgTime(long new_time, long old_time)
        {
            if (new_time - old_time >= 300)
                return true;
            else
                return false;
        }


        /// <summary>
        /// Code 200 means success. When a friend was deleted or blacklisted on another client, the
        /// P2P session is removed on the UI thread, passing whether the friend was deleted.
        /// </summary>
        private void us_UpdateFriendHandler(object sender, UpdateFriendEventArgs e)
        {
            if (e.Error != 200)
            {
                return;
            }
            var action = CoreApplication.MainView.CoreWindow.Dispatcher.RunAsync(CoreDispatcherPriority.Normal, () =>
            {          
                UserService service = DataCenter.GetService<UserService>();
                if (service == null)
                {
                    return;
                }
                string Idn = e.Idn;
                bool isDeletedFriend = UsersHelper.IsDeleted(Idn);
                if (isDeletedFriend || UsersHelper.IsInBlackList(Idn))
                {
                    //朋友被其他客户端删除直接移除
                    SessionHelper.RemoveSession(Idn, SessionType.SessionTypeP2P,false,isDeletedFriend);
                }
            });

        }
        /// <summary>
        /// No error code is checked for accept notifications; the tip text is the localized
        /// "AcceptNotifyTip".
        /// </summary>
        void us_AcceptNotifyHandler(object sender, BeAddFriendEventArgs e)
        {
            string contentString = AppResources.Current["AcceptNotifyTip"];

            this.DoProcessFriendCallback(e.Idn, contentString);
        }

        /// <summary>
        /// Successful accepts add the localized verify tip into that contact's conversation.
        /// </summary>
        void us_AcceptHandler(object sender, AddFriendEventArgs e)
        {
            if (e.Error != 200)
            {
                return;
            }

            string contentString = AppResources.Current["AcceptFriendVierifyTip"];

            this.DoProcessFriendCallback(e.Idn, contentString);
        }

        /// <summary>
        /// Formats the localized tip with the contact's display name as {0}; the plain add handler
        /// below uses the same format.
        /// </summary>
        void us_AddFriendWithVirifyHandler(object sender, AddFriendEventArgs e)
        {
            if (e.Error != 200)
            {
                return;
            }
            string showname = UsersProvider.GetUserShowname(e.Idn);
            string format = AppResources.Current["AddFriendVerifyTip"];
            string contentString = string.Format(format, showname);

            this.DoProcessFriendCallback(e.Idn, contentString);
        }

        void us_AddFriendHandler(object sender, AddFriendEventArgs e)
        {
            if (e.Error != 200)
            {
                return;
            }
            string showname = UsersProvider.GetUserShowname(e.Idn);
            string format = AppResources.Current["AddFriendVerifyTip"];
            string contentString = string.Format(format, showname);

            this.DoProcessFriendCallback(e.Idn, contentString);
        }

        /// <summary>
        /// Writes a system message for a friend event into the contact's P2P history, updates the
        /// session list with one unread and this text as preview, and, if that chat is open,
        /// appends the row. The property has only type, body and timestamp, and the preview gets an
        /// empty message id.
        /// </summary>
        private void DoProcessFriendCallback(string uid, string content)
        {
            DateTime time = DateTime.Now;
            Property prop = new Property();
            prop.put_uint32((uint)MsgLogKeyTypes.EType, (uint)MsgLogType.MsgLogType_System);
            prop.put_string((uint)MsgLogKeyTypes.EBody, content);
            prop.put_uint32((uint)MsgLogKeyTypes.ETimeStamp, (uint)time.ToTicks());
            // Saved before ProcessSession so that reopening the chat finds the message in storage.
            MsgLogProvider.SaveMsgLog(prop, uid, (uint)(SessionType.SessionTypeP2P), 1/*从业务层保存消息*/, 0);
            ProcessSession(uid, SessionType.SessionTypeP2P, null, content, (uint)MsgLogType.MsgLogType_System, time, true, true, "", SendState.kMsgStateNone);

            // CurrentSession is read on the UI thread, so the check uses the chat open when the
            // dispatch runs.
            var action = CoreApplication.MainView.CoreWindow.Dispatcher.RunAsync(CoreDispatcherPriority.Normal, () =>
            {
                Session session = DataSet.CurrentSession;
                if (session == null)
                {
                    return;
                }
                if (session.Sid == uid && session.SessionType == SessionType.SessionTypeP2P)
                {
                    SessionMsgDataEx ex = new SessionMsgDataEx();
                    ex.msglog_type_ = MsgLogType.MsgLogType_P2P;
                    ex.is_sync_ = false;
                    ex.is_roaming_ = false;
                    AddMessage(prop, ex, false);
                }
            });
        }

        /// <summary>
        /// Team ids whose team board should not be shown. Filled by LoadDontShowTeamBoardTeamList
        /// and persisted in settings as JSON by SaveDontShowTeamBoardList.
        /// </summary>
        Lazy<List<string>> _dontShowTeamboardTeams = new Lazy<List<string>>();
        /// <summary>
        /// 避免重复添加
        /// </summary>
        /// <param name="tid"></param>
        public void AddDontShowTeamBoardList(string tid)
        {
            // The linear check keeps each tid at most once.
            if (_dontShowTeamboardTeams.Value.ToList().IndexOf(tid) == -1)
            {
                _dontShowTeamboardTeams.Value.Add(tid);
            }
        }

        /// <summary>
        /// Returns false when the list is empty; otherwise returns List.Remove, which is true only
        /// if tid was present and removes its first occurrence.
        /// </summary>
        public bool RemoveDontShowTeamBoardList(string tid)
        {
            if (_dontShowTeamboardTeams.Value == null  ||  _dontShowTeamboardTeams.Value.Count == 0)
            {
                return false;
            }

            return _dontShowTeamboardTeams.Value.Remove(tid);
        }

        /// <summary>
        /// 从设置获取.
        /// 由于设置每次都存储在content中导致页面滑动很慢
        /// 因此在入口函数处统一存储
        /// </summary>
        /// <param name="tid"></param>
        /// <returns></returns>
        public bool NeedShowTeamBoardList(string tid)
        {
            // With no stored exclusions every team shows its board.
            if (_dontShowTeamboardTeams.Value == null || _dontShowTeamboardTeams.Value.Count == 0)
            {
                return true;
            }

            if (_dontShowTeamboardTeams.Value.IndexOf(tid) != -1)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Set true after a successful load from settings or from the old file.
        /// </summary>
        bool _dontShowTeamboardTeamsLoaded;
        /// <summary>
        /// 应用启动后第一次加载
        /// </summary>
        /// <returns></returns>
        private async Task LoadDontShowTeamBoardTeamList()
        {
            // Without the settings key the list is migrated from the old per-user file instead.
            if (SettingHelper.ExistKey(Constant.kDontShowTeamBoardConfig) == false)
            {
                await LoadDontShowTeamBoardListFromOldFile();
                return;
            }

            try
            {
                // Settings keep the list as JSON bytes, which are written into a memory stream and
                // parsed back into a string list. Items are appended without clearing first. Any
                // failure is swallowed and the loaded flag stays false.
                byte[] s = SettingHelper.GetValue<byte[]>(Constant.kDontShowTeamBoardConfig);
                System.Runtime.Serialization.Json.DataContractJsonSerializer js = new System.Runtime.Serialization.Json.DataContractJsonSerializer(typeof(List<string>));
                using (MemoryStream stream = new MemoryStream())
                {
                    await stream.WriteAsync(s, 0, s.Length);
                    // WriteAsync leaves the position at the end; without rewinding, ReadObject
                    // would have nothing to read.
                    stream.Seek(0, System.IO.SeekOrigin.Begin);
                    this._dontShowTeamboardTeams.Value.AddRange(js.ReadObject(stream) as List<string>);
                }


                _dontShowTeamboardTeamsLoaded = true;
            }
            catch 
            {
            }
        }

        /// <summary>
        /// Reads the list from "user directory + config name", replaces the in-memory list and
        /// deletes the file, so a successful migration happens once. Returns false when the
        /// directory is empty, the file is missing or reading fails (logged as a warning), and true
        /// after success.
        /// </summary>
        private async Task<bool> LoadDontShowTeamBoardListFromOldFile()
        {
            string resultFile = PrilalixCoreProvider.GetUserDirectory();
            if (string.IsNullOrEmpty(resultFile))
            {
                return false;
            }
            resultFile = resultFile + Constant.kDontShowTeamBoardConfig;
            bool fileExist = await LocalUserFolder.IsFileExistAsync(resultFile);
            if (fileExist)
            {
                try
                {
                    var file = await LocalUserFolder.GetFileAsync(resultFile);
                    using (Stream stream = await StoreFileAccess.OpenStreamForReadAsync(file))
                    {

                        System.Runtime.Serialization.Json.DataContractJsonSerializer js = new System.Runtime.Serialization.Json.DataContractJsonSerializer(typeof(List<string>));
                        this._dontShowTeamboardTeams.Value.Clear();
                        this._dontShowTeamboardTeams.Value.AddRange(js.ReadObject(stream) as List<string>);
                    }
                    await LocalUserFolder.DeleteFileAsync(resultFile);
                    this._dontShowTeamboardTeamsLoaded = true;
                }
                catch (Exception ex)
                {
                    LogHelper.LogWar("LoadDontShowTeamBoardList Exception: {0}", ex.Message);
                    return false;
                }
            }
            else
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Serializes the current list to JSON bytes under the same settings key that
        /// LoadDontShowTeamBoardTeamList checks.
        /// </summary>
        public void SaveDontShowTeamBoardList()
        {
            var stream = new MemoryStream();
            System.Runtime.Serialization.Json.DataContractJsonSerializer file = new System.Runtime.Serialization.Json.DataContractJsonSerializer(typeof(List<string>));
            file.WriteObject(stream, this._dontShowTeamboardTeams.Value);
            SettingHelper.SetValue(Constant.kDontShowTeamBoardConfig, stream.ToArray());
        }


        /// <summary>
        /// Only voice records and answering-voice messages in an open chat are fetched. An empty
        /// URL is logged. The target is the message-cache directory followed by the media name; if
        /// no such file exists, the row's progress is reset to 0 on the UI thread and a download
        /// starts.
        /// </summary>
        private async void CheckDownloadResource(SessionMsgData data)
        {
            if ((data.MsglogContentType == MsgLogContentType.kMsgTypeRecord || data.MsglogContentType == MsgLogContentType.kMsgTypeAnsweringVoice) &&
                this.DataSet.CurrentSession != null)
            {
                string url = data.MediaURI;
                if (string.IsNullOrEmpty(url))
                {
                    LogHelper.LogErr("CheckDownloadResource url null.");
                    return;
                }
                string sessionId = this.DataSet.CurrentSession.Sid;
                string filePath = string.Empty;
                PrilalixCoreProvider.GetUserCacheDirectory(UserCacheDirectoryType.TYPE_MSGCACHE, out filePath);
                filePath += data.MediaName;
                bool exist = await LocalUserFolder.IsFileExistAsync(filePath);
                if (!exist)
                {
                    var action = CoreApplication.MainView.CoreWindow.Dispatcher.RunAsync(CoreDispatcherPriority.Normal, () => { data.HttpProgressValue = 0; });
                    DownloadResource(sessionId, data.ClientMsgID, filePath, url, data.MediaMD5);
                }
                else
                {
                    //图片/语音已载入.
                }
            }
        }

        /// <summary>
        /// ParentID and ResourceID carry the session and message ids so DownloadResultCallback can
        /// find the row; the MD5 goes with the request.
        /// </summary>
        private void DownloadResource(string sessionID, string msgID, string filePath, string url, string md5)
        {
            yxHttpResourceInfo info = new yxHttpResourceInfo();
            info.ParentID = sessionID;
            info.ResourceID = msgID;
            yxHttpRequest request = new yxHttpRequest(url, filePath);
            request.ResourceInfo = info;
            request.DownloadFileMD5 = md5;
            request.DownloadResponseCallback = DownloadResultCallback;
            request.HttpGet();
        }

        /// <summary>
        /// Applied on the UI thread and only while that conversation is still open. The first row
        /// whose id matches case-insensitively gets progress 100, the local file and Read status
        /// when the download succeeded and the file exists; otherwise progress -1, the response
        /// path and SendFailed.
        /// </summary>
        void DownloadResultCallback(yxHttpDownloadResponse response)
        {
            var action = CoreApplication.MainView.CoreWindow.Dispatcher.RunAsync(CoreDispatcherPriority.Normal, async () =>
            {
                if (this.CheckSessionValid(response.ParentID))
                {
                    for (int i = 0; i < DataSet.SessionMsgDatas.Count; i++)
                    {
                        if (String.Compare(DataSet.SessionMsgDatas[i].ClientMsgID, response.ResourceID, StringComparison.OrdinalIgnoreCase) == 0)
                        {
                            if (response.Success)
                            {

                                bool exist = await LocalUserFolder.IsFileExistAsync(response.Response);
                                if (exist)
                                {
                                    DataSet.SessionMsgDatas[i].HttpProgressValue = 100;
                                    DataSet.SessionMsgDatas[i].LocalMediaFile = response.Response;
                                    DataSet.SessionMsgDatas[i].MsglogStatus = MsgLogStatus.MsgLogStatus_Read;
                                    break;
                                }
                            }

                            DataSet.SessionMsgDatas[i].HttpProgressValue = -1;
                            DataSet.SessionMsgDatas[i].LocalMediaFile = response.Response;
                            DataSet.SessionMsgDatas[i].MsglogStatus = MsgLogStatus.MsgLogStatus_SendFailed;

                            break;
                        }
                    }
                }
            });
        }

        /// <summary>
        /// Uploads a local media file. The session type is carried in ParentType so
        /// UploadResultCallback can route the send. Resume (BreakContinue) is requested only for a
        /// resend that has no URL yet.
        /// </summary>
        private void UploadResource(string sessionID, string msgID, string filePath, SessionType sessionType, bool resend, string url)
        {
            yxHttpResourceInfo info = new yxHttpResourceInfo();
            info.ParentID = sessionID;
            info.ResourceID = msgID;
            info.ParentType = (yxHttpResourceParentType)sessionType;
            yxHttpRequest request = new yxHttpRequest(filePath);
            request.ResourceInfo = info;
            request.UploadResponseCallback = UploadResultCallback;
            request.BreakContinue = resend && string.IsNullOrEmpty(url);
            request.HttpPost();
        }

        /// <summary>
        /// Finishes an upload on the UI thread. Success needs a non-empty response and a stored
        /// message for the id. The JSON reply is checked for an error tag; otherwise the URL is
        /// host + "/" + bucket + "/" + object, stored in EParam2 and the message is sent. Example:
        /// bucket "b" and object "o" give host + "/b/o". Failures mark storage and, if it is the
        /// latest message, the preview as failed.
        /// </summary>
        void UploadResultCallback(yxHttpUploadResponse response)
        {
            var action = CoreApplication.MainView.CoreWindow.Dispatcher.RunAsync(CoreDispatcherPriority.Normal, () =>
            {
                string url = "";
                bool success = response.Success;
                if (string.IsNullOrEmpty(response.Response))
                {
                    LogHelper.LogErr("UploadResultCallback response Null.");
                    success = false;
                }
                Property temp = MsgLogProvider.GetMsgByUUID(response.ResourceID);
                if (temp.GetInsideData().Count == 0)
                {
                    LogHelper.LogErr("UploadResultCallback GetMsgLog Null.");
                    success = false;
                }
                if (success)
                {
                    string bucket_value = null;
                    string object_value = null;
                    string error_value = null;
                    IDictionary<string, object> dictionary = new Dictionary<string, object>();
                    dictionary = Json.JsonParser.FromJson(response.Response);
                    object value = null;
                    if (dictionary.TryGetValue(Constant.kNosUploadTagError, out value))
                    {
                        if (value != null)
                        {
                            error_value = Convert.ToString(value);
                        }
                    }
                    if (!string.IsNullOrEmpty(error_value))
                    {
                        success = false;
                        LogHelper.LogErr("Session Upload Resource Return Error ! error = {0}", error_value);
                    }
                    else
                    {
                        if (dictionary.TryGetValue(Constant.kNosUploadTagBucket, out value))
                        {
                            if (value != null)
                            {
                                bucket_value = Convert.ToString(value);
                            }
                        }
                        if (dictionary.TryGetValue(Constant.kNosUploadTagObject, out value))
                        {
                            if (value != null)
                            {
                                object_value = Convert.ToString(value);
                            }
                        }
                        // Environment variables in the host constant are expanded before the
                        // bucket and object are joined.
                        url = Environment.ExpandEnvironmentVariables(Constant.kNosHostNewUrl) + "/" + bucket_value + "/" + object_value;
                        temp.put_string((uint)MsgLogKeyTypes.EParam2, url);
                        MsgLogProvider.SetMsglogParam2(response.ResourceID, temp);
                        // The receiver is read back from the stored message and the session type
                        // from ParentType.
                        this.DoInvokeSendMsg(temp, response.ResourceID, temp.get_string((uint)MsgLogKeyTypes.EReceiverID), (SessionType)response.ParentType);
                    }
                }
                if (!success)
                {
                    MsgLogProvider.SetMsglogStatus(response.ResourceID, MsgLogStatus.MsgLogStatus_SendFailed);
                    Session session = Utils.TryGetValue(DataSet.SessionDictionary, response.ParentID);
                    if (session != null && session.LastMsgId == response.ResourceID)
                    {
                        session.SendState = SendState.kMsgStateSendFailed;
                    }
                }
                // The open chat's row gets progress 100 and the new URL, or progress -1 and
                // SendFailed.
                if (this.CheckSessionValid(response.ParentID))
                {
                    for (int i = 0; i < DataSet.SessionMsgDatas.Count; i++)
                    {
                        if (String.Compare(DataSet.SessionMsgDatas[i].ClientMsgID, response.ResourceID, StringComparison.OrdinalIgnoreCase) == 0)
                        {
                            if (success)
                            {
                                DataSet.SessionMsgDatas[i].HttpProgressValue = 100;
                                DataSet.SessionMsgDatas[i].MediaURI = url;
                            }
                            else
                            {
                                DataSet.SessionMsgDatas[i].HttpProgressValue = -1;
                                DataSet.SessionMsgDatas[i].MsglogStatus = MsgLogStatus.MsgLogStatus_SendFailed;
                            }
                            break;
                        }
                    }
                }
            });
        }

        /// <summary>
        /// Rebuilds the image list of the open chat, on a pool thread. Image messages are inserted
        /// at the front, reversing query order, and share cards whose body subtype is image are
        /// appended. Each half runs only if its cache directory is available. GetImageMsgs sorts
        /// the result by time.
        /// </summary>
        private void LoadImageMsgs()
        {
            if (DataSet.CurrentSession == null)
            {
                return;
            }
            string uid = DataSet.CurrentSession.Sid;
            SessionType type = DataSet.CurrentSession.SessionType;

            List<MsgLog> logs = new List<MsgLog>();
            _lstImageMsgDatas.Clear();
            string cacheDir = "";
            if (PrilalixCoreProvider.GetUserCacheDirectory(UserCacheDirectoryType.TYPE_IMAGECACHE, out cacheDir) == false)
            {
                LogHelper.LogErr("[GetUserCacheDirectory]SessionService LoadImage Get Image Path Null.");
            }
            else
            {
                MsgLogProvider.QueryLogsByMsgLogContentType(uid, (int)type, (int)MsgLogContentType.kMsgTypeImage, logs);
                foreach (MsgLog img_msg in logs)
                {
                    SessionMsgData item = new SessionMsgData(img_msg, false);
                    _lstImageMsgDatas.Insert(0, item);
                }
            }

            if (PrilalixCoreProvider.GetUserCacheDirectory(UserCacheDirectoryType.TYPE_SHARECACHE, out cacheDir) == false)
            {
                LogHelper.LogErr("[GetUserCacheDirectory]SessionService LoadImage Get Share Path Null.");
            }
            else
            {
                MsgLogProvider.QueryLogsByMsgLogContentType(uid, (int)type, (int)MsgLogContentType.kMsgTypeCard, logs);
                foreach (MsgLog log in logs)
                {
                    uint temp = 0;
                    // The subtype is read from the message body; cards whose subtype cannot be
                    // read are skipped.
                    if (MsgLogProvider.GetMsgParamUintValue(log.msg_body_, Constant.kBodySubtype, ref temp))
                    {
                        if (temp == (uint)MsgLogContentSubType.kMsgTypeSubContentTypeImage)
                        {
                            SessionMsgData item = new SessionMsgData(log, false);
                            _lstImageMsgDatas.Add(item);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Orders by message time ascending and replaces the field with a new list.
        /// </summary>
        private void SortImagesMsgData()
        {
            var sortedUsers = _lstImageMsgDatas.OrderBy<SessionMsgData, int>(item => item.MsgTime.ToTicks());
            _lstImageMsgDatas = sortedUsers.ToList();
        }

        /// <summary>
        /// 返回图片列表.修改不再之前那样按照消息重排序，而是按照时间排序即可.
        /// </summary>
        /// <returns></returns>
        public List<SessionMsgData> GetImageMsgs()
        {
            // Returns the sorted field's list itself, so callers see later additions from
            // AddMessage until the next sort replaces it.
            SortImagesMsgData();
            return _lstImageMsgDatas;
        }
       
        #endregion

        #region MessageCallback

        /// <summary>
        /// Each timeout serial is "sid#msgid", split at the first '#'. Example: "u1#m9" gives sid
        /// "u1" and msgid "m9". Entries without '#' are skipped. A matching latest-message preview
        /// is marked failed, storage is set to SendFailed, and a visible row gets CustomLogStatus
        /// SendError.
        /// </summary>
        private void SendMsgTimeoutHandler(ResendTimeoutParam message)
        {
            var action = CoreApplication.MainView.CoreWindow.Dispatcher.RunAsync(CoreDispatcherPriority.Normal, () =>
            {
                foreach (string item in message.GetTimeoutSerials())
                {
                    int position = item.IndexOf("#");
                    if (position != -1)
                    {
                        string sid = item.Substring(0, position);
                        string msgid = item.Substring(position + 1);
                        //update in session list
                        Session temp = Utils.TryGetValue(DataSet.SessionDictionary, sid);
                        if (temp != null && temp.LastMsgId == msgid)
                        {
                            temp.SendState = SendState.kMsgStateSendFailed;
                        }
                        MsgLogProvider.SetMsglogStatus(msgid, MsgLogStatus.MsgLogStatus_SendFailed);
                        //update session
                        if (DataSet.CurrentSession != null && DataSet.CurrentSession.Sid == sid && DataSet.SessionMsgDatas != null && DataSet.SessionMsgDatas.Count > 0)
                        {
                            SessionMsgData msgData = DataSet.SessionMsgDatas.FirstOrDefault(msg => msg.ClientMsgID == msgid);
                            if (msgData != null)
                            {
                                msgData.CustomLogStatus = MsgDataCustomLogStatus.SendError;
                            }
                        }
                    }
                }
            });
        }

        /// <summary>
        /// Routes an incoming P2P message. The conversation id is the sender, except for the
        /// current user's own messages: sync messages use the receiver, and ones with a sub-message
        /// number or web extra info go to the file-transfer account. Messages for chats not on
        /// screen can raise a slide prompt and are then dropped unless
        /// NavigateFromSessionPageWithNew is set. Otherwise the row is added and non-roaming
        /// messages become the receipt target.
        /// </summary>
        private void ReceiveSessionMsgHandler(ReceiveMsgParam message)
        {
            Property msg = message.GetMsgProperty();
            string sid = msg.get_string((uint)MsgLogKeyTypes.ESenderID);
            bool bMobileToMe = false;
            if (sid == PrilalixCoreProvider.GetUid())
            {
                if (message.GetBooleanValueSyncMsg() == true)
                {
                    sid = msg.get_string((uint)MsgLogKeyTypes.EReceiverID);
                }
                else
                {
                    uint subno = msg.get_uint32((uint)MsgLogKeyTypes.ESubMsgNo);//decide if mobile send short messages to web.  
                    string webExtInfo = msg.get_string((uint)MsgLogKeyTypes.EWebExtInfo);
                    if (subno != 0 || !string.IsNullOrEmpty(webExtInfo))
                    {
                        sid = Constant.kFileTransAccount;
                        bMobileToMe = true;
                    }
                }
            }
            bool isSyncMsg = message.GetBooleanValueSyncMsg();
            bool roaringMsg = message.GetBooleanValueRoamingMsg();
            // Equivalent to "not for the visible chat, or the navigation flag is set". Example:
            // for the visible chat with the flag clear, no prompt is shown and the row is added.
            if (CheckSessionValid(sid) == false || (CheckSessionValid(sid) && this.NavigateFromSessionPageWithNew))
            {
                AuthService authService = DataCenter.GetService<AuthService>();
                // No prompt for own mobile-to-web messages, sync or roaming messages, contacts
                // with notification off, or when AuthService is missing. With other clients
                // online, the multi-client setting must allow it.
                if (!bMobileToMe && !isSyncMsg && !roaringMsg && UsersProvider.NotifyNewMsg(sid) && authService != null)
                {
                    if (!authService.DataSet.HasOtherClients || authService.DataSet.IsMultiClientNotifyEnabled)
                    {
                        SlidePrompt prompt = new SlidePrompt();
                        Action action = () =>
                        {
                            Frame rootFrame = Window.Current.Content as Frame;
                            if (rootFrame != null)
                            {
                                ParameterDictionary parameter = new ParameterDictionary();
                                // Tapping the prompt opens a P2P chat with the raw sender id, not
                                // the remapped sid.
                                parameter["id"] = msg.get_string((uint)MsgLogKeyTypes.ESenderID);
                                parameter["stype"] = SessionType.SessionTypeP2P.ToString();
                                rootFrame.Navigate(TypeExtensions.GetType("prilalix.View.SessionPage"), parameter);
                            }
                        };
                        string tip = UsersHelper.GetUserShowName(msg.get_string((uint)MsgLogKeyTypes.ESenderID)) + " : "
                        + MsgHelper.SimplifySessionMsg(msg.get_string((uint)MsgLogKeyTypes.EBody), msg.get_uint32((uint)MsgLogKeyTypes.EType)
                        , msg.get_string((uint)MsgLogKeyTypes.ESenderID));
                        // The prompt shows "display name : simplified text" and uses 1000 as its
                        // duration argument.
                        prompt.StartPrompt(tip, 1000, action);
                    }
                }
                if (false == this.NavigateFromSessionPageWithNew)
                {
                    return;
                }
            }
            SessionMsgDataEx ex = new SessionMsgDataEx();
            ex.msglog_type_ = MsgLogType.MsgLogType_P2P;
            ex.is_sync_ = isSyncMsg;
            ex.is_roaming_ = roaringMsg;
            AddMessage(msg, ex, false);
            // Non-roaming messages clear the sent flag and store their id, so SendReceipt can
            // acknowledge them; the receipt is not sent while the navigation flag is set.
            if (!(ex.is_roaming_))
            {
                this.last_unread_sent_receipt_ = false;
                this.last_unread_msg_id_ = msg.get_string((uint)MsgLogKeyTypes.EMsgID);
                if (false == this.NavigateFromSessionPageWithNew)
                {
                    SendReceipt();
                }
            }
        }

        /// <summary>
        /// Team version of the handler above: the team id is the receiver, the prompt uses the
        /// member's team display name, and no read receipt is involved.
        /// </summary>
        private void ReceiveTeamMsgHandler(ReceiveTeamMsgParam message)
        {
            Property msg = message.GetMsgProperty();
            string tid = msg.get_string((uint)MsgLogKeyTypes.EReceiverID);
            bool isSyncMsg = message.GetBooleanValueSyncMsg();
            bool roaringMsg = message.GetBooleanValueRoamingMsg();
            if (CheckSessionValid(tid) == false || (CheckSessionValid(tid) && this.NavigateFromSessionPageWithNew))
            {
                AuthService authService = DataCenter.GetService<AuthService>();
                if (!isSyncMsg && !roaringMsg && TeamProvider.NotifyNewMsg(tid) && authService != null)
                {
                    if (!authService.DataSet.HasOtherClients || authService.DataSet.IsMultiClientNotifyEnabled)
                    {
                        SlidePrompt prompt = new SlidePrompt();
                        Action action = () =>
                        {
                            Frame rootFrame = Window.Current.Content as Frame;
                            if (rootFrame != null)
                            {
                                ParameterDictionary parameter = new ParameterDictionary();
                                parameter["id"] = msg.get_string((uint)MsgLogKeyTypes.EReceiverID);
                                parameter["stype"] = SessionType.SessionTypeTeam.ToString();
                                rootFrame.Navigate(TypeExtensions.GetType("prilalix.View.SessionPage"), parameter);
                            }
                        };
                        prompt.StartPrompt(TeamProvider.GetTeamShowname(tid, msg.get_string((uint)MsgLogKeyTypes.ESenderID)) + " : "
                        + MsgHelper.SimplifySessionMsg(msg.get_string((uint)MsgLogKeyTypes.EBody), msg.get_uint32((uint)MsgLogKeyTypes.EType)
                        , msg.get_string((uint)MsgLogKeyTypes.ESenderID)), 1000, action);
                    }
                }
                if (false == this.NavigateFromSessionPageWithNew)
                {
                    return;
                }
            }
            SessionMsgDataEx ex = new SessionMsgDataEx();
            ex.msglog_type_ = MsgLogType.MsgLogType_Group;
            ex.is_sync_ = isSyncMsg;
            ex.is_roaming_ = roaringMsg;
            AddMessage(msg, ex, false);
        }

        /// <summary>
        /// The session list is updated first, with one unread and this message as preview, for
        /// every public-account message. A row is added only for the open account's chat or while
        /// the navigation flag is set.
        /// </summary>
        private void ReceivePublicAccountMsgHandler(PublicAccountMsgParam message)
        {
            Property msg = message.GetMessage();
            string accountID = msg.get_string((uint)MsgLogKeyTypes.ESenderID);
            DateTime time = msg.get_uint32((uint)MsgLogKeyTypes.ETimeStamp).ToDateTime();
            string body = msg.get_string((uint)MsgLogKeyTypes.EBody);
            uint type = msg.get_uint32((uint)MsgLogKeyTypes.EType);
            ProcessPublicAccountSession(accountID, accountID, body, type, time, true, true);
            if (CheckSessionValid(accountID) == false && (false == this.NavigateFromSessionPageWithNew))
            {
                return;
            }
            SessionMsgDataEx ex = new SessionMsgDataEx();
            ex.msglog_type_ = MsgLogType.MsgLogType_PublicAccount;
            ex.is_sync_ = false;
            ex.is_roaming_ = false;
            AddMessage(msg, ex, false);
        }


        /// <summary>
        /// Adds up to two tip rows, one for each non-empty tip text, to the open team chat or while
        /// the navigation flag is set. Both use the command's time tag and are built in memory
        /// only.
        /// </summary>
        internal void ReceiveTeamCommandMsg(string sender_id, string receive_id, uint timetag, string team_tip,string team_tip2)
        {
            if ( !CheckSessionValid(receive_id) && (false == this.NavigateFromSessionPageWithNew) )
            {
                return;
            }
            if (!string.IsNullOrEmpty(team_tip))
            {
                Property propertyOne = new Property();
                propertyOne.put_uint32((uint)MsgLogKeyTypes.EType, (uint)MsgLogContentType.kMsgTypeTips);
                propertyOne.put_string((uint)MsgLogKeyTypes.EBody, team_tip);
                propertyOne.put_uint32((uint)MsgLogKeyTypes.ETimeStamp, timetag);
                propertyOne.put_string((uint)MsgLogKeyTypes.EReceiverID, receive_id);
                propertyOne.put_string((uint)MsgLogKeyTypes.ESenderID, sender_id);
                SessionMsgDataEx expanded = new SessionMsgDataEx();
                expanded.msglog_type_ = MsgLogType.MsgLogType_Group;
                expanded.is_sync_ = false;
                expanded.is_roaming_ = false;
                AddMessage(propertyOne, expanded, false, false);
            }
            if (!string.IsNullOrEmpty(team_tip2))
            {
                Property propertyOne = new Property();
                propertyOne.put_uint32((uint)MsgLogKeyTypes.EType, (uint)MsgLogContentType.kMsgTypeTips);
                propertyOne.put_string((uint)MsgLogKeyTypes.EBody, team_tip2);
                propertyOne.put_uint32((uint)MsgLogKeyTypes.ETimeStamp, timetag);
                propertyOne.put_string((uint)MsgLogKeyTypes.EReceiverID, receive_id);
                propertyOne.put_string((uint)MsgLogKeyTypes.ESenderID, sender_id);
                SessionMsgDataEx expanded = new SessionMsgDataEx();
                expanded.msglog_type_ = MsgLogType.MsgLogType_Group;
                expanded.is_sync_ = false;
                expanded.is_roaming_ = false;
                AddMessage(propertyOne, expanded, false, false);
            }
        }


        /// <summary>
        /// Appends one message row. The time label shows when this message is at least 300 after
        /// the last label, which then moves forward. Image messages and image share cards are also
        /// tracked for the viewer. The row is added on the UI thread only if the row list exists,
        /// and voice content is then checked for download.
        /// </summary>
        private void AddMessage(Property prop, SessionMsgDataEx ex, bool scroll, bool showNewMsg = true)
        {
            bool show_msg_time = false;
            uint time = prop.get_uint32((uint)MsgLogKeyTypes.ETimeStamp);
            if (this.ShouldShowMsgTime(time, last_msglog_show_time_))
            {
                show_msg_time = true;
                SetLastMsgTimeShowInPage(time);
            }
            SessionMsgData newMsg = new SessionMsgData(prop, ex, show_msg_time);
            // && binds tighter than ||: this is an image, or a card whose JSON subtype is image.
            if (newMsg.MsglogContentType == MsgLogContentType.kMsgTypeImage
            || newMsg.MsglogContentType == MsgLogContentType.kMsgTypeCard
             && newMsg.MsgbodyJsonType == (uint)MsgLogContentSubType.kMsgTypeSubContentTypeImage)
            {
                _lstImageMsgDatas.Add(newMsg);
            }
            var action = CoreApplication.MainView.CoreWindow.Dispatcher.RunAsync(CoreDispatcherPriority.Normal, () =>
            {
                if (this.DataSet.SessionMsgDatas != null)
                {
                    this.DataSet.SessionMsgDatas.AddMsg(newMsg);
                }
            });
            CheckDownloadResource(newMsg);
        }

        /// <summary>
        /// An empty id clears NewMsg; for the open chat NewMsg becomes its last row, and any other
        /// id leaves it unchanged.
        /// </summary>
        public void SetLastNewMsgTip(string session_id)
        {
            if (string.IsNullOrEmpty(session_id))
            {
                //不显示
                this.DataSet.NewMsg = null;
            }
            else
            {
                //检验id
                if (!this.CheckSessionValid(session_id))
                {
                    return;
                }
                //显示弹出框提示
                this.DataSet.NewMsg = this.DataSet.SessionMsgDatas[this.DataSet.SessionMsgDatas.Count - 1];
            }
        }

        /// <summary>
        /// The tip panel can be shown only for the open chat; any other or empty id hides it.
        /// </summary>
        public void SetNewMsgTipVisible(string session_id, bool visible)
        {
            if (string.IsNullOrEmpty(session_id) || !this.CheckSessionValid(session_id))
            {
                DataSet.ShowNewMsgTipPanel = false;
            }
            else
            {
                DataSet.ShowNewMsgTipPanel = visible;
            }
        }

        /// <summary>
        /// Forwards an existing row to another conversation as a new message: a new id, the current
        /// time, client data 0, and every media field copied, with the MIME type guessed from the
        /// file name when missing. It is saved and shown locally first. Media without a valid URL
        /// is uploaded from the existing local file if that file exists, otherwise an error is
        /// logged; everything else is sent directly.
        /// </summary>
        public async void RetweetSessionMsg(SessionMsgData data, string receive_id, SessionType session_type)
        {
            string local_guid = ToolProvider.GetGuid();
            string uid = PrilalixCoreProvider.GetUid();

            string text = data.MsgBody;
            Property prop = new Property();
            prop.put_string((uint)MsgLogKeyTypes.EBody, text);
            prop.put_string((uint)MsgLogKeyTypes.EReceiverID, receive_id);
            prop.put_int32((uint)MsgLogKeyTypes.EType, (int)data.MsglogContentType);
            prop.put_string((uint)MsgLogKeyTypes.ESenderID, uid);
            prop.put_uint32((uint)MsgLogKeyTypes.ETimeStamp, TimeUtil.GetCurrentTimeStamp());
            prop.put_uint16((uint)MsgLogKeyTypes.EClientData, 0);
            prop.put_string((uint)MsgLogKeyTypes.EMsgID, local_guid);
            prop.put_string((uint)MsgLogKeyTypes.EMediaAttrName, data.MediaName);
            prop.put_string((uint)MsgLogKeyTypes.EMediaHttpContentType, string.IsNullOrEmpty(data.MediaMimeType) ? FileUtil.GetFileHttpContentType(data.MediaName) : data.MediaMimeType);
            prop.put_string((uint)MsgLogKeyTypes.EMediaAttrMD5, data.MediaMD5);
            prop.put_uint32((uint)MsgLogKeyTypes.EMediaAttrSize, (uint)data.MediaSize);
            prop.put_string((uint)MsgLogKeyTypes.EParam2, data.MediaURI == null ? "" : data.MediaURI);
            prop.put_int32((uint)MsgLogKeyTypes.EMediaAttrDuration, data.MediaDuration);
            prop.put_int32((uint)MsgLogKeyTypes.EMediaAttrHDFlag, Convert.ToInt32(data.MediaHDImage));
            prop.put_string((uint)MsgLogKeyTypes.EMediaExtendParam, string.IsNullOrEmpty(data.MediaExtend) ? "" : data.MediaExtend);

            //add msg into db and session list   
            SessionMsgDataEx ex = new SessionMsgDataEx();
            // The session type is cast straight to the message-log type.
            ex.msglog_type_ = (MsgLogType)session_type;
            ex.is_sync_ = false;
            ex.is_roaming_ = false;
            DoCreateLocalMsg(prop, ex, receive_id, session_type, true);
            if (MsgHelper.IsMediaMsgNeedUpload(data.MsglogContentType) && !MsgHelper.IsMediaUrlValid(data.MediaURI))
            {
                if (!string.IsNullOrEmpty(data.LocalMediaFile) && await LocalUserFolder.IsFileExistAsync(data.LocalMediaFile))
                {
                    //上传期间不要做copy是因为每次uploadstream的path都会不一样，因此没法进行断点续传。
                    await Task.Run(() => UploadResource(receive_id, local_guid, data.LocalMediaFile, session_type, false, null));
                }
                else
                {
                    LogHelper.LogErr("RetweetSessionMsg Error - Local File Not Exists.");
                }
            }
            else
            {
                this.DoInvokeSendMsg(prop, local_guid, receive_id, session_type);
            }
        }

        /// <summary>
        /// Forwards a ready property: the caller's object is changed in place with the current user
        /// as sender, a new id and the current time. Media needing upload with no URL is looked for
        /// in the cache directory for its type under its media name; a missing file is logged.
        /// </summary>
        public async void RetweetSessionMsg(Property prop, string receive_id, SessionType session_type)
        {
            string local_guid = ToolProvider.GetGuid();
            string uid = PrilalixCoreProvider.GetUid();

            prop.put_string((uint)(MsgLogKeyTypes.ESenderID), uid);
            prop.put_uint32((uint)(MsgLogKeyTypes.ETimeStamp), TimeUtil.GetCurrentTimeStamp());
            prop.put_uint16((uint)(MsgLogKeyTypes.EClientData), 0);
            prop.put_string((uint)(MsgLogKeyTypes.EMsgID), local_guid);

            //add msg into db and session list   
            SessionMsgDataEx ex = new SessionMsgDataEx();
            ex.msglog_type_ = (MsgLogType)session_type;
            ex.is_sync_ = false;
            ex.is_roaming_ = false;
            DoCreateLocalMsg(prop, ex, receive_id, session_type, true);
            MsgLogContentType type = (MsgLogContentType)prop.get_uint32((uint)MsgLogKeyTypes.EType);

            string url = prop.get_string((uint)MsgLogKeyTypes.EParam2);
            if (MsgHelper.IsMediaMsgNeedUpload(type) && string.IsNullOrEmpty(url))
            {
                string filePath;
                if (!PrilalixCoreProvider.GetUserCacheDirectory(type, out filePath))
                {
                    LogHelper.LogErr("[GetUserCacheDirectory]RetweetSessionMsg Path Null.");
                    return;
                }
                filePath = filePath + prop.get_string((uint)MsgLogKeyTypes.EMediaAttrName);

                if (!string.IsNullOrEmpty(filePath))
                {
                    //上传期间不要做copy是因为每次uploadstream的path都会不一样，因此没法进行断点续传。
                    bool exist = await LocalUserFolder.IsFileExistAsync(filePath);
                    if (exist)
                    {
                        // This upload is started without being awaited, unlike the other overload.
                        Task.Run(() => UploadResource(receive_id, local_guid, filePath, session_type, false, null));
                    }
                    else
                    {
                        LogHelper.LogErr("RetweetSessionMsg Error - Local File Not Exists.");
                    }
                }
                else
                {
                    LogHelper.LogErr("RetweetSessionMsg Error - Local File Not Exists.");
                }
            }
            else
            {
                this.DoInvokeSendMsg(prop, local_guid, receive_id, session_type);
            }
        }

        /// <summary>
        /// Forwards media already hosted at url. Without a local file, the name is the MD5 of the
        /// URL inside the cache directory for the type. MD5 and size are added only when the local
        /// file exists. There is no upload: the message is saved, shown and sent directly.
        /// </summary>
        public async void RetweetMediaMsg(string receive_id, string local_file, string url, SessionType session_type, MsgLogContentType type)
        {
            if (string.IsNullOrEmpty(url))
            {
                LogHelper.LogErr("RetweetMediaMsg Url Null!");
                return;
            }
            if (string.IsNullOrEmpty(receive_id))
            {
                LogHelper.LogErr("RetweetMediaMsg Receiver Null!");
                return;
            }

            string fileName;
            if (string.IsNullOrEmpty(local_file))
            {
                fileName = ToolProvider.GetMD5(url);
                string path;
                if (!PrilalixCoreProvider.GetUserCacheDirectory(type, out path))
                {
                    LogHelper.LogErr("[GetUserCacheDirectory]RetweetMediaMsg Path Null.");
                    return;
                }
                local_file = path + fileName;
            }
            else
            {
                fileName = Path.GetFileName(local_file);
            }

            string local_guid = ToolProvider.GetGuid();
            string uid = PrilalixCoreProvider.GetUid();

            Property prop = new Property();
            prop.put_string((uint)(MsgLogKeyTypes.ESenderID), uid);
            prop.put_uint32((uint)MsgLogKeyTypes.ETimeStamp, TimeUtil.GetCurrentTimeStamp());
            prop.put_uint16((uint)MsgLogKeyTypes.EClientData, 0);
            prop.put_string((uint)MsgLogKeyTypes.EMsgID, local_guid);
            prop.put_string((uint)MsgLogKeyTypes.EReceiverID, receive_id);
            prop.put_int32((uint)MsgLogKeyTypes.EType, (int)type);
            prop.put_string((uint)MsgLogKeyTypes.EMediaAttrName, fileName);
            prop.put_string((uint)MsgLogKeyTypes.EMediaHttpContentType, FileUtil.GetFileHttpContentType(local_file));
            prop.put_string((uint)MsgLogKeyTypes.EParam2, url);
            prop.put_int32((uint)MsgLogKeyTypes.EMediaAttrHDFlag, 0);

            if (await LocalUserFolder.IsFileExistAsync(local_file))
            {
                prop.put_string((uint)MsgLogKeyTypes.EMediaAttrMD5, ToolProvider.GetFileMD5(local_file));
                long file_size = await FileUtil.GetFileSize(local_file);
                prop.put_uint32((uint)MsgLogKeyTypes.EMediaAttrSize, (uint)file_size);
            }

            //add msg into db and session list   
            SessionMsgDataEx ex = new SessionMsgDataEx();
            ex.msglog_type_ = (MsgLogType)session_type;
            ex.is_sync_ = false;
            ex.is_roaming_ = false;
            DoCreateLocalMsg(prop, ex, receive_id, session_type, true);
            this.DoInvokeSendMsg(prop, local_guid, receive_id, session_type);
        }

        /// <summary>
        /// Records an outgoing message locally before it is sent: saved to storage under the mapped
        /// type, added as a row, and put into the session list. Public accounts go through
        /// ProcessPublicAccountSession without unread; other types get a session with the filtered
        /// preview and Sending state.
        /// </summary>
        private void DoCreateLocalMsg(Property prop, SessionMsgDataEx ex, string receiveId, SessionType sessionType, bool scroll)
        {
            SessionType type = sessionType;
            switch (type)
            {
                case SessionType.SessionTypeTeamSystem:
                case SessionType.SessionTypeMySelfServer:
                    type = SessionType.SessionTypeSystem;
                    break;
            }
            MsgLogProvider.SaveMsgLog(prop, receiveId, (uint)type, 0, 0);
            AddMessage(prop, ex, scroll);
            DateTime time = prop.get_uint32((uint)MsgLogKeyTypes.ETimeStamp).ToDateTime();
            if (sessionType == SessionType.SessionTypeService)
            {
                ProcessPublicAccountSession(receiveId, prop.get_string((uint)MsgLogKeyTypes.ESenderID), prop.get_string((uint)MsgLogKeyTypes.EBody), prop.get_uint32((uint)MsgLogKeyTypes.EType), time, false, true);
            }
            else
            {
                string content = SessionHelper.FilterMessage(receiveId, sessionType, prop.get_string((uint)MsgLogKeyTypes.ESenderID), prop.get_string((uint)MsgLogKeyTypes.EBody), prop.get_uint32((uint)MsgLogKeyTypes.EType));
                Session session_temp = SessionHelper.CreateSession(receiveId, sessionType, content, time, SendState.kMsgStateSending, -1, true);
                if (session_temp != null)
                {
                    // LastMsgId lets ack, timeout and upload-failure handlers tell whether the
                    // preview still shows this message.
                    session_temp.LastMsgId = prop.get_string((uint)MsgLogKeyTypes.EMsgID);
                }
            }
        }

        /// <summary>
        /// Dispatches a prepared message to the right provider. Answering voice goes to
        /// VoicemsgProvider with a reduced property whose body is the media URL and whose timestamp
        /// slot holds the duration. Team-system targets are put in the sender slot and others in
        /// the receiver slot. Other types go by session: P2P, team or public account. Any other
        /// session type is not sent.
        /// </summary>
        private void DoInvokeSendMsg(Property prop, string client_msg_id, string receive_id, SessionType session_type)
        {
            uint type = prop.get_uint32((uint)MsgLogKeyTypes.EType);
            if (type == (uint)MsgLogContentType.kMsgTypeAnsweringVoice)
            {
                if (session_type == SessionType.SessionTypeTeamSystem)
                {
                    Property prop2 = new Property();
                    prop2.put_string((uint)MsgLogKeyTypes.ESenderID, receive_id);
                    prop2.put_string((uint)MsgLogKeyTypes.EBody, prop.get_string((uint)MsgLogKeyTypes.EParam2));
                    prop2.put_int32((uint)MsgLogKeyTypes.ETimeStamp, prop.get_int32((uint)MsgLogKeyTypes.EMediaAttrDuration));
                    VoicemsgProvider.InvokeSendVoiceMsg(client_msg_id, prop2);
                }
                else
                {
                    Property prop3 = new Property();
                    prop3.put_string((uint)MsgLogKeyTypes.EReceiverID, receive_id);
                    prop3.put_string((uint)MsgLogKeyTypes.EBody, prop.get_string((uint)MsgLogKeyTypes.EParam2));
                    prop3.put_int32((uint)MsgLogKeyTypes.ETimeStamp, prop.get_int32((uint)MsgLogKeyTypes.EMediaAttrDuration));
                    VoicemsgProvider.InvokeSendVoiceMsg(client_msg_id, prop3);
                }
            }
            else
            {
                if (session_type == SessionType.SessionTypeP2P)
                {
                    SessionProvider.InvokeSendP2PMessage(prop, client_msg_id);
                }
                else if (session_type == SessionType.SessionTypeTeam)
                {
                    TeamProvider.InvokeSay(receive_id, prop, client_msg_id);
                }
                else if (session_type == SessionType.SessionTypeService)
                {
                    PublicAccountProvider.InvokeSay(prop, client_msg_id);
                }
            }
        }

        /// <summary>
        /// Saves an incoming voice answer before checking the open chat, so it is stored even when
        /// not on screen. The file name is the time tag plus ".amr" (example: 12345 gives
        /// "12345.amr"), and the URL goes in EParam2. A row is added only when the sender's chat is
        /// open.
        /// </summary>
        private void ReceiveVoiceAnswerHandler(VoiceMsgAnswerParam msg)
        {
            string guid = ToolProvider.GetGuid();
            string name = msg.time_tag_.ToString() + ".amr";
            string url = msg.url_;

            MsgLogContentType type = MsgLogContentType.kMsgTypeAnsweringVoice;
            Property prop = new Property();
            prop.put_string((uint)MsgLogKeyTypes.EReceiverID, PrilalixCoreProvider.GetUid());
            prop.put_int32((uint)MsgLogKeyTypes.EType, (int)type);
            prop.put_string((uint)MsgLogKeyTypes.ESenderID, msg.sender_);
            prop.put_uint32((uint)MsgLogKeyTypes.ETimeStamp, (uint)msg.time_tag_);
            prop.put_string((uint)MsgLogKeyTypes.EMsgID, guid);
            prop.put_string((uint)MsgLogKeyTypes.EMediaAttrName, name);
            prop.put_string((uint)MsgLogKeyTypes.EMediaHttpContentType, "audio/amr");
            prop.put_string((uint)MsgLogKeyTypes.EParam2, url);
            MsgLogProvider.SaveMsgLog(prop, msg.sender_, (uint)MsgLogType.MsgLogType_Voice, 2, 20);

            if (CheckSessionValid(msg.sender_) == false)
            {
                return;
            }
            //add msg into db and session list   
            SessionMsgDataEx ex = new SessionMsgDataEx();
            ex.msglog_type_ = MsgLogType.MsgLogType_Voice;
            ex.is_sync_ = false;
            ex.is_roaming_ = false;
            AddMessage(prop, ex, false);
        }

        /// <summary>
        /// On the UI thread: updates the preview's time and send state when this is the last
        /// message or matches LastMsgId, refreshes the quota after code 200, then scans the open
        /// chat's rows from the end for the message id to set success or failure, showing a tip on
        /// failure.
        /// </summary>
        private void SendVoiceMsgCallback(string id, VoiceMsgSendParam msg)
        {
            var action = CoreApplication.MainView.CoreWindow.Dispatcher.RunAsync(CoreDispatcherPriority.Normal, () =>
            {
                Session session = Utils.TryGetValue(DataSet.SessionDictionary, msg.session_id_);
                if (session != null)
                {
                    if (msg.last_msg_ || session.LastMsgId == msg.msg_id_)
                    {
                        session.TimeTag = TimeUtil.GetDateTimeFromTimetag(msg.time_tag_);
                        session.SendState = msg.result_code_ == 200 ? SendState.kMsgStateNone : SendState.kMsgStateSendFailed;
                    }
                }

                //发送成功后刷新配额
                if (msg.result_code_ == 200)
                {
                    VoicemsgProvider.InvokeGetVoiceMsgQuota();
                }

                if (CheckSessionValid(id) == false)
                {
                    return;
                }

                if (DataSet.SessionMsgDatas.Count == 0)
                {
                    return;
                }

                for (int i = DataSet.SessionMsgDatas.Count - 1; i >= 0; i--)
                {
                    if (String.Compare(DataSet.SessionMsgDatas[i].ClientMsgID, msg.msg_id_, StringComparison.OrdinalIgnoreCase) == 0)
                    {
                        DataSet.SessionMsgDatas[i].MsglogStatus = msg.result_code_ == 200 ? MsgLogStatus.MsgLogStatus_SendSucc : MsgLogStatus.MsgLogStatus_SendFailed;

                        if (msg.result_code_ != 200)
                        {
                            ShowVoiceStatusTip(msg.result_code_);
                        }
                        break;
                    }
                }
            });

        }

        /// <summary>
        /// Maps voice-message result codes to user tips: 2 means today's voice-message allowance is
        /// used up, 4 means the recipient's mailbox is full, 5 or 503 mean the server is busy, and
        /// anything else is an unknown error. The last two invite a retry.
        /// </summary>
        private void ShowVoiceStatusTip(int code)
        {
            if (code == 2)
            {
                DataSet.VoiceStatusTip = "你今天可发送的电话留言已经用完，明天继续吧";
            }
            else if (code == 4)
            {
                DataSet.VoiceStatusTip = "对方留言信箱已满";
            }
            else if (code == 5 || code == 503)
            {
                DataSet.VoiceStatusTip = "服务器繁忙，点击重试";
            }
            else
            {
                DataSet.VoiceStatusTip = "未知原因，点击重试";
            }
        }

        private async void GetSmsQuotaCallbackHandler(SMSQuotaParam param)
        {
            // Quota values change only on code 200 and are written on the UI thread.
            if (param.code_ == 200)
            {
                var action = CoreApplication.MainView.CoreWindow.Dispatcher.RunAsync(CoreDispatcherPriority.Normal, () =>
                {
                    this.DataSet.FreeSMSQuota.Quota = param.quota_;
                    this.DataSet.FreeSMSQuota.Balance = param.balance_;
                });
                await action;
            }
        }

        /// <summary>
        /// Voice-message quota and balance change only on code 200.
        /// </summary>
        private async void GetVoiceMsgQuotaCallbackHandler(VoiceMsgQuotaParam param)
        {
            if (param.result_code_ == 200)
            {
                var action = CoreApplication.MainView.CoreWindow.Dispatcher.RunAsync(CoreDispatcherPriority.Normal, () =>
                {
                    this.DataSet.VoiceMsgQuota.Quota = param.quota_;
                    this.DataSet.VoiceMsgQuota.Balance = param.balance_;
                });
                await action;
            }
        }

        /// <summary>
        /// Sets the delivery sub-status of the matching row in the open chat, searching from the
        /// newest row.
        /// </summary>
        private async void VoiceMsgFeedbackCallback(string id, VoiceMsgFeedbackParam msg)
        {
            var action = CoreApplication.MainView.CoreWindow.Dispatcher.RunAsync(CoreDispatcherPriority.Normal, () =>
            {
                if (CheckSessionValid(id) == false)
                {
                    return;
                }

                if (DataSet.SessionMsgDatas.Count == 0)
                {
                    return;
                }

                for (int i = DataSet.SessionMsgDatas.Count - 1; i >= 0; i--)
                {
                    if (String.Compare(DataSet.SessionMsgDatas[i].ClientMsgID, msg.msg_id_, StringComparison.OrdinalIgnoreCase) == 0)
                    {
                        DataSet.SessionMsgDatas[i].MsglogSubStatus = (MsgLogSubStatus)msg.status_;
                        break;
                    }
                }
            });
            await action;
        }

        /// <summary>
        /// After a successful request, shows today's remaining count when it is at or below the
        /// server's threshold and clears the tip otherwise, then stores the count as the quota
        /// balance. Example: threshold 3 and remaining 2 show the tip; remaining 5 clears it.
        /// </summary>
        private async void VoiceMsgRequestCallbackHanlder(VoiceMsgRequestParam param)
        {
            if (param.result_code_ == 200)
            {
                SessionService service = DataCenter.GetService<SessionService>();
                if (service == null)
                    return;

                var action = CoreApplication.MainView.CoreWindow.Dispatcher.RunAsync(CoreDispatcherPriority.Normal, () =>
                {
                    //阀值，用于提示
                    uint threshold = ServerConfigProvider.GetTelephoneThresholdTip();
                    if (param.remain_message_count_ <= threshold)
                        this.DataSet.VoiceStatusTip = "今日剩余电话留言条数:" + param.remain_message_count_.ToString();
                    else
                        this.DataSet.VoiceStatusTip = null;

                    service.DataSet.VoiceMsgQuota.Balance = (uint)param.remain_message_count_;
                });
                await action;
            }
        }

        /// <summary>
        /// On the UI thread: updates the preview's time and send state for the last or matching
        /// message, refreshes the SMS quota after a successful SMS, then marks the open chat's
        /// matching row succeeded or failed with progress 100. Code 419 on an SMS shows the daily
        /// free-SMS limit tip. Code 421 in P2P adds a system row saying the sender is not the
        /// contact's friend, with a command to send friend verification.
        /// </summary>
        private async void SendMsgAckHandler(SendMsgAckParam message)
        {
            var action = CoreApplication.MainView.CoreWindow.Dispatcher.RunAsync(CoreDispatcherPriority.Normal, () =>
            {
                Session session = Utils.TryGetValue(DataSet.SessionDictionary, message.uid_or_tid_);
                if (session != null)
                {
                    if (message.last_msg_ || session.LastMsgId == message.client_msg_id_)
                    {
                        session.TimeTag = TimeUtil.GetDateTimeFromTimetag(message.timetag_);
                        session.SendState = message.send_result_code_ == 200 ? SendState.kMsgStateNone : SendState.kMsgStateSendFailed;
                    }
                }


                if (message.is_sms_ && message.send_result_code_ == 200)
                {
                    SessionProvider.InvokeGetSMSQuota();
                }

                if (CheckSessionValid(message.uid_or_tid_) == false)
                {
                    return;
                }

                if (DataSet.SessionMsgDatas.Count == 0)
                {
                    return;
                }

                for (int i = DataSet.SessionMsgDatas.Count - 1; i >= 0; i--)
                {
                    if (String.Compare(DataSet.SessionMsgDatas[i].ClientMsgID, message.client_msg_id_, StringComparison.OrdinalIgnoreCase) == 0)
                    {
                        DataSet.SessionMsgDatas[i].MsglogStatus = message.send_result_code_ == 200 ? MsgLogStatus.MsgLogStatus_SendSucc : MsgLogStatus.MsgLogStatus_SendFailed;
                        DataSet.SessionMsgDatas[i].HttpProgressValue = 100;

                        if (DataSet.SessionMsgDatas[i].MsglogContentType == MsgLogContentType.kMsgTypeSMS && message.send_result_code_ == 419)
                        {
                            DataSet.VoiceStatusTip = "你今日可发送的免费短信已经用完，明天继续哦";
                        }

                        if (message.session_type_ == (uint)SessionType.SessionTypeP2P && message.send_result_code_ == 421)
                        {
                            string nick = UsersHelper.GetUserShowName(message.uid_or_tid_);
                            string content = string.Format("你不是{0}的好友，请先发送好友验证请求,对方验证通过后，才能对话。<command>1#发送好友验证</command>", nick);

                            Property prop = new Property();
                            prop.put_uint32((uint)MsgLogKeyTypes.EType, (uint)MsgLogType.MsgLogType_System);
                            prop.put_string((uint)MsgLogKeyTypes.EBody, content);
                            prop.put_uint32((uint)MsgLogKeyTypes.ETimeStamp, (uint)DateTime.Now.ToTicks());

                            SessionMsgDataEx ex = new SessionMsgDataEx();
                            ex.msglog_type_ = MsgLogType.MsgLogType_P2P;
                            ex.is_sync_ = false;
                            ex.is_roaming_ = false;

                            AddMessage(prop, ex, false);
                        }
                        break;
                    }
                }
            });
            await action;
        }
        /// <summary>
        /// Id of the row currently showing the read-receipt mark; ReceiptHandler moves it and
        /// LoadSessionMsg sets it from history.
        /// </summary>
        private String _last_receipt_msg_id;
        /// <summary>
        /// Moves the receipt mark when the peer reads messages. Scanning from the newest row, the
        /// first own message with SendSucc becomes SentReceipt and its id is saved. The scan goes
        /// on to the previous receipt row, which is set back to SendSucc. Example: rows m1
        /// (receipt), m2 and m3 (SendSucc) end with m3 marked and m1 and m2 SendSucc.
        /// </summary>
        private void ReceiptHandler(ReceiptParam msg)
        {
            var action = CoreApplication.MainView.CoreWindow.Dispatcher.RunAsync(CoreDispatcherPriority.Normal, () =>
            {
                if (CheckSessionValid(msg.uid_) == false)
                {
                    return;
                }
                bool isReceipted = false;
                bool has_cut = false;
                string new_last_receipt_msg_id = null;
                for (int i = DataSet.SessionMsgDatas.Count - 1; i >= 0; i--)
                {
                    if (!isReceipted)
                    {
                        if (DataSet.SessionMsgDatas[i].IsMyMsg && DataSet.SessionMsgDatas[i].MsglogStatus == MsgLogStatus.MsgLogStatus_SendSucc /*前一个颜色*/)
                        {
                            DataSet.SessionMsgDatas[i].MsglogStatus = MsgLogStatus.MsgLogStatus_SentReceipt;
                            new_last_receipt_msg_id = DataSet.SessionMsgDatas[i].ClientMsgID;
                            isReceipted = true;
                            // The scan stops at once when no earlier receipt exists or the same
                            // row was marked again.
                            if (isReceipted && (has_cut || string.IsNullOrWhiteSpace(_last_receipt_msg_id) || string.Compare(_last_receipt_msg_id, new_last_receipt_msg_id) == 0))  //往前遍历直到该条已读回执(_last_receipt_msg_id)为止.
                            {
                                break;
                            }
                        }
                    }
                    if (!string.IsNullOrWhiteSpace(_last_receipt_msg_id) && String.Compare(DataSet.SessionMsgDatas[i].ClientMsgID, 
                        _last_receipt_msg_id, StringComparison.OrdinalIgnoreCase) == 0)
                    {
                        DataSet.SessionMsgDatas[i].MsglogStatus = MsgLogStatus.MsgLogStatus_SendSucc;//把已读变为成功
                        has_cut = true;
                        if (isReceipted)
                        {
                            if (has_cut)
                            {
                                break;
                            }
                        }
                    }
                }
                _last_receipt_msg_id = new_last_receipt_msg_id;
            });
        }

        /// <summary>
        /// Scans the open chat from the newest row for a SentReceipt row and records its id as the
        /// current receipt row.
        /// </summary>
        private void SetLastMsgReadStatus()
        {
            var action = CoreApplication.MainView.CoreWindow.Dispatcher.RunAsync(CoreDispatcherPriority.Normal, () =>
            {
                for (int i = DataSet.SessionMsgDatas.Count - 1; i >= 0; i--)
                {
                    if (DataSet.SessionMsgDatas[i].MsglogStatus == MsgLogStatus.MsgLogStatus_SentReceipt/*after*/)
                    {
                        DataSet.SessionMsgDatas[i].MsglogStatus = MsgLogStatus.MsgLogStatus_SentReceipt/*after*/;/*最后一个已读消息变深*/
                        _last_receipt_msg_id = DataSet.SessionMsgDatas[i].ClientMsgID;
                        break;
                    }
                }
            });
        }
        #endregion

        #region SendMessage

        /// <summary>
        /// 发送未读回执
        /// </summary>
        public void SendReceipt()
        {
            // Sends only when a peer message is pending acknowledgment in an open P2P chat,
            // receipts are enabled, and the chat is not the file-transfer account. Resetting
            // afterwards sets the flag and clears the id, so each message is acknowledged once.
            if (!last_unread_sent_receipt_
                && !string.IsNullOrEmpty(last_unread_msg_id_)
                && DataSet.CurrentSession != null
                && DataSet.CurrentSession.SessionType == SessionType.SessionTypeP2P
                && ConfigProvider.SendReceipt()
                && String.Compare(DataSet.CurrentSession.Sid, Constant.kFileTransAccount, StringComparison.OrdinalIgnoreCase) != 0
                )
            {
                SessionProvider.InvokeSendReceipt(DataSet.CurrentSession.Sid, last_unread_msg_id_);
                InitLastUnreadSentReceipt();
            }
        }

        /// <summary>
        /// Resends a failed row as a new message with a new id and client data 1, copying every
        /// media field. Media without a valid URL is uploaded from the row's local file path
        /// without checking the file exists; otherwise it is sent directly.
        /// </summary>
        public void ResendMsg(SessionMsgData data, string receive_id, SessionType session_type)
        {
            string local_guid = ToolProvider.GetGuid();
            string uid = PrilalixCoreProvider.GetUid();
            Property prop = new Property();
            prop.put_string((uint)MsgLogKeyTypes.EBody, data.MsgBody);
            prop.put_string((uint)MsgLogKeyTypes.EReceiverID, receive_id);
            prop.put_int32((uint)MsgLogKeyTypes.EType, (int)data.MsglogContentType);
            prop.put_string((uint)MsgLogKeyTypes.ESenderID, uid);
            prop.put_uint32((uint)MsgLogKeyTypes.ETimeStamp, TimeUtil.GetCurrentTimeStamp());
            prop.put_uint16((uint)MsgLogKeyTypes.EClientData, 1);
            prop.put_string((uint)MsgLogKeyTypes.EMsgID, local_guid);
            prop.put_string((uint)MsgLogKeyTypes.EMediaAttrName, data.MediaName);
            prop.put_string((uint)MsgLogKeyTypes.EMediaHttpContentType, string.IsNullOrEmpty(data.MediaMimeType) ? FileUtil.GetFileHttpContentType(data.MediaName) : data.MediaMimeType);
            prop.put_string((uint)MsgLogKeyTypes.EMediaAttrMD5, data.MediaMD5);
            prop.put_uint32((uint)MsgLogKeyTypes.EMediaAttrSize, (uint)data.MediaSize);
            prop.put_string((uint)MsgLogKeyTypes.EParam2, data.MediaURI == null ? "" : data.MediaURI);
            prop.put_int32((uint)MsgLogKeyTypes.EMediaAttrDuration, data.MediaDuration);
            prop.put_int32((uint)MsgLogKeyTypes.EMediaAttrHDFlag, Convert.ToInt32(data.MediaHDImage));
            prop.put_string((uint)MsgLogKeyTypes.EMediaExtendParam, string.IsNullOrEmpty(data.MediaExtend) ? "" : data.MediaExtend);

            //add msg into db and session list   
            SessionMsgDataEx ex = new SessionMsgDataEx();
            ex.msglog_type_ = (MsgLogType)session_type;
            ex.is_sync_ = false;
            ex.is_roaming_ = false;
            DoCreateLocalMsg(prop, ex, receive_id, session_type, true);
            if (MsgHelper.IsMediaMsgNeedUpload(data.MsglogContentType) && !MsgHelper.IsMediaUrlValid(data.MediaURI))
            {
                if (!string.IsNullOrEmpty(data.LocalMediaFile))
                {
                    //上传期间不要做copy是因为每次uploadstream的path都会不一样，因此没法进行断点续传。
                    Task.Run(() => UploadResource(receive_id, local_guid, data.LocalMediaFile, session_type, false, null));
                }
                else
                {
                    LogHelper.LogErr("RetweetSessionMsg Error - Local File Not Exists.");
                }
            }
            else
            {
                this.DoInvokeSendMsg(prop, local_guid, receive_id, session_type);
            }
        }

        /// <summary>
        /// The local record is made first, so the row and the preview's LastMsgId exist before the
        /// provider's ack arrives.
        /// </summary>
        public void SendTextMsg(string str, string receive_id, SessionType session_type, bool resend)
        {
            string local_guid = ToolProvider.GetGuid();
            string uid = PrilalixCoreProvider.GetUid();
            Property prop = new Property();
            prop.put_string((uint)MsgLogKeyTypes.EBody, str);
            prop.put_string((uint)MsgLogKeyTypes.EReceiverID, receive_id);
            prop.put_int32((uint)MsgLogKeyTypes.EType, (int)MsgLogContentType.kMsgTypeText);
            prop.put_string((uint)MsgLogKeyTypes.ESenderID, uid);
            prop.put_uint32((uint)MsgLogKeyTypes.ETimeStamp, TimeUtil.GetCurrentTimeStamp());
            prop.put_uint16((uint)MsgLogKeyTypes.EClientData, (ushort)(resend ? 1 : 0));
            prop.put_string((uint)MsgLogKeyTypes.EMsgID, local_guid);

            //add msg into db and session list   
            SessionMsgDataEx ex = new SessionMsgDataEx();
            ex.msglog_type_ = (MsgLogType)session_type;
            ex.is_sync_ = false;
            ex.is_roaming_ = false;
            DoCreateLocalMsg(prop, ex, receive_id, session_type, true);
            this.DoInvokeSendMsg(prop, local_guid, receive_id, session_type);
        }

        /// <summary>
        /// Sends a share card whose body comes from the share content; thumbnail name, MD5, size
        /// and URL are added only when a thumbnail is given.
        /// </summary>
        public void SendShareContentMsg(ShareContent content, string receiveId, SessionType sessionType, ThumbInfo thumb)
        {
            uint timeStamp = (uint)TimeUtil.GetCurrentTimeStamp();
            string localGuid = ToolProvider.GetGuid();
            string curUid = PrilalixCoreProvider.GetUid();

            Property prop = new Property();
            prop.put_string((uint)MsgLogKeyTypes.EBody, content.ConvertToMsgBody());
            prop.put_string((uint)MsgLogKeyTypes.EReceiverID, receiveId);
            prop.put_int32((uint)MsgLogKeyTypes.EType, (int)MsgLogContentType.kMsgTypeCard);
            prop.put_string((uint)MsgLogKeyTypes.ESenderID, curUid);
            prop.put_uint32((uint)MsgLogKeyTypes.ETimeStamp, timeStamp);
            prop.put_string((uint)MsgLogKeyTypes.EMsgID, localGuid);

            if (thumb != null)
            {
                prop.put_string((uint)MsgLogKeyTypes.EMediaAttrName, thumb.FileName);
                prop.put_int32((uint)MsgLogKeyTypes.EMediaAttrHDFlag, 0);
                prop.put_string((uint)MsgLogKeyTypes.EMediaAttrMD5, thumb.FileMd5);
                prop.put_uint32((uint)MsgLogKeyTypes.EMediaAttrSize, thumb.FileSize);
                prop.put_string((uint)MsgLogKeyTypes.EParam2, thumb.FileUrl);
            }

            //add msg into db and session list
            SessionMsgDataEx ex = new SessionMsgDataEx();
            ex.msglog_type_ = (MsgLogType)sessionType;
            ex.is_sync_ = false;
            ex.is_roaming_ = false;
            DoCreateLocalMsg(prop, ex, receiveId, sessionType, true);
            DoInvokeSendMsg(prop, localGuid, receiveId, sessionType);
        }

        /// <summary>
        /// Sends a sticker by name and URL in EParam2; the message has no body.
        /// </summary>
        public void SendStickerMsg(string file_name, string local_path, string url, string receive_id, SessionType session_type, bool resend)
        {
            string local_guid = ToolProvider.GetGuid();
            string uid = PrilalixCoreProvider.GetUid();
            Property prop = new Property();
            prop.put_string((uint)MsgLogKeyTypes.EReceiverID, receive_id);
            prop.put_int32((uint)MsgLogKeyTypes.EType, (int)MsgLogContentType.kMsgTypeSticker);
            prop.put_string((uint)MsgLogKeyTypes.ESenderID, uid);
            prop.put_string((uint)MsgLogKeyTypes.EParam2, url);
            prop.put_uint32((uint)MsgLogKeyTypes.ETimeStamp, TimeUtil.GetCurrentTimeStamp());
            prop.put_uint16((uint)MsgLogKeyTypes.EClientData, (ushort)(resend ? 1 : 0));
            prop.put_string((uint)MsgLogKeyTypes.EMsgID, local_guid);
            prop.put_string((uint)MsgLogKeyTypes.EMediaAttrName, file_name);

            //add msg into db and session list   
            SessionMsgDataEx ex = new SessionMsgDataEx();
            ex.msglog_type_ = (MsgLogType)session_type;
            ex.is_sync_ = false;
            ex.is_roaming_ = false;
            DoCreateLocalMsg(prop, ex, receive_id, session_type, true);
            this.DoInvokeSendMsg(prop, local_guid, receive_id, session_type);
        }

        /// <summary>
        /// Sends an image as JPEG. last is passed to DoCreateLocalMsg as the scroll flag, and
        /// local_media_file_ lets the row show the local picture at once. A resend that already has
        /// a URL is sent directly; every other case uploads first, with resume allowed only for a
        /// resend without a URL.
        /// </summary>
        public void SendImageMsg(string file_name, string local_path, string receive_id, SessionType session_type, bool hd_image, long file_size, string file_md5, bool last, bool resend, string url)
        {
            string local_guid = ToolProvider.GetGuid();
            string uid = PrilalixCoreProvider.GetUid();
            Property prop = new Property();
            prop.put_string((uint)MsgLogKeyTypes.EReceiverID, receive_id);
            prop.put_int32((uint)MsgLogKeyTypes.EType, (int)MsgLogContentType.kMsgTypeImage);
            prop.put_string((uint)MsgLogKeyTypes.ESenderID, uid);
            prop.put_uint32((uint)MsgLogKeyTypes.ETimeStamp, TimeUtil.GetCurrentTimeStamp());
            prop.put_uint16((uint)MsgLogKeyTypes.EClientData, (ushort)(resend ? 1 : 0));
            prop.put_string((uint)MsgLogKeyTypes.EMsgID, local_guid);
            prop.put_string((uint)MsgLogKeyTypes.EMediaAttrName, file_name);
            prop.put_string((uint)MsgLogKeyTypes.EMediaHttpContentType, "image/jpeg");
            prop.put_int32((uint)MsgLogKeyTypes.EMediaAttrHDFlag, hd_image ? 1 : 0);
            prop.put_string((uint)MsgLogKeyTypes.EMediaAttrMD5, file_md5);
            prop.put_uint32((uint)MsgLogKeyTypes.EMediaAttrSize, (uint)file_size);
            if (!string.IsNullOrEmpty(url))
            {
                prop.put_string((uint)MsgLogKeyTypes.EParam2, url);
            }

            //add msg into db and session list   
            SessionMsgDataEx ex = new SessionMsgDataEx();
            ex.msglog_type_ = (MsgLogType)session_type;
            ex.is_sync_ = false;
            ex.is_roaming_ = false;
            ex.local_media_file_ = local_path;
            DoCreateLocalMsg(prop, ex, receive_id, session_type, last);

            if (resend && !string.IsNullOrEmpty(url))
            {
                this.DoInvokeSendMsg(prop, local_guid, receive_id, session_type);
            }
            else
            {
                Task.Run(() => UploadResource(receive_id, local_guid, local_path, session_type, resend, url));
            }
        }

        /// <summary>
        /// Sends a recorded voice clip as AAC with its duration in milliseconds; upload rules are
        /// the same as for images.
        /// </summary>
        public void SendAudioMsg(string file_name, string local_path, string receive_id, SessionType session_type,  long file_size, string file_md5, int millisecond, bool resend, string url)
        {
            string local_guid = ToolProvider.GetGuid();
            string uid = PrilalixCoreProvider.GetUid();
            Property prop = new Property();
            prop.put_string((uint)MsgLogKeyTypes.EReceiverID, receive_id);
            prop.put_int32((uint)MsgLogKeyTypes.EType, (int)MsgLogContentType.kMsgTypeRecord);
            prop.put_string((uint)MsgLogKeyTypes.ESenderID, uid);
            prop.put_uint32((uint)MsgLogKeyTypes.ETimeStamp, TimeUtil.GetCurrentTimeStamp());
            prop.put_uint16((uint)MsgLogKeyTypes.EClientData, (ushort)(resend ? 1 : 0));
            prop.put_string((uint)MsgLogKeyTypes.EMsgID, local_guid);
            prop.put_string((uint)MsgLogKeyTypes.EMediaAttrName, file_name);
            prop.put_string((uint)MsgLogKeyTypes.EMediaHttpContentType, "audio/aac");
            prop.put_string((uint)MsgLogKeyTypes.EMediaAttrMD5, file_md5);
            prop.put_uint32((uint)MsgLogKeyTypes.EMediaAttrSize, (uint)file_size);
            prop.put_int32((uint)MsgLogKeyTypes.EMediaAttrDuration, millisecond);
            if (!string.IsNullOrEmpty(url))
            {
                prop.put_string((uint)MsgLogKeyTypes.EParam2, url);
            }
            //add msg into db and session list   
            SessionMsgDataEx ex = new SessionMsgDataEx();
            ex.msglog_type_ = (MsgLogType)session_type;
            ex.is_sync_ = false;
            ex.is_roaming_ = false;
            DoCreateLocalMsg(prop, ex, receive_id, session_type, true);

            if (resend && !string.IsNullOrEmpty(url))
            {
                this.DoInvokeSendMsg(prop, local_guid, receive_id, session_type);
            }
            else
            {
                Task.Run(() => UploadResource(receive_id, local_guid, local_path, session_type, resend, url));
            }
        }

        /// <summary>
        /// Sends an answering-voice message as AMR; after upload, DoInvokeSendMsg routes this type
        /// through VoicemsgProvider.
        /// </summary>
        public void SendVoiceMsg(string file_name, string local_path, string receive_id, SessionType session_type, long file_size, string file_md5, int millisecond, bool resend, string url)
        {
            string local_guid = ToolProvider.GetGuid();
            string uid = PrilalixCoreProvider.GetUid();
            Property prop = new Property();
            prop.put_string((uint)MsgLogKeyTypes.EReceiverID, receive_id);
            prop.put_int32((uint)MsgLogKeyTypes.EType, (int)MsgLogContentType.kMsgTypeAnsweringVoice);
            prop.put_string((uint)MsgLogKeyTypes.ESenderID, uid);
            prop.put_uint32((uint)MsgLogKeyTypes.ETimeStamp, TimeUtil.GetCurrentTimeStamp());
            prop.put_uint16((uint)MsgLogKeyTypes.EClientData, (ushort)(resend ? 1 : 0));
            prop.put_string((uint)MsgLogKeyTypes.EMsgID, local_guid);
            prop.put_string((uint)MsgLogKeyTypes.EMediaAttrName, file_name);
            prop.put_string((uint)MsgLogKeyTypes.EMediaHttpContentType, "audio/amr");
            prop.put_string((uint)MsgLogKeyTypes.EMediaAttrMD5, file_md5);
            prop.put_uint32((uint)MsgLogKeyTypes.EMediaAttrSize, (uint)file_size);
            prop.put_int32((uint)MsgLogKeyTypes.EMediaAttrDuration, millisecond);
            if (!string.IsNullOrEmpty(url))
            {
                prop.put_string((uint)MsgLogKeyTypes.EParam2, url);
            }        

            //add msg into db and session list   
            SessionMsgDataEx ex = new SessionMsgDataEx();
            ex.msglog_type_ = (MsgLogType)session_type;
            ex.is_sync_ = false;
            ex.is_roaming_ = false;
            DoCreateLocalMsg(prop, ex, receive_id, session_type, true);

            if (resend && !string.IsNullOrEmpty(url))
            {
                this.DoInvokeSendMsg(prop, local_guid, receive_id, session_type);
            }
            else
            {
                Task.Run(() => UploadResource(receive_id, local_guid, local_path, session_type, resend, url));
            }
        }

        /// <summary>
        /// Sends an MP4 video with its duration; upload rules are the same as for images.
        /// </summary>
        public void SendVideoMsg(string file_name, string local_path, string receive_id, SessionType session_type, long file_size, string file_md5, int millisecond, bool resend, string url)
        {
            string local_guid = ToolProvider.GetGuid();
            string uid = PrilalixCoreProvider.GetUid();
            Property prop = new Property();
            prop.put_string((uint)MsgLogKeyTypes.EReceiverID, receive_id);
            prop.put_int32((uint)MsgLogKeyTypes.EType, (int)MsgLogContentType.kMsgTypeVideo);
            prop.put_string((uint)MsgLogKeyTypes.ESenderID, uid);
            prop.put_uint32((uint)MsgLogKeyTypes.ETimeStamp, TimeUtil.GetCurrentTimeStamp());
            prop.put_uint16((uint)MsgLogKeyTypes.EClientData, (ushort)(resend ? 1 : 0));
            prop.put_string((uint)MsgLogKeyTypes.EMsgID, local_guid);
            prop.put_string((uint)MsgLogKeyTypes.EMediaAttrName, file_name);
            prop.put_string((uint)MsgLogKeyTypes.EMediaHttpContentType, "video/mp4");
            prop.put_string((uint)MsgLogKeyTypes.EMediaAttrMD5, file_md5);
            prop.put_uint32((uint)MsgLogKeyTypes.EMediaAttrSize, (uint)file_size);
            prop.put_int32((uint)MsgLogKeyTypes.EMediaAttrDuration, millisecond);
            if (!string.IsNullOrEmpty(url))
            {
                prop.put_string((uint)MsgLogKeyTypes.EParam2, url);
            }
            //add msg into db and session list   
            SessionMsgDataEx ex = new SessionMsgDataEx();
            ex.msglog_type_ = (MsgLogType)session_type;
            ex.is_sync_ = false;
            ex.is_roaming_ = false;
            DoCreateLocalMsg(prop, ex, receive_id, session_type, true);

            if (resend && !string.IsNullOrEmpty(url))
            {
                this.DoInvokeSendMsg(prop, local_guid, receive_id, session_type);
            }
            else
            {
                Task.Run(() => UploadResource(receive_id, local_guid, local_path, session_type, resend, url));
            }
        }

        /// <summary>
        /// Sends a contact card whose body is built from the card info.
        /// </summary>
        public void SendCardMsg(UserCardMsgInfo cardInfo, string receive_id, SessionType session_type, bool resend)
        {
            string local_guid = ToolProvider.GetGuid();
            string uid = PrilalixCoreProvider.GetUid();
            string text = cardInfo.MakeRequestBodyString();
            Property prop = new Property();
            prop.put_string((uint)MsgLogKeyTypes.EBody, text);
            prop.put_string((uint)MsgLogKeyTypes.EReceiverID, receive_id);
            prop.put_int32((uint)MsgLogKeyTypes.EType, (int)MsgLogContentType.kMsgTypeUserCard);
            prop.put_string((uint)MsgLogKeyTypes.ESenderID, uid);
            prop.put_uint32((uint)MsgLogKeyTypes.ETimeStamp, TimeUtil.GetCurrentTimeStamp());
            prop.put_uint16((uint)MsgLogKeyTypes.EClientData, (ushort)(resend ? 1 : 0));
            prop.put_string((uint)MsgLogKeyTypes.EMsgID, local_guid);

            SessionMsgDataEx ex = new SessionMsgDataEx();
            ex.msglog_type_ = (MsgLogType)session_type;
            ex.is_sync_ = false;
            ex.is_roaming_ = false;
            DoCreateLocalMsg(prop, ex, receive_id, session_type, true);

            this.DoInvokeSendMsg(prop, local_guid, receive_id, session_type);
        }

        /// <summary>
        /// Sends a music share: the song id goes in the media-name slot and the picture URL in
        /// EParam2.
        /// </summary>
        public void SendCloudMusicMsg(CloudMusicMsgInfo info,string receive_id, SessionType session_type, bool resend)
        {
            string text = info.MakeRequestBodyString();
            string local_guid = ToolProvider.GetGuid();
            string uid = PrilalixCoreProvider.GetUid();
            Property prop = new Property();
            prop.put_string((uint)MsgLogKeyTypes.EBody, text);
            prop.put_string((uint)MsgLogKeyTypes.EReceiverID, receive_id);
            prop.put_int32((uint)MsgLogKeyTypes.EType, (int)MsgLogContentType.kMsgTypeMusic);
            prop.put_string((uint)MsgLogKeyTypes.ESenderID, uid);
            prop.put_uint32((uint)MsgLogKeyTypes.ETimeStamp, TimeUtil.GetCurrentTimeStamp());
            prop.put_uint16((uint)MsgLogKeyTypes.EClientData, (ushort)(resend ? 1 : 0));
            prop.put_string((uint)MsgLogKeyTypes.EMsgID, local_guid);
            prop.put_string((uint)MsgLogKeyTypes.EMediaAttrName, info.ID.ToString());
            prop.put_string((uint)MsgLogKeyTypes.EParam2, info.PicUrl);
            prop.put_string((uint)MsgLogKeyTypes.EMediaHttpContentType, "audio/mpeg");
            //add msg into db and session list   
            SessionMsgDataEx ex = new SessionMsgDataEx();
            ex.msglog_type_ = (MsgLogType)session_type;
            ex.is_sync_ = false;
            ex.is_roaming_ = false;
            DoCreateLocalMsg(prop, ex, receive_id, session_type, true);

            this.DoInvokeSendMsg(prop, local_guid, receive_id, session_type);
        }

        /// <summary>
        /// Sends a location: the body holds the description text and EParam2 the structured
        /// location string.
        /// </summary>
        public void SendLocationMsg(LocationMsgInfo info,string desc, string receive_id, SessionType session_type, bool resend)
        {
            string local_guid = ToolProvider.GetGuid();
            string uid = PrilalixCoreProvider.GetUid();
            string text = info.MakeRequestBodyString();
            Property prop = new Property();
            prop.put_string((uint)MsgLogKeyTypes.EBody, desc);
            prop.put_string((uint)MsgLogKeyTypes.EReceiverID, receive_id);
            prop.put_int32((uint)MsgLogKeyTypes.EType, (int)MsgLogContentType.kMsgTypeAddress);
            prop.put_string((uint)MsgLogKeyTypes.ESenderID, uid);
            prop.put_uint32((uint)MsgLogKeyTypes.ETimeStamp, TimeUtil.GetCurrentTimeStamp());
            prop.put_uint16((uint)MsgLogKeyTypes.EClientData, (ushort)(resend ? 1 : 0));
            prop.put_string((uint)MsgLogKeyTypes.EMsgID, local_guid);
            prop.put_string((uint)MsgLogKeyTypes.EParam2, text);

            //add msg into db and session list   
            SessionMsgDataEx ex = new SessionMsgDataEx();
            ex.msglog_type_ = (MsgLogType)session_type;
            ex.is_sync_ = false;
            ex.is_roaming_ = false;
            DoCreateLocalMsg(prop, ex, receive_id, session_type, true);

            this.DoInvokeSendMsg(prop, local_guid, receive_id, session_type);
        }

        /// <summary>
        /// Sends an SMS. For P2P the receiver's mobile is looked up and stored as receiver, while
        /// the local record stays under receive_id. The type becomes text only after
        /// DoCreateLocalMsg has used the property, just before the provider sends it to the single
        /// mobile number.
        /// </summary>
        public void SendSMSMsg(string str, string receive_id, SessionType session_type, bool resend)
        {
            string mobile = receive_id;
            if (session_type == SessionType.SessionTypeP2P)
            {
                Property userInfoProperty = UsersProvider.GetUserInfo(receive_id);
                mobile = userInfoProperty.get_string((uint)(UsersProvider.CareKeyTypes.EMobile));
            }

            string local_guid = ToolProvider.GetGuid();
            string uid = PrilalixCoreProvider.GetUid();
            Property prop = new Property();
            prop.put_string((uint)MsgLogKeyTypes.EBody, str);
            prop.put_string((uint)MsgLogKeyTypes.EReceiverID, mobile);
            prop.put_int32((uint)MsgLogKeyTypes.EType, (int)MsgLogContentType.kMsgTypeSMS);
            prop.put_string((uint)MsgLogKeyTypes.ESenderID, uid);
            prop.put_uint32((uint)MsgLogKeyTypes.ETimeStamp, TimeUtil.GetCurrentTimeStamp());
            prop.put_uint16((uint)MsgLogKeyTypes.EClientData, (ushort)(resend ? 1 : 0));
            prop.put_string((uint)MsgLogKeyTypes.EMsgID, local_guid);

            SessionMsgDataEx ex = new SessionMsgDataEx();
            ex.msglog_type_ = (MsgLogType)session_type;
            ex.is_sync_ = false;
            ex.is_roaming_ = false;
            DoCreateLocalMsg(prop, ex, receive_id, session_type, true);

            System.Collections.Generic.IList<string> mobileNumbers = new System.Collections.Generic.List<string>();
            mobileNumbers.Add(mobile);
            prop.put_int32((uint)MsgLogKeyTypes.EType, (int)MsgLogContentType.kMsgTypeText);
            SessionProvider.InvokeSendSMS(mobileNumbers, prop, receive_id, local_guid);
        }

        /// <summary>
        /// Sends a file already uploaded: name, MD5, size and URL come from the info, with a
        /// generic binary content type.
        /// </summary>
        public void SendFileMsg(FileMsgInfo info, string receive_id, SessionType session_type, bool resend)
        {
            string local_guid = ToolProvider.GetGuid();
            string uid = PrilalixCoreProvider.GetUid();
            string text = info.MakeRequestBodyString();
            Property prop = new Property();
            prop.put_string((uint)MsgLogKeyTypes.EBody, text);
            prop.put_string((uint)MsgLogKeyTypes.EReceiverID, receive_id);
            prop.put_int32((uint)MsgLogKeyTypes.EType, (int)MsgLogContentType.kMsgTypeFile);
            prop.put_string((uint)MsgLogKeyTypes.ESenderID, uid);
            prop.put_uint32((uint)MsgLogKeyTypes.ETimeStamp, TimeUtil.GetCurrentTimeStamp());
            prop.put_uint16((uint)MsgLogKeyTypes.EClientData, (ushort)(resend ? 1 : 0));
            prop.put_string((uint)MsgLogKeyTypes.EMsgID, local_guid);

            prop.put_string((uint)MsgLogKeyTypes.EMediaAttrName, info.Name);
            prop.put_string((uint)MsgLogKeyTypes.EMediaHttpContentType, "application/octet-stream");
            prop.put_string((uint)MsgLogKeyTypes.EMediaAttrMD5, info.MD5);
            prop.put_uint32((uint)MsgLogKeyTypes.EMediaAttrSize, (uint)info.Size);
            prop.put_string((uint)MsgLogKeyTypes.EParam2, info.Url);

            //add msg into db and session list   
            SessionMsgDataEx ex = new SessionMsgDataEx();
            ex.msglog_type_ = (MsgLogType)session_type;
            ex.is_sync_ = false;
            ex.is_roaming_ = false;
            DoCreateLocalMsg(prop, ex, receive_id, session_type, true);

            this.DoInvokeSendMsg(prop, local_guid, receive_id, session_type);
        }

        #endregion

        #region InComingMessage

        /// <summary>
        /// Asks for a friend-verification note (up to 20 characters) and sends it. With no uid, the
        /// open chat's peer is used. Only the left button sends; an empty note uses the localized
        /// default reason.
        /// </summary>
        public void InvokeFriendVerify(string uid = null)
        {
            if (string.IsNullOrEmpty(uid)) 
            {
                uid = DataSet.CurrentSession.Sid;
            }
            CustomTextBox textBox = new CustomTextBox();
            textBox.MaxLength = 20;
            textBox.Style = Application.Current.Resources["CustomSearchTextBoxStyle"] as Style;
            CustomMessageBox custom_box = new CustomMessageBox()
            {
                Caption = AppResources.Current["SendFriendVerify"],
                Message = AppResources.Current["AddFriendTip"],                
                Content = textBox
            };
            custom_box.Dismissed += (object s1, DismissedEventArgs e1) =>
            {
                CustomMessageBoxResult result = e1.Result;
                if (result != CustomMessageBoxResult.LeftButton)
                {
                    return;
                }
                string reason = AppResources.Current["FriendAddRequestDefualtTip"];
                if (!string.IsNullOrWhiteSpace(textBox.Text))
                {
                    reason = textBox.Text;
                }
                UsersProvider.InvokeVerify(uid, reason, FriendSource.CardFriendSource);
            };
            custom_box.Show();
        }


        #endregion

        #region RetweetMessage

        /// <summary>
        /// Starts forwarding: stores the message, listens for team creation and shows the
        /// recent-contact picker.
        /// </summary>
        public void RetweetMsg(SessionMsgData msg)
        {
            TeamService service = DataCenter.GetService<TeamService>();
            service.CreateTeamHandler += TeamService_CreateTeamHandler;
            _retweetSessionMsg = msg;
            var selector = new RecentChattingUserSelector(true);
            selector.ContactSelected += RetweetSelector_CantactSelected;
            selector.Show();
        }

        /// <summary>
        /// One friend forwards to that P2P chat; several friends first create an unnamed team, and
        /// TeamService_CreateTeamHandler continues with its id; a team forwards directly.
        /// </summary>
        private void RetweetSelector_CantactSelected(object sender, ContactSelectedEventArgs e)
        {
            if (e.SelectedCantactType == ContactType.Friend)
            {
                List<Friend> friends = e.SelectedObject as List<Friend>;
                if (friends != null)
                {
                    if (friends.Count == 1)
                    {
                        Friend temp = friends[0];
                        OnRetweetMsg(temp.Uid, SessionType.SessionTypeP2P);
                    }
                    else
                    {
                        List<string> uids = new List<string>();
                        foreach (Friend item in friends)
                        {
                            uids.Add(item.Uid);
                        }
                        TeamHelper.RemoteCreateTeam("", uids);
                    }
                }
            }
            else if (e.SelectedCantactType == ContactType.Team)
            {
                Team temp = e.SelectedObject as Team;
                if (temp != null)
                {
                    OnRetweetMsg(temp.Tid, SessionType.SessionTypeTeam);
                }
            }
        }

        /// <summary>
        /// Only successful creation (200) continues, asking for confirmation on the UI thread.
        /// </summary>
        private async void TeamService_CreateTeamHandler(object sender, CreateTeamEventArgs e)
        {
            if (e.Error == 200)
            {
                var action = CoreApplication.MainView.CoreWindow.Dispatcher.RunAsync(CoreDispatcherPriority.Normal, () =>
                {
                    OnRetweetMsg(e.Tid, SessionType.SessionTypeTeam);
                });
                await action;
            }
        }

        /// <summary>
        /// Confirmation dialog titled with the team or user name; the left button proceeds to
        /// DoRetweetMsg.
        /// </summary>
        private void OnRetweetMsg(string id, SessionType sessionType)
        {
            var tipBox = new prilalix.Common.Controls.CommonMessageBox { IsFullScreen = false };

            tipBox.Dismissed += (object s, DismissedEventArgs args) =>
            {
                if (args.Result == CustomMessageBoxResult.LeftButton)
                {
                    DoRetweetMsg(id, sessionType);
                }
            };
            tipBox.Show(
                (sessionType == SessionType.SessionTypeTeam ? TeamHelper.GetTeamName(id, true) : UsersHelper.GetUserShowName(id)),
                AppResources.Current["RetweetMsgTipTitle"],
                CustomMessageBoxButton.OkCancel);
        }

        /// <summary>
        /// Removes the team-creation subscription, then opens SessionPage with the target type, id
        /// and the stored message under "forward". Without a stored message it logs an error and
        /// stops.
        /// </summary>
        private void DoRetweetMsg(string id, SessionType sessionType)
        {
            TeamService service = DataCenter.GetService<TeamService>();
            service.CreateTeamHandler -= TeamService_CreateTeamHandler;

            if (_retweetSessionMsg == null)
            {
                LogHelper.LogErr("SessionPage Retweet Msg Error Msg Null");
                return;
            }

            ParameterDictionary ret = new ParameterDictionary();
            ret["stype"] = sessionType;
            ret["id"] = id;
            ret["forward"] = _retweetSessionMsg;
            Frame rootFrame = Window.Current.Content as Frame;
            if (rootFrame != null)
            {
                rootFrame.Navigate(TypeExtensions.GetType("prilalix.View.SessionPage"), ret);
            }
        }

        #endregion

        #region Const Fields
        /// <summary>
        /// Page size for history loading and for the look-ahead query.
        /// </summary>
        private static uint msglog_nums_ = 20;
        /// <summary>
        /// Debounce delay in milliseconds before sessions and team photo ids are saved.
        /// </summary>
        private const int timer_interval_ = 2000;
        #endregion

        #region Private Fields
        private SessionDataSet session_data_set_ = new SessionDataSet();
        /// <summary>
        /// True when no read receipt is pending; see InitLastUnreadSentReceipt.
        /// </summary>
        private bool last_unread_sent_receipt_;
        /// <summary>
        /// Id of the peer message the next read receipt will acknowledge.
        /// </summary>
        private string last_unread_msg_id_;

        /// <summary>
        /// Paging cursor: serial id and time of the oldest loaded row.
        /// </summary>
        private long last_msglog_serial_id_;
        private long last_msglog_time_;
        /// <summary>
        /// Time of the oldest time label on the page and of the newest one; history loading
        /// compares against the first, new rows against the second.
        /// </summary>
        private long first_msglog_show_time_;
        private long last_msglog_show_time_;
        /// <summary>
        /// True only while the first page of a newly opened chat is loading.
        /// </summary>
        private bool first_open_;

        /// <summary>
        /// When set, incoming messages are added as rows even when they are not for the chat on
        /// screen, and no read receipt is sent for them.
        /// </summary>
        public bool NavigateFromSessionPageWithNew = false;
        /// <summary>
        /// Created lazily by UpdateSessionListCallbackHandler and disposed in OnUnload.
        /// </summary>
        private Timer timer_;

        /// <summary>
        /// Set by LoadSessionMsg when the look-ahead query finds no older messages.
        /// </summary>
        public bool NoHistroyAnymore = false;

        public bool LoadingMsg = false;
        /// <summary>
        /// Image and image-card rows of the open chat, in the order GetImageMsgs sorts them.
        /// </summary>
        private List<SessionMsgData> _lstImageMsgDatas = new List<SessionMsgData>();

        /// <summary>
        /// The single data set all handlers update and the pages bind to.
        /// </summary>
        public SessionDataSet DataSet
        {
            get
            {
                return this.session_data_set_;
            }
        }

        #endregion
        #region 转发
        /// <summary>
        /// Message waiting to be forwarded between RetweetMsg and DoRetweetMsg.
        /// </summary>
        private SessionMsgData _retweetSessionMsg;
        #endregion
    }
}
