/*
 * Hosts a WebViewComponent in a page, configured when navigated to from a WebViewerNavigationParam
 * or a string converted to one, and then loads that parameter's target URL. Bottom app bar buttons
 * drive the same component: back, forward and refresh act on its web view, and the back and
 * forward buttons are re-enabled from its history after every completed navigation. Both share
 * handlers first ask the loaded page for share data. Without it, they fire a page menu event and
 * build share data from the component only if the event reports it was not handled. Shares from a
 * public account source are also reported to event statistics.
 */
using System;
using Windows.Foundation;
using Windows.Foundation.Collections;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Media;
using prilalix.Common.Controls;
using Windows.Storage.Streams;
using prilalix.Da;
using Windows.Graphics.Imaging;
using Windows.Storage;
using Windows.Storage.Provider;
using System.Runtime.InteropServices.WindowsRuntime;
using prilalix.Data;
using prilalix.Resources;

namespace prilalix.Common.Controls
{
    public sealed partial class PrilalixWebViewer:AwarePage,ISupportJsonRPC
    {
        /// <summary>
        /// URL loaded into the web viewer, copied from the navigation parameter in OnNavigatedTo.
        /// </summary>
        string _targetPageUrl;
        /// <summary>
        /// Kept after navigation so the share handlers can check the navigation source for
        /// statistics reporting.
        /// </summary>
        WebViewerNavigationParam _navigationParam;
        public PrilalixWebViewer()
        {

            InitializeComponent();
            this.DataContext = new WebViewDataContext();
        }
        protected override void OnNavigatedTo(Windows.UI.Xaml.Navigation.NavigationEventArgs e)
        {
            base.OnNavigatedTo(e);

            if (e.Parameter is WebViewerNavigationParam)
            {
                this._navigationParam = e.Parameter as WebViewerNavigationParam;

            }
            else if (e.Parameter is string)
            {
                // The cast relies on an explicit conversion from string declared for
                // WebViewerNavigationParam.
                this._navigationParam = (WebViewerNavigationParam)e.Parameter.ToString();
            }
            // Any other parameter type leaves _navigationParam as it was, so one of the branches
            // above must have set it before this read.
            _targetPageUrl = this._navigationParam.TargetUrl;

            if (!_navigationParam.ShowBottomAppbar)
            {
                this.BottomAppBar.Visibility = Visibility.Collapsed;
                // With the bar hidden, the viewer takes the full height; ShowApplicationBar
                // restores a 45-pixel bottom margin for the bar.
                this.WebViewer.Margin = new Thickness(0);
            }
            else
            {
                this.BottomAppBar.Visibility = Visibility.Visible;
            }

            // Only a value equal to true shows the title; anything else collapses it.
            this.WebViewer.PageTitleVisibility = _navigationParam.ShowPageTitle == true ? Visibility.Visible : Visibility.Collapsed;
            // Navigation source and id are passed to the component before NavigateToUrl starts
            // loading the page.
            this.WebViewer.SetNavigationSource(_navigationParam.NavigationSource, _navigationParam.SourceID);
            this.WebViewer.NavigateToUrl(_targetPageUrl, _navigationParam.Header);
            // The handler is attached here, after the first navigation has been requested, and
            // keeps the back and forward buttons in step with the history.
            this.WebViewer.WebViewObject.NavigationCompleted += WebViewObject_NavigationCompleted;
        }
        protected override void OnNavigatedFrom(Windows.UI.Xaml.Navigation.NavigationEventArgs e)
        {
        }

        /// <summary>
        /// Exposes the hosted component so the share handlers and other callers can reach its web
        /// view.
        /// </summary>
        public WebViewComponent WebViewComponent
        {
            get { return this.WebViewer; }
        }
        public void HideApplicationBar()
        {
            this.BottomAppBar.Visibility = Visibility.Collapsed;
            this.WebViewer.Margin = new Thickness(0);
        }
        public void ShowApplicationBar()
        {
            this.BottomAppBar.Visibility = Visibility.Visible;
            // The 45-pixel bottom margin keeps page content from sitting under the visible app
            // bar.
            this.WebViewer.Margin = new Thickness(0, 0, 0, 45);
        }
        public void SetTitle(string title)
        {
            this.PageTitleTextblock.Text = title;
        }

