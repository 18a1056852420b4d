// Stands in for the messaging engine's UsersProvider (the maker's native component, which can't be
// had): users and the signed-in user's contacts. Profiles come from the accounts the engine keeps
// (EngineServer); the signed-in account's friend list (the "ulist" document: FriendInfoTopic keys) and
// the profiles it shows (the "uinfo" document: UserProfileTopic keys) are kept in step with every
// change, so their watchers hear of it. Friend requests follow the service's rules:
// - a plain add succeeds when the other user already has this user as a friend, else 421 (verify);
// - an add with verification does the same, else 403 (a request with a message is needed);
// - a request with a message waits on the other side until accepted (CandidateProvider); to a
//   friend (both ways) it gives 403, and accepting a request that is not there 416;
// - a user who blacklisted this user refuses with 416; unknown users give 404.
using System;
using System.Collections.Generic;
using System.Linq;

namespace nbiz.provider
{
    public static class UsersProvider
    {
        public enum CareKeyTypes : uint
        {
            EMobile = UserProfileTopic.Mobile,
        }

        // candidate keys (FriendConfirmDataSet): 1 uid, 2 source, 3 source id, 4 message,
        // 1001 read, 1002 verify word; 1003 who is to act (ActionType).
        internal const uint kCandUid = 1, kCandSource = 2, kCandSourceId = 3, kCandMsg = 4, kCandRead = 1001, kCandVerify = 1002, kCandAction = 1003;
        private const uint kYxIdTaken = 409;
        // a search result of any kind but PA_TYPE_TOP_NORMALUSER is a public account
        private const uint kFoundPublicAccount = 2;

        private static readonly object sync_ = new object();
        private static Action<AddFriendParam> add_cb_, add_verify_cb_, verify_cb_, accept_cb_;
        private static Action<BeAddFriendParam> accept_notify_cb_;
        private static Action<FindUserParam> find_cb_;
        private static Action<UpdateFriendParam> modify_flag_cb_;
        private static Action<UpdateUInfoParam> update_uinfo_cb_;

        public static void SetAddFriendCallback(Action<AddFriendParam> cb) { lock (sync_) add_cb_ = cb; }
        public static void SetAddFriendWithVerifyCallback(Action<AddFriendParam> cb) { lock (sync_) add_verify_cb_ = cb; }
        public static void SetVerifyCallback(Action<AddFriendParam> cb) { lock (sync_) verify_cb_ = cb; }
        public static void SetAcceptCallback(Action<AddFriendParam> cb) { lock (sync_) accept_cb_ = cb; }
        public static void SetAcceptNotifyCallback(Action<BeAddFriendParam> cb) { lock (sync_) accept_notify_cb_ = cb; }
        public static void SetFindUserCallback(Action<FindUserParam> cb) { lock (sync_) find_cb_ = cb; }
        public static void SetModifyFriendFlagCallback(Action<UpdateFriendParam> cb) { lock (sync_) modify_flag_cb_ = cb; }
        public static void SetUpdateuinfoCallback(Action<UpdateUInfoParam> cb) { lock (sync_) update_uinfo_cb_ = cb; }

        // ---- reads ----

        /// <summary>The user's profile (UserProfileTopic/UserStatusTopic keys); only the id when the user is unknown.</summary>
        public static Property GetUserInfo(string uid)
        {
            EngineAccount account = EngineServer.FindByUid(uid);
            if (account != null)
                lock (EngineServer.Sync) return account.Profile.Clone();
            Property p = DocCenterProvider.Get(DocCenterProvider.UINFO, uid ?? string.Empty) ?? new Property();
            if (!p.Has((uint)UserProfileTopic.UserId)) p.put_string((uint)UserProfileTopic.UserId, uid ?? string.Empty);
            return p;
        }

        public static string GetUserNickname(string uid)
        {
            return GetUserInfo(uid).get_string((uint)UserProfileTopic.Nickname);
        }

        public static string GetUserAlias(string uid)
        {
            Property entry = Entry(uid);
            return entry == null ? string.Empty : entry.get_string((uint)FriendInfoTopic.Remark);
        }

