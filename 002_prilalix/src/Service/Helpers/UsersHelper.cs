/*
 * Answers questions about a user id or a Friend, Stranger or Snser record, using relationship
 * flags from UsersProvider and CandidateProvider and the in-memory UserService data set from
 * DataCenter. Each relationship check comes in three forms. A string-uid overload asks the
 * provider for fresh flags. A Friend extension reads the cached BasicType/ExternType and returns
 * false for null. A private uint overload holds the test itself. The Create methods keep one
 * UserInfo per uid in UserInfoCollection, and the CreateUserInfo extensions attach that shared
 * instance to friends, candidates, team members and snsers. Flag changes pack the extended flags
 * into the high 16 bits and the basic type into the low bits before calling
 * InvokeModifyFriendFlag.
 */
using System;
using nbiz.provider;
using prilalix.Common.Utilities;
using prilalix.Data;
using prilalix.Resources;

namespace prilalix.Service.Helpers
{
    public static class UsersHelper
    {
        /// <summary>
        /// Each call asks the provider for the current basic type, so the answer can differ from a
        /// cached Friend record that has not been reloaded.
        /// </summary>
        public static bool IsFriend(string uid)
        {
            uint flag = UsersProvider.GetFriendBasicType(uid);
            return IsFriend(flag);
        }

        public static bool IsFriend(this global::prilalix.Data.Friend f)
        {
            return f == null ? false : IsFriend(f.BasicType);
        }

        /// <summary>
        /// The basic type is compared by equality, not as a bit mask, so only the exact kBeFriend
        /// or kStar values count. A star is therefore also a friend here.
        /// </summary>
        static bool IsFriend(uint basic_type)
        {
            return basic_type == (int)FriendBasicFlag.kBeFriend || basic_type == (int)FriendBasicFlag.kStar;
        }

        public static bool IsDeleted(this global::prilalix.Data.Friend f)
        {
            return f == null ? false : IsDeleted(f.BasicType);
        }

        public static bool IsDeleted(string uid)
        {
            uint flag = UsersProvider.GetFriendBasicType(uid);
            return IsDeleted(flag);
        }

        /// <summary>
        /// Exact equality, like IsFriend; a basic type of kDeleted is never reported as a friend.
        /// </summary>
        static bool IsDeleted(uint basic_type)
        {
            return basic_type == (int)FriendBasicFlag.kDeleted;
        }

        public static bool IsInBlackList(string uid)
        {
            uint flag = UsersProvider.GetFriendExType(uid);
            return IsInBlackList(flag);
        }

        public static bool IsInBlackList(this global::prilalix.Data.Friend f)
        {
            return f == null ? false : IsInBlackList(f.ExternType);
        }

        /// <summary>
        /// The extended type is a bit set: any set bit of kInBlackList gives true, whatever other
        /// bits are also present.
        /// </summary>
        static bool IsInBlackList(uint exttype)
        {
            return (exttype & (int)FriendExFlag.kInBlackList) != 0;
        }

        public static bool IsInSNSBlackList(string uid)
        {
            uint flag = UsersProvider.GetFriendExType(uid);
            return IsInSNSBlackList(flag);
        }

        /// <summary>
        /// The mask is applied inline here rather than through the private uint overload; the
        /// result is the same.
        /// </summary>
        public static bool IsInSNSBlackList(this global::prilalix.Data.Friend f)
        {
            return f == null ? false : (f.ExternType & (int)FriendExFlag.kInSNSBlackList) != 0;
        }

        static bool IsInSNSBlackList(uint exttype)
        {
            return (exttype & (int)FriendExFlag.kInSNSBlackList) != 0;
        }

        public static bool IsInSNSBlockedList(string uid)
        {
            uint flag = UsersProvider.GetFriendExType(uid);
            return IsInSNSBlockedList(flag);
        }

        public static bool IsInSNSBlockedList(this global::prilalix.Data.Friend f)
        {
            return f == null ? false : (f.ExternType & (int)FriendExFlag.kInSNSBlockedList) != 0;
        }

        static bool IsInSNSBlockedList(uint exttype)
        {
            return (exttype & (int)FriendExFlag.kInSNSBlockedList) != 0;
        }

        /// <summary>
        /// This makes two separate provider calls, one for the basic type and one for the extended
        /// flags.
        /// </summary>
        public static bool IsStar(string uid)
        {
            uint basicflag = UsersProvider.GetFriendBasicType(uid);
            uint exttype = UsersProvider.GetFriendExType(uid);
            return IsStar(basicflag, exttype);
        }

        public static bool IsStar(this global::prilalix.Data.Friend f)
        {
            if (f == null) return false;
            return IsStar(f.BasicType, f.ExternType);
        }

