// Stands in for the messaging engine's SessionProvider (the maker's native component, which can't be
// had). Sends chat messages, receipts, typing notices and SMS for the signed-in account and answers
// through the callbacks the client registered, a round trip after the call (EngineQueue). It keeps each
// session's unread count and last message, the open session, and today's free SMS allowance.
using System;
using System.Collections.Generic;
using System.Text.Json;

namespace nbiz.provider
{
    public static class SessionProvider
    {
        // the service's daily free SMS allowance
        private const uint kFreeSmsPerDay = 10;

        private sealed class SessionState
        {
            public uint Type;
            public uint Unread;
            public string LastMsgId;
            public TypingType TypingSent;
        }

        private static readonly object gate_ = new object();
        private static readonly Dictionary<string, SessionState> sessions_ = new Dictionary<string, SessionState>();
        private static string current_session_id_;
        private static DateTime sms_day_ = DateTime.MinValue;
        // the allowance used today, per account (it is the account's, not the device's)
        private static readonly Dictionary<string, uint> sms_used_ = new Dictionary<string, uint>();

        private static Action<ReceiveMsgParam> receive_msg_cb_;
        private static Action<UpdateSessionListParam> update_session_list_cb_;
        private static Action<PublicAccountMsgParam> receive_pa_msg_cb_;
        private static Action<SendMsgAckParam> send_msg_ack_cb_;
        private static Action<ReceiptParam> receipt_cb_;
        private static Action<GetInviteSMSContentParam> invite_sms_content_cb_;
        private static Action<SessionParam> delete_session_cb_;
        private static Action<SessionParam> read_session_cb_;
        private static Action<SMSQuotaParam> sms_quota_cb_;
        private static Action<TypingParam> typing_cb_;

        public static void SetReceiveSessionMsgCallback(Action<ReceiveMsgParam> cb) { receive_msg_cb_ = cb; }
        public static void SetUpdateSessionListCallback(Action<UpdateSessionListParam> cb) { update_session_list_cb_ = cb; }
        public static void SetReceivePAMessageCallback(Action<PublicAccountMsgParam> cb) { receive_pa_msg_cb_ = cb; }
        public static void SetSendMsgAckCallBack(Action<SendMsgAckParam> cb) { send_msg_ack_cb_ = cb; }
        public static void SetReceiptCallBack(Action<ReceiptParam> cb) { receipt_cb_ = cb; }
        public static void SetGetInviteSMSContentCallback(Action<GetInviteSMSContentParam> cb) { invite_sms_content_cb_ = cb; }
        public static void SetDeleteSessionCallback(Action<SessionParam> cb) { delete_session_cb_ = cb; }
        public static void SetReadSessionCallback(Action<SessionParam> cb) { read_session_cb_ = cb; }
        public static void SetSMSQuotaCallback(Action<SMSQuotaParam> cb) { sms_quota_cb_ = cb; }
        public static void SetTypingCallBack(Action<TypingParam> cb) { typing_cb_ = cb; }

        // The session the user has open: its incoming messages count as read.
        public static void SetCurrentSessionID(string sid)
        {
            lock (gate_)
            {
                current_session_id_ = sid;
                SessionState s;
                if (!string.IsNullOrEmpty(sid) && sessions_.TryGetValue(sid, out s))
                {
                    s.Unread = 0;
                }
            }
        }

        // Sends a chat message to the peer named by EReceiverID. The message (already saved by the
        // client, or saved here) gets the send result as its status and the ack goes to the send
        // callback: 200 when delivered, 421 when the peer does not have this user as a friend, 404 for no
        // peer or a uid no account has, 408 when no account is signed in.
        public static void InvokeSendP2PMessage(Property msg, string client_msg_id)
        {
            if (msg == null)
            {
                return;
            }
            string to = msg.get_string((uint)MsgLogKeyTypes.EReceiverID);
            string self = PrilalixCoreProvider.GetUid();
            int code;
            if (string.IsNullOrEmpty(self))
            {
                code = (int)ResponseCode.kResponseTimeout;
            }
            else if (string.IsNullOrEmpty(to) || (to != self && to != "file_trans_helper" && EngineServer.FindByUid(to) == null))
            {
                code = (int)ResponseCode.YxIdInvalid;
            }
            else if (!MayChatWith(self, to))
            {
                code = (int)ResponseCode.VerifyNeeded;
            }
            else
            {
                code = (int)ResponseCode.kResponseCodeSuccess;
            }
            Finish(msg, client_msg_id, to, (uint)SessionType.kSessionTypeDouble, code, false);
        }

