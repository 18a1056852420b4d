// Stands in for the messaging engine's MsgLogProvider (the maker's native component, which can't be
// had). Keeps the message log in memory: every message saved, sent or received, per signed-in account
// and session, with its status and sub-status; the queries read the signed-in account's log back
// newest first.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json;

namespace nbiz.provider
{
    public static class MsgLogProvider
    {
        private sealed class Entry
        {
            public string Owner;
            public string SessionId;
            public uint LogType;
            public Property Msg;
            public string Uuid;
            public uint Time;
            public uint Status;
            public uint SubStatus;
            public long Serial;
        }

        private static readonly object gate_ = new object();
        private static readonly List<Entry> entries_ = new List<Entry>();
        private static readonly Dictionary<string, Entry> by_uuid_ = new Dictionary<string, Entry>(StringComparer.OrdinalIgnoreCase);
        private static long next_serial_ = 1;

        // Stores a message of the session sid. type is the session (or log) kind it is kept under,
        // status and sub_status its MsgLogStatus and MsgLogSubStatus values. A message whose id is
        // already stored is replaced in place (same serial).
        public static bool SaveMsgLog(Property msg, string sid, uint type, uint status, uint sub_status)
        {
            if (msg == null || string.IsNullOrEmpty(sid))
            {
                return false;
            }
            string owner = PrilalixCoreProvider.GetUid();
            Property copy = msg.Clone();
            string uuid = copy.get_string((uint)MsgLogKeyTypes.EMsgID);
            if (string.IsNullOrEmpty(uuid))
            {
                uuid = Guid.NewGuid().ToString("N");
                copy.put_string((uint)MsgLogKeyTypes.EMsgID, uuid);
            }
            uint time = copy.get_uint32((uint)MsgLogKeyTypes.ETimeStamp);
            if (time == 0)
            {
                time = Now();
                copy.put_uint32((uint)MsgLogKeyTypes.ETimeStamp, time);
            }
            lock (gate_)
            {
                Entry e;
                if (!by_uuid_.TryGetValue(uuid, out e))
                {
                    e = new Entry { Uuid = uuid, Serial = next_serial_++ };
                    entries_.Add(e);
                    by_uuid_[uuid] = e;
                }
                e.Owner = owner;
                e.SessionId = sid;
                e.LogType = type;
                e.Msg = copy;
                e.Time = time;
                e.Status = status;
                e.SubStatus = sub_status;
            }
            return true;
        }

        // The newest message of the session; false (msg untouched) when it has none.
        public static bool QueryLastMessage(string sid, int type, ref MsgLog msg)
        {
            lock (gate_)
            {
                Entry last = Matching(sid, (uint)type).LastOrDefault();
                if (last == null)
                {
                    return false;
                }
                msg = ToMsgLog(last);
                return true;
            }
        }

        // Up to count messages of the session, newest first, starting at the cursor: serial 0 means
        // from the newest; with time 0 the message with that serial is included (first page), else
        // only older ones (next page).
        public static bool QueryLogs(string sid, int type, uint count, long serial, long time, IList<MsgLog> logs)
        {
            if (string.IsNullOrEmpty(sid) || logs == null)
            {
                return false;
            }
            lock (gate_)
            {
                IEnumerable<Entry> found = Matching(sid, (uint)type);
                if (serial != 0)
                {
                    found = time == 0 ? found.Where(e => e.Serial <= serial) : found.Where(e => e.Serial < serial);
                }
                foreach (Entry e in found.Reverse().Take((int)Math.Min(count, int.MaxValue)))
                {
                    logs.Add(ToMsgLog(e));
                }
            }
            return true;
        }

        // Every message of the session with the given content type, newest first.
        public static bool QueryLogsByMsgLogContentType(string sid, int type, int content_type, IList<MsgLog> logs)
        {
            if (string.IsNullOrEmpty(sid) || logs == null)
            {
                return false;
            }
            lock (gate_)
            {
                foreach (Entry e in Matching(sid, (uint)type).Reverse())
                {
                    if (e.Msg.get_uint32((uint)MsgLogKeyTypes.EType) == (uint)content_type)
                    {
                        logs.Add(ToMsgLog(e));
                    }
                }
            }
            return true;
        }

        // A copy of the stored message; an empty Property when the id is unknown.
        public static Property GetMsgByUUID(string uuid)
        {
            lock (gate_)
            {
                Entry e;
                if (string.IsNullOrEmpty(uuid) || !by_uuid_.TryGetValue(uuid, out e))
                {
                    return new Property();
                }
                return e.Msg.Clone();
            }
        }