        /// <summary>The name shown for a user: this user's alias for them, else their nickname, mobile or id.</summary>
        public static string GetUserShowname(string uid)
        {
            string alias = GetUserAlias(uid);
            if (!string.IsNullOrWhiteSpace(alias)) return alias;
            Property info = GetUserInfo(uid);
            string nick = info.get_string((uint)UserProfileTopic.Nickname);
            if (!string.IsNullOrWhiteSpace(nick)) return nick;
            string mobile = info.get_string((uint)UserProfileTopic.Mobile);
            return string.IsNullOrWhiteSpace(mobile) ? (uid ?? string.Empty) : mobile;
        }

        public static string GetUserPhotoURL(string uid)
        {
            return GetUserInfo(uid).get_string((uint)UserProfileTopic.Portrait);
        }

        public static string GetUserTag(string uid, InfoTag tag)
        {
            return GetUserInfo(uid).get_string((uint)tag);
        }

        public static uint GetFriendBasicType(string uid)
        {
            EngineAccount me = Me();
            if (me == null || string.IsNullOrEmpty(uid)) return EnumSnsFriendBasicType.kSnsFriendBasicTypeNone;
            lock (EngineServer.Sync) return me.BasicTypeOf(uid);
        }

        public static uint GetFriendExType(string uid)
        {
            EngineAccount me = Me();
            if (me == null || string.IsNullOrEmpty(uid)) return 0;
            lock (EngineServer.Sync) return me.ExTypeOf(uid);
        }

        /// <summary>True unless this user turned new-message notices off for uid.</summary>
        public static bool NotifyNewMsg(string uid)
        {
            Property entry = Entry(uid);
            return entry == null || (entry.get_uint64((uint)FriendInfoTopic.Bits) & 1) == 0;
        }

        public static FriendEntry GetFriend(string uid)
        {
            var f = new FriendEntry { name_ = GetUserShowname(uid), alias_ = GetUserAlias(uid) };
            EngineAccount me = Me();
            EngineAccount other = EngineServer.FindByUid(uid);
            if (me == null) return f;
            lock (EngineServer.Sync)
            {
                f.basic_type_ = me.BasicTypeOf(uid);
                f.extern_type_ = me.ExTypeOf(uid);
                Property entry;
                if (me.Friends.TryGetValue(uid ?? string.Empty, out entry))
                {
                    f.bits_ = (long)entry.get_uint64((uint)FriendInfoTopic.Bits);
                    f.is_newmsg_notify_ = (f.bits_ & 1) == 0;
                }
                f.flag_ = f.basic_type_;
                f.beflag_ = other == null ? 0 : other.BasicTypeOf(me.Uid);
            }
            return f;
        }

        /// <summary>Adds, per friend of the signed-in user, the friend-list entry and the profile (by document name).</summary>
        public static void GetFriendsInfo(IList<IDictionary<string, Property>> details)
        {
            EngineAccount me = Me();
            if (me == null || details == null) return;
            List<KeyValuePair<string, Property>> entries;
            lock (EngineServer.Sync)
                entries = me.Friends.Where(kv => me.BasicTypeOf(kv.Key) != 0)
                    .Select(kv => new KeyValuePair<string, Property>(kv.Key, kv.Value.Clone())).ToList();
            foreach (var kv in entries)
            {
                details.Add(new Dictionary<string, Property>
                {
                    { DocCenterProvider.ULIST, kv.Value },
                    { DocCenterProvider.UINFO, GetUserInfo(kv.Key) },
                });
            }
        }

        /// <summary>Adds the ids the signed-in user blacklisted.</summary>
        public static void GetBlackList(IList<string> uids)
        {
            EngineAccount me = Me();
            if (me == null || uids == null) return;
            lock (EngineServer.Sync)
                foreach (var uid in me.Friends.Keys.Where(me.HasBlacklisted).ToList()) uids.Add(uid);
        }

        public static bool IsSNSInMyBlackList(string uid)
        {
            return (GetFriendExType(uid) & (uint)FriendExFlag.kInSNSBlackList) != 0;
        }

        public static bool IsSNSBlockedByMe(string uid)
        {
            return (GetFriendExType(uid) & (uint)FriendExFlag.kInSNSBlockedList) != 0;
        }

