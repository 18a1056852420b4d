/*
 * Tracks the device's internet connection and publishes it to the rest of the app. The static
 * constructor subscribes to the platform NetworkStatusChanged event. Each event reads the current
 * internet connection profile under a lock and classifies it into NetState through
 * SetNetworkStatus. That step sends a coarse status to ToolProvider and then calls
 * DetectCellularType, which sets NetDetailState (forwarded to DeviceUtil) and may replace that
 * status with a finer one. Finally NetworkMonitor gets a connect or disconnect notification.
 * RefreshNetworkStatus runs the same classification on demand, without the lock and without
 * notifying NetworkMonitor.
 */
using nbiz.provider;
using System;
using Windows.Networking.Connectivity;
using prilalix.Common.Utilities;

namespace prilalix.Common
{
    /// <summary>
    /// 网络工具类
    /// </summary>
    public static class NetworkUtil
    {
        /// <summary>
        /// 网络类型
        /// </summary>
        [Flags]
        public enum NetworkType
        {
            /// <summary>
            /// 未知。无网络。
            /// </summary>
            None = 0,
            /// <summary>
            /// NetworkType is a Flags enum, but the shown code only ever assigns a single value to
            /// the state.
            /// </summary>
            Cellular = 1,
            Wireless = 0x2,
        }

        /// <summary>
        /// Runs once, before the first access to any NetworkUtil member, so no status events are
        /// handled until something touches this class.
        /// </summary>
        static NetworkUtil()
        {
            RegisterNetworkStatusChangedHandler();
        }

        /// <summary>
        /// detail state
        /// </summary>
        private static NetDetailState _net_detail = NetDetailState.NotConnected;
        public static NetDetailState NetDetailState
        {
            get { return NetworkUtil._net_detail; }
            set
            {
                // Returning early on an unchanged value means DeviceUtil is only told about real
                // changes.
                if (NetworkUtil._net_detail == value)
                {
                    return;
                }
                NetworkUtil._net_detail = value;
                DeviceUtil.SetNetDetailState(NetworkUtil._net_detail);
            }
        }

        /// <summary>
        /// 当前网络状态
        /// </summary>
        private static NetworkType state = NetworkType.None;
        public static NetworkType NetState
        {
            get
            {
                return state;
            }
            // Only SetNetworkStatus and the event handler change the state, and SetNetworkStatus
            // also writes the backing field directly.
            private set
            {
                state = value;
            }
        }

        /// <summary>
        /// Serializes concurrent runs of the status-changed handler, so one classification and
        /// notification finishes before the next begins.
        /// </summary>
        private static object _chkLockObject = new object();

        /// <summary>
        /// 网络状态改变事件
        /// </summary>
        /// <param name="sender"></param>
        private static void NetworkInformation_NetworkStatusChanged(object sender)
        {
            lock (_chkLockObject)
            {
                var profile = NetworkInformation.GetInternetConnectionProfile();

                // A null profile means there is no internet connection profile, so the state
                // becomes None and a disconnect is reported.
                if (profile != null)
                {
                    SetNetworkStatus(profile);

                    // Passes state after SetNetworkStatus has updated it, so the notification
                    // matches the new classification.
                    NotifyNetworkConnect(state);
                }
                else if (profile == null)
                {
                    NetState = NetworkType.None;
                    NotifyNetworkDisconnect();
                }
            }
        }

        /// <summary>
        /// 网络断开
        /// </summary>
        private static void NotifyNetworkDisconnect()
        {
            NetworkMonitor.NotifyDisconnectEvent();
        }

        /// <summary>
        /// 网络链接
        /// </summary>
        /// <param name="type"></param>
        private static void NotifyNetworkConnect(NetworkType type)
        {
            // Only Cellular maps to the CMWAP status. Wireless, which also covers connections that
            // are neither WLAN nor WWAN, maps to WIFI.
            if (type == NetworkType.Cellular)
            {
                NetworkMonitor.NotifyConnectEvent(NetworkStatus.NONET_WAP_CMWAP);
            }
            else
            {
                NetworkMonitor.NotifyConnectEvent(NetworkStatus.NONET_WIFI);
            }
        }

        /// <summary>
        /// refresh network detail
        /// </summary>
        public static void RefreshNetworkStatus()
        {
            var profile = NetworkInformation.GetInternetConnectionProfile();
            SetNetworkStatus(profile);
        }

