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
    }
}