        /// <summary>The signed-in user's star coins (StarCoinKey keys); purchases are not available here, so only presents count.</summary>
        public static Property GetUserStarCoinInfo()
        {
            var p = new Property();
            EngineAccount me = Me();
            if (me == null) return p;
            lock (EngineServer.Sync)
            {
                p.put_uint32((uint)StarCoinKey.kCount, me.StarCoins);
                p.put_uint32((uint)StarCoinKey.kUnread, me.StarCoinsUnread);
            }
            return p;
        }

        // ---- requests ----

        /// <summary>Finds a user by mobile (when they allow it), chosen id (when they allow it) or user id; else a known public account by its id or chosen id.</summary>
        public static void InvokeFindUser(string text)
        {
            string key = (text ?? string.Empty).Trim();
            EngineAccount found = null;
            EngineAccount by_mobile = EngineServer.FindByMobile(key);
            if (by_mobile != null && (by_mobile.ConfigBits & (uint)ConfigBitsMask.PHONE_CAN_BE_SEARCHED) == 0) found = by_mobile;
            if (found == null)
            {
                EngineAccount by_name = EngineServer.All().FirstOrDefault(a => a.YxId.Length > 0 && string.Equals(a.YxId, key, StringComparison.OrdinalIgnoreCase));
                if (by_name != null && (by_name.ConfigBits & (uint)ConfigBitsMask.ID_CAN_BE_SEARCHED) == 0) found = by_name;
            }
            if (found == null) found = EngineServer.FindByUid(key);
            var param = new FindUserParam { error_ = found == null ? EngineServer.kNotFound : EngineServer.kOk, type_ = (uint)PA_TYPE.PA_TYPE_TOP_NORMALUSER };
            if (found != null)
            {
                param.idn_ = found.Uid;
                param.mobile_ = found.Mobile;
                param.nickName_ = found.Nickname;
                DocCenterProvider.Put(DocCenterProvider.UINFO, found.Uid, GetUserInfo(found.Uid));
            }
            else
            {
                // not a user: a public account the engine knows, by its id or chosen id
                Property pa = key.Length == 0 ? null : PublicAccountProvider.KnownAccounts().FirstOrDefault(r => r.get_string((uint)PaMetaFieldTagEditable.meta_field_pid) == key
                    || string.Equals(r.get_string((uint)PaMetaFieldTagReadonly.meta_field_yid), key, StringComparison.OrdinalIgnoreCase));
                if (pa != null)
                {
                    param.error_ = EngineServer.kOk;
                    param.type_ = kFoundPublicAccount;
                    param.idn_ = pa.get_string((uint)PaMetaFieldTagEditable.meta_field_pid);
                    param.nickName_ = pa.get_string((uint)PaMetaFieldTagReadonly.meta_field_nick);
                }
            }
            Call(() => find_cb_, param);
        }

        public static void InvokeAddFriend(string uid, FriendSource source, string name)
        {
            uint code = Add(uid, source, (uint)ResponseCode.VerifyNeeded, name);
            Call(() => add_cb_, new AddFriendParam { error_ = code, idn_ = uid });
        }

        public static void InvokeAddFriendNewWithVerify(string uid, FriendSource source, string name)
        {
            uint code = Add(uid, source, (uint)ResponseCode.RequestForbidden, name);
            Call(() => add_verify_cb_, new AddFriendParam { error_ = code, idn_ = uid });
        }

        /// <summary>Sends a friend request with a message; the other user sees it among their candidates.</summary>
        public static void InvokeVerify(string uid, string content, FriendSource source)
        {
            EngineAccount me = Me();
            EngineAccount other = EngineServer.FindByUid(uid);
            uint code;
            if (me == null || other == null) code = EngineServer.kNotFound;
            else if (other == me) code = (uint)ResponseCode.RequestForbidden;
            else if (IsMutualFriend(me, uid)) code = (uint)ResponseCode.ALREADY_FRIEND;
            else
            {
                lock (EngineServer.Sync)
                {
                    if (other.HasBlacklisted(me.Uid)) code = (uint)ResponseCode.kResponseCodeFriendshipBan;
                    else
                    {
                        other.Candidates[me.Uid] = Candidate(me.Uid, source, content, ActionType.kTellToMe);
                        me.Candidates[uid] = Candidate(uid, source, string.Empty, ActionType.kTellBack);
                        code = EngineServer.kOk;
                    }
                }
                if (code == EngineServer.kOk) CandidateProvider.Changed();
            }
            Call(() => verify_cb_, new AddFriendParam { error_ = code, idn_ = uid });
        }