        /// <summary>
        /// A star needs a basic type of exactly kStar and a clear blacklist bit. So a blacklisted
        /// star is still a friend for IsFriend but not a star here.
        /// </summary>
        static bool IsStar(uint basicflag, uint exttype)
        {
            return basicflag == (int)FriendBasicFlag.kStar && ((exttype & (int)FriendExFlag.kInBlackList) == 0);
        }

        public static bool IsSelf(string uid)
        {
            // A blank id returns false before the current uid is fetched, so it can never match.
            if (string.IsNullOrWhiteSpace(uid)) return false;
            return PrilalixCoreProvider.GetUid() == uid;
        }

        public static bool IsFileTransId(string uid)
        {
            return Constant.kFileTransAccount == uid;
        }       

        /// <summary>
        /// The raw provider value is cast to ActionType. Only kTellToMe gives true, so this and
        /// IsInVerify never both hold for one uid.
        /// </summary>
        public static bool IsNeedMeVerify(string uid)
        {
            ActionType actiontype = (ActionType)CandidateProvider.GetCandidateActionType(uid);
            return actiontype == ActionType.kTellToMe;
        }

        public static bool IsInVerify(string uid)
        {
            ActionType actiontype = (ActionType)CandidateProvider.GetCandidateActionType(uid);
            return actiontype == ActionType.kTellBack;
        }

        /// <summary>
        /// This is an exact string comparison with the current user's phone tag, with no
        /// normalisation; the same number formatted differently gives false.
        /// </summary>
        public static bool IsMyMobile(string phone_number)
        {
            if (string.IsNullOrWhiteSpace(phone_number)) return false;
            string uid = PrilalixCoreHelper.CurrentUserId();
            string m = UsersHelper.GetMobileInAddressBook(uid);
            return m == phone_number;
        }

        /// <summary>
        /// With no current user id this returns an empty string instead of asking the provider.
        /// </summary>
        public static string GetMyMobile()
        {
            string uid = PrilalixCoreHelper.CurrentUserId();
            if (string.IsNullOrWhiteSpace(uid)) return string.Empty;
            return GetMobileInAddressBook(uid);
        }

        /// <summary>
        /// The uid is first mapped to its phone tag, then searched in the phone book. A missing
        /// UserService or PhoneBookCollection gives false.
        /// </summary>
        public static bool IsInPhoneBook(string uid)
        {
            string mobile = GetMobileInAddressBook(uid);
            var userService = DataCenter.GetService<UserService>();
            if (userService == null) return false;
            var phoneStranger = userService.DataSet.PhoneBookCollection == null ? null : userService.DataSet.PhoneBookCollection.FindByMobile(mobile);
            return phoneStranger != null;
        }

        /// <summary>
        /// Same lookup as IsInPhoneBook, but the caller supplies the mobile number directly.
        /// </summary>
        public static bool IsMobileInPhoneBook(string mobile)
        {
            var userService = DataCenter.GetService<UserService>();
            if (userService == null) return false;
            var phoneStranger = userService.DataSet.PhoneBookCollection == null ? null : userService.DataSet.PhoneBookCollection.FindByMobile(mobile);
            return phoneStranger != null;
        }

        public static bool IsPrilalixUser(string mobile)
        {
            var userService = DataCenter.GetService<UserService>();
            if (userService == null) return false;
            var phoneStranger = userService.DataSet.PhoneBookCollection == null ? null : userService.DataSet.PhoneBookCollection.FindByMobile(mobile);
            // Here any state other than kNotPrilalixUser counts as a user, kUnDefined included. The
            // Stranger overload below excludes kUnDefined as well.
            return phoneStranger != null && phoneStranger.UserState != UserState.kNotPrilalixUser;
        }

        /// <summary>
        /// Stricter than the mobile overload: kUnDefined also counts as not a user, and null gives
        /// false.
        /// </summary>
        public static bool IsPrilalixUser(this Stranger s)
        { return s == null ? false : (s.UserState != UserState.kNotPrilalixUser && s.UserState != UserState.kUnDefined); }

        /// <summary>
        /// Fallbacks: a blank mobile or no UserService gives an empty string, and a number not in
        /// the phone book is returned as-is, so the caller always has something to display.
        /// </summary>
        public static string GetNameForPhoneBook(string mobile)
        {
            if (string.IsNullOrWhiteSpace(mobile)) return string.Empty;
            var userService = DataCenter.GetService<UserService>();
            if (userService == null) return string.Empty;
            var phoneStranger = userService.DataSet.PhoneBookCollection == null ? null : userService.DataSet.PhoneBookCollection.FindByMobile(mobile);
            if (phoneStranger == null) return mobile;
            return phoneStranger.Name;
        }

        public static string GetMobileInAddressBook(string uid)
        {
            string mobile = UsersProvider.GetUserTag(uid, InfoTag.kPhone);
            return mobile;
        }

