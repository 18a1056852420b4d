// Stands in for the service's file servers (NOS upload, download), feed server (SNS) and public-account
// web server, which are the maker's servers and can't be had: starts the small loopback replacements
// (FileServer, FeedServer, PublicAccountServer) when the engine starts, and gives LbsProvider and
// PublicAccountProvider their addresses. A request is the signed-in user's when its uid and sid are
// those of the engine's session. Stored files, and the feeds, comments and lists (servers/sns.json),
// are kept beside the engine's log and read back at the start. It also starts the product servers
// (ProductServers) and the feedback and analytics receivers (FeedbackReceiver, AnalyticsReceiver), whose
// addresses it puts in the settings the app reads them from (PRILALIX_FEEDBACK_SERVER,
// PRILALIX_ANALYTICS_SERVER), and the file server's as the host of the app's file addresses
// (PRILALIX_NOS_HOST, "http://127.0.0.1:PORT", which Constant.kNosHostUrl/kNosHostNewUrl and
// Utils.kNosHostUrl name).
using System;
using System.IO;

namespace nbiz.provider
{
    internal static class ServiceServers
    {
        internal const string kNosHostSetting = "PRILALIX_NOS_HOST";

        private static readonly object sync_ = new object();
        private static LoopbackHttpServer file_server_;
        private static LoopbackHttpServer feed_server_;
        private static LoopbackHttpServer pa_server_;

        /// <summary>Starts the servers once.</summary>
        internal static void Start()
        {
            lock (sync_)
            {
                if (file_server_ != null) return;
                FeedServer.Load();
                PublicAccountCatalogue.Load();
                var files = new LoopbackHttpServer("file server", FileServer.Handle);
                files.Start();
                var feeds = new LoopbackHttpServer("feed server", FeedServer.Handle);
                feeds.Start();
                var pas = new LoopbackHttpServer("public account server", PublicAccountServer.Handle);
                pas.Start();
                file_server_ = files;
                Environment.SetEnvironmentVariable(kNosHostSetting, files.Address.TrimEnd('/'));
                feed_server_ = feeds;
                pa_server_ = pas;
                ProductServers.Start();
                var feedback = new LoopbackHttpServer("feedback receiver", FeedbackReceiver.Handle);
                feedback.Start();
                Environment.SetEnvironmentVariable(FeedbackReceiver.kSetting, feedback.Address);
                var analytics = new LoopbackHttpServer("analytics receiver", AnalyticsReceiver.Handle);
                analytics.Start();
                Environment.SetEnvironmentVariable(AnalyticsReceiver.kSetting, analytics.Address);
            }
        }

        /// <summary>The file server's address (upload and download), "" before the engine starts.</summary>
        internal static string FileAddress
        {
            get { lock (sync_) return file_server_ == null ? string.Empty : file_server_.Address; }
        }

        /// <summary>The feed server's address, "" before the engine starts.</summary>
        internal static string FeedAddress
        {
            get { lock (sync_) return feed_server_ == null ? string.Empty : feed_server_.Address; }
        }

        /// <summary>The public-account web server's address, "" before the engine starts.</summary>
        internal static string PublicAccountAddress
        {
            get { lock (sync_) return pa_server_ == null ? string.Empty : pa_server_.Address; }
        }

        /// <summary>True when uid and sid are the session the engine signed in.</summary>
        internal static bool IsSession(string uid, string sid)
        {
            return !string.IsNullOrEmpty(uid) && uid == PrilalixCoreProvider.GetUid()
                && !string.IsNullOrEmpty(sid) && sid == PrilalixCoreProvider.GetSessionID();
        }

        /// <summary>The servers' data folder (created), beside the engine's log.</summary>
        internal static string DataFolder(string name)
        {
            string dir = Path.Combine(ToolProvider.GetAppDataPath(), "servers", name);
            Directory.CreateDirectory(dir);
            return dir;
        }
    }
}
