using nbiz.provider;
using prilalix.Data;
namespace prilalix.Service.Helpers
{
    /// <summary>
    /// Thin pass-throughs to the core provider with no caching, so each call reads the current
    /// session.
    /// </summary>
    public static class PrilalixCoreHelper
    {
        public static string CurrentUserId()
        {
            return PrilalixCoreProvider.GetUid();
        }

        public static string SessionId()
        {
            return PrilalixCoreProvider.GetSessionID();
        }

        public static uint YxVersion()
        {
            return PrilalixCoreProvider.GetYXVersion();
        }

        public static string UserDirectory()
        {
            return PrilalixCoreProvider.GetUserDirectory();
        }

        public static bool CheckPassword(string password)
        {
            return PrilalixCoreProvider.CheckPassword(password);
        }

        /// <summary>
        /// How the signed-in user and the author of feeds are related: Both for myself and for a
        /// friend, None for anyone else and for public accounts.
        /// </summary>
        public static FriendLevel MyFriendLevel(Snser snser)
        {
            if (snser == null || snser.SnserType != SnserType.kSNSerTYpeUser || string.IsNullOrEmpty(snser.Uid))
                return FriendLevel.None;
            if (snser.Uid == CurrentUserId() || UsersHelper.IsFriend(snser.Uid))
                return FriendLevel.Both;
            return FriendLevel.None;
        }
    }
}
