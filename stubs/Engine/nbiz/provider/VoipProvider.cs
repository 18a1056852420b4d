// Stands in for the messaging engine's VoipProvider (the maker's native component, which can't be
// had). The call service: per user, the call permission, this month's free call allowance (the only
// minutes there are: bought minutes answer unpaid) and what was used of it, the call account, and
// the call history. Placing a call through the carrier is a device's and a carrier's matter that
// can't be had here: each call is checked (bound phone, number, minutes left), recorded in the
// history and its states reported through the callbacks the client registered (placed, then ended;
// with no carrier it never connects, so it ends at length 0 and uses no minutes).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using System.Text.Json;

namespace nbiz.provider
{
    public static class VoipProvider
    {
        // the service's free monthly allowance (minutes); overseas minutes can only be bought
        private const int kFreeInlandMinutes = 60;
        private const int kFreeConfMinutes = 60;
        // the answer to a call with no minutes left (the client offers a direct call or top-up)
        private const int kNoMinutesLeft = 8001;
        private const int kOk = 200;
        private const int kTimeout = 408;
        // what a minute of a carrier call costs at the carrier's rate, for the savings summary
        private const double kCarrierRatePerMinute = 0.15;

        private sealed class UserState
        {
            public DateTime Month;
            public int InlandUsedSeconds;
            public int ConfUsedSeconds;
            public bool PermissionFetched;
            public int PresentedAt;
            public string CallPassword;
            public readonly List<YXCallRecord> Records = new List<YXCallRecord>();
        }

        private static readonly object gate_ = new object();
        private static readonly Dictionary<string, UserState> users_ = new Dictionary<string, UserState>();
        private static int next_serial_ = 1;

        private static Action<int, VoipGetConfigParam> get_config_cb_;
        private static Action<int> get_time_limit_cb_;
        private static Action<int, ConferenceNotify> conf_duration_cb_;
        private static Action<int, GetP2PCallPredictionParam> p2p_prediction_cb_;
        private static Action<int, VoipGetConferenceInfoParam> conf_info_cb_;
        private static Action<int, VoipPermissionParam> permission_cb_;
        private static Action<int, EcpMakeCallParam> ecp_make_call_cb_;
        private static Action<int, EcpMakeCallNotifyParam> ecp_duration_cb_;
        private static Action<int, SaveMoneyStateParam> save_money_cb_;
        private static Action<int, GetQueryPresentedResourcesParam> presented_cb_;
        private static Action<int, YXCallRecord> add_call_record_cb_;

        public static Action<YxCallCommonNotifyParam> EcpNotifyStarCallback { get; set; }
        public static Action<YxCallCommonNotifyParam> InvitationInfoCallback { get; set; }
        public static Action<YxCallCommonNotifyParam> InvitationHappenCallback { get; set; }
        public static Action<YxCallCommonNotifyParam> InvitationResultCallback { get; set; }
        public static Action<YxCallCommonNotifyParam> InvitationHistoryCallback { get; set; }

        public static void SetGetVoipConfigCallback(Action<int, VoipGetConfigParam> cb) { get_config_cb_ = cb; }
        public static void SetGetTimeLimitCallback(Action<int> cb) { get_time_limit_cb_ = cb; }
        public static void SetGetConfDurationCallback(Action<int, ConferenceNotify> cb) { conf_duration_cb_ = cb; }
        public static void SetGetP2PCallPredictionCallback(Action<int, GetP2PCallPredictionParam> cb) { p2p_prediction_cb_ = cb; }
        public static void SetGetConfInfoCallback(Action<int, VoipGetConferenceInfoParam> cb) { conf_info_cb_ = cb; }
        public static void SetVoipPermissionCallback(Action<int, VoipPermissionParam> cb) { permission_cb_ = cb; }
        public static void SetEcpMakeCallCallback(Action<int, EcpMakeCallParam> cb) { ecp_make_call_cb_ = cb; }
        public static void SetGetEcpMakeCallDurationCallback(Action<int, EcpMakeCallNotifyParam> cb) { ecp_duration_cb_ = cb; }
        public static void SetSaveMoneyStatsCallback(Action<int, SaveMoneyStateParam> cb) { save_money_cb_ = cb; }
        public static void SetGetQueryPresentedResourcesCallback(Action<int, GetQueryPresentedResourcesParam> cb) { presented_cb_ = cb; }
        public static void SetAddCallRecordCallback(Action<int, YXCallRecord> cb) { add_call_record_cb_ = cb; }

