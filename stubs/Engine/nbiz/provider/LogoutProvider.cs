// Stands in for the messaging engine's LogoutProvider (the maker's native component, which can't be
// had). Sign-out ends the session and drops the signed-in account's documents, then answers through
// the logout callback; when the servers end the session themselves the kick-out callback is called.
using System;

namespace nbiz.provider
{
    public static class LogoutProvider
    {
        private static readonly object sync_ = new object();
        private static Action<LogoutParam> logout_cb_;
        private static Action<KickoutParam> kickout_cb_;

        public static void SetLogoutCallbackCX(Action<LogoutParam> callback)
        {
            lock (sync_) logout_cb_ = callback;
        }

        public static void SetKickoutCallbackCX(Action<KickoutParam> callback)
        {
            lock (sync_) kickout_cb_ = callback;
        }

        /// <summary>Signs out (answer 200; 404 when nobody was signed in).</summary>
        public static void DoLogout(LogoutType type)
        {
            bool was_signed_in = !string.IsNullOrEmpty(PrilalixCoreProvider.GetUid()) || PrilalixCoreProvider.IsLogin();
            EndSession();
            EngineQueue.Answer(() => logout_cb_, new LogoutParam { error_code_ = was_signed_in ? EngineServer.kOk : EngineServer.kNotFound, type_ = type });
        }

        // ---- engine side ----

        /// <summary>The servers ended this client's session.</summary>
        internal static void KickedOut(KickReason reason)
        {
            EndSession();
            EngineQueue.Answer(() => kickout_cb_, new KickoutParam { reason_code_ = reason });
        }

        private static void EndSession()
        {
            PrilalixCoreProvider.EndSession();
            DocCenterProvider.Clear();
        }
    }
}
