/*
 * Keeps a per-service map from method name to method info, and registering a method links it back
 * to its owning service, so any method looked up by name also tells which service it belongs to.
 */
using System.Collections.Generic;

namespace prilalix.Common.JsBridge
{
    public class NativeMethodInfo
    {
        /// <summary>
        /// native method name
        /// </summary>
        public string MethodName { get; set; }

        /// <summary>
        /// invoke level
        /// </summary>
        public int Level { get; set; }

        public BridgeServiceInfo Service { get; set; }
    }

    public class BridgeServiceInfo
    {
        private Dictionary<string, NativeMethodInfo> _methodCollection;

        public string ServiceName { get; set; }
        public bool IsLoacl { get; set; }

        public BridgeServiceInfo()
        {
            _methodCollection = new Dictionary<string, NativeMethodInfo>();
        }

        /// <summary>
        /// Sets the back-reference before storing it; registering a name that already exists
        /// replaces the earlier entry instead of failing.
        /// </summary>
        public void AddMethod(string name, NativeMethodInfo info)
        {
            info.Service = this;
            _methodCollection[name] = info;
        }

        /// <summary>
        /// An unknown name gives null rather than an exception, so callers must check the result
        /// before use.
        /// </summary>
        public NativeMethodInfo GetMethod(string name)
        {
            if (_methodCollection.ContainsKey(name))
            {
                return _methodCollection[name];
            }

            return null;
        }
    }
}