        // ---- reading ----

        // The signed-in user's permission; while it has not been fetched the service counts as
        // still starting up.
        public static VoipPermissionParam GetPermissionParam()
        {
            string self = PrilalixCoreProvider.GetUid();
            lock (gate_)
            {
                UserState u = User(self);
                bool on = u != null && u.PermissionFetched;
                return new VoipPermissionParam
                {
                    service_init_state_ = u == null || !u.PermissionFetched,
                    service_enable_ = on,
                    voip_call_enable_ = on,
                    ecp_call_enable_ = on,
                    ecp_conf_enable_ = on,
                    is_ip_foreign_ = false,
                };
            }
        }

        public static VoipGetTimeLimitParam GetVoipTimeLimit()
        {
            string self = PrilalixCoreProvider.GetUid();
            lock (gate_)
            {
                UserState u = User(self);
                if (u == null)
                {
                    return new VoipGetTimeLimitParam();
                }
                RollMonth(u);
                return new VoipGetTimeLimitParam
                {
                    inland_quota_ = kFreeInlandMinutes,
                    inland_balance_ = Math.Max(0, kFreeInlandMinutes - MinutesOf(u.InlandUsedSeconds)),
                    overseas_quota_ = 0,
                    overseas_balance_ = 0,
                    inland_conf_quota_ = kFreeConfMinutes,
                    inland_conf_balance_ = Math.Max(0, kFreeConfMinutes - MinutesOf(u.ConfUsedSeconds)),
                };
            }
        }

        public static GetQueryPresentedResourcesParam GetPresentedResourcesParam()
        {
            string self = PrilalixCoreProvider.GetUid();
            lock (gate_)
            {
                UserState u = User(self);
                if (u == null)
                {
                    return new GetQueryPresentedResourcesParam();
                }
                RollMonth(u);
                return Presented(u, u.PresentedAt);
            }
        }

        // The call account settings; null when nobody is signed in.
        public static Property GetVoipConfig()
        {
            string self = PrilalixCoreProvider.GetUid();
            lock (gate_)
            {
                UserState u = User(self);
                if (u == null)
                {
                    return null;
                }
                var p = new Property();
                p.put_string((uint)KVoipConfigPropertyId.kVoipConfigPropUserName, self);
                p.put_string((uint)KVoipConfigPropertyId.kVoipConfigPropUserPassword, CallPassword(u));
                return p;
            }
        }

        // The call history, newest first, in groups of calls in a row with the same party.
        public static IList<YXCallCombinedRecord> GetYxCallCombinedRecords()
        {
            string self = PrilalixCoreProvider.GetUid();
            var groups = new List<YXCallCombinedRecord>();
            lock (gate_)
            {
                UserState u = User(self);
                if (u == null)
                {
                    return groups;
                }
                var current = new List<YXCallRecord>();
                string party = null;
                foreach (YXCallRecord r in u.Records.AsEnumerable().Reverse())
                {
                    if (party != null && r.Counterpart() != party)
                    {
                        groups.Add(new YXCallCombinedRecord(current));
                        current = new List<YXCallRecord>();
                    }
                    party = r.Counterpart();
                    current.Add(r);
                }
                if (current.Count > 0)
                {
                    groups.Add(new YXCallCombinedRecord(current));
                }
            }
            return groups;
        }

        public static void DeleteYxCallRecords(IList<int> serials)
        {
            string self = PrilalixCoreProvider.GetUid();
            if (serials == null)
            {
                return;
            }
            lock (gate_)
            {
                UserState u = User(self);
                if (u != null)
                {
                    u.Records.RemoveAll(r => serials.Contains(r.GetRecordBase().serial_));
                }
            }
        }

        // ---- requests ----

        public static void InvokeVoipPermission(Property request)
        {
            string self = PrilalixCoreProvider.GetUid();
            int code = kTimeout;
            lock (gate_)
            {
                UserState u = User(self);
                if (u != null)
                {
                    u.PermissionFetched = true;
                    code = kOk;
                }
            }
            EngineQueue.Answer(() => permission_cb_, code, GetPermissionParam());
        }

