using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.Serialization.Json;
using System.Threading.Tasks;
using Windows.Storage;
using nbiz.provider;
using prilalix.Common;
using prilalix.Common.Utilities;
using prilalix.Data;

namespace prilalix.Service.Helpers
{
    /// <summary>
    /// 会话列表辅助：会话的创建、查找、删除、置顶、未读数，以及会话列表在本地的保存与读取。
    /// The list lives in SessionService's data set, keyed by sid; what is saved per session is
    /// what LocalSession keeps (type, unread, pin, time), the rest is rebuilt on load.
    /// </summary>
    public static class SessionHelper
    {
        private const string kSessionsFileName = "sessions.json";

        private static SessionDataSet DataSet
        {
            get
            {
                SessionService service = DataCenter.GetService<SessionService>();
                return service == null ? null : service.DataSet;
            }
        }

        #region 配额

        /// <summary>
        /// A fresh quota; the engine's answer to the request made here fills it in
        /// (SessionService's SMS quota callback).
        /// </summary>
        public static MsgQuota GetFreeSmsQuota()
        {
            SessionProvider.InvokeGetSMSQuota();
            return new MsgQuota();
        }

        public static MsgQuota GetVoiceMsgQuota()
        {
            VoicemsgProvider.InvokeGetVoiceMsgQuota();
            return new MsgQuota();
        }

        /// <summary>
        /// After sign-in: asks the engine for both quotas again.
        /// </summary>
        public static void InitData()
        {
            SessionProvider.InvokeGetSMSQuota();
            VoicemsgProvider.InvokeGetVoiceMsgQuota();
        }

        #endregion

        #region 创建与查找

        /// <summary>
        /// A session for sid with the object it shows (friend, team or public account). With
        /// addToList the session also enters the list: an existing one takes the new content, time
        /// and state, a new one is added; either way it is placed at index, or at its sorted place
        /// when index is -1.
        /// </summary>
        public static Session CreateSession(string sid, SessionType type, string content = null, DateTime time = default(DateTime),
            SendState state = SendState.kMsgStateNone, int index = -1, bool addToList = false)
        {
            if (string.IsNullOrWhiteSpace(sid))
            {
                return null;
            }

            SessionDataSet ds = DataSet;
            Session session = null;
            if (addToList && ds != null && ds.SessionDictionary != null)
            {
                session = ds.SessionDictionary.TryGetValue(sid);
            }
            if (session == null)
            {
                session = new Session();
                session.Sid = sid;
                session.SessionType = type;
                session.Object = CreateSessionObject(sid, type);
            }
            if (content != null)
            {
                session.Content = content;
            }
            if (time != default(DateTime))
            {
                session.TimeTag = time;
            }
            session.SendState = state;

            if (addToList && ds != null && ds.SessionDictionary != null && ds.SessionCollection != null)
            {
                ds.SessionDictionary[sid] = session;
                ds.SessionCollection.Remove(session);
                ds.SessionCollection.AddSession(session, index >= 0 ? index : ds.SessionCollection.FirstOrDefault(session));
            }
            return session;
        }

        private static object CreateSessionObject(string sid, SessionType type)
        {
            if (sid == Constant.kFileTransAccount)
            {
                return Constant.kFileTrans;
            }
            switch (type)
            {
                case SessionType.kSessionTypeDouble:
                    UserService user_service = DataCenter.GetService<UserService>();
                    Friend friend = null;
                    if (user_service != null && user_service.DataSet.FriendCollection != null)
                    {
                        friend = user_service.DataSet.FriendCollection.TryGetValue(sid);
                    }
                    return friend ?? Friend.Create(sid);
                case SessionType.kSessionTypeTeam:
                    // A team chat shows TeamService's team, which its handlers reload in place on a
                    // rename or a member's change. A team it does not hold yet is added to it, so the
                    // team it learns of later is this one.
                    TeamService team_service = DataCenter.GetService<TeamService>();
                    if (team_service != null && team_service.DataSet.TeamCollection != null)
                    {
                        Team team = team_service.DataSet.TeamCollection.TryGetValue(sid);
                        if (team == null)
                        {
                            team = Team.Create(sid);
                            team_service.DataSet.TeamCollection[sid] = team;
                        }
                        return team;
                    }
                    return Team.Create(sid);
                case SessionType.kSessionTypePublic:
                    PublicAccountService pa_service = DataCenter.GetService<PublicAccountService>();
                    if (pa_service != null && pa_service.DataSet.PublicAccountCollection != null)
                    {
                        return pa_service.DataSet.PublicAccountCollection.FindPublicAccountByID(sid);
                    }
                    return null;
                default:
                    // Phone-book, SMS and system sessions get their object from whoever owns it
                    // (AddressBookHelper attaches the phone-book contact).
                    return null;
            }
        }

