// Stands in for the messaging engine's LbsProvider (the maker's native component, which can't be had):
// the addresses of the service's file, download and feed servers for the environment the engine runs
// against. No such servers exist here, so the addresses use the reserved ".invalid" domain.
namespace nbiz.provider
{
    public static class LbsProvider
    {
        public static string GetNOSAddress() { return Address("nos"); }
        public static string GetDownloadAddress() { return Address("download"); }
        public static string GetSNSAddress() { return Address("sns"); }

        private static string Address(string server)
        {
            string env = EngineServer.Environment == EngineServer.ServerEnvironment.Test ? "test."
                : EngineServer.Environment == EngineServer.ServerEnvironment.PreRelease ? "pre." : string.Empty;
            return "https://" + server + "." + env + "prilalix.invalid/";
        }
    }
}