        // Fetches the minutes left of the given kind; GetVoipTimeLimit reads them. The user's item of
        // the "voip_quota" document takes the balances (tags: the client's VoipQuotaType, 1 inland,
        // 2 overseas, 3 conference), so its watchers hear of each one that changed.
        public static void InvokeGetTimeLimit(YxCallQuotaType type)
        {
            string self = PrilalixCoreProvider.GetUid();
            int code = string.IsNullOrEmpty(self) ? kTimeout : kOk;
            EngineQueue.Answer(() => get_time_limit_cb_, code);
            if (code != kOk)
            {
                return;
            }
            VoipGetTimeLimitParam limit = GetVoipTimeLimit();
            var quota = new Property();
            quota.put_int32(1, limit.inland_balance_);
            quota.put_int32(2, limit.overseas_balance_);
            quota.put_int32(3, limit.inland_conf_balance_);
            DocCenterProvider.Put(DocCenterProvider.VOIP_QUOTA, self, quota);
        }

        public static void InvokeGetVoipConfig()
        {
            Property config = GetVoipConfig();
            int code = config == null ? kTimeout : kOk;
            EngineQueue.Answer(() => get_config_cb_, code, new VoipGetConfigParam
            {
                user_name_ = config == null ? string.Empty : config.get_string((uint)KVoipConfigPropertyId.kVoipConfigPropUserName),
                password_ = config == null ? string.Empty : config.get_string((uint)KVoipConfigPropertyId.kVoipConfigPropUserPassword),
            });
        }

        // The free time given since the last query (time_stamp, seconds since 1970).
        public static void InvokeGetQueryPresentedResources(int time_stamp)
        {
            string self = PrilalixCoreProvider.GetUid();
            int code = kTimeout;
            var p = new GetQueryPresentedResourcesParam();
            lock (gate_)
            {
                UserState u = User(self);
                if (u != null)
                {
                    RollMonth(u);
                    p = Presented(u, time_stamp);
                    u.PresentedAt = p.time_tag_;
                    code = kOk;
                }
            }
            EngineQueue.Answer(() => presented_cb_, code, p);
        }

        // What the user's calls saved, from the call history.
        public static void InvokeGetSaveMoneyStats(int time_stamp)
        {
            string self = PrilalixCoreProvider.GetUid();
            int code = kTimeout;
            var p = new SaveMoneyStateParam { time_tag_ = (int)MsgLogProvider.Now() };
            lock (gate_)
            {
                UserState u = User(self);
                if (u != null)
                {
                    foreach (YXCallRecord r in u.Records)
                    {
                        YXCallRecordBase b = r.GetRecordBase();
                        if (!b.is_sender_)
                        {
                            continue;
                        }
                        if (b.call_type_ == YxCallType.kMultiCall)
                        {
                            p.conf_times_++;
                        }
                        else if (b.call_type_ == YxCallType.kPrivateCall || b.call_type_ == YxCallType.kOverseas)
                        {
                            p.private_times_++;
                        }
                        else
                        {
                            p.voip_times_++;
                            p.net_times_++;
                        }
                        p.call_duration_ += b.duration_;
                    }
                    p.save_fee_ = Math.Round(MinutesOf(p.call_duration_) * kCarrierRatePerMinute, 2);
                    code = kOk;
                }
            }
            EngineQueue.Answer(() => save_money_cb_, code, p);
        }

        // What a free call to the user costs: nothing, when the user exists.
        public static void InvokeGetP2PCallPrediction(string uid)
        {
            bool known = EngineServer.FindByUid(uid) != null;
            int code = string.IsNullOrEmpty(PrilalixCoreProvider.GetUid()) ? kTimeout : (known ? kOk : (int)ResponseCode.YxIdInvalid);
            EngineQueue.Answer(() => p2p_prediction_cb_, code, new GetP2PCallPredictionParam { uid_ = uid, can_call_ = known, fee_per_minute_ = 0 });
        }

        // The call service's report of the given kind (the call-activity summary): the notice says
        // whether the user has calls to sum up.
        public static void InvokeGetVoipReport(KVoipInvitationReportType type)
        {
            string self = PrilalixCoreProvider.GetUid();
            int code = kTimeout;
            int calls = 0;
            lock (gate_)
            {
                UserState u = User(self);
                if (u != null)
                {
                    calls = u.Records.Count;
                    code = kOk;
                }
            }
            EngineQueue.Answer(() => InvitationInfoCallback, new YxCallCommonNotifyParam { error_code_ = code, type_ = (int)type, content_ = calls.ToString() });
        }