        void WebViewObject_NavigationCompleted(WebView sender, WebViewNavigationCompletedEventArgs args)
        {
            this.AppBarBtnGoBack.IsEnabled = this.WebViewer.WebViewObject.CanGoBack;
            this.AppBarBtnGoForward.IsEnabled = this.WebViewer.WebViewObject.CanGoForward;
        }
        private async void OnAppBarButtonClicked(object sender, RoutedEventArgs e)
        {
            if (sender == this.AppBarBtnGoBack)
            {
                if (this.WebViewer.WebViewObject.CanGoBack)
                {
                    // WebViewer.Goback runs first, and the web view steps back in its history only
                    // when that call returns true.
                    if (await WebViewer.Goback())
                    {
                        this.WebViewer.WebViewObject.GoBack();
                    }
                }

            }
            else if (sender == this.AppBarBtnGoForward)
            {
                if (this.WebViewer.WebViewObject.CanGoForward)
                {
                    this.WebViewer.WebViewObject.GoForward();
                }
            }
            else if (sender == this.AppBarBtnRefresh)
            {
              
                this.WebViewer.Refresh();
            }

        }
        /// <summary>
        /// Timeline share: it uses the page's T-prefixed share fields and the timeline link.
        /// </summary>
        private async void ShareContentToSNS(object sender,RoutedEventArgs e)
        {
            UrlShareContent content = null;
            WebShareData data = await this.WebViewComponent.WebViewObject.GetWebPageShareData();
            if (data != null)
            {
                content = new UrlShareContent();
                content.Title = data.TTitle;
                content.Description = data.TContent;
                content.Url = data.TimeLineLink;
                content.Thumb = new ThumbInfo();
                content.Thumb.FileUrl = data.TImageUrl;
                content.Source = AppResources.Current["PrilalixShare"];
            }
            else
            {
                // With no share data, the page gets the timeline menu event; a true result means
                // the page handled it, so content stays null and nothing is shared here.
                string TriggerEventName = "menu:share:timeline";
                bool dynamicTrigger = await this.WebViewComponent.TriggerEvent(TriggerEventName);

                if (!dynamicTrigger)
                {
                    content = await this.WebViewComponent.CreateUrlShareData();
                }
            }
            if (null != content)
            {
                WebViewShareHelper helper = new WebViewShareHelper();
                helper.ShareWebViewContentToSNS(content);
                // The null check guards the case where no navigation parameter was ever set.
                if (_navigationParam != null && _navigationParam.NavigationSource == NavigateSourceType.PublicAccount)
                {
                    EventStatistics.ReportEvent(InteractionEvent.PublicAccount.PAContentSendSNS);
                }
            }
        }

        /// <summary>
        /// Friend share mirrors the timeline path, but uses the F-prefixed fields, the send-friend
        /// link, the app message menu event and SendUrlShareUtil.
        /// </summary>
        private async void ShareContentToFriend(object sender, RoutedEventArgs e)
        {
            UrlShareContent content = null;
            WebShareData data = await this.WebViewComponent.WebViewObject.GetWebPageShareData();
            if (data != null)
            {
                content = new UrlShareContent();
                content.Title = data.FTitle;
                content.Description = data.FContent;
                content.Url = data.SendFriendLink;
                content.Thumb = new ThumbInfo();
                content.Thumb.FileUrl = data.FImageUrl;
                content.Source = AppResources.Current["PrilalixShare"];
            }
            else
            {
                string TriggerEventName = "menu:share:appmessage";
                bool dynamicTrigger = await this.WebViewComponent.TriggerEvent(TriggerEventName);

                if (!dynamicTrigger)
                {
                    content = await this.WebViewComponent.CreateUrlShareData();
                }
            }
            if (null != content)
            {
                SendUrlShareUtil helper = new SendUrlShareUtil(content);
                helper.SendShareContent();
                if (_navigationParam != null && _navigationParam.NavigationSource == NavigateSourceType.PublicAccount)
                {
                    EventStatistics.ReportEvent(InteractionEvent.PublicAccount.PAContentSendFriend);
                } 
            }
        }

        private async void LanuchDefaultBrowser(object sender, RoutedEventArgs e)
        {
            // Opens the viewer's current URI in the system default browser through the Windows
            // launcher.
            await Windows.System.Launcher.LaunchUriAsync(this.WebViewer.CurrentUri);
        }
       
    }
}
