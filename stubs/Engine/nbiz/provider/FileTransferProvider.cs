// Stands in for the messaging engine's FileTransferProvider (the maker's native component, which
// can't be had). It remembers, per signed-in user, where each transferred file (by MD5) was saved.
using System.Collections.Generic;
using System.IO;
using System.Text.Json;

namespace nbiz.provider
{
    public static class FileTransferProvider
    {
        private static readonly object sync_ = new object();
        private static readonly Dictionary<string, Dictionary<string, FileTransData>> files_ =
            new Dictionary<string, Dictionary<string, FileTransData>>();

        /// <summary>Records where the file with that MD5 is kept; false without a signed-in user or MD5.</summary>
        public static bool SaveFileTrasData(FileTransData data)
        {
            string uid = PrilalixCoreProvider.GetUid();
            if (data == null || string.IsNullOrEmpty(data.md5_) || string.IsNullOrEmpty(uid)) return false;
            lock (sync_)
            {
                Dictionary<string, FileTransData> mine;
                if (!files_.TryGetValue(uid, out mine))
                {
                    mine = new Dictionary<string, FileTransData>();
                    files_[uid] = mine;
                }
                mine[data.md5_] = new FileTransData { md5_ = data.md5_, relative_filepath_ = data.relative_filepath_ ?? string.Empty, MsgBody = data.MsgBody ?? string.Empty };
            }
            return true;
        }

        /// <summary>The full path of the file saved under that MD5, when it still exists.</summary>
        public static bool GetFilepathByMD5(string md5, out string path)
        {
            path = string.Empty;
            string uid = PrilalixCoreProvider.GetUid();
            if (string.IsNullOrEmpty(md5) || string.IsNullOrEmpty(uid)) return false;
            FileTransData data;
            lock (sync_)
            {
                Dictionary<string, FileTransData> mine;
                if (!files_.TryGetValue(uid, out mine) || !mine.TryGetValue(md5, out data)) return false;
            }
            string full = Path.IsPathRooted(data.relative_filepath_)
                ? data.relative_filepath_
                : PrilalixCoreProvider.GetUserDirectory() + data.relative_filepath_;
            if (!File.Exists(full)) return false;
            path = full;
            return true;
        }

        // ---- kept across runs (EngineStore): where each transferred file was saved ----

        internal static JsonElement Keep()
        {
            lock (sync_) return EngineStore.ToJson(files_);
        }

        internal static void Restore(JsonElement kept)
        {
            Dictionary<string, Dictionary<string, FileTransData>> files = EngineStore.FromJson<Dictionary<string, Dictionary<string, FileTransData>>>(kept);
            lock (sync_)
            {
                foreach (var kv in files) files_[kv.Key] = kv.Value;
            }
        }
    }
}