        // Places a carrier call to phone_num (the service calls the user's bound phone, then the
        // number). Refused without a bound phone, for a number that is not a phone number, or with
        // no minutes left (8001).
        public static void InvokeEcpMakeCall(string phone_num, string show_num, string show_name, long channel_id)
        {
            string self = PrilalixCoreProvider.GetUid();
            string number = Digits(phone_num);
            int code;
            PrivateCallRecordModel record = null;
            bool new_group = true;
            lock (gate_)
            {
                UserState u = User(self);
                EngineAccount account = EngineServer.FindByUid(self);
                if (u == null)
                {
                    code = kTimeout;
                }
                else if (account == null || string.IsNullOrWhiteSpace(account.Mobile))
                {
                    code = (int)ECPCallError.kECPCallErrorCallerNoPhone;
                }
                else if (number.Length < 3 || number.Length > 20)
                {
                    code = (int)ECPCallError.kECPCallErrorNotSurportedPhone;
                }
                else if (Digits(account.Mobile) == number)
                {
                    code = (int)ECPCallError.kECPCallErrorForbidden;
                }
                else
                {
                    RollMonth(u);
                    if (kFreeInlandMinutes - MinutesOf(u.InlandUsedSeconds) <= 0)
                    {
                        code = kNoMinutesLeft;
                    }
                    else
                    {
                        record = new PrivateCallRecordModel(NewBase(YxCallType.kPrivateCall), Guid.NewGuid().ToString("N"), number, phone_num, new List<string> { number });
                        new_group = u.Records.Count == 0 || u.Records[u.Records.Count - 1].Counterpart() != record.Counterpart();
                        u.Records.Add(record);
                        code = kOk;
                    }
                }
            }
            EngineQueue.Answer(() => ecp_make_call_cb_, code, new EcpMakeCallParam
            {
                full_call_num_ = phone_num,
                show_num_ = show_num,
                show_name_ = show_name,
                conf_id_ = record == null ? string.Empty : record.GetConfId(),
                channel_id_ = channel_id,
            });
            if (record == null)
            {
                return;
            }
            AddRecord(record, new_group);
            int seconds = EndCall(self, record);
            EngineQueue.Answer(() => ecp_duration_cb_, kOk, new EcpMakeCallNotifyParam { conf_id_ = record.GetConfId(), conf_duration_ = seconds });
        }

        // Places a conference call with the numbers (at least two besides the user).
        public static void InvokeEcpMakeConference(IList<string> phone_nums)
        {
            string self = PrilalixCoreProvider.GetUid();
            var numbers = (phone_nums ?? new List<string>()).Select(Digits).Where(n => n.Length >= 3 && n.Length <= 20).Distinct().ToList();
            int code;
            PrivateCallRecordModel record = null;
            bool new_group = true;
            lock (gate_)
            {
                UserState u = User(self);
                EngineAccount account = EngineServer.FindByUid(self);
                if (u == null)
                {
                    code = kTimeout;
                }
                else if (numbers.Count < 2)
                {
                    code = (int)KConfError.kConfErrorNotEnoughUsers;
                }
                else if (account == null || string.IsNullOrWhiteSpace(account.Mobile))
                {
                    code = (int)KConfError.kConfErrorConfHost;
                }
                else
                {
                    RollMonth(u);
                    if (kFreeConfMinutes - MinutesOf(u.ConfUsedSeconds) <= 0)
                    {
                        code = (int)KConfError.kConfErrorForbidden;
                    }
                    else
                    {
                        record = new PrivateCallRecordModel(NewBase(YxCallType.kMultiCall), Guid.NewGuid().ToString("N"), numbers[0], numbers[0], numbers);
                        new_group = u.Records.Count == 0 || u.Records[u.Records.Count - 1].Counterpart() != record.Counterpart();
                        u.Records.Add(record);
                        code = kOk;
                    }
                }
            }
            EngineQueue.Answer(() => conf_info_cb_, code, new VoipGetConferenceInfoParam { conference_id_ = record == null ? string.Empty : record.GetConfId(), phone_nums_ = numbers });
            if (record == null)
            {
                return;
            }
            AddRecord(record, new_group);
            int seconds = EndCall(self, record);
            EngineQueue.Answer(() => conf_duration_cb_, kOk, new ConferenceNotify { conference_id_ = record.GetConfId(), conf_duration_ = seconds });
        }

