/*
 * Gets the browser user agent of a WebView by loading a local HTML page in a new WebView on the UI
 * thread and evaluating navigator.userAgent. It stores the result in local app settings and adds
 * the app flag and version for requests. GetPrilalixUserAgent awaits GetDefaultUserAgent. The
 * stored value is reused only after a probe has finished during the current process run.
 */
using System;
using System.Threading.Tasks;
using Windows.ApplicationModel.Core;
using Windows.Storage;
using Windows.UI.Core;
using Windows.UI.Xaml.Controls;
using nbiz.provider;
using prilalix.Service.Helpers;

namespace prilalix.Common
{
    /// <summary>
    /// 获取WebView的UserAgent信息
    /// </summary>
    internal class UserAgentHelper
    {
        private static readonly string UserAgentSettingKey = "WebViewUserAgent";
        /// <summary>
        /// Static and false at each start, so a user agent saved in an earlier run is not used
        /// until a new probe sets this flag.
        /// </summary>
        private static bool _userAgentUpdated = false;

        public static async Task<string> GetPrilalixUserAgent()
        {
            var ua = await GetDefaultUserAgent();
            // The result has the form "<webview ua> <flag>/<app version>", joined with a single
            // space.
            var userAgent = string.Format("{0} {1}/{2}", ua, PrilalixWebViewHeaders.PrilaLixUAFlag, ToolProvider.GetAppVersion());
            return userAgent;
        }

        public static Task<string> GetDefaultUserAgent()
        {
            var taskSource = new TaskCompletionSource<string>();
            string defaultUserAgent;
            // The cache is read only when both the flag and the settings key are present;
            // otherwise a fresh probe runs.
            if(_userAgentUpdated 
                && ApplicationData.Current.LocalSettings.Values.ContainsKey(UserAgentSettingKey))
            {
                defaultUserAgent = ApplicationData.Current.LocalSettings.Values[UserAgentSettingKey].ToString();
                taskSource.SetResult(defaultUserAgent);
            }
            else
            {
                // The lambda is fire-and-forget. The returned task completes only when
                // NavigationCompleted fires and SetResult runs.
                Action action = async () =>
                {
                    await CoreApplication.MainView.CoreWindow.Dispatcher.RunAsync(CoreDispatcherPriority.Normal,
                    () =>
                    {
                        // A WebView must be created on the UI thread, so its creation runs inside
                        // the main view's dispatcher.
                        var view = new WebView();
                        var url = "ms-appx-web:///prilalix.Core/Common/Controls/PrilalixWebViewer/SimpleHtmlPage.html";
                        view.Navigate(new Uri(url));
                        view.NavigationCompleted += async (s, e) =>
                        {
                            //获取WebView的UserAgent
                            defaultUserAgent = await view.InvokeScriptAsync("eval", new string[] { "navigator.userAgent" });
                            // The flag is set before the value is saved, and both happen before
                            // the task completes, so callers that await this task see a filled
                            // cache.
                            _userAgentUpdated = true;
                            //保存Useragent到本地设置中
                            ApplicationData.Current.LocalSettings.Values[UserAgentSettingKey] = defaultUserAgent;
                            //taskSource保证只设置一次
                            if (!taskSource.Task.IsCompleted)
                            {
                                taskSource.SetResult(defaultUserAgent);
                            }
                        };
                    });
                };
                action();
            }
            return taskSource.Task;
        }
    }
}