        public static Session FindSession(string sid)
        {
            SessionDataSet ds = DataSet;
            if (ds == null || ds.SessionDictionary == null || string.IsNullOrEmpty(sid))
            {
                return null;
            }
            return ds.SessionDictionary.TryGetValue(sid);
        }

        /// <summary>
        /// The line the list shows for a message: the type label or text (MsgHelper), and in a
        /// team the sender's name before it when someone else sent it.
        /// </summary>
        public static string FilterMessage(string sid, SessionType type, string sender_id, string content, uint content_type)
        {
            string text = MsgHelper.SimplifySessionMsg(content, content_type, sender_id);
            if (type == SessionType.kSessionTypeTeam && !string.IsNullOrEmpty(sender_id) && !UsersHelper.IsSelf(sender_id))
            {
                string name = TeamProvider.GetTeamShowname(sid, sender_id);
                if (!string.IsNullOrEmpty(name))
                {
                    text = name + ": " + text;
                }
            }
            return text;
        }

        /// <summary>
        /// The object a card message shows: the user or public account its body names, or null
        /// for a tip line or a body that cannot be read.
        /// </summary>
        public static object GetSessionCardObject(string msgBody)
        {
            IDictionary<string, object> body = Json.JsonParser.FromJson(msgBody);
            if (body == null)
            {
                return null;
            }

            object value;
            string id = body.TryGetValue(Constant.kCardID, out value) && value != null ? Convert.ToString(value) : null;
            if (string.IsNullOrEmpty(id))
            {
                return null;
            }
            uint card_type = body.TryGetValue(Constant.kCardType, out value) && value != null ? Convert.ToUInt32(value) : 0;

            switch (card_type)
            {
                case (uint)CardBlockType.kCardBlockTypeUser:
                    UserService user_service = DataCenter.GetService<UserService>();
                    if (user_service != null && user_service.DataSet.FriendCollection != null)
                    {
                        Friend friend = user_service.DataSet.FriendCollection.TryGetValue(id);
                        if (friend != null)
                        {
                            return friend;
                        }
                    }
                    return UsersHelper.Create(id);
                case (uint)CardBlockType.kCardBlockTypePublicAccount:
                    PublicAccountService pa_service = DataCenter.GetService<PublicAccountService>();
                    if (pa_service != null && pa_service.DataSet.PublicAccountCollection != null)
                    {
                        return pa_service.DataSet.PublicAccountCollection.FindPublicAccountByID(id);
                    }
                    return null;
                default:
                    return null;
            }
        }

        #endregion

        #region 删除

        /// <summary>
        /// Takes the session out of the list (and out of the folded public accounts). With
        /// deleteMsgLog its stored messages go too; with save the list is saved afterwards. A null
        /// session does nothing.
        /// </summary>
        public static void RemoveSession(Session session, bool deleteMsgLog = false, bool save = true)
        {
            if (session == null)
            {
                return;
            }
            SessionDataSet ds = DataSet;
            if (ds == null)
            {
                return;
            }

            if (ds.SessionDictionary != null)
            {
                Session stored = ds.SessionDictionary.TryGetValue(session.Sid);
                if (stored == session)
                {
                    ds.SessionDictionary.Remove(session.Sid);
                }
            }
            if (ds.SessionCollection != null)
            {
                ds.SessionCollection.Remove(session);
            }
            if (ds.FoldedPublicAccountsSessions != null && ds.FoldedPublicAccountsSessions.Remove(session))
            {
                UpdateFoldSession(ds);
            }

            if (deleteMsgLog)
            {
                MsgLogProvider.SetMessagesDeleted(session.Sid, (MsgLogType)(int)session.SessionType);
            }
            if (save)
            {
                var task = SaveSessions();
            }
        }

        public static void RemoveSession(string sid, SessionType type, bool deleteMsgLog, bool save)
        {
            Session session = FindSession(sid);
            if (session != null && session.SessionType == type)
            {
                RemoveSession(session, deleteMsgLog, save);
            }
        }

        public static void RemovePASession(string pid, bool deleteMsgLog, bool save)
        {
            Session session = FindSession(pid);
            if (session != null && session.SessionType == SessionType.kSessionTypePublic)
            {
                RemoveSession(session, deleteMsgLog, save);
            }
        }

        /// <summary>
        /// The fold card follows the folded accounts: it goes when the last one goes.
        /// </summary>
        private static void UpdateFoldSession(SessionDataSet ds)
        {
            if (ds.SessionCollection == null || ds.FoldedPublicAccountsSessions.Count > 0)
            {
                return;
            }
            Session fold = ds.SessionCollection.FirstOrDefault(s => s is FoldPASession);
            if (fold != null)
            {
                ds.SessionCollection.Remove(fold);
            }
        }