        /// <summary>
        /// The file-transfer account gets its fixed name before any service lookup. Otherwise a
        /// friend's Name wins over the provider's show name.
        /// </summary>
        public static string GetUserShowName(string uid)
        {
            if (uid == Constant.kFileTransAccount)
                return Constant.kFileTrans.Name;
            var userService = DataCenter.GetService<UserService>();
            if (userService == null) return string.Empty;
            string showname = string.Empty;
            var friend = userService.DataSet.FriendCollection.TryGetValue(uid);
            if (friend != null)
            {
                showname = friend.Name;
            }
            else
            {
                showname = UsersProvider.GetUserShowname(uid);
            }
            return showname;
        }

        /// <summary>
        /// The two counters are read from the property the provider returns; this does not request
        /// fresh values, which InvokeGetUserStarCoin does.
        /// </summary>
        public static StarCoinInfo GetStarCoinInfo()
        {
            Property p = UsersProvider.GetUserStarCoinInfo();

            StarCoinInfo info = new StarCoinInfo
            {
                Count = p.get_uint32((uint)StarCoinKey.kCount),
                Unread = p.get_uint32((uint)StarCoinKey.kUnread)
            };

            return info;
        }

        /// <summary>
        /// Get-or-create: an existing entry is returned unchanged, and a new one is stored under
        /// the uid so later callers share the same instance. Returns null when UserService is
        /// unavailable.
        /// </summary>
        public static UserInfo Create(string uid)
        {
            var userService = DataCenter.GetService<UserService>();
            if (userService == null) return null;
            UserInfo ui = null;
            if (!userService.DataSet.UserInfoCollection.TryGetValue(uid, out ui))
            {
                ui = UserInfo.Create(uid);
                userService.DataSet.UserInfoCollection[uid] = ui;
            }
            return ui;
        }

        /// <summary>
        /// The uid comes from the property. If an entry already exists, the rest of the property is
        /// ignored and the cached instance is not refreshed.
        /// </summary>
        public static UserInfo Create(Property p)
        {
            var userService = DataCenter.GetService<UserService>();
            if (userService == null) return null;
            UserInfo ui = null;
            string uid = p.get_string((uint)UserKey.kUid);
            if (!userService.DataSet.UserInfoCollection.TryGetValue(uid, out ui))
            {
                ui = UserInfo.Create(p, null);
                userService.DataSet.UserInfoCollection[uid] = ui;
            }
            return ui;
        }

        /// <summary>
        /// This may set UserInfo to null when UserService is unavailable, because Create returns
        /// null then.
        /// </summary>
        public static void CreateUserInfo(this global::prilalix.Data.Friend f)
        {
            f.UserInfo = Create(f.Uid);
        }

        public static void CreateUserInfo(this global::prilalix.Data.Friend f, Property p)
        {
            f.UserInfo = Create(p);
        }

        public static void CreateUserInfo(this global::prilalix.Data.CandidateFriend cf)
        {
            cf.UserInfo = Create(cf.Uid);
        }

        public static void CreateUserInfo(this global::prilalix.Data.TeamMember tm)
        {
            tm.UserInfo = Create(tm.Uid);
        }

        /// <summary>
        /// User snsers get the shared UserInfo and a show name, falling back to Nick when the show
        /// name is blank. Public-account snsers use Nick directly, and other types are left
        /// untouched.
        /// </summary>
        public static void CreateUserInfo(this global::prilalix.Data.Snser snser)
        {
            if (snser == null) return;
            switch (snser.SnserType)
            {
                case SnserType.kSNSerTYpeUser:
                    {
                        snser.Object = UsersHelper.Create(snser.Uid);
                        snser.Name = UsersHelper.GetUserShowName(snser.Uid);
                        if (string.IsNullOrWhiteSpace(snser.Name) && !string.IsNullOrWhiteSpace(snser.Nick))
                            snser.Name = snser.Nick;
                        break;
                    }
                case SnserType.kSNSerTypePA:
                    {
                        snser.Name = snser.Nick;
                        break;
                    }
            }
        }

        /// <summary>
        /// Overwrites every listed field with the provider's current values, discarding any local
        /// changes to them.
        /// </summary>
        public static void ReloadFriend(this global::prilalix.Data.Friend f)
        {
            if (f == null) return;
            var p = UsersProvider.GetFriend(f.Uid);
            f.Alias = p.alias_;
            f.Name = p.name_;
            f.BasicType = p.basic_type_;
            f.ExternType = p.extern_type_;
            f.NewMsgNotify = p.is_newmsg_notify_;
            f.Bits = p.bits_;
            f.Flag = p.flag_;
            f.BeFlag = p.beflag_;
        }

