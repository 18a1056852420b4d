// Stands in for the messaging engine's StatProvider (the maker's native component, which can't be
// had). The servers may ask a signed-in client to send its log; the engine then calls the callback
// the app set. Here that request comes when the engine log grows past its limit.
using System;
using System.IO;
using System.Text.Json;

namespace nbiz.provider
{
    public static class StatProvider
    {
        private const long kAutoCommitBytes = 4 * 1024 * 1024;
        private static readonly object sync_ = new object();
        private static Action auto_commit_cb_;
        private static long committed_at_;

        public static void SetAutoCommitLogCallback(Action callback)
        {
            lock (sync_) auto_commit_cb_ = callback;
            CheckLogSize();
        }

        /// <summary>Asks the app to send its log when the engine log grew by the limit since the last request.</summary>
        internal static void CheckLogSize()
        {
            lock (sync_)
            {
                string path = ToolProvider.GetAppDataPath() + ToolProvider.GetLogFilePath();
                long size = File.Exists(path) ? new FileInfo(path).Length : 0;
                if (auto_commit_cb_ == null || size - committed_at_ < kAutoCommitBytes) return;
                committed_at_ = size;
            }
            EngineQueue.Answer(() => auto_commit_cb_);
        }

        // ---- kept across runs (EngineStore): the log size at the last request to send the log ----

        internal static JsonElement Keep()
        {
            lock (sync_) return EngineStore.ToJson(committed_at_);
        }

        internal static void Restore(JsonElement kept)
        {
            long committed_at = EngineStore.FromJson<long>(kept);
            lock (sync_) committed_at_ = committed_at;
        }
    }
}
