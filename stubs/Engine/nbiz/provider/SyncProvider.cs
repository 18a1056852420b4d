// Stands in for the messaging engine's SyncProvider (the maker's native component, which can't be
// had). After a sign-in the engine syncs the account's data and reports start (step 0) and end
// (step 1) through the sync callback; call notices and star-coin presents that arrive from the
// servers go to their callbacks.
using System;

namespace nbiz.provider
{
    public static class SyncProvider
    {
        private static readonly object sync_ = new object();
        private static Action<SyncParam> sync_cb_;
        private static Action<SystemCallNotifyParam> call_notify_cb_;
        private static Action<StarPresentNotifyParam> star_present_cb_;

        public static void SetSyncCallback(Action<SyncParam> callback)
        {
            lock (sync_) sync_cb_ = callback;
        }

        public static void SetCallNotifyCallback(Action<SystemCallNotifyParam> callback)
        {
            lock (sync_) call_notify_cb_ = callback;
        }

        public static void SetStarPresentNotifyCallback(Action<StarPresentNotifyParam> callback)
        {
            lock (sync_) star_present_cb_ = callback;
        }

        // ---- engine side ----

        /// <summary>Reports a sync of the signed-in account's documents: step 0, the reload, step 1.</summary>
        internal static void RunSync(Action reload)
        {
            EngineQueue.Answer(() => sync_cb_, new SyncParam { step_ = 0 });
            if (reload != null) reload();
            EngineQueue.Answer(() => sync_cb_, new SyncParam { step_ = 1 });
        }

        internal static void RaiseCallNotify(SystemCallNotifyParam param)
        {
            EngineQueue.Answer(() => call_notify_cb_, param);
        }

        internal static void RaiseStarPresent(StarPresentNotifyParam param)
        {
            EngineQueue.Answer(() => star_present_cb_, param);
        }
    }
}
