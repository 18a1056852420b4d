/*
 * Carries the settings for opening a page in the app's own web viewer, and opens it by navigating
 * the window's root Frame to PrilalixWebViewer with the settings object as the navigation
 * parameter. A plain URL string can stand in for the settings object, and it then gets the
 * constructor defaults.
 */
using System;using System.Collections.Generic;using System.Linq;using System.Runtime.Serialization;using System.Text;using System.Threading.Tasks;using Windows.UI.Xaml.Controls;using prilalix.Data;using prilalix.Service.Sns.Protocol;
namespace prilalix.Common.Controls
{
    public class WebViewerNavigationParam
    {
        public string TargetUrl { get; set; }
        public NavigateSourceType NavigationSource { get; set; }
        public string SourceID { get; set; }
        /// <summary>
        /// 是否现在底部导航条. 默认是现实
        /// </summary>
        public bool ShowBottomAppbar { get; set; }

        /// <summary>
        /// 是否显示Title. 默认不显示
        /// </summary>
        public bool ShowPageTitle { get; set; }

        public Dictionary<string, string> Header { get; set; }

        /// <summary>
        /// A new instance shows the bottom app bar, hides the page title and uses the Common
        /// navigation source, while TargetUrl, SourceID and Header stay null.
        /// </summary>
        public WebViewerNavigationParam()
        {
            ShowBottomAppbar = true;
            ShowPageTitle = false;
            NavigationSource = NavigateSourceType.Common;
        }

        /// <summary>
        /// Only TargetUrl is set, so assigning a string such as a page URL gives the constructor
        /// defaults for everything else.
        /// </summary>
        public static implicit operator WebViewerNavigationParam(string url)
        {
            return new WebViewerNavigationParam
            {
                TargetUrl = url
            };
        }
    }

    public class WebViewerController
    {
        private string _targetUrl;

        public void Navigate(WebViewerNavigationParam param)
        {
            this._targetUrl = param.TargetUrl;

            // This expects the current window's content to be a Frame, since the cast result is
            // used without a check.
            Windows.UI.Xaml.Controls.Frame rootFrame = Windows.UI.Xaml.Window.Current.Content as Frame;
            rootFrame.Navigate(typeof(PrilalixWebViewer), param);
        }
    }
}