        // Reads the unsigned number under key from a JSON message body.
        public static bool GetMsgParamUintValue(string body, string key, ref uint value)
        {
            if (string.IsNullOrEmpty(body) || string.IsNullOrEmpty(key))
            {
                return false;
            }
            try
            {
                using (JsonDocument doc = JsonDocument.Parse(body))
                {
                    JsonElement v;
                    if (doc.RootElement.ValueKind != JsonValueKind.Object || !doc.RootElement.TryGetProperty(key, out v))
                    {
                        return false;
                    }
                    uint n;
                    if (v.ValueKind == JsonValueKind.Number && v.TryGetUInt32(out n))
                    {
                        value = n;
                        return true;
                    }
                    if (v.ValueKind == JsonValueKind.String && uint.TryParse(v.GetString(), out n))
                    {
                        value = n;
                        return true;
                    }
                    return false;
                }
            }
            catch (JsonException)
            {
                return false;
            }
        }

        // Deleting (MsgLogStatus_DelPending) takes the message out of the log; any other status is
        // recorded on it.
        public static bool SetMsglogStatus(string uuid, MsgLogStatus status)
        {
            lock (gate_)
            {
                Entry e;
                if (string.IsNullOrEmpty(uuid) || !by_uuid_.TryGetValue(uuid, out e))
                {
                    return false;
                }
                if (status == MsgLogStatus.MsgLogStatus_DelPending)
                {
                    entries_.Remove(e);
                    by_uuid_.Remove(uuid);
                }
                else
                {
                    e.Status = (uint)status;
                }
                return true;
            }
        }

        public static bool SetMsglogSubStatus(string uuid, MsgLogSubStatus sub_status)
        {
            lock (gate_)
            {
                Entry e;
                if (string.IsNullOrEmpty(uuid) || !by_uuid_.TryGetValue(uuid, out e))
                {
                    return false;
                }
                e.SubStatus = (uint)sub_status;
                return true;
            }
        }

        // Records the uploaded media's url (EParam2 of msg) on the stored message.
        public static bool SetMsglogParam2(string uuid, Property msg)
        {
            if (msg == null)
            {
                return false;
            }
            lock (gate_)
            {
                Entry e;
                if (string.IsNullOrEmpty(uuid) || !by_uuid_.TryGetValue(uuid, out e))
                {
                    return false;
                }
                e.Msg.put_string((uint)MsgLogKeyTypes.EParam2, msg.get_string((uint)MsgLogKeyTypes.EParam2));
                return true;
            }
        }

        // Deletes every message of the session kept under type.
        public static bool SetMessagesDeleted(string sid, MsgLogType type)
        {
            lock (gate_)
            {
                List<Entry> gone = Matching(sid, (uint)type).ToList();
                foreach (Entry e in gone)
                {
                    entries_.Remove(e);
                    by_uuid_.Remove(e.Uuid);
                }
                return gone.Count > 0;
            }
        }

        // Deletes the signed-in account's whole message history.
        public static void ClearMsgLog()
        {
            string owner = PrilalixCoreProvider.GetUid();
            lock (gate_)
            {
                foreach (Entry e in entries_.Where(x => x.Owner == owner).ToList())
                {
                    entries_.Remove(e);
                    by_uuid_.Remove(e.Uuid);
                }
            }
            SessionProvider.ResetSessions();
        }

        // ---- engine side ----

        internal static bool Exists(string uuid)
        {
            lock (gate_)
            {
                return !string.IsNullOrEmpty(uuid) && by_uuid_.ContainsKey(uuid);
            }
        }

        // The session a stored message is kept in.
        internal static bool TryGetSession(string uuid, out string sid, out uint type)
        {
            lock (gate_)
            {
                Entry e;
                if (string.IsNullOrEmpty(uuid) || !by_uuid_.TryGetValue(uuid, out e))
                {
                    sid = null;
                    type = 0;
                    return false;
                }
                sid = e.SessionId;
                type = e.LogType;
                return true;
            }
        }

        // Whether uuid is the newest message of its session.
        internal static bool IsLastOfSession(string uuid)
        {
            lock (gate_)
            {
                Entry e;
                if (string.IsNullOrEmpty(uuid) || !by_uuid_.TryGetValue(uuid, out e))
                {
                    return false;
                }
                Entry last = Matching(e.SessionId, e.LogType).LastOrDefault();
                return last == e;
            }
        }

        // Marks the messages the peer sent in the session, up to and including upto_uuid (all when
        // it is empty or unknown), as read. Returns how many changed.
        internal static int MarkPeerMessagesRead(string sid, uint type, string self_uid, string upto_uuid)
        {
            lock (gate_)
            {
                Entry upto = null;
                if (!string.IsNullOrEmpty(upto_uuid))
                {
                    by_uuid_.TryGetValue(upto_uuid, out upto);
                }
                int changed = 0;
                foreach (Entry e in Matching(sid, type))
                {
                    if (upto != null && e.Serial > upto.Serial)
                    {
                        break;
                    }
                    string from = e.Msg.get_string((uint)MsgLogKeyTypes.ESenderID);
                    if (from != self_uid && e.Status != (uint)MsgLogStatus.MsgLogStatus_Read)
                    {
                        e.Status = (uint)MsgLogStatus.MsgLogStatus_Read;
                        changed++;
                    }
                }
                return changed;
            }
        }