        // ---- engine side ----

        // The engine fetches the call permission of a user who signed in; the permission callback
        // hears of it.
        internal static void SignedIn(string uid)
        {
            lock (gate_)
            {
                UserState u = User(uid);
                if (u == null)
                {
                    return;
                }
                u.PermissionFetched = true;
            }
            EngineQueue.Answer(() => permission_cb_, kOk, GetPermissionParam());
        }

        // ---- helpers ----

        private static void AddRecord(YXCallRecord record, bool new_group)
        {
            EngineQueue.Answer(() => add_call_record_cb_, new_group ? 0 : 1, record);
        }

        // The call ends: with no carrier here it never connected, so its length is 0 and no minutes
        // are used. Returns the length in seconds.
        private static int EndCall(string uid, PrivateCallRecordModel record)
        {
            lock (gate_)
            {
                YXCallRecordBase b = record.GetRecordBase();
                record.Inactive = false;
                UserState u = User(uid);
                if (u != null && b.is_connected_)
                {
                    if (b.call_type_ == YxCallType.kMultiCall)
                    {
                        u.ConfUsedSeconds += b.duration_;
                    }
                    else
                    {
                        u.InlandUsedSeconds += b.duration_;
                    }
                }
                return b.duration_;
            }
        }

        // Caller holds gate_.
        private static YXCallRecordBase NewBase(YxCallType type)
        {
            return new YXCallRecordBase
            {
                call_date_ = MsgLogProvider.Now(),
                duration_ = 0,
                is_connected_ = false,
                is_sender_ = true,
                serial_ = next_serial_++,
                call_type_ = type,
            };
        }

        // Caller holds gate_. What was given this month, new when given after since.
        private static GetQueryPresentedResourcesParam Presented(UserState u, int since)
        {
            int given_at = (int)new DateTimeOffset(u.Month, TimeSpan.Zero).ToUnixTimeSeconds();
            return new GetQueryPresentedResourcesParam
            {
                inland_ecp_quota_ = kFreeInlandMinutes * 60,
                inland_conf_quota_ = kFreeConfMinutes * 60,
                is_new_presented_ = given_at > since,
                time_tag_ = given_at,
            };
        }

        // Caller holds gate_. A new month starts the allowance afresh.
        private static void RollMonth(UserState u)
        {
            DateTime now = DateTime.UtcNow;
            var month = new DateTime(now.Year, now.Month, 1, 0, 0, 0, DateTimeKind.Utc);
            if (u.Month != month)
            {
                u.Month = month;
                u.InlandUsedSeconds = 0;
                u.ConfUsedSeconds = 0;
            }
        }

        // Caller holds gate_.
        private static string CallPassword(UserState u)
        {
            if (u.CallPassword == null)
            {
                byte[] bytes = new byte[12];
                using (var rng = RandomNumberGenerator.Create())
                {
                    rng.GetBytes(bytes);
                }
                u.CallPassword = Convert.ToBase64String(bytes);
            }
            return u.CallPassword;
        }

        // Caller holds gate_. The user's state (made on first use); null with nobody signed in.
        private static UserState User(string uid)
        {
            if (string.IsNullOrEmpty(uid))
            {
                return null;
            }
            UserState u;
            if (!users_.TryGetValue(uid, out u))
            {
                u = new UserState();
                RollMonth(u);
                users_[uid] = u;
            }
            return u;
        }

        private static int MinutesOf(int seconds)
        {
            return (seconds + 59) / 60;
        }

        private static string Digits(string number)
        {
            if (string.IsNullOrEmpty(number))
            {
                return string.Empty;
            }
            string n = number.Trim();
            bool plus = n.StartsWith("+");
            string digits = new string(n.Where(char.IsDigit).ToArray());
            return plus ? "+" + digits : digits;
        }

        // ---- kept across runs (EngineStore): each user's call allowance used, permission, call account and call records ----

        internal static JsonElement Keep()
        {
            lock (gate_)
            {
                return EngineStore.ToJson((users_, next_serial_));
            }
        }

        internal static void Restore(JsonElement kept)
        {
            var (users, next_serial) = EngineStore.FromJson<(Dictionary<string, UserState>, int)>(kept);
            lock (gate_)
            {
                foreach (var kv in users)
                {
                    users_[kv.Key] = kv.Value;
                }
                next_serial_ = next_serial;
            }
        }
    }
}
