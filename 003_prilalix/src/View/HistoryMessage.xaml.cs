/*
 * Shows a public account's message history in an embedded web view and sends any other link
 * followed from it to a separate web viewer. The history URL is built on the first navigation to
 * the page and also acts as the filter for the navigation-starting hook.
 */
using System;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Media;
using Windows.UI.Xaml.Navigation;
using prilalix.Common;
using prilalix.Common.Controls;
using prilalix.Data;
using prilalix.Resources;
using prilalix.ViewModel;

namespace prilalix.View
{
    public partial class HistoryMessage : AwarePage
    {
        private string _historyMsgUrl;

        public HistoryMessage()
        {
            InitializeComponent();
            HistoryWebView.PreProcessNavigationStartingEvent = WebViewObject_NavigationStarting;
        }

        private void WebViewObject_NavigationStarting(Windows.UI.Xaml.Controls.WebView sender, Windows.UI.Xaml.Controls.WebViewNavigationStartingEventArgs args)
        {
            // Only the exact history URL may load here. Before _historyMsgUrl is set, nothing is
            // intercepted.
            if (_historyMsgUrl != null && args.Uri.ToString() != _historyMsgUrl)
            {
                args.Cancel = true;
                var webViewController = new WebViewerController();
                webViewController.Navigate((WebViewerNavigationParam)args.Uri.ToString());
            }
        }

        protected override void OnNavigatedTo(NavigationEventArgs e)
        {
            // Only a New navigation builds and loads the URL, so coming back to this page does not
            // reload the history.
            if (e.NavigationMode == NavigationMode.New)
            {
                var pa = e.Parameter as PublicAccount;
                var pid = pa.Pid;
                _historyMsgUrl = nbiz.provider.PublicAccountProvider.GetPublicAccountURL(nbiz.provider.PublicAccountURLType.GetHisMsg);
                // The pid is appended to the base URL with no separator, so the base must already
                // end where the id belongs.
                _historyMsgUrl = string.Format("{0}{1}", _historyMsgUrl, pid);
                HistoryWebView.NavigateToUrl(_historyMsgUrl);
            }

            base.OnNavigatedTo(e);
        }
    }
}