        /// <summary>
        /// Returns false and leaves ui untouched when the provider has no record. EcpId is filled
        /// from the kSinaId key, and Nick comes from a separate provider call rather than the
        /// property.
        /// </summary>
        public static bool ReloadUserInfo(this global::prilalix.Data.UserInfo ui)
        {
            Property p = UsersProvider.GetUserInfo(ui.Uid);
            if (p == null) return false;
            ui.Yid = p.get_string((uint)UserKey.kYid);
            ui.EcpId = p.get_string((uint)UserKey.kSinaId);
            ui.Mobile = p.get_string((uint)UserKey.kMobile);
            ui.Nick = UsersProvider.GetUserNickname(ui.Uid);
            ui.Signature = p.get_string((uint)UserKey.kSignature);
            ui.Icon = p.get_string((uint)UserKey.kAvatarId);
            ui.Gender = (nbiz.provider.Gender)p.get_uint32((uint)UserKey.kGender);
            ui.City = p.get_string((uint)UserKey.kCity);
            ui.SocialAddr = p.get_string((uint)UserKey.kSocialAddr);
            ui.Bits = p.get_int32((uint)UserKey.kBits);
            ui.Config = p.get_string((uint)UserKey.kConfig);
            ui.Email = p.get_string((uint)UserKey.kEmail);
            ui.StarRatingLevel = p.get_int32((uint)UserKey.kStarRatingLevel);
            ui.StarRatingScore = p.get_int32((uint)UserKey.kStarRatingScore);
            ui.BkImage = p.get_string((uint)UserKey.kBackImage);
            return true;
        }

        /// <summary>
        /// Packing: the updated extended flags are shifted left 16 bits, and the basic type fills
        /// the low bits. Example: extype 0x1, flag 0x4, basictype 0x2, opening gives
        /// ((0x1|0x4)&lt;&lt;16)|0x2 = 0x50002. Closing flag 0x1 from the same start gives
        /// (0x0&lt;&lt;16)|0x2 = 0x2. Extended bits above bit 15 are shifted out of the uint.
        /// </summary>
        public static void ModifyUserExTypeFlag(string uid, FriendExFlag flag, bool isOpened)
        {
            uint extype = UsersProvider.GetFriendExType(uid);
            uint basictype = UsersProvider.GetFriendBasicType(uid);
            if (isOpened)
            {
                extype = ((extype | (uint)flag) << 16) | basictype;
            }
            else
            {
                extype = ((extype & (~(uint)flag)) << 16) | basictype;
            }
            UsersProvider.InvokeModifyFriendFlag(uid, extype);
        }

        /// <summary>
        /// Keeps the current extended flags in the high half and replaces the basic type with flag.
        /// Example: extype 0x1, flag 0x3 gives (0x1&lt;&lt;16)|0x3 = 0x10003.
        /// </summary>
        public static void ModifyUserBasicTypeFlag(string uid, FriendBasicFlag flag)
        {
            uint extype = UsersProvider.GetFriendExType(uid);
            extype = (extype << 16) | (uint)flag;
            UsersProvider.InvokeModifyFriendFlag(uid, extype);
        }

        /// <summary>
        /// Only the background image and its time tag go into the property, so only those fields
        /// are sent in this update.
        /// </summary>
        public static void UpdateBkImage(string url, int timetag)
        {
            Property p = new Property();
            p.put_string((uint)UserKey.kBackImage, url);
            p.put_int32((uint)UserKey.kBkImageTag, timetag);
            UsersProvider.InvokeUpdateUInfo(p);
        }

        /// <summary>
        /// Success maps to an empty string. Timeout and ELocked have their own resource strings,
        /// and every other code gets the generic add-friend message.
        /// </summary>
        public static string AddFriendErrorTip(ResponseCode error)
        {
            string errorTip = string.Empty;
            switch (error)
            {
                case ResponseCode.kResponseSuccess:
                    break;
                case ResponseCode.kResponseTimeout:
                    {
                        errorTip = AppResources.Current["AddFreindErrorTimeout"];
                        break;
                    }
                case ResponseCode.kResponseELocked:
                    {
                        errorTip = AppResources.Current["AddFriendErrorLimit"];
                        break;
                    }
                default:
                    {
                        errorTip = AppResources.Current["AddFriendError"];
                        break;
                    }
            }
            return errorTip;
        }

        /// <summary>
        /// Forwards straight to the provider; GetStarCoinInfo reads the counters back afterwards.
        /// </summary>
        public static void InvokeGetUserStarCoin()
        {
            UsersProvider.InvokeGetUserStarCoin();
        }

        /// <summary>
        /// Forwards straight to the provider; this helper does no local bookkeeping of the unread
        /// count.
        /// </summary>
        public static void CleanUserStarCoinUnreadInfo()
        {
            UsersProvider.CleanUserStarCoinUnreadInfo();
        }
    }    
}
