/*
 * Maps JavaScript-visible function names to native method descriptions read from a JSON config in
 * the installed package. InitServiceList parses the file once into a static list of
 * BridgeServiceInfo entries, each holding its exports keyed by display name.
 * GetNativeMethodInfoAsync searches that cached list by name.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Windows.Storage;

namespace prilalix.Common.JsBridge
{
    class ServiceManager
    {
        private static readonly string ServiceConfigFilePath = "prilalix.Core\\Common\\JsBridge\\ServiceConfig.json";
        /// <summary>
        /// Shared cache for all callers; it counts as loaded only together with _srvListLoaded.
        /// </summary>
        private static List<BridgeServiceInfo> _serviceList = null;
        private static bool _srvListLoaded = false;
        private static async Task<List<BridgeServiceInfo>> InitServiceList()
        {
            // Both checks matter: if parsing threw partway, _serviceList holds a partial list but
            // the flag is still false, so the next call rereads the file and replaces it.
            if (_serviceList != null && _srvListLoaded)
            {
                return _serviceList;
            }

            try
            {
                var storageFile = await StoreFolderAccess.PackageInstalledFolder.GetFileAsync(ServiceConfigFilePath);
                if (storageFile == null)
                {
                    return null;
                }

                _serviceList = new List<BridgeServiceInfo>();

                string jcontents = await FileIO.ReadTextAsync(storageFile);
                IDictionary<string, object> root = Json.JsonParser.FromJson(jcontents);
                IList<object> services = root["services"] as IList<object>;
                foreach (var service in services)
                {
                    BridgeServiceInfo si = new BridgeServiceInfo();
                    IDictionary<string, object> srv = service as IDictionary<string, object>;
                    si.ServiceName = srv["domain"].ToString();
                    si.IsLoacl = (bool)srv["islocal"];
                    IList<object> exports = srv["exports"] as IList<object>;
                    foreach (var anExport in exports)
                    {
                        NativeMethodInfo nmi = new NativeMethodInfo();
                        IDictionary<string, object> exp = anExport as IDictionary<string, object>;
                        // realname becomes the native method name, while showname becomes the key
                        // the JavaScript side looks up; level is parsed from the value's text, so
                        // a value printing as 2 gives Level 2.
                        nmi.MethodName = exp["realname"].ToString();
                        nmi.Level = int.Parse(exp["level"].ToString());
                        string funcName = exp["showname"].ToString();
                        si.AddMethod(funcName, nmi);
                    }
                    _serviceList.Add(si);
                }
                _srvListLoaded = true;
            }
            catch (Exception e)
            {
                // Any failure, such as a missing key or a failed cast, surfaces as a new Exception
                // carrying only the original message.
                throw new Exception("InitServiceList error: " + e.Message);
            }
            return _serviceList;
        }

        public static async Task<NativeMethodInfo> GetNativeMethodInfoAsync(string jsFuncName)
        {
            List<BridgeServiceInfo> serviceList = await ServiceManager.InitServiceList();
            // Services are scanned in config order, so if two export the same showname the earlier
            // one wins.
            foreach (var bridgeServiceInfo in serviceList)
            {
                NativeMethodInfo methodInfo = bridgeServiceInfo.GetMethod(jsFuncName);
                if (methodInfo != null)
                {
                    return methodInfo;
                }
            }
            return null;
        }
    }
}
