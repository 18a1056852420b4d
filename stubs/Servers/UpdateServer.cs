// Stands in for the maker's update check (the Update address of the product URL file; the maker's
// server, which can't be had). GET "/update/check" answers the newest version it knows, in the JSON
// UpdateService.CheckUpdate parses: {versionCode, notify, title, description}. The newest version is
// the setting PRILALIX_NEWEST_VERSION (a version number as the engine counts them, major*100 +
// minor*10 + build); without it, the running app's own version (ToolProvider.GetAppVersion), so the
// app is up to date. There is no minimum version: no update is forced.
using System;
using System.Text.Json.Nodes;

namespace nbiz.provider
{
    internal static class UpdateServer
    {
        internal const string kNewestVersionSetting = "PRILALIX_NEWEST_VERSION";

        internal static LoopbackHttpServer.Reply Handle(string path)
        {
            if (path != "check") return new LoopbackHttpServer.Reply { Status = 404 };
            uint newest;
            if (!uint.TryParse(Environment.GetEnvironmentVariable(kNewestVersionSetting), out newest)) newest = ToolProvider.GetAppVersion();
            return ProductServers.Json(new JsonObject
            {
                ["versionCode"] = newest,
                ["notify"] = true,
                ["title"] = "Version " + newest,
                ["description"] = "Version " + newest + " is available in the store.",
            });
        }
    }
}
