/*
 * Base class for JavaScript-bridge services. It holds the WebViewJsonRPC channel injected through
 * SetJsonRPC and wraps its NotifyExecResultAsync overloads. Subclasses use it to report a call's
 * outcome back by id, either as a bare status code or as a caller-built payload.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Windows.Data.Json;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using prilalix.Common.Controls;

namespace prilalix.Common.JsBridge
{
    public class BridgeService
    {
        /// <summary>
        /// Null until SetJsonRPC runs, so every Notify method needs that call first; only
        /// SetJsonRPC assigns it.
        /// </summary>
        protected WebViewJsonRPC JsBridge { get; private set; }

        public void SetJsonRPC(WebViewJsonRPC bridge)
        {
            this.JsBridge = bridge;
        }

        /// <summary>
        /// Sends a one-entry dictionary whose Code is 200; the failed variant below differs only in
        /// sending 400.
        /// </summary>
        public async Task NotifyExecResultSucceedAsync(int id)
        {
            var dic = new Dictionary<string, object>();
            dic[NativeResultParamKey.Code] = 200;
            await this.JsBridge.NotifyExecResultAsync(id, dic);
        }

        public async Task NotifyExecResultFailedAsync(int id)
        {
            var dic = new Dictionary<string, object>();
            dic[NativeResultParamKey.Code] = 400;
            await this.JsBridge.NotifyExecResultAsync(id, dic);
        }

        public async Task NotifyExecResult(int id, IDictionary<string, object> dic)
        {
            await this.JsBridge.NotifyExecResultAsync(id, dic);
        }

        public async Task NotifyExecResultAsync(int id, string result)
        {
            await this.JsBridge.NotifyExecResultAsync(id, result);
        }

        public async Task NotifyExecResult(string result)
        {
            await this.JsBridge.NotifyExecResultAsync(result);
        }

        /// <summary>
        /// Returns null when the root frame's content is not a PrilalixWebViewer.
        /// </summary>
        protected PrilalixWebViewer GetCurrentWebViewPage()
        {
            Frame rootFrame = Window.Current.Content as Frame;
            return (rootFrame as Windows.UI.Xaml.Controls.ContentControl).Content as PrilalixWebViewer;
        }
    }
}