        // Moves the receipt mark of the session to the newest of my sent messages up to upto_uuid.
        internal static string MarkReceipted(string sid, uint type, string self_uid, string upto_uuid)
        {
            lock (gate_)
            {
                Entry upto = null;
                if (!string.IsNullOrEmpty(upto_uuid))
                {
                    by_uuid_.TryGetValue(upto_uuid, out upto);
                }
                Entry marked = null;
                foreach (Entry e in Matching(sid, type))
                {
                    if (upto != null && e.Serial > upto.Serial)
                    {
                        break;
                    }
                    if (e.Msg.get_string((uint)MsgLogKeyTypes.ESenderID) != self_uid)
                    {
                        continue;
                    }
                    if (e.Status == (uint)MsgLogStatus.MsgLogStatus_SentReceipt)
                    {
                        e.Status = (uint)MsgLogStatus.MsgLogStatus_SendSucc;
                    }
                    if (e.Status == (uint)MsgLogStatus.MsgLogStatus_SendSucc)
                    {
                        marked = e;
                    }
                }
                if (marked == null)
                {
                    return null;
                }
                marked.Status = (uint)MsgLogStatus.MsgLogStatus_SentReceipt;
                return marked.Uuid;
            }
        }

        internal static uint Now()
        {
            return (uint)DateTimeOffset.UtcNow.ToUnixTimeSeconds();
        }

        // Messages of a team, of a public account and of a person are kept apart even when their
        // ids look alike; within a person's chat every kind (text, voice, system tips) shows.
        private static int Family(uint type)
        {
            if (type == (uint)SessionType.kSessionTypeTeam)
            {
                return 1;
            }
            if (type == (uint)SessionType.kSessionTypePublic)
            {
                return 2;
            }
            return 0;
        }

        // The session's messages in the signed-in account's log, oldest first. Caller holds gate_.
        private static IEnumerable<Entry> Matching(string sid, uint type)
        {
            int family = Family(type);
            string owner = PrilalixCoreProvider.GetUid();
            return entries_.Where(e => e.Owner == owner && string.Equals(e.SessionId, sid, StringComparison.Ordinal) && Family(e.LogType) == family);
        }

        private static MsgLog ToMsgLog(Entry e)
        {
            Property m = e.Msg;
            var param = new Dictionary<string, object>();
            AddText(param, "filename", m.get_string((uint)MsgLogKeyTypes.EMediaAttrName));
            AddText(param, "md5", m.get_string((uint)MsgLogKeyTypes.EMediaAttrMD5));
            AddText(param, "uri", m.get_string((uint)MsgLogKeyTypes.EParam2));
            AddText(param, "mimetype", m.get_string((uint)MsgLogKeyTypes.EMediaHttpContentType));
            AddText(param, "extend", m.get_string((uint)MsgLogKeyTypes.EMediaExtendParam));
            uint size = m.get_uint32((uint)MsgLogKeyTypes.EMediaAttrSize);
            if (size > 0)
            {
                param["size"] = size;
            }
            int duration = m.get_int32((uint)MsgLogKeyTypes.EMediaAttrDuration);
            if (duration > 0)
            {
                param["duration"] = duration;
            }
            if (m.get_int32((uint)MsgLogKeyTypes.EMediaAttrHDFlag) > 0)
            {
                param["hd"] = true;
            }
            return new MsgLog
            {
                id_ = e.SessionId,
                msg_from_uid_ = m.get_string((uint)MsgLogKeyTypes.ESenderID),
                msg_body_ = m.get_string((uint)MsgLogKeyTypes.EBody),
                msg_content_type_ = m.get_uint32((uint)MsgLogKeyTypes.EType),
                uuid_ = e.Uuid,
                msg_time_ = e.Time,
                msg_type_ = e.LogType,
                serial_ = e.Serial,
                msg_param_ = JsonSerializer.Serialize(param),
                msg_status_ = e.Status,
                msg_sub_status_ = e.SubStatus,
            };
        }

        private static void AddText(Dictionary<string, object> param, string key, string value)
        {
            if (!string.IsNullOrEmpty(value))
            {
                param[key] = value;
            }
        }

        // ---- kept across runs (EngineStore): every message with its status ----

        internal static JsonElement Keep()
        {
            lock (gate_)
            {
                return EngineStore.ToJson((entries_, next_serial_));
            }
        }

        internal static void Restore(JsonElement kept)
        {
            var (entries, next_serial) = EngineStore.FromJson<(List<Entry>, long)>(kept);
            lock (gate_)
            {
                foreach (Entry e in entries)
                {
                    entries_.Add(e);
                    by_uuid_[e.Uuid] = e;
                }
                next_serial_ = next_serial;
            }
        }
    }
}
