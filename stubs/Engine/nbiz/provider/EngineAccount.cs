// Part of the stand-in for the messaging engine (the maker's native component, which can't be had):
// one account as the service's servers keep it: sign-in data, profile, friends, pending friend
// requests, privacy bits, trusted devices, push settings, QR code and star coins.
using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Text;

namespace nbiz.provider
{
    internal sealed class EngineAccount
    {
        private string password_salt_;
        private string password_hash_;

        internal EngineAccount(string uid, string mobile, string password, string nickname)
        {
            Uid = uid;
            Mobile = mobile ?? string.Empty;
            SetPassword(password);
            Profile = new Property();
            Profile.put_string((uint)UserProfileTopic.UserId, uid);
            Profile.put_string((uint)UserProfileTopic.Mobile, Mobile);
            Profile.put_string((uint)UserProfileTopic.Nickname, nickname ?? string.Empty);
            Profile.put_uint32((uint)UserProfileTopic.Gender, (uint)Gender.Unknow);
            Friends = new Dictionary<string, Property>();
            Candidates = new Dictionary<string, Property>();
            TrustedDevices = new Dictionary<string, Property>();
            Push = new Property();
            // Every privacy bit records a restriction, so a new account has none.
            Profile.put_uint32((uint)UserProfileTopic.Bits, 0);
        }

        internal string Uid { get; private set; }
        internal string Mobile { get; set; }
        internal Property Profile { get; private set; }
        /// <summary>Friend-list entries by user id (FriendInfoTopic keys).</summary>
        internal Dictionary<string, Property> Friends { get; private set; }
        /// <summary>Pending friend requests by the other user's id (keys 1 uid, 2 source, 3 source id, 4 message, 1001 read, 1002 verify word, 1003 action).</summary>
        internal Dictionary<string, Property> Candidates { get; private set; }
        /// <summary>Trusted devices by device id.</summary>
        internal Dictionary<string, Property> TrustedDevices { get; private set; }
        /// <summary>The privacy bits (ConfigBitsMask), kept in the profile under UserProfileTopic.Bits.</summary>
        internal uint ConfigBits
        {
            get { return Profile.get_uint32((uint)UserProfileTopic.Bits); }
            set { Profile.put_uint32((uint)UserProfileTopic.Bits, value); }
        }
        internal Property Push { get; private set; }
        internal uint StarCoins { get; set; }
        internal uint StarCoinsUnread { get; set; }
        internal string Dimen { get; set; }
        internal bool DimenBound { get; set; }
        internal uint SignInCount { get; set; }

        internal string Nickname
        {
            get { return Profile.get_string((uint)UserProfileTopic.Nickname); }
        }

        internal string YxId
        {
            get { return Profile.get_string((uint)UserProfileTopic.YxId); }
        }

        internal void SetPassword(string password)
        {
            byte[] salt = new byte[16];
            using (var rng = RandomNumberGenerator.Create()) rng.GetBytes(salt);
            password_salt_ = Convert.ToBase64String(salt);
            password_hash_ = Hash(password_salt_, password ?? string.Empty);
        }

        /// <summary>The salt and hash of the password, as kept (EngineStore saves and restores them).</summary>
        internal string[] PasswordHash
        {
            get { return new[] { password_salt_, password_hash_ }; }
            set { password_salt_ = value[0]; password_hash_ = value[1]; }
        }

        internal bool CheckPassword(string password)
        {
            return password != null && Hash(password_salt_, password) == password_hash_;
        }

        private static string Hash(string salt, string password)
        {
            using (var sha = SHA256.Create())
                return Convert.ToBase64String(sha.ComputeHash(Encoding.UTF8.GetBytes(salt + "\n" + password)));
        }

        internal uint BasicTypeOf(string uid)
        {
            Property entry;
            return Friends.TryGetValue(uid, out entry) ? entry.get_uint32((uint)FriendInfoTopic.Type) & 0xffff : 0;
        }

        internal uint ExTypeOf(string uid)
        {
            Property entry;
            return Friends.TryGetValue(uid, out entry) ? (entry.get_uint32((uint)FriendInfoTopic.Type) >> 16) & 0xffff : 0;
        }

        /// <summary>True when uid is this account's friend (normal or star) and not blacklisted.</summary>
        internal bool IsFriend(string uid)
        {
            uint basic = BasicTypeOf(uid);
            return (basic == (uint)FriendBasicFlag.kNormalFriend || basic == (uint)FriendBasicFlag.kStarFriend)
                && (ExTypeOf(uid) & (uint)FriendExFlag.kInBlackList) == 0;
        }

        internal bool HasBlacklisted(string uid)
        {
            return (ExTypeOf(uid) & (uint)FriendExFlag.kInBlackList) != 0;
        }

        /// <summary>Sets the entry of uid (creating it) to the packed type; returns the entry.</summary>
        internal Property SetFriendType(string uid, uint basic, uint ex)
        {
            Property entry;
            if (!Friends.TryGetValue(uid, out entry))
            {
                entry = new Property();
                entry.put_string(1, uid);
                entry.put_string((uint)FriendInfoTopic.UserId, uid);
                entry.put_uint64((uint)FriendInfoTopic.Bits, 0);
                entry.put_string((uint)FriendInfoTopic.Remark, string.Empty);
                Friends[uid] = entry;
            }
            entry.put_uint32((uint)FriendInfoTopic.Type, ((ex & 0xffff) << 16) | (basic & 0xffff));
            return entry;
        }
    }
}
