// Stands in for the messaging engine's BizWPRTComponent (the maker's native component, which can't be
// had): the engine's front object the app creates once. Init starts the engine (data folder, log, and
// the state kept from the last run, EngineStore), and the app hands in the OS version and the push channel address.
using System;

namespace nbiz.provider
{
    public sealed class BizWPRTComponent
    {
        private static readonly object sync_ = new object();
        private static string os_version_ = string.Empty;
        private static string device_token_ = string.Empty;
        private static bool started_;

        public BizWPRTComponent()
        {
        }

        /// <summary>Starts the engine once: creates its data folder and opens its log.</summary>
        public void Init()
        {
            lock (sync_)
            {
                if (started_) return;
                started_ = true;
            }
            ToolProvider.GetAppDataPath();
            ServiceServers.Start();
            LogProvider.LogKer("engine started, version " + ToolProvider.GetAppVersion());
            EngineStore.Load();
        }

        public void SetOSVersion(string os_version)
        {
            lock (sync_) os_version_ = os_version ?? string.Empty;
        }

        /// <summary>The push channel address of this device (registered by PushProvider.InvokeUpdateToken).</summary>
        public void SetDeviceToken(string token)
        {
            lock (sync_) device_token_ = token ?? string.Empty;
        }

        internal static string OSVersion
        {
            get { lock (sync_) return os_version_; }
        }

        internal static string DeviceToken
        {
            get { lock (sync_) return device_token_; }
        }
    }
}
