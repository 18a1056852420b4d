// Stands in for the messaging engine's VoicemsgProvider (the maker's native component, which can't be
// had). Leaves voice messages for a peer within the service's daily free allowance, keeps the count
// used today and answers through the callbacks the client registered, a round trip after the call
// (EngineQueue).
using System;
using System.Collections.Generic;
using System.Text.Json;

namespace nbiz.provider
{
    public static class VoicemsgProvider
    {
        // the service's daily free voice message allowance
        private const uint kVoiceMsgPerDay = 5;
        // the answer code for "today's allowance is used up"
        private const int kQuotaUsedUp = 2;

        private static readonly object gate_ = new object();
        private static DateTime day_ = DateTime.MinValue;
        // the allowance used today, per account (it is the account's, not the device's)
        private static readonly Dictionary<string, uint> used_ = new Dictionary<string, uint>();
        private static string current_session_id_;

        private static Action<VoiceMsgQuotaParam> quota_cb_;
        private static Action<string, VoiceMsgSendParam> send_cb_;
        private static Action<VoiceMsgAnswerParam> answer_cb_;
        private static Action<string, VoiceMsgFeedbackParam> feedback_cb_;
        private static Action<VoiceMsgRequestParam> request_cb_;

        public static void SetVoiceMsgQuotaCallback(Action<VoiceMsgQuotaParam> cb) { quota_cb_ = cb; }
        public static void SetVoiceMsgSendCallback(Action<string, VoiceMsgSendParam> cb) { send_cb_ = cb; }
        public static void SetVoiceMsgAnswerCallback(Action<VoiceMsgAnswerParam> cb) { answer_cb_ = cb; }
        public static void SetVoiceMsgFeedbackCallback(Action<string, VoiceMsgFeedbackParam> cb) { feedback_cb_ = cb; }
        public static void SetVoiceMsgRequestCallback(Action<VoiceMsgRequestParam> cb) { request_cb_ = cb; }

        public static void SetCurrentSessionID(string sid)
        {
            lock (gate_)
            {
                current_session_id_ = sid;
            }
        }

        // Sends the voice message (EBody the recording's url, ETimeStamp its length) to the peer named
        // by EReceiverID (or ESenderID for a team-system answer). One of today's allowance is used on
        // success; the stored message gets the result as its status (timed out without a network).
        public static void InvokeSendVoiceMsg(string client_msg_id, Property msg)
        {
            if (msg == null)
            {
                return;
            }
            string to = msg.get_string((uint)MsgLogKeyTypes.EReceiverID);
            if (string.IsNullOrEmpty(to))
            {
                to = msg.get_string((uint)MsgLogKeyTypes.ESenderID);
            }
            string self = PrilalixCoreProvider.GetUid();
            int code;
            if (string.IsNullOrEmpty(self) || !ToolProvider.IsBizNetworkConnected())
            {
                code = (int)ResponseCode.kResponseTimeout;
            }
            else if (string.IsNullOrEmpty(to) || string.IsNullOrEmpty(msg.get_string((uint)MsgLogKeyTypes.EBody)))
            {
                code = (int)ResponseCode.YxIdInvalid;
            }
            else
            {
                lock (gate_)
                {
                    RollDay();
                    if (Used(self) >= kVoiceMsgPerDay)
                    {
                        code = kQuotaUsedUp;
                    }
                    else
                    {
                        used_[self] = Used(self) + 1;
                        code = (int)ResponseCode.kResponseCodeSuccess;
                    }
                }
            }
            string sid;
            uint type;
            if (!MsgLogProvider.TryGetSession(client_msg_id, out sid, out type))
            {
                sid = to;
            }
            bool ok = code == (int)ResponseCode.kResponseCodeSuccess;
            MsgLogProvider.SetMsglogStatus(client_msg_id, ok ? MsgLogStatus.MsgLogStatus_SendSucc : MsgLogStatus.MsgLogStatus_SendFailed);
            var p = new VoiceMsgSendParam
            {
                session_id_ = sid,
                msg_id_ = client_msg_id,
                result_code_ = code,
                time_tag_ = (int)MsgLogProvider.Now(),
                last_msg_ = MsgLogProvider.IsLastOfSession(client_msg_id),
            };
            EngineQueue.Answer(() => send_cb_, sid, p);
        }

        public static void InvokeGetVoiceMsgQuota()
        {
            var p = new VoiceMsgQuotaParam();
            lock (gate_)
            {
                RollDay();
                p.quota_ = kVoiceMsgPerDay;
                p.balance_ = kVoiceMsgPerDay - Math.Min(Used(PrilalixCoreProvider.GetUid()), kVoiceMsgPerDay);
            }
            p.result_code_ = string.IsNullOrEmpty(PrilalixCoreProvider.GetUid()) ? (int)ResponseCode.kResponseTimeout : (int)ResponseCode.kResponseCodeSuccess;
            EngineQueue.Answer(() => quota_cb_, p);
        }

        // Asks whether a voice message may be left in the session: 200 with the count left today, or
        // "used up" when none is.
        public static void InvokeRequestSendVoiceMsg(string sid)
        {
            var p = new VoiceMsgRequestParam { session_id_ = sid };
            lock (gate_)
            {
                RollDay();
                p.remain_message_count_ = (int)(kVoiceMsgPerDay - Math.Min(Used(PrilalixCoreProvider.GetUid()), kVoiceMsgPerDay));
            }
            if (string.IsNullOrEmpty(PrilalixCoreProvider.GetUid()))
            {
                p.result_code_ = (int)ResponseCode.kResponseTimeout;
            }
            else
            {
                p.result_code_ = p.remain_message_count_ > 0 ? (int)ResponseCode.kResponseCodeSuccess : kQuotaUsedUp;
            }
            EngineQueue.Answer(() => request_cb_, p);
        }

        private static void RollDay()
        {
            DateTime today = DateTime.UtcNow.Date;
            if (today != day_)
            {
                day_ = today;
                used_.Clear();
            }
        }

        // Caller holds gate_. What the account used of today's allowance.
        private static uint Used(string uid)
        {
            uint used;
            return uid != null && used_.TryGetValue(uid, out used) ? used : 0;
        }

        // ---- kept across runs (EngineStore): today's voice-message allowance used ----

        internal static JsonElement Keep()
        {
            lock (gate_)
            {
                return EngineStore.ToJson((day_, used_));
            }
        }

        internal static void Restore(JsonElement kept)
        {
            var (day, used) = EngineStore.FromJson<(DateTime, Dictionary<string, uint>)>(kept);
            lock (gate_)
            {
                day_ = day;
                foreach (var kv in used)
                {
                    used_[kv.Key] = kv.Value;
                }
            }
        }
    }
}
