// Stands in for the messaging engine's PublicAccountProvider (the maker's native component, which
// can't be had). Keeps, per user, the public accounts followed with the follower's own settings,
// and the accounts' records (as the client stored them in the "public_account_info" document, kept
// here so they outlive a sign-out); the service's own accounts are those of its catalogue
// (PublicAccountCatalogue), whose records stand over what the client stored; answers follow,
// cancel, settings, menu, report and message requests from that state through the callbacks the
// client registered, a round trip after the call (EngineQueue), and reports every change of the
// follow list to the watchers of the "public_account_list" document.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json;

namespace nbiz.provider
{
    public static class PublicAccountProvider
    {
        // the service's limit of accounts one may follow
        private const int kMaxFollowed = 500;
        // answer codes (the client's PublicAccountResponseCode)
        private const uint kOk = 200;
        private const uint kForbidden = 403;
        private const uint kNotFound = 404;
        private const uint kTimeout = 408;
        private const uint kInvalidAccount = 413;
        private const uint kAlreadyFollowed = 417;
        private const uint kTooMany = 419;
        // the notice of a follow cancelled
        private const uint kNotifyFollowCancelled = 9;
        // the service's web pages of public accounts: its loopback replacement (PublicAccountServer),
        // "" before the engine starts
        private static string kWebBase { get { return ServiceServers.PublicAccountAddress; } }

        private sealed class Follow
        {
            public string Pid;
            public uint ConfigBits;
            public uint TimeTag;
        }

        private static readonly object gate_ = new object();
        // uid -> pid -> follow
        private static readonly Dictionary<string, Dictionary<string, Follow>> follows_ = new Dictionary<string, Dictionary<string, Follow>>();
        // pid -> the account's record
        private static readonly Dictionary<string, Property> accounts_ = new Dictionary<string, Property>();
        // (uid, pid) -> the menu commands sent, in order
        private static readonly Dictionary<string, List<string>> menu_commands_ = new Dictionary<string, List<string>>();
        private static readonly List<string> reports_ = new List<string>();

        private static Action<bool, IList<PublicAccountCategory>> recommend_list_cb_;
        private static Action<PublicAccountTeamsChangedParam> teams_changed_cb_;
        private static Action<PublicAccountNotifyParam> notify_cb_;
        private static Action<PublicAccountCommonParam> common_cb_;
        private static Action<PublicAccountGetDyncMenuParam> menu_cb_;

        public static void SetDownloadRecommendPAlistCallback(Action<bool, IList<PublicAccountCategory>> cb) { recommend_list_cb_ = cb; }
        public static void SetPATeamsChangedCallback(Action<PublicAccountTeamsChangedParam> cb) { teams_changed_cb_ = cb; }
        public static void SetPANotifyCallback(Action<PublicAccountNotifyParam> cb) { notify_cb_ = cb; }
        public static void SetCommomCallback(Action<PublicAccountCommonParam> cb) { common_cb_ = cb; }
        public static void SetGetPADynamicMenuFinishedCallback(Action<PublicAccountGetDyncMenuParam> cb) { menu_cb_ = cb; }

        // ---- reading ----

        // For each account the signed-in user follows: its list item and its record.
        public static void GetPublicAccountsInfo(IList<IDictionary<string, Property>> all)
        {
            if (all == null)
            {
                return;
            }
            string self = PrilalixCoreProvider.GetUid();
            lock (gate_)
            {
                foreach (Follow f in MyFollows(self).Values.OrderBy(f => f.TimeTag))
                {
                    all.Add(new Dictionary<string, Property>
                    {
                        { DocCenterProvider.PLIST, ListItem(self, f) },
                        { DocCenterProvider.PINFO, Record(f.Pid) },
                    });
                }
            }
        }

        public static PABaseInfo GetAccountBaseInfo(string pid)
        {
            string self = PrilalixCoreProvider.GetUid();
            lock (gate_)
            {
                Follow f;
                if (pid == null || !MyFollows(self).TryGetValue(pid, out f))
                {
                    return new PABaseInfo { follow_status_ = PublicFollowStatusTag.NOT_FOLLOW };
                }
                return new PABaseInfo { follow_status_ = PublicFollowStatusTag.FOLLOWED, config_bits_ = f.ConfigBits, timetag_ = f.TimeTag };
            }
        }

        // Copies the account's record into info.
        public static bool GetUInfo(string pid, Property info)
        {
            if (info == null || string.IsNullOrEmpty(pid))
            {
                return false;
            }
            lock (gate_)
            {
                Property record = Record(pid);
                info.Merge(record);
                return record.Keys.Any();
            }
        }

        public static bool IsFollowed(string pid)
        {
            string self = PrilalixCoreProvider.GetUid();
            lock (gate_)
            {
                return pid != null && MyFollows(self).ContainsKey(pid);
            }
        }