        /// <summary>Accepts (or turns down) the friend request of uid; accepting makes both friends.</summary>
        public static void InvokeAccept(string uid, bool accept, FriendSource source)
        {
            EngineAccount me = Me();
            EngineAccount other = EngineServer.FindByUid(uid);
            uint code = EngineServer.kNotFound;
            if (me != null && other != null && other != me)
            {
                bool asked;
                lock (EngineServer.Sync)
                {
                    Property cand;
                    asked = me.Candidates.TryGetValue(uid, out cand) && cand.get_uint32(kCandAction) == (uint)ActionType.kTellToMe;
                    if (asked || !accept)
                    {
                        me.Candidates.Remove(uid);
                        Property theirs;
                        if (other.Candidates.TryGetValue(me.Uid, out theirs) && theirs.get_uint32(kCandAction) == (uint)ActionType.kTellBack)
                            other.Candidates.Remove(me.Uid);
                    }
                }
                if (!asked && accept) code = (uint)ResponseCode.VERIFICATION_HAS_REPLIED;
                else
                {
                    code = EngineServer.kOk;
                    if (accept)
                    {
                        MakeFriend(me, uid, source);
                        MakeFriend(other, me.Uid, source);
                    }
                }
                CandidateProvider.Changed();
            }
            Call(() => accept_cb_, new AddFriendParam { error_ = code, idn_ = uid });
            if (code == EngineServer.kOk && accept)
            {
                Call(() => accept_notify_cb_, new BeAddFriendParam { is_me_raise_event_ = true, idn_ = uid });
            }
        }

        /// <summary>
        /// Sets the packed type of the entry (extended type in the high 16 bits, basic in the low 16).
        /// The deleted basic type removes the entry unless it is still blacklisted; a star needs a friend.
        /// </summary>
        public static void InvokeModifyFriendFlag(string uid, uint packed)
        {
            EngineAccount me = Me();
            uint code;
            uint basic = packed & 0xffff, ex = (packed >> 16) & 0xffff;
            if (me == null || EngineServer.FindByUid(uid) == null || uid == me.Uid) code = EngineServer.kNotFound;
            else
            {
                bool removed = false;
                Property entry = null;
                lock (EngineServer.Sync)
                {
                    uint now_basic = me.BasicTypeOf(uid);
                    bool friend = now_basic == (uint)FriendBasicFlag.kNormalFriend || now_basic == (uint)FriendBasicFlag.kStarFriend;
                    if (basic == (uint)FriendBasicFlag.kStarFriend && !friend) code = (uint)ResponseCode.RequestForbidden;
                    else
                    {
                        code = EngineServer.kOk;
                        if (basic == (uint)FriendBasicFlag.kDeleted) basic = 0;
                        if (basic == 0 && (ex & (uint)FriendExFlag.kInBlackList) == 0)
                            removed = me.Friends.Remove(uid);
                        else
                            entry = me.SetFriendType(uid, basic, ex).Clone();
                    }
                }
                if (removed) DocCenterProvider.Remove(DocCenterProvider.ULIST, uid);
                else if (entry != null) DocCenterProvider.Put(DocCenterProvider.ULIST, uid, entry);
            }
            Call(() => modify_flag_cb_, new UpdateFriendParam { error_ = code, idn_ = uid });
        }

        /// <summary>
        /// Sets the alias of an entry of the friend list; its watchers are told (tag Remark). Answered
        /// through the modify-flag callback: 200, or 404 when the list has no such user.
        /// </summary>
        public static void InvokeModifyFriendAliasName(string uid, string alias)
        {
            bool done = Update(uid, e => e.put_string((uint)FriendInfoTopic.Remark, alias ?? string.Empty));
            Call(() => modify_flag_cb_, new UpdateFriendParam { error_ = done ? EngineServer.kOk : EngineServer.kNotFound, idn_ = uid });
        }