        /// <summary>
        /// 检查网络是否可用
        /// </summary>
        /// <returns>可用返回true</returns>
        public static bool IsNetworkAvailable()
        {
            // True for any state other than None, Cellular or Wireless alike.
            return !(state == NetworkType.None);
        }

        /// <summary>
        /// set network status
        /// </summary>
        /// <param name="profile"></param>
        private static void SetNetworkStatus(ConnectionProfile profile)
        {
            //没有网络
            NetState = NetworkType.None;

            // Trace: WWAN only gives Cellular. WLAN gives Wireless, and if both flags are true
            // WLAN wins, because it is checked second. Neither flag, such as a wired connection,
            // also gives Wireless.
            if (profile != null)
            {
                if (profile.IsWwanConnectionProfile)
                {
                    state = NetworkType.Cellular;
                }
                if (profile.IsWlanConnectionProfile)
                {
                    state = NetworkType.Wireless;
                }
                else if (!profile.IsWwanConnectionProfile)
                {
                    state = NetworkType.Wireless;
                }
            }
            // Sends the coarse status first. DetectCellularType below may overwrite it.
            switch (state)
            {
                case NetworkType.None:
                    ToolProvider.SetNetworkStatus(NetworkStatus.NONET);
                    break;
                case NetworkType.Cellular:
                    ToolProvider.SetNetworkStatus(NetworkStatus.NONET_WAP_CMWAP);//wap
                    break;
                default:
                    ToolProvider.SetNetworkStatus(NetworkStatus.NONET_WIFI);//wifi
                    break;
            }

            // For a WWAN profile on Hsdpa, for example, this replaces NONET_WAP_CMWAP with
            // NONET_WAP_3GNET and sets NetDetailState to C3G.
            DetectCellularType(profile);
        }

        /// <summary>
        /// register network status changed event
        /// </summary>
        private static void RegisterNetworkStatusChangedHandler()
        {
            NetworkInformation.NetworkStatusChanged += NetworkInformation_NetworkStatusChanged;
        }

        /// <summary>
        /// 检查是哪种类型的网络连接
        /// </summary>
        /// <param name="profile"></param>
        public static void DetectCellularType(ConnectionProfile profile)
        {
            // With no profile, NetDetailState keeps whatever value it had.
            if (profile == null)
            {
                return;
            }

            // WLAN is checked first, so a profile that reports both WLAN and WWAN counts as WIFI.
            if (profile.IsWlanConnectionProfile)
            {
                NetDetailState = NetDetailState.WIFI;
                ToolProvider.SetNetworkStatus(NetworkStatus.NONET_WIFI);
                return;
            }

            if (profile.IsWwanConnectionProfile)
            {
                WwanConnectionProfileDetails details = profile.WwanConnectionProfileDetails;
                WwanDataClass netmode = details.GetCurrentDataClass();

                // A data class not listed in these cases leaves both NetDetailState and the
                // ToolProvider status as already set.
                switch (netmode)
                {
                    case WwanDataClass.None:
                        NetDetailState = NetDetailState.NotConnected;
                        ToolProvider.SetNetworkStatus(NetworkStatus.NONET);
                        break;
                    case WwanDataClass.Gprs:
                    case WwanDataClass.Edge:
                        NetDetailState = NetDetailState.C2G;
                        ToolProvider.SetNetworkStatus(NetworkStatus.NONET_WAP_3GWAP);
                        break;
                    case WwanDataClass.Hsdpa:
                    case WwanDataClass.Hsupa:
                    case WwanDataClass.Cdma1xRtt:
                    case WwanDataClass.Cdma1xEvdo:
                    case WwanDataClass.Cdma1xEvdoRevA:
                    case WwanDataClass.Cdma1xEvdv:
                    case WwanDataClass.Cdma3xRtt:
                    case WwanDataClass.Cdma1xEvdoRevB:
                    case WwanDataClass.CdmaUmb:
                        NetDetailState = NetDetailState.C3G;
                        ToolProvider.SetNetworkStatus(NetworkStatus.NONET_WAP_3GNET);
                        break;
                    case WwanDataClass.LteAdvanced:
                        NetDetailState = NetDetailState.C4G;
                        ToolProvider.SetNetworkStatus(NetworkStatus.NONET_4G);
                        break;
                    // A custom data class is recorded as Unkonw but still reported with the CMWAP
                    // status.
                    case WwanDataClass.Custom:
                        NetDetailState = NetDetailState.Unkonw;
                        ToolProvider.SetNetworkStatus(NetworkStatus.NONET_WAP_CMWAP);
                        break;
                }
            }
        }
    }
}
