// Stands in for the messaging engine's PrilalixCoreProvider (the maker's native component, which
// can't be had). It holds the signed-in session: the user id, the login flag, the session id and key
// the sign-in produced, the user's folders, and the data documents (read and written by data id and
// item id). The disconnect callback is raised when the network goes away during a session.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace nbiz.provider
{
    public static class PrilalixCoreProvider
    {
        private static readonly object sync_ = new object();
        private static string uid_ = string.Empty;
        private static bool is_login_;
        private static string session_id_ = string.Empty;
        private static string session_key_ = string.Empty;
        private static Action disconnect_cb_;
        private static Action<ResendTimeoutParam> resend_timeout_cb_;

        public static string GetUid()
        {
            lock (sync_) return uid_;
        }

        public static bool IsLogin()
        {
            lock (sync_) return is_login_;
        }

        public static void SetLogin(bool is_login)
        {
            lock (sync_) is_login_ = is_login;
        }

        public static string GetSessionID()
        {
            lock (sync_) return session_id_;
        }

        public static string GetSessionKey()
        {
            lock (sync_) return session_key_;
        }

        public static uint GetYXVersion()
        {
            return ToolProvider.GetAppVersion();
        }

        /// <summary>The signed-in user's folder (ending with a separator), or "" when nobody is signed in.</summary>
        public static string GetUserDirectory()
        {
            string uid = GetUid();
            if (string.IsNullOrEmpty(uid)) return string.Empty;
            string dir = ToolProvider.GetAppDataPath() + ToolProvider.GetMD5(uid) + Path.DirectorySeparatorChar;
            Directory.CreateDirectory(dir);
            return dir;
        }

        /// <summary>The user's cache folder of that kind (created, ending with a separator); false when nobody is signed in.</summary>
        public static bool GetUserCacheDirectory(UserCacheDirectoryType type, out string path)
        {
            path = null;
            string user_dir = GetUserDirectory();
            if (string.IsNullOrEmpty(user_dir)) return false;
            path = user_dir + CacheFolderName(type) + Path.DirectorySeparatorChar;
            Directory.CreateDirectory(path);
            return true;
        }

        /// <summary>The cache folder for media of that content kind (images; voice, also left by phone; video; files; others: temp).</summary>
        public static bool GetUserCacheDirectory(MsgLogContentType content_type, out string path)
        {
            UserCacheDirectoryType type;
            switch (content_type)
            {
                case MsgLogContentType.kMsgContentTypeImage:
                    type = UserCacheDirectoryType.kCacheImage;
                    break;
                case MsgLogContentType.kMsgContentTypeVoice:
                case MsgLogContentType.kMsgTypeAnsweringVoice:
                    type = UserCacheDirectoryType.kCacheAudio;
                    break;
                case MsgLogContentType.kMsgContentTypeVideo:
                    type = UserCacheDirectoryType.Video;
                    break;
                case MsgLogContentType.kMsgContentTypeFile:
                    type = UserCacheDirectoryType.File;
                    break;
                default:
                    type = UserCacheDirectoryType.kTemp;
                    break;
            }
            return GetUserCacheDirectory(type, out path);
        }

        /// <summary>The user's folder of downloaded sticker packs; false when nobody is signed in.</summary>
        public static bool GetUserOnlineChartletDirectory(ref string path)
        {
            string user_dir = GetUserDirectory();
            if (string.IsNullOrEmpty(user_dir)) return false;
            path = user_dir + "chartlet" + Path.DirectorySeparatorChar;
            Directory.CreateDirectory(path);
            return true;
        }

        public static bool IsTestSever()
        {
            return EngineServer.Environment == EngineServer.ServerEnvironment.Test;
        }

        public static bool IsPreRelease()
        {
            return EngineServer.Environment == EngineServer.ServerEnvironment.PreRelease;
        }

        /// <summary>True when the password is the signed-in account's password.</summary>
        public static bool CheckPassword(string password)
        {
            EngineAccount account = EngineServer.FindByUid(GetUid());
            return account != null && account.CheckPassword(password);
        }

        /// <summary>Copies the keys of the stored item into prop; false when there is no such item.</summary>
        public static bool GetDataItem(string data_id, string item_id, Property prop)
        {
            Property item = DocCenterProvider.Get(data_id, item_id);
            if (item == null || prop == null) return false;
            prop.Merge(item);
            return true;
        }

        /// <summary>Writes the keys of prop into the stored item; its watchers are told what changed.</summary>
        public static bool SetDataItem(string data_id, string item_id, Property prop)
        {
            if (string.IsNullOrEmpty(data_id) || string.IsNullOrEmpty(item_id) || prop == null) return false;
            DocCenterProvider.Put(data_id, item_id, prop);
            return true;
        }

        /// <summary>
        /// Writes the signed-in user's documents to documents.txt in the user's folder. The engine does
        /// not read it back: the documents are rebuilt at each sign-in from what EngineStore keeps.
        /// </summary>
        public static void DoSerializeDocument()
        {
            string user_dir = GetUserDirectory();
            if (string.IsNullOrEmpty(user_dir)) return;
            var sb = new StringBuilder();
            foreach (string data_id in DocCenterProvider.DataIds())
            {
                foreach (var item in DocCenterProvider.Items(data_id))
                {
                    sb.Append(data_id).Append('\t').Append(item.Key);
                    foreach (uint key in item.Value.Keys)
                        sb.Append('\t').Append(key).Append('=').Append(item.Value.get_string(key).Replace("\t", " ").Replace("\n", " "));
                    sb.Append('\n');
                }
            }
            File.WriteAllText(user_dir + "documents.txt", sb.ToString(), Encoding.UTF8);
        }

        public static void SetDisConnectCallback(Action callback)
        {
            lock (sync_) disconnect_cb_ = callback;
        }

        public static void SetResendTimeoutCallback(Action<ResendTimeoutParam> callback)
        {
            lock (sync_) resend_timeout_cb_ = callback;
        }

        // ---- engine side ----

        /// <summary>Starts a session for uid with a fresh session id and key (sign-in succeeded).</summary>
        internal static void BeginSession(string uid)
        {
            lock (sync_)
            {
                uid_ = uid ?? string.Empty;
                session_id_ = Guid.NewGuid().ToString("N");
                session_key_ = Guid.NewGuid().ToString("N");
            }
            GetUserDirectory();
        }

        /// <summary>Gives the session a new key (AuthProvider.InvokeUpdateSessionKey).</summary>
        internal static string RenewSessionKey()
        {
            lock (sync_)
            {
                if (string.IsNullOrEmpty(uid_)) return string.Empty;
                session_key_ = Guid.NewGuid().ToString("N");
                return session_key_;
            }
        }

        /// <summary>Ends the session (sign-out or kick-out).</summary>
        internal static void EndSession()
        {
            lock (sync_)
            {
                uid_ = string.Empty;
                session_id_ = string.Empty;
                session_key_ = string.Empty;
                is_login_ = false;
            }
        }

        /// <summary>The link to the servers went away while a session was up.</summary>
        internal static void RaiseDisconnect()
        {
            lock (sync_)
            {
                if (!is_login_) return;
                is_login_ = false;
            }
            EngineQueue.Answer(() => disconnect_cb_);
        }

        /// <summary>A sent message got no answer in time (raised by the message half).</summary>
        internal static void RaiseResendTimeout(ResendTimeoutParam param)
        {
            EngineQueue.Answer(() => resend_timeout_cb_, param);
        }

        private static string CacheFolderName(UserCacheDirectoryType type)
        {
            switch (type)
            {
                case UserCacheDirectoryType.kTemp: return "temp";
                case UserCacheDirectoryType.kCacheImage: return "image";
                case UserCacheDirectoryType.kCacheThumb: return "thumb";
                case UserCacheDirectoryType.kCacheAudio: return "audio";
                case UserCacheDirectoryType.AudioSend: return "audio_send";
                case UserCacheDirectoryType.TYPE_MSGCACHE: return "msg";
                case UserCacheDirectoryType.TYPE_SHARECACHE: return "share";
                case UserCacheDirectoryType.File: return "file";
                case UserCacheDirectoryType.kPhoto: return "photo";
                case UserCacheDirectoryType.Video: return "video";
                case UserCacheDirectoryType.kMediaDir: return "media";
                case UserCacheDirectoryType.kDirectoryTypeCache: return "cache";
                case UserCacheDirectoryType.kFriendPersonalImages: return "friend_images";
                case UserCacheDirectoryType.kStudyApps: return "study_apps";
                case UserCacheDirectoryType.kTypePublicRoot: return "public";
                default: return "other_" + ((int)type).ToString();
            }
        }
    }
}