        #endregion

        #region 置顶、未读

        /// <summary>
        /// Pins or unpins the session, moves it to its new place and saves the list.
        /// </summary>
        public static void PlaceOnTop(Session session, bool onTop)
        {
            if (session == null)
            {
                return;
            }
            session.PlacedOnTop = onTop;
            session.PlacedOnTopTime = onTop ? DateTime.Now : default(DateTime);

            SessionDataSet ds = DataSet;
            if (ds != null && ds.SessionCollection != null && ds.SessionCollection.Remove(session))
            {
                ds.SessionCollection.AddSession(session, ds.SessionCollection.FirstOrDefault(session));
            }
            var task = SaveSessions();
        }

        public static uint GetTotalUnread()
        {
            SessionDataSet ds = DataSet;
            if (ds == null || ds.SessionDictionary == null)
            {
                return 0;
            }
            uint total = 0;
            foreach (Session session in ds.SessionDictionary.Values)
            {
                total += session.UnRead;
            }
            return total;
        }

        public static void SetCurrentSessionRead()
        {
            SessionDataSet ds = DataSet;
            if (ds != null && ds.CurrentSession != null)
            {
                ds.CurrentSession.UnRead = 0;
                ds.RaiseUnReadChanged();
            }
        }

        /// <summary>
        /// Shows the file-transfer session (to and from the user's own PC client) in the list.
        /// </summary>
        public static void RefreshFiletrans()
        {
            Session session = FindSession(Constant.kFileTransAccount);
            if (session == null)
            {
                CreateSession(Constant.kFileTransAccount, SessionType.kSessionTypeDouble, string.Empty, DateTime.Now, SendState.kMsgStateNone, -1, true);
            }
            else
            {
                session.Object = Constant.kFileTrans;
            }
        }

        #endregion

        #region 保存与读取

        /// <summary>
        /// The list as last saved, each session with its object and its last stored message.
        /// An empty dictionary when nothing was saved or the file cannot be read.
        /// </summary>
        public static async Task<SessionDictionary> LoadSessions()
        {
            SessionDictionary dictionary = new SessionDictionary();
            List<LocalSession> saved = null;
            try
            {
                StorageFile file = await StoreFolderAccess.LocalUserFolder.GetFileAsync(kSessionsFileName);
                if (file != null)
                {
                    using (Stream stream = await StoreFileAccess.OpenStreamForReadAsync(file))
                    {
                        var serializer = new DataContractJsonSerializer(typeof(List<LocalSession>));
                        saved = serializer.ReadObject(stream) as List<LocalSession>;
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.LogApp("LoadSessions Err:{0}", ex.Message);
            }

            if (saved == null)
            {
                return dictionary;
            }

            foreach (LocalSession local in saved)
            {
                if (string.IsNullOrWhiteSpace(local.Sid) || dictionary.ContainsKey(local.Sid))
                {
                    continue;
                }
                Session session = CreateSession(local.Sid, local.SessionType);
                session.UnRead = local.UnRead;
                session.PlacedOnTop = local.PlacedOnTop;
                session.PlacedOnTopTime = new DateTime(local.PlacedOnTopTime);
                session.TimeTag = new DateTime(local.Timetag);

                MsgLog last = default(MsgLog);
                if (MsgLogProvider.QueryLastMessage(local.Sid, (int)local.SessionType, ref last) && last.uuid_ != null)
                {
                    session.Content = FilterMessage(local.Sid, local.SessionType, last.msg_from_uid_, last.msg_body_, last.msg_content_type_);
                    session.TimeTag = last.msg_time_.ToDateTime();
                    session.LastMsgId = last.uuid_;
                }
                dictionary[local.Sid] = session;
            }
            return dictionary;
        }

        /// <summary>
        /// Saves what LocalSession keeps of every session in the list (a full snapshot).
        /// </summary>
        public static async Task SaveSessions()
        {
            SessionDataSet ds = DataSet;
            if (ds == null || ds.SessionDictionary == null)
            {
                return;
            }

            List<LocalSession> sessions = ds.SessionDictionary.Values.Select(s => new LocalSession(s)).ToList();
            try
            {
                StorageFile file = await StoreFolderAccess.LocalUserFolder.CreateFileAsync(kSessionsFileName, CreationCollisionOption.ReplaceExisting);
                using (Stream stream = await StoreFileAccess.OpenStreamForWriteAsync(file))
                {
                    var serializer = new DataContractJsonSerializer(typeof(List<LocalSession>));
                    serializer.WriteObject(stream, sessions);
                }
            }
            catch (Exception ex)
            {
                LogHelper.LogApp("SaveSessions Err:{0}", ex.Message);
            }
        }

        #endregion
    }
}