        /// <summary>Turns new-message notices for uid on or off (bit 0 of the entry's Bits set means off).</summary>
        public static void InvokeSetMsgNotify(string uid, bool notify)
        {
            Update(uid, e =>
            {
                ulong bits = e.get_uint64((uint)FriendInfoTopic.Bits);
                e.put_uint64((uint)FriendInfoTopic.Bits, notify ? bits & ~1UL : bits | 1UL);
            });
        }

        /// <summary>
        /// Changes fields of the signed-in user's profile; one answer per field (409 for a chosen id
        /// another user has). The profile document's watchers are told which tags changed.
        /// </summary>
        public static void InvokeUpdateUInfo(Property fields)
        {
            EngineAccount me = Me();
            if (fields == null) return;
            var answers = new List<UpdateUInfoParam>();
            var changed = new Property();
            foreach (uint key in fields.Keys.ToList())
            {
                uint code = EngineServer.kOk;
                if (me == null) code = EngineServer.kNotFound;
                else if (key == (uint)UserProfileTopic.UserId || key == (uint)UserProfileTopic.Mobile || key == (uint)UserProfileTopic.Bits
                    || key == (uint)UserStatusTopic.StarRatingLevel || key == (uint)UserStatusTopic.StarRatingScore)
                    code = (uint)ResponseCode.RequestForbidden;
                else if (key == (uint)UserProfileTopic.YxId)
                {
                    string wanted = fields.get_string(key).Trim();
                    if (wanted.Length == 0 || EngineServer.All().Any(a => a != me && string.Equals(a.YxId, wanted, StringComparison.OrdinalIgnoreCase)))
                        code = kYxIdTaken;
                }
                if (code == EngineServer.kOk)
                {
                    changed.PutRaw(key, fields.Raw(key));
                    lock (EngineServer.Sync) me.Profile.PutRaw(key, fields.Raw(key));
                }
                answers.Add(new UpdateUInfoParam { error_ = code, tag_ = (InfoTag)key });
            }
            if (me != null && changed.Keys.Any()) DocCenterProvider.Put(DocCenterProvider.UINFO, me.Uid, changed);
            foreach (var a in answers) Call(() => update_uinfo_cb_, a);
        }

        /// <summary>Works out the signed-in user's star rating from the account's activity (friends and sign-ins).</summary>
        public static void InvokeGetStarRatingInfo()
        {
            EngineAccount me = Me();
            if (me == null) return;
            var p = new Property();
            lock (EngineServer.Sync)
            {
                int friends = me.Friends.Keys.Count(me.IsFriend);
                int score = friends * 10 + (int)me.SignInCount;
                int level = Math.Min(5, score / 50);
                me.Profile.put_int32((uint)UserStatusTopic.StarRatingScore, score);
                me.Profile.put_int32((uint)UserStatusTopic.StarRatingLevel, level);
                p.put_int32((uint)UserStatusTopic.StarRatingScore, score);
                p.put_int32((uint)UserStatusTopic.StarRatingLevel, level);
            }
            DocCenterProvider.Put(DocCenterProvider.UINFO, me.Uid, p);
        }

        /// <summary>Refreshes the star-coin document of the signed-in user.</summary>
        public static void InvokeGetUserStarCoin()
        {
            EngineAccount me = Me();
            if (me == null) return;
            DocCenterProvider.Put(DocCenterProvider.STAR_COIN, me.Uid, GetUserStarCoinInfo());
        }

        /// <summary>Marks the star coins seen.</summary>
        public static void CleanUserStarCoinUnreadInfo()
        {
            EngineAccount me = Me();
            if (me == null) return;
            lock (EngineServer.Sync) me.StarCoinsUnread = 0;
            DocCenterProvider.Put(DocCenterProvider.STAR_COIN, me.Uid, GetUserStarCoinInfo());
        }

        // ---- engine side ----

        /// <summary>Reloads the friend list and profile documents of the signed-in account.</summary>
        internal static void LoadDocuments(EngineAccount account)
        {
            List<KeyValuePair<string, Property>> entries;
            List<string> people;
            lock (EngineServer.Sync)
            {
                entries = account.Friends.Select(kv => new KeyValuePair<string, Property>(kv.Key, kv.Value.Clone())).ToList();
                people = account.Friends.Keys.Concat(account.Candidates.Keys).Concat(new[] { account.Uid }).Distinct().ToList();
            }
            DocCenterProvider.Reset(DocCenterProvider.ULIST, entries);
            DocCenterProvider.Reset(DocCenterProvider.UINFO, people.Select(uid => new KeyValuePair<string, Property>(uid, GetUserInfo(uid))));
            DocCenterProvider.Put(DocCenterProvider.STAR_COIN, account.Uid, GetUserStarCoinInfo());
        }

