// Stands in for the messaging engine's NetworkMonitor (the maker's native component, which can't be
// had). The app tells it when the network comes and goes; it keeps the network kind and drops the
// link to the servers when the network goes away.
namespace nbiz.provider
{
    public static class NetworkMonitor
    {
        public static void NotifyConnectEvent(NetworkStatus status)
        {
            ToolProvider.SetNetworkStatus(status);
        }

        public static void NotifyDisconnectEvent()
        {
            ToolProvider.SetNetworkStatus(NetworkStatus.NONET);
        }
    }
}