        public static string GetPhotoURL(string pid)
        {
            lock (gate_)
            {
                return Record(pid).get_string((uint)PaMetaFieldTagReadonly.meta_field_icon);
            }
        }

        // The account's menu (JSON) as its record holds it.
        public static string GetPublicAccountDyncMenu(string pid)
        {
            lock (gate_)
            {
                return Record(pid).get_string((uint)PaMetaFieldTagReadonly.meta_field_menu);
            }
        }

        public static IDictionary<string, PATeam> GetPATeamList(string pid)
        {
            return TeamProvider.GetPATeams(pid);
        }

        // The forms the callers append to: query text to the account and search addresses, the
        // account's pid to the history address.
        public static string GetPublicAccountURL(PublicAccountURLType type)
        {
            switch (type)
            {
                case PublicAccountURLType.CATEGORY:
                    return kWebBase + "category";
                case PublicAccountURLType.PUBLIC_ACCOUNT_GET_IN_CATEGORY:
                    return kWebBase + "category/accounts?";
                case PublicAccountURLType.SearchPublicAccount:
                    return kWebBase + "search?";
                case PublicAccountURLType.GetHisMsg:
                    return kWebBase + "history/";
                default:
                    return kWebBase;
            }
        }

        // ---- requests ----

        // Follows the account (type 0 from the account list, 1 handed out by the service). The
        // account must be known (404) and not block following (403) nor be closed (413); 417 when
        // already followed, 419 past the limit.
        public static void InvokeAddFollow(string pid, int type)
        {
            string self = PrilalixCoreProvider.GetUid();
            uint error;
            Follow added = null;
            Property record;
            lock (gate_)
            {
                record = string.IsNullOrEmpty(pid) ? new Property() : Record(pid);
                Dictionary<string, Follow> mine = MyFollows(self);
                if (string.IsNullOrEmpty(self))
                {
                    error = kTimeout;
                }
                else if (!record.Keys.Any())
                {
                    error = kNotFound;
                }
                else if (record.get_uint32((uint)PaMetaFieldTagReadonly.meta_field_blockfocus) != 0)
                {
                    error = kForbidden;
                }
                else if (IsClosed(record))
                {
                    error = kInvalidAccount;
                }
                else if (mine.ContainsKey(pid))
                {
                    error = kAlreadyFollowed;
                }
                else if (mine.Count >= kMaxFollowed)
                {
                    error = kTooMany;
                }
                else
                {
                    added = new Follow { Pid = pid, TimeTag = MsgLogProvider.Now() };
                    if (!follows_.ContainsKey(self))
                    {
                        follows_[self] = mine;
                    }
                    mine[pid] = added;
                    error = kOk;
                }
            }
            if (added != null)
            {
                DocCenterProvider.Put(DocCenterProvider.PLIST, pid, ListItem(self, added));
                // The account's record comes with the follow: the new row reads its name and icon from it.
                DocCenterProvider.Notify(DocCenterProvider.PINFO, pid, record.Keys.ToList(), DocChangeType.Updated);
            }
            Answer(TagProtocolCmd.TAG_PUB_SUBSCRIBE_RSP, (uint)type, error, pid);
        }

        public static void InvokeCancelFollow(string pid)
        {
            Cancel(pid);
        }

        // Changes a follow: MSG_LEBEL turns the account's messages on (value) or off; a cancel tag
        // with value set cancels the follow.
        public static void InvokeUpdateFollow(string pid, PaUpdateTag tag, bool value)
        {
            if (tag == PaUpdateTag.CANCEL_FOLLOW)
            {
                if (value)
                {
                    Cancel(pid);
                }
                return;
            }
            uint error = SetConfigBit(pid, (uint)PaConfigTag.kUser_Config_Account_Msg_Tips_Bit, !value);
            Answer(TagProtocolCmd.TAG_PUB_UPDATE_REQ, (uint)tag, error, pid);
        }

        // Shares (or stops sharing) the follower's friend relations with the account.
        public static void InvokeSetprovideFriendCfg(string pid, bool provide)
        {
            uint error = SetConfigBit(pid, (uint)PaConfigTag.kUser_Config_Account_Friend_Bit, provide);
            Answer(TagProtocolCmd.TAG_PUB_UPDATE_REQ, (uint)PaConfigTag.kUser_Config_Account_Friend_Bit, error, pid);
        }

        // Shares (or stops sharing) the follower's location with the account.
        public static void InvokeSetProvideLocationCfg(string pid, bool provide)
        {
            uint error = SetConfigBit(pid, (uint)PaConfigTag.kUser_Config_Account_Location_Bit, provide);
            Answer(TagProtocolCmd.TAG_PUB_UPDATE_REQ, (uint)PaConfigTag.kUser_Config_Account_Location_Bit, error, pid);
        }

