/*
 * Bridges a WebView page and native code with JSON-RPC style messages. Outgoing calls build
 * JavaScript statements whose string arguments pass through EscapeJsString, and evaluate them in
 * the page through JsUtil. InjectJsAsync evaluates a script read from the installed package, then
 * calls window.jsbridge.ready. Incoming calls reach DispatchJsEvent, which looks the method up
 * through ServiceManager, creates the matching BridgeService by reflection and invokes it.
 * Handlers registered in a static dictionary, shared by every instance, can also run for the same
 * call.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Windows.UI.Xaml.Controls;
using Windows.Storage;
using prilalix.Service.Helpers;
using prilalix.Common.Utilities;
using System.Reflection;
using System.Text;
using Json;
using Windows.System;

namespace prilalix.Common.JsBridge
{
    public class WebViewJsonRPC
    {
        /// <summary>
        /// Holds the same WebView as UIWebView, both set in the constructor; every script
        /// evaluation here goes through this field.
        /// </summary>
        private WebView _browser;
        public WebView UIWebView { get; private set; }
        /// <summary>
        /// Relative to the installed package folder and read by InjectJsAsync.
        /// </summary>
        private string jsFilePath = @"prilalix.Core\Common\JsBridge\WebViewJsonRPC.js.txt";

        public WebViewJsonRPC(WebView webView)
        {
            this.UIWebView = webView;
            _browser = webView;
        }

        /// <summary>
        /// A null dic sends an empty string as the second argument. For example, type "load" with
        /// no dic evaluates ;window.jsonRPC.nativeEvent.trigger('load','').
        /// </summary>
        public async void TriggerEventAsync(string type, IDictionary<string, object> dic)
        {
            string json = string.Empty;

            if (dic != null)
            {
                json = Json.JsonParser.ToJson(dic);
            }

            string js = string.Format(";window.jsonRPC.nativeEvent.trigger('{0}','{1}')", EscapeJsString(type), EscapeJsString(json));
            await JsUtil.EvalJaveScriptAsync(_browser, js);
        }

        public async Task<bool> IsWebRespondsToEventAsync(string type)
        {
            string js = string.Format("window.jsonRPC.nativeEvent.respondsToEvent('{0}');", EscapeJsString(type));
            // A null result yields false. Any other text is compared with "true" ignoring case, so
            // "TRUE" counts and "1" does not.
            string result = await JsUtil.EvalJaveScriptAsync(_browser, js);

            if (result == null)
                return false;

            return string.Compare(result.ToString(), "true", StringComparison.CurrentCultureIgnoreCase) == 0;
        }

        public async Task NotifyExecResultAsync(int id, IDictionary<string, object> resultParam)
        {
            // The id and result are wrapped in NativeExecResult and serialized by JsonUtil. The
            // JSON then reaches onMessage as one escaped string literal.
            NativeExecResult nr = new NativeExecResult();
            nr.ID = id;
            nr.Result = resultParam;
            string result = JsonUtil.ConvertToJson(nr);
            string js = string.Format("window.jsbridge.onMessage('{0}')", EscapeJsString(result));
            await JsUtil.EvalJaveScriptAsync(_browser, js);
        }

        public async Task NotifyExecResultAsync(int id, string result)
        {
            // result is spliced in unescaped, so it must already be JSON value text. For example,
            // id 7 and result "\"ok\"" give {"jsonrpc":"2.0","result":"ok","id":7}. Only the whole
            // envelope is escaped for the JavaScript literal.
            string json = "{\"jsonrpc\":\"2.0\",\"result\":" + result + ",\"id\":" + id.ToString() + "}";
            string js = string.Format("window.jsbridge.onMessage('{0}')", EscapeJsString(json));
            await JsUtil.EvalJaveScriptAsync(_browser, js);
            await JsUtil.EvalJaveScriptAsync(_browser, string.Format("JSON.parse('{0}')", EscapeJsString(json)));
        }

        public async Task NotifyExecResultAsync(string result)
        {
            // The text is evaluated as script exactly as given, with no wrapping or escaping.
            await JsUtil.EvalJaveScriptAsync(_browser, result);
        }

        public async Task InjectJsAsync()
        {
            StorageFile file = await StoreFolderAccess.PackageInstalledFolder.GetFileAsync(jsFilePath);
            if (file != null)
            {
                string initJs = await FileIO.ReadTextAsync(file);
                await JsUtil.EvalJaveScriptAsync(_browser, initJs);
                // Sent only after the script text has been evaluated; when file is null, nothing
                // is evaluated at all.
                await JsUtil.EvalJaveScriptAsync(_browser, "window.jsbridge.ready(false)");
            }
        }

        public async Task CloseAsync()
        {
            string js = string.Format("window.jsbridge.close()");
            await JsUtil.EvalJaveScriptAsync(_browser, js);
        }

        /// <summary>
        /// Makes a value fit inside a single-quoted JavaScript literal, with null or empty giving
        /// an empty string. For example, it's becomes it\'s, and a newline becomes the two
        /// characters \n.
        /// </summary>
        private static string EscapeJsString(string value)
        {
            if (string.IsNullOrEmpty(value))
                return string.Empty;

            var sb = new StringBuilder(value.Length);
            foreach (char c in value)
            {
                switch (c)
                {
                    case '\\': sb.Append("\\\\"); break;
                    case '\'': sb.Append("\\'"); break;
                    case '"': sb.Append("\\\""); break;
                    case '\n': sb.Append("\\n"); break;
                    case '\r': sb.Append("\\r"); break;
                    // U+2028 and U+2029 end a line in older JavaScript string literals, so they
                    // are written as escapes.
                    case '\u2028': sb.Append("\\u2028"); break;
                    case '\u2029': sb.Append("\\u2029"); break;
                    default:
                        if (c < 0x20)
                            sb.AppendFormat("\\u{0:X4}", (int)c);
                        else
                            sb.Append(c);
                        break;
                }
            }
            return sb.ToString();
        }

        /// <summary>
        /// For example, "Foo" becomes "prilalix.Common.JsBridge.Foo". With no assembly name,
        /// Type.GetType looks only in the calling assembly and mscorlib.
        /// </summary>
        private string CreateFullServiceName(string srvName)
        {
            return string.Format("prilalix.Common.JsBridge.{0}", srvName);
        }
        /// <summary>
        /// Keyed by JavaScript method name. RegisterHandler replaces an existing entry, and
        /// UnRegisterHandler ignores an absent key.
        /// </summary>
        private static Dictionary<string, Action<JsonRPCInfo>> _jsBridgeHandlerCache = new Dictionary<string, Action<JsonRPCInfo>>();

        public static void RegisterHandler(string jsMethod, Action<JsonRPCInfo> action)
        {
            _jsBridgeHandlerCache[jsMethod] = action;
        }

        public static void UnRegisterHandler(string jsMethod)
        {
            if (_jsBridgeHandlerCache.ContainsKey(jsMethod))
            {
                _jsBridgeHandlerCache.Remove(jsMethod);
            }
        }

        public async Task DispatchJsEvent(string param)
        {
            // When the JSON does not produce a JsonRPCInfo, the as cast gives null and nothing is
            // dispatched.
            JsonRPCInfo jsonRpc = JsonUtil.CreateObjectFromJson(param, typeof(JsonRPCInfo)) as JsonRPCInfo;
            if (jsonRpc != null)
            {
                await DispatchJsEvent(jsonRpc);
            }
        }

        public async Task DispatchJsEvent(JsonRPCInfo callInfo)
        {
            NativeMethodInfo methodInfo = await ServiceManager.GetNativeMethodInfoAsync(callInfo.MethodName);
            if (methodInfo != null)
            {
                // The service name from ServiceManager is qualified with this namespace before the
                // type is looked up.
                Type serviceType = Type.GetType(CreateFullServiceName(methodInfo.Service.ServiceName));
                if (serviceType != null)
                {
                    // Each call gets a new instance from the parameterless constructor, and
                    // SetJsonRPC hands it this bridge.
                    var instance = Activator.CreateInstance(serviceType);
                    var jsBridgeService = instance as BridgeService;
                    if (jsBridgeService != null)
                    {
                        jsBridgeService.SetJsonRPC(this);

                        // GetDeclaredMethod finds only methods declared on the service type
                        // itself, not inherited ones.
                        MethodInfo targetMethodInfo = serviceType.GetTypeInfo().GetDeclaredMethod(methodInfo.MethodName);
                        if (targetMethodInfo != null)
                        {
                            var parms = targetMethodInfo.GetParameters();

                            try
                            {
                                // Only two signatures are called: no parameters, or a single
                                // JsonRPCInfo. Any other signature is skipped without an error.
                                if (parms.Length == 0)
                                {
                                    targetMethodInfo.Invoke(instance, null);
                                }
                                else if (parms.Length == 1 && parms[0].ParameterType == typeof(JsonRPCInfo))
                                {
                                    targetMethodInfo.Invoke(instance, new object[] { callInfo });
                                }
                            }
                            catch (Exception ex)
                            { 
                                string exceptionMsg;
                                exceptionMsg = ex.Message;

                                string errorMessage = string.Format("DispatchJsEvent Error,Message:{0},service name:{1},method name:{2}",
                                    exceptionMsg,
                                    methodInfo.Service.ServiceName,
                                    targetMethodInfo.Name);
                                // The error is logged, then a new Exception carrying the same text
                                // is thrown, so the registered handler below is not reached.
                                LogHelper.LogErr(errorMessage);
                                throw new Exception(errorMessage);
                            }
                        }
                    }
                    else
                    {
                        // A type that is not a BridgeService ends dispatch here, skipping the
                        // registered handler as well.
                        return;
                    }
                }
            }

            // Reached when no service method was found or after one returned normally, so a
            // service method and a registered handler can both run for one call.
            if (_jsBridgeHandlerCache.ContainsKey(callInfo.MethodName))
            {
                _jsBridgeHandlerCache[callInfo.MethodName].Invoke(callInfo);
            }
        }
    }
}