        // Sends the message as SMS to each number, within today's free allowance (419 when it does not
        // cover them all; nothing is sent then).
        public static void InvokeSendSMS(IList<string> mobiles, Property msg, string receive_id, string client_msg_id)
        {
            if (msg == null)
            {
                return;
            }
            int count = 0;
            if (mobiles != null)
            {
                foreach (string m in mobiles)
                {
                    if (!string.IsNullOrWhiteSpace(m))
                    {
                        count++;
                    }
                }
            }
            string self = PrilalixCoreProvider.GetUid();
            int code;
            if (string.IsNullOrEmpty(self) || !ToolProvider.IsBizNetworkConnected())
            {
                code = (int)ResponseCode.kResponseTimeout;
            }
            else if (count == 0)
            {
                code = (int)ResponseCode.YxIdInvalid;
            }
            else
            {
                lock (gate_)
                {
                    RollSmsDay();
                    if (SmsUsed(self) + (uint)count > kFreeSmsPerDay)
                    {
                        code = 419;
                    }
                    else
                    {
                        sms_used_[self] = SmsUsed(self) + (uint)count;
                        code = (int)ResponseCode.kResponseCodeSuccess;
                    }
                }
            }
            string sid;
            uint type;
            if (!MsgLogProvider.TryGetSession(client_msg_id, out sid, out type))
            {
                sid = string.IsNullOrEmpty(receive_id) ? msg.get_string((uint)MsgLogKeyTypes.EReceiverID) : receive_id;
                type = (uint)SessionType.kSessionTypeSMS;
            }
            Finish(msg, client_msg_id, sid, type, code, true);
        }

        public static void InvokeGetSMSQuota()
        {
            var p = new SMSQuotaParam();
            lock (gate_)
            {
                RollSmsDay();
                p.quota_ = kFreeSmsPerDay;
                p.balance_ = kFreeSmsPerDay - Math.Min(SmsUsed(PrilalixCoreProvider.GetUid()), kFreeSmsPerDay);
            }
            p.code_ = string.IsNullOrEmpty(PrilalixCoreProvider.GetUid()) ? (int)ResponseCode.kResponseTimeout : (int)ResponseCode.kResponseCodeSuccess;
            EngineQueue.Answer(() => sms_quota_cb_, p);
        }

        // Tells the peer the messages up to msg_id were read: the peer's messages in the session are
        // marked read, its unread count drops to 0 and the read-session callback reports it.
        public static void InvokeSendReceipt(string sid, string msg_id)
        {
            if (string.IsNullOrEmpty(sid))
            {
                return;
            }
            string self = PrilalixCoreProvider.GetUid();
            MsgLogProvider.MarkPeerMessagesRead(sid, (uint)SessionType.kSessionTypeDouble, self, msg_id);
            lock (gate_)
            {
                SessionState s;
                if (sessions_.TryGetValue(sid, out s))
                {
                    s.Unread = 0;
                }
            }
            EngineQueue.Answer(() => read_session_cb_, new SessionParam { uid_ = sid, session_type_ = (uint)SessionType.kSessionTypeDouble });
            if (sid == self)
            {
                // a chat with oneself: the receipt comes back to this client
                string marked = MsgLogProvider.MarkReceipted(sid, (uint)SessionType.kSessionTypeDouble, self, msg_id);
                if (marked != null)
                {
                    EngineQueue.Answer(() => receipt_cb_, new ReceiptParam { uid_ = sid, msg_id_ = marked });
                }
            }
        }

        // Tells the peer what the user is doing in the input panel; a change is sent once.
        public static void InvokeSendTypingState(string sid, TypingType type)
        {
            if (string.IsNullOrEmpty(sid))
            {
                return;
            }
            lock (gate_)
            {
                SessionState s = GetOrAdd(sid, (uint)SessionType.kSessionTypeDouble);
                if (s.TypingSent == type)
                {
                    return;
                }
                s.TypingSent = type;
            }
            if (sid == PrilalixCoreProvider.GetUid())
            {
                // a chat with oneself: the notice comes back to this client
                EngineQueue.Answer(() => typing_cb_, new TypingParam { uid_ = sid, type_ = type });
            }
        }

        // ---- engine side ----