        // Fetches the account's record again: its watchers learn it is current.
        public static void InvokeGetPublicUinfo(string pid)
        {
            Property record;
            lock (gate_)
            {
                record = string.IsNullOrEmpty(pid) ? new Property() : Record(pid);
            }
            if (record.Keys.Any())
            {
                DocCenterProvider.Put(DocCenterProvider.PINFO, pid, record);
            }
        }

        // Fetches the account's interaction teams.
        public static void InvokeGetPATeamList(string pid)
        {
            ReportTeamsChanged(pid);
        }

        // Fetches the account's menu; the answer says it may be read (GetPublicAccountDyncMenu).
        public static void InvokeGetDyncMenu(string pid)
        {
            if (!string.IsNullOrEmpty(pid))
            {
                EngineQueue.Answer(() => menu_cb_, new PublicAccountGetDyncMenuParam { pid_ = pid });
            }
        }

        // Sends a menu click (type, key) to a followed account.
        public static bool InvokeSendDyncMenuCommand(string pid, string type, string key)
        {
            string self = PrilalixCoreProvider.GetUid();
            lock (gate_)
            {
                if (string.IsNullOrEmpty(pid) || !MyFollows(self).ContainsKey(pid))
                {
                    return false;
                }
                string k = self + "/" + pid;
                List<string> sent;
                if (!menu_commands_.TryGetValue(k, out sent))
                {
                    sent = new List<string>();
                    menu_commands_[k] = sent;
                }
                sent.Add((type ?? string.Empty) + ":" + (key ?? string.Empty));
                return true;
            }
        }

        // Reports the account for a reason (ReportPaResonType) with the user's comment.
        public static bool InvokeReport(string pid, int reason, string comment, string extra)
        {
            string self = PrilalixCoreProvider.GetUid();
            if (string.IsNullOrEmpty(self) || string.IsNullOrEmpty(pid))
            {
                return false;
            }
            lock (gate_)
            {
                reports_.Add(string.Join("\t", self, pid, reason.ToString(), comment ?? string.Empty, extra ?? string.Empty, MsgLogProvider.Now().ToString()));
            }
            return true;
        }

        // Sends a message to the account (EReceiverID, or PARegFields.Pid for a command): only a
        // follower may. The answer goes to the send callback.
        public static void InvokeSay(Property msg, string client_msg_id)
        {
            if (msg == null)
            {
                return;
            }
            string self = PrilalixCoreProvider.GetUid();
            string pid = msg.get_string((uint)MsgLogKeyTypes.EReceiverID);
            if (string.IsNullOrEmpty(pid))
            {
                pid = msg.get_string((uint)PARegFields.Pid);
            }
            uint error;
            lock (gate_)
            {
                if (string.IsNullOrEmpty(self))
                {
                    error = kTimeout;
                }
                else if (string.IsNullOrEmpty(pid))
                {
                    error = kNotFound;
                }
                else
                {
                    error = MyFollows(self).ContainsKey(pid) ? kOk : kForbidden;
                }
            }
            SessionProvider.Finish(msg, client_msg_id, pid, (uint)SessionType.kSessionTypePublic, (int)error, false);
        }

        // ---- engine side ----

        // The record of every account the engine knows: the catalogue's, those it kept and those the client stored.
        internal static List<Property> KnownAccounts()
        {
            lock (gate_)
            {
                var pids = PublicAccountCatalogue.Pids().Union(accounts_.Keys).Union(DocCenterProvider.Items(DocCenterProvider.PINFO).Select(kv => kv.Key)).ToList();
                return pids.Select(Record).Where(r => r.Keys.Any()).ToList();
            }
        }

        internal static void ReportTeamsChanged(string pid)
        {
            if (!string.IsNullOrEmpty(pid))
            {
                EngineQueue.Answer(() => teams_changed_cb_, new PublicAccountTeamsChangedParam { pid_ = pid });
            }
        }

        // The time tag of uid's follow of the account, 0 when uid doesn't follow it.
        internal static uint FollowTimeTag(string uid, string pid)
        {
            lock (gate_)
            {
                Follow f;
                return pid != null && MyFollows(uid).TryGetValue(pid, out f) ? f.TimeTag : 0;
            }
        }

        // ---- helpers ----