        private static EngineAccount Me()
        {
            return EngineServer.FindByUid(PrilalixCoreProvider.GetUid());
        }

        private static Property Entry(string uid)
        {
            EngineAccount me = Me();
            if (me == null || string.IsNullOrEmpty(uid)) return null;
            lock (EngineServer.Sync)
            {
                Property entry;
                return me.Friends.TryGetValue(uid, out entry) ? entry.Clone() : null;
            }
        }

        internal static bool IsMutualFriend(EngineAccount me, string uid)
        {
            EngineAccount other = EngineServer.FindByUid(uid);
            lock (EngineServer.Sync) return other != null && me.IsFriend(uid) && other.IsFriend(me.Uid);
        }

        /// <summary>Adds uid directly, under the name given as alias, when they already have this user as a friend; otherwise answers not_yet.</summary>
        private static uint Add(string uid, FriendSource source, uint not_yet, string name)
        {
            EngineAccount me = Me();
            EngineAccount other = EngineServer.FindByUid(uid);
            if (me == null || other == null) return EngineServer.kNotFound;
            if (other == me) return (uint)ResponseCode.RequestForbidden;
            lock (EngineServer.Sync)
            {
                if (other.HasBlacklisted(me.Uid)) return (uint)ResponseCode.kResponseCodeFriendshipBan;
                if (!other.IsFriend(me.Uid)) return not_yet;
            }
            MakeFriend(me, uid, source, name);
            return EngineServer.kOk;
        }

        /// <summary>Makes uid a (normal) friend of account, keeping a star and clearing the blacklist bit; a non-blank alias becomes the entry's Remark.</summary>
        private static void MakeFriend(EngineAccount account, string uid, FriendSource source, string alias = null)
        {
            Property entry;
            lock (EngineServer.Sync)
            {
                uint basic = account.BasicTypeOf(uid) == (uint)FriendBasicFlag.kStarFriend ? (uint)FriendBasicFlag.kStarFriend : (uint)FriendBasicFlag.kNormalFriend;
                uint ex = account.ExTypeOf(uid) & ~(uint)FriendExFlag.kInBlackList;
                entry = account.SetFriendType(uid, basic, ex);
                if (!string.IsNullOrWhiteSpace(alias)) entry.put_string((uint)FriendInfoTopic.Remark, alias.Trim());
                entry = entry.Clone();
                account.Candidates.Remove(uid);
            }
            if (account.Uid == PrilalixCoreProvider.GetUid())
            {
                DocCenterProvider.Put(DocCenterProvider.UINFO, uid, GetUserInfo(uid));
                DocCenterProvider.Put(DocCenterProvider.ULIST, uid, entry);
            }
        }

        private static Property Candidate(string uid, FriendSource source, string message, ActionType action)
        {
            var p = new Property();
            p.put_string(kCandUid, uid);
            p.put_uint32(kCandSource, (uint)source);
            p.put_string(kCandSourceId, string.Empty);
            p.put_string(kCandMsg, string.Empty);
            p.put_uint8(kCandRead, 0);
            p.put_string(kCandVerify, message ?? string.Empty);
            p.put_uint32(kCandAction, (uint)action);
            return p;
        }

        private static bool Update(string uid, Action<Property> change)
        {
            EngineAccount me = Me();
            if (me == null || string.IsNullOrEmpty(uid)) return false;
            Property copy;
            lock (EngineServer.Sync)
            {
                Property entry;
                if (!me.Friends.TryGetValue(uid, out entry)) return false;
                change(entry);
                copy = entry.Clone();
            }
            DocCenterProvider.Put(DocCenterProvider.ULIST, uid, copy);
            return true;
        }

        private static void Call<T>(Func<Action<T>> callback, T param)
        {
            EngineQueue.Answer(callback, param);
        }
    }
}
