/*
 * Hosts a web view showing the call balance page and lets that page open a detail page. Each
 * Loaded registers the GotoRemainingDetailVCOfPrilalixCall JSON-RPC handler and each Unloaded
 * removes it, while navigation to the balance URL happens only on the first load.
 */
using System.Collections.Generic;
using Windows.Storage;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Media.Imaging;
using Windows.UI.Popups;
using prilalix.Common;
using prilalix.Common.Controls;
using prilalix.Common.JsBridge;
using prilalix.Common.Utilities;
using prilalix.Http;
using prilalix.Service;
using prilalix.Resources;
using prilalix.Service.Helpers;

namespace prilalix.View
{
    public sealed partial class VoipRemainingTime : UserControl
    {
        public VoipRemainingTime()
        {
            this.InitializeComponent();
        }

        private readonly string DetailUrlJsonKey = "url";

        /// <summary>
        /// Loaded can fire again after Unloaded; this flag stops the page from reloading, while the
        /// handler is still re-registered each time.
        /// </summary>
        private bool _navigated = false;

        private void VoipRemainingTime_Loaded(object sender, RoutedEventArgs e)
        {
            WebViewJsonRPC.RegisterHandler("GotoRemainingDetailVCOfPrilalixCall", GotoRemainingDetailVCOfPrilalixCall);
            if (!_navigated)
            {
                _navigated = true;
                string url = VoipHelper.AssembleBalanceLimitUrl();
                RemainingTimeWebView.NavigateToUrl(url + Utils.GetVersionSuffix());
            }
        }

        private void VoipRemainingTime_Unloaded(object sender, RoutedEventArgs e)
        {
            WebViewJsonRPC.UnRegisterHandler("GotoRemainingDetailVCOfPrilalixCall");
        }

        private void GotoRemainingDetailVCOfPrilalixCall(JsonRPCInfo callInfo)
        {
            string prefix = ServiceAddressManager.GetProductPageUrlPrefix(ServiceAddrType.PrilalixCall);
            var callParams = callInfo.Params as IDictionary<string, object>;
            // If Params is not a string-keyed dictionary or lacks a "url" entry, the call is
            // ignored; otherwise the value is appended to the product URL prefix and opened in a
            // new web viewer without a bottom app bar.
            if (callParams != null && callParams.ContainsKey(DetailUrlJsonKey))
            {
                string url = prefix + callParams[DetailUrlJsonKey].ToString();
                WebViewerNavigationParam param = new WebViewerNavigationParam();
                param.TargetUrl = url;
                param.ShowBottomAppbar = false;
                WebViewerController wbController = new WebViewerController();
                wbController.Navigate(param);
            }
        }

        public WebViewComponent GetWebViewComponent()
        {
            return RemainingTimeWebView;
        }
    }
}
