// Stands in for the messaging engine's LbsProvider (the maker's native component, which can't be had):
// the addresses of the service's file, download and feed servers. Their loopback replacements
// (stubs/Servers) start with the engine, so these are "http://127.0.0.1:PORT/" on this machine (the app
// takes only dotted host names as addresses, Utils.IsUrl), and "" before the engine starts.
namespace nbiz.provider
{
    public static class LbsProvider
    {
        public static string GetNOSAddress() { return ServiceServers.FileAddress; }
        public static string GetDownloadAddress() { return ServiceServers.FileAddress; }
        public static string GetSNSAddress() { return ServiceServers.FeedAddress; }
    }
}