        // Records the send result on the stored message, moves the session's last message and
        // answers the send callback. Used by every kind of send (chat, SMS, team, public account).
        internal static void Finish(Property msg, string client_msg_id, string sid, uint session_type, int code, bool is_sms)
        {
            if (string.IsNullOrEmpty(client_msg_id))
            {
                client_msg_id = msg.get_string((uint)MsgLogKeyTypes.EMsgID);
            }
            uint now = MsgLogProvider.Now();
            // a chat message the client did not keep yet is kept here; a command (no body, no kind)
            // is not a chat message and is not kept
            bool chat = msg.Has((uint)MsgLogKeyTypes.EBody) || msg.Has((uint)MsgLogKeyTypes.EType);
            if (chat && !MsgLogProvider.Exists(client_msg_id))
            {
                Property copy = msg.Clone();
                copy.put_string((uint)MsgLogKeyTypes.EMsgID, client_msg_id);
                MsgLogProvider.SaveMsgLog(copy, sid, session_type, (uint)MsgLogStatus.kMsgStatusWaitSend, 0);
            }
            if (!ToolProvider.IsBizNetworkConnected())
            {
                // without a network the message never reaches the servers: no answer comes, and the
                // engine reports it among the sends that timed out ("sid#msgid")
                MsgLogProvider.SetMsglogStatus(client_msg_id, MsgLogStatus.MsgLogStatus_SendFailed);
                PrilalixCoreProvider.RaiseResendTimeout(new ResendTimeoutParam(new[] { sid + "#" + client_msg_id }));
                return;
            }
            bool ok = code == (int)ResponseCode.kResponseCodeSuccess;
            MsgLogProvider.SetMsglogStatus(client_msg_id, ok ? MsgLogStatus.MsgLogStatus_SendSucc : MsgLogStatus.MsgLogStatus_SendFailed);
            bool last = MsgLogProvider.IsLastOfSession(client_msg_id);
            if (last)
            {
                lock (gate_)
                {
                    GetOrAdd(sid, session_type).LastMsgId = client_msg_id;
                }
            }
            var ack = new SendMsgAckParam
            {
                uid_or_tid_ = sid,
                client_msg_id_ = client_msg_id,
                send_result_code_ = code,
                session_type_ = session_type,
                timetag_ = (int)now,
                last_msg_ = last,
                is_sms_ = is_sms,
            };
            EngineQueue.Answer(() => send_msg_ack_cb_, ack);
        }

        internal static void ResetSessions()
        {
            lock (gate_)
            {
                sessions_.Clear();
            }
        }

        // The servers let a chat message through to oneself, to the file-transfer helper, and to a
        // peer who has this user as a friend (421 otherwise: the client asks to send a friend request).
        private static bool MayChatWith(string self, string to)
        {
            if (to == self || to == "file_trans_helper")
            {
                return true;
            }
            EngineAccount peer = EngineServer.FindByUid(to);
            lock (EngineServer.Sync)
            {
                return peer != null && peer.IsFriend(self);
            }
        }

        private static void RollSmsDay()
        {
            DateTime today = DateTime.UtcNow.Date;
            if (today != sms_day_)
            {
                sms_day_ = today;
                sms_used_.Clear();
            }
        }

        // Caller holds gate_. What the account used of today's SMS allowance.
        private static uint SmsUsed(string uid)
        {
            uint used;
            return uid != null && sms_used_.TryGetValue(uid, out used) ? used : 0;
        }

        private static SessionState GetOrAdd(string sid, uint type)
        {
            SessionState s;
            if (!sessions_.TryGetValue(sid, out s))
            {
                s = new SessionState { Type = type };
                sessions_[sid] = s;
            }
            return s;
        }

        // ---- kept across runs (EngineStore): the sessions' unread counts and last messages, and today's SMS allowance used ----

        internal static JsonElement Keep()
        {
            lock (gate_)
            {
                return EngineStore.ToJson((sessions_, sms_day_, sms_used_));
            }
        }

        internal static void Restore(JsonElement kept)
        {
            var (sessions, sms_day, sms_used) = EngineStore.FromJson<(Dictionary<string, SessionState>, DateTime, Dictionary<string, uint>)>(kept);
            lock (gate_)
            {
                foreach (var kv in sessions)
                {
                    sessions_[kv.Key] = kv.Value;
                }
                sms_day_ = sms_day;
                foreach (var kv in sms_used)
                {
                    sms_used_[kv.Key] = kv.Value;
                }
            }
        }
    }
}