        private static void Cancel(string pid)
        {
            string self = PrilalixCoreProvider.GetUid();
            uint error;
            lock (gate_)
            {
                Dictionary<string, Follow> mine = MyFollows(self);
                if (string.IsNullOrEmpty(self))
                {
                    error = kTimeout;
                }
                else if (string.IsNullOrEmpty(pid) || !mine.ContainsKey(pid))
                {
                    error = kNotFound;
                }
                else if (Record(pid).get_uint32((uint)PaMetaFieldTagEditable.meta_field_cancel_focus_flag) == 0)
                {
                    // the account may not be unfollowed (the flag, as the client reads it, lets its followers unfollow)
                    error = kForbidden;
                }
                else
                {
                    mine.Remove(pid);
                    error = kOk;
                }
            }
            if (error == kOk)
            {
                DocCenterProvider.Remove(DocCenterProvider.PLIST, pid);
                EngineQueue.Answer(() => notify_cb_, new PublicAccountNotifyParam { cid_ = kNotifyFollowCancelled, pid_ = pid });
            }
            Answer(TagProtocolCmd.TAG_PUB_UPDATE_REQ, (uint)PaUpdateTag.CANCEL_FOLLOW, error, pid);
        }

        private static uint SetConfigBit(string pid, uint bit, bool on)
        {
            string self = PrilalixCoreProvider.GetUid();
            Follow f;
            lock (gate_)
            {
                if (string.IsNullOrEmpty(self))
                {
                    return kTimeout;
                }
                if (string.IsNullOrEmpty(pid) || !MyFollows(self).TryGetValue(pid, out f))
                {
                    return kNotFound;
                }
                uint bits = on ? f.ConfigBits | bit : f.ConfigBits & ~bit;
                if (bits == f.ConfigBits)
                {
                    return kOk;
                }
                f.ConfigBits = bits;
                f.TimeTag = MsgLogProvider.Now();
            }
            DocCenterProvider.Put(DocCenterProvider.PLIST, pid, ListItem(self, f));
            return kOk;
        }

        private static void Answer(TagProtocolCmd cid, uint type, uint error, string pid)
        {
            EngineQueue.Answer(() => common_cb_, new PublicAccountCommonParam { cid_ = (uint)cid, type_ = type, error_code_ = error, pid_ = pid });
        }

        private static bool IsClosed(Property record)
        {
            var status = (PaStatus)record.get_int32((uint)PaMetaFieldTagReadonly.meta_field_papower);
            return status == PaStatus.Close || status == PaStatus.Freeze || status == PaStatus.VA_CANCELED;
        }

        // Caller holds gate_. The follows of uid (an empty map, not stored, when none).
        private static Dictionary<string, Follow> MyFollows(string uid)
        {
            Dictionary<string, Follow> mine;
            if (string.IsNullOrEmpty(uid) || !follows_.TryGetValue(uid, out mine))
            {
                return new Dictionary<string, Follow>();
            }
            return mine;
        }

        // Caller holds gate_. The account's record: what the service knows of it, updated with what
        // the client last stored in the "public_account_info" document; the catalogue's entry of one of
        // the service's own accounts stands over both.
        private static Property Record(string pid)
        {
            Property known;
            if (!accounts_.TryGetValue(pid, out known))
            {
                known = new Property();
            }
            Property stored = DocCenterProvider.Get(DocCenterProvider.PINFO, pid);
            if (stored != null)
            {
                known.Merge(stored);
                known.put_string((uint)PaMetaFieldTagEditable.meta_field_pid, pid);
                accounts_[pid] = known;
            }
            Property record = known.Clone();
            record.Merge(PublicAccountCatalogue.Record(pid));
            return record;
        }

        private static Property ListItem(string uid, Follow f)
        {
            var p = new Property();
            p.put_uint32((uint)PaMetaFieldTagEditable.meta_field_focust, (uint)PublicFollowStatusTag.FOLLOWED);
            p.put_string((uint)PaMetaFieldTagEditable.meta_field_uid, uid);
            p.put_string((uint)PaMetaFieldTagEditable.meta_field_pid, f.Pid);
            p.put_uint32((uint)PaMetaFieldTagEditable.meta_field_doctime, f.TimeTag);
            p.put_uint32((uint)PaMetaFieldTagReadonly.meta_field_configBits, f.ConfigBits);
            return p;
        }

        // ---- kept across runs (EngineStore): the follows, the accounts' records, the menu commands and reports sent ----

        internal static JsonElement Keep()
        {
            lock (gate_)
            {
                return EngineStore.ToJson((follows_, accounts_, menu_commands_, reports_));
            }
        }

        internal static void Restore(JsonElement kept)
        {
            var (follows, accounts, menu_commands, reports) = EngineStore.FromJson<(Dictionary<string, Dictionary<string, Follow>>, Dictionary<string, Property>, Dictionary<string, List<string>>, List<string>)>(kept);
            lock (gate_)
            {
                foreach (var kv in follows)
                {
                    follows_[kv.Key] = kv.Value;
                }
                foreach (var kv in accounts)
                {
                    accounts_[kv.Key] = kv.Value;
                }
                foreach (var kv in menu_commands)
                {
                    menu_commands_[kv.Key] = kv.Value;
                }
                reports_.AddRange(reports);
            }
        }
    }
}
