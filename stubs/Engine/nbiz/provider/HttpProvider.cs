// Stands in for the messaging engine's HttpProvider (the maker's native component, which can't be
// had). The engine has the app do its downloads: it calls the download callback the app set with what
// to fetch (on its answer queue, EngineQueue), and the app reports back through NotifyDownload*Result; the report goes to the part of the
// engine that asked (by address and message id).
using System;
using System.Collections.Generic;

namespace nbiz.provider
{
    public static class HttpProvider
    {
        private static readonly object sync_ = new object();
        private static Action<DownloadData, HttpRequestSrc, ulong> resource_cb_;
        private static Action<DownloadData, HttpRequestSrc, ulong> stream_cb_;
        private static readonly Dictionary<string, List<Action<DownloadResourceResultCallbackParam>>> resource_waiting_ =
            new Dictionary<string, List<Action<DownloadResourceResultCallbackParam>>>();
        private static readonly Dictionary<string, List<Action<DownloadStreamResultCallbackParam, IList<byte>>>> stream_waiting_ =
            new Dictionary<string, List<Action<DownloadStreamResultCallbackParam, IList<byte>>>>();

        public static void SetDownloadResourceCallback(Action<DownloadData, HttpRequestSrc, ulong> callback)
        {
            lock (sync_) resource_cb_ = callback;
        }

        public static void SetDownloadStreamCallback(Action<DownloadData, HttpRequestSrc, ulong> callback)
        {
            lock (sync_) stream_cb_ = callback;
        }

        public static void NotifyDownloadResourceResult(DownloadResourceResultCallbackParam param)
        {
            if (param == null) return;
            List<Action<DownloadResourceResultCallbackParam>> waiting;
            lock (sync_)
            {
                string key = Key(param.url_, param.message_id_);
                if (!resource_waiting_.TryGetValue(key, out waiting)) return;
                resource_waiting_.Remove(key);
            }
            foreach (var done in waiting) done(param);
        }

        public static void NotifyDownloadStreamResult(DownloadStreamResultCallbackParam param, IList<byte> data)
        {
            if (param == null) return;
            List<Action<DownloadStreamResultCallbackParam, IList<byte>>> waiting;
            lock (sync_)
            {
                string key = Key(param.url_, param.message_id_);
                if (!stream_waiting_.TryGetValue(key, out waiting)) return;
                stream_waiting_.Remove(key);
            }
            foreach (var done in waiting) done(param, data ?? new List<byte>());
        }

        // ---- engine side ----

        /// <summary>Asks the app to download url to file_path; false when the app set no download callback.</summary>
        internal static bool RequestResource(string url, string file_path, string msg_id, string session_id, HttpRequestSrc src, ulong timeout_ms, Action<DownloadResourceResultCallbackParam> done)
        {
            Action<DownloadData, HttpRequestSrc, ulong> cb;
            lock (sync_)
            {
                cb = resource_cb_;
                if (cb == null) return false;
                if (done != null) Wait(resource_waiting_, Key(url, msg_id), done);
            }
            EngineQueue.Post(() => cb(new DownloadData(url, file_path, msg_id, session_id), src, timeout_ms));
            return true;
        }

        /// <summary>Asks the app to download url into memory; false when the app set no download callback.</summary>
        internal static bool RequestStream(string url, string msg_id, string session_id, HttpRequestSrc src, ulong timeout_ms, Action<DownloadStreamResultCallbackParam, IList<byte>> done)
        {
            Action<DownloadData, HttpRequestSrc, ulong> cb;
            lock (sync_)
            {
                cb = stream_cb_;
                if (cb == null) return false;
                if (done != null) Wait(stream_waiting_, Key(url, msg_id), done);
            }
            EngineQueue.Post(() => cb(new DownloadData(url, string.Empty, msg_id, session_id), src, timeout_ms));
            return true;
        }

        private static void Wait<T>(Dictionary<string, List<T>> table, string key, T done)
        {
            List<T> list;
            if (!table.TryGetValue(key, out list))
            {
                list = new List<T>();
                table[key] = list;
            }
            list.Add(done);
        }

        private static string Key(string url, string msg_id)
        {
            return (url ?? string.Empty) + "\n" + (msg_id ?? string.Empty);
        }
    }
}
