/*
 * Wraps a WebView in a user control that loads pages, reports loading progress, bridges JSON-RPC
 * calls with page script and builds share data for the current page. The Loaded handler reads the
 * theme, loads the dark-theme script if needed and then completes a task that NavigateToUrl waits
 * on, so a navigation requested earlier is held until the control is ready. Each navigation goes
 * through NavigationStarting, ContentLoading, DOMContentLoaded and NavigationCompleted. These
 * stages move a progress bar forward, inject the bridge script and apply the dark-theme script. A
 * stack of back requests from page script lets Goback answer the page instead of leaving the page.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Windows.Foundation;
using Windows.Foundation.Collections;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Controls.Primitives;
using Windows.UI.Xaml.Data;
using Windows.UI.Xaml.Input;
using Windows.UI.Xaml.Media;
using Windows.UI.Xaml.Media.Animation;
using Windows.UI.Xaml.Navigation;
using Windows.UI.Xaml.Shapes;
using Windows.Web.Http;
using System.Threading.Tasks;
using prilalix.Service;
using Windows.Foundation.Metadata;
using prilalix.Common.JsBridge;
using prilalix.Data;
using Windows.Storage;
using prilalix.Common;

// The User Control item template is documented at http://go.microsoft.com/fwlink/?LinkId=234236

namespace prilalix.Common.Controls
{
    public sealed partial class WebViewComponent : UserControl
    {
        /// <summary>
        /// InitializeComponent must run first, because the bridge, the background colour and the
        /// event handlers all use WebViewElement from the XAML.
        /// </summary>
        public WebViewComponent()
        {
            InitializeComponent();
            // This task is the gate that NavigateToUrl awaits, and only WebViewComponent_Loaded
            // completes it.
            _componentLoadedtcs = new TaskCompletionSource<bool>();
            _webViewJsonRPC = new WebViewJsonRPC(WebViewElement);
            _backCaptureStack = new Stack<JsonRPCInfo>();
            SetWebviewDefaultBackcolor();
            WebViewElement.NavigationStarting += WebViewElement_NavigationStarting;
            WebViewElement.ContentLoading += WebViewElement_ContentLoading;
            WebViewElement.DOMContentLoaded += WebViewElement_DOMContentLoaded;
            WebViewElement.NavigationCompleted += WebViewElement_NavigationCompleted;
            WebViewElement.UnviewableContentIdentified += WebViewElement_UnviewableContentIdentified;
            Loaded += WebViewComponent_Loaded;
        }

        /// <summary>
        /// Set once in the Loaded handler. It decides whether the mask is shown and whether the
        /// dark-theme script is run on each page.
        /// </summary>
        private bool _useDarkTheme;
        private string _darkthemeJs;
        /// <summary>
        /// Created on the first navigation and reused afterwards, so headers set by an earlier call
        /// stay on later requests unless they are overwritten.
        /// </summary>
        private HttpRequestMessage _requestHeadMessage;
        private WebViewJsonRPC _webViewJsonRPC;
        private TaskCompletionSource<bool> _componentLoadedtcs;
        private NavigateSourceType _navigateSourceType;
        private string _sourceID;
        /// <summary>
        /// The furthest stage reported for the current navigation. ReportPageloadingProgress only
        /// moves it forward, and completion or Refresh resets it to NotStarted.
        /// </summary>
        private WebLoadingProgress _loadingProgress;
        /// <summary>
        /// Back requests registered by page script, answered last-in first-out by Goback.
        /// </summary>
        private Stack<JsonRPCInfo> _backCaptureStack;

        /// <summary>
        /// Opens the navigation gate after the theme script, if any, is read and a 300 ms delay has
        /// passed. The IsCompleted check is needed because Loaded can fire again when the control
        /// re-enters the tree, and a second SetResult would throw.
        /// </summary>
        private async void WebViewComponent_Loaded(object sender, RoutedEventArgs e)
        {
            _useDarkTheme = Application.Current.RequestedTheme == ApplicationTheme.Dark;

            if (_useDarkTheme)
            {
                // The script is read before the gate opens, so the first navigation's events
                // already have it available.
                StorageFile darkThemeFile = await StorageFile.GetFileFromApplicationUriAsync(new Uri("ms-appx:///prilalix.Core/Common/Controls/PrilalixWebViewer/DarkThemeCover.js"));
                _darkthemeJs = await FileIO.ReadTextAsync(darkThemeFile);
            }

            await Task.Delay(300);

            if (!_componentLoadedtcs.Task.IsCompleted)
            {
                _componentLoadedtcs.SetResult(true);
            }
        }

        private void SetWebviewDefaultBackcolor()
        {
            // The resource must exist and be a SolidColorBrush; otherwise brush is null and
            // reading its Color throws.
            SolidColorBrush brush = Application.Current.Resources["CustomApplicationPageBackgroundThemeBrush"] as SolidColorBrush;
            WebViewElement.DefaultBackgroundColor = brush.Color;
        }


        /// <summary>
        /// Passes a JSON-RPC request straight to the bridge's DispatchJsEvent.
        /// </summary>
        public async Task ExcuteNativeMethodAsync(JsonRPCInfo info)
        {
            await _webViewJsonRPC.DispatchJsEvent(info);
        }

        #region Source
        /// <summary>
        /// 内嵌的网络地址
        /// </summary>
        public string Source
        {
            get
            {
                return GetValue(SourceProperty) as string;
            }
            set
            {
                SetValue(SourceProperty, value);
            }
        }

        /// <summary>
        /// 内嵌网络的URL地址可以在XAML加入此依赖属性静态加入.
        /// </summary>
        public static DependencyProperty SourceProperty = DependencyProperty.Register("Source",
            typeof(string),
            typeof(WebViewComponent),
            new PropertyMetadata(null, OnSourceChanged));

        /// <summary>
        /// Does nothing for null or for the same object; any other value starts a navigation, which
        /// still waits for the Loaded gate.
        /// </summary>
        private static void OnSourceChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (e.NewValue == null || e.NewValue == e.OldValue)
            {
                return;
            }

            WebViewComponent sender = d as WebViewComponent;
            sender.NavigateToUrl(e.NewValue.ToString());
        }

        #endregion
        #region TriggerEvent
        /// <summary>
        /// 触发WEB上注册的事件.
        /// 需要WEB调用WebComponent.RegisterForEvent方法.
        /// </summary>
        /// <param name="eventName"></param>
        /// <returns>成功返回true,否则false</returns>
        public async Task<bool> TriggerEvent(string eventName)
        {
            // Fires only when the page reports that it handles eventName. The trigger is not
            // awaited, so true means the event was sent, not that the page finished handling it.
            if (await _webViewJsonRPC.IsWebRespondsToEventAsync(eventName))
            {
                _webViewJsonRPC.TriggerEventAsync(eventName, null);
                return true;
            }

            return false;
        }
        #endregion

        #region PageIsLoading
        /// <summary>
        /// 是否载入页面
        /// </summary>
        public bool PageIsLoading
        {
            get
            {
                return (bool)GetValue(PageIsLoadingProperty);
            }
            // The setter is private and is changed only by the navigation handlers below.
            private set
            {
                SetValue(PageIsLoadingProperty, value);
            }
        }

        /// <summary>
        /// 是否载入页面
        /// </summary>
        public static DependencyProperty PageIsLoadingProperty = DependencyProperty.Register("PageIsLoading",
            typeof(bool),
            typeof(WebViewComponent),
            new PropertyMetadata(false));
        #endregion

        #region PageTitleVisibility
        /// <summary>
        /// 是否可见
        /// </summary>
        public Visibility PageTitleVisibility
        {
            get
            {
                return (Visibility)GetValue(PageTitleVisibilityProperty);
            }
            set
            {
                SetValue(PageTitleVisibilityProperty, value);
            }
        }

        /// <summary>
        /// 设置是否可见
        /// </summary>
        public static DependencyProperty PageTitleVisibilityProperty = DependencyProperty.Register("PageTitleVisibility",
            typeof(Visibility),
            typeof(WebViewComponent),
            new PropertyMetadata(Visibility.Collapsed, OnTitleVisibilityChanged));

        /// <summary>
        /// Copies the new value onto TitleTextBlock. No callback runs for the Collapsed default, so
        /// the text block keeps its XAML visibility until the property is set.
        /// </summary>
        private static void OnTitleVisibilityChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (e.NewValue != null && e.NewValue != e.OldValue)
            {
                WebViewComponent sender = d as WebViewComponent;
                sender.TitleTextBlock.Visibility = (Visibility)e.NewValue;
            }
        }
        #endregion

        #region ShowProgressIndicator
        /// <summary>
        /// 是否可见
        /// </summary>
        public static DependencyProperty ShowProgressIndicatorProperty = DependencyProperty.Register("ShowProgressIndicator",
            typeof(bool),
            typeof(WebViewComponent),
            new PropertyMetadata(true, OnShowProgressIndicatorChanged));

        /// <summary>
        /// Shows or collapses LoadingIndicator by parsing the boxed bool's text. The default of
        /// true raises no callback either.
        /// </summary>
        private static void OnShowProgressIndicatorChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (e.NewValue != null && e.NewValue != e.OldValue)
            {
                WebViewComponent sender = d as WebViewComponent;
                bool show = bool.Parse(e.NewValue.ToString());
                if (show)
                {
                    sender.LoadingIndicator.Visibility = Visibility.Visible;
                }
                else
                {
                    sender.LoadingIndicator.Visibility = Visibility.Collapsed;
                }
            }
        }

        /// <summary>
        /// 设置是否可见
        /// </summary>
        public bool ShowProgressIndicator
        {
            get
            {
                return (bool)GetValue(ShowProgressIndicatorProperty);
            }
            set
            {
                SetValue(ShowProgressIndicatorProperty, value);
            }
        }
        #endregion

        public WebView WebViewObject
        {
            get
            {
                return WebViewElement;
            }
        }

        public Uri CurrentUri{ get; private set;}

        /// <summary>
        /// Being async void, callers cannot await the navigation. It waits until the Loaded handler
        /// has released the gate, then builds the shared request and navigates with it.
        /// </summary>
        public async void NavigateToUrl(string url,IDictionary<string,string> header=null)
        {
            bool isOk = await _componentLoadedtcs.Task;
            if (isOk)
            {
                await AssembleHttpHeadersAsync(url, header);
                WebViewElement.NavigateWithHttpRequestMessage(_requestHeadMessage);
            }
        }

        /// <summary>
        /// The first call creates a GET message with the default WebView headers. Later calls only
        /// add or overwrite caller headers and replace the URI.
        /// </summary>
        private async Task AssembleHttpHeadersAsync(string url, IDictionary<string, string> header)
        {
            if (_requestHeadMessage == null)
            {
                _requestHeadMessage = new HttpRequestMessage();
                _requestHeadMessage.Method =  HttpMethod.Get;
                await WebViewUtil.SetDefaultWebViewHeaders(_requestHeadMessage);
            }

            if (header != null && header.Count > 0)
            {
                foreach (KeyValuePair<string,string> kvp in header)
                {
                    _requestHeadMessage.Headers[kvp.Key] = kvp.Value;
                }
            }

            if (!(url.StartsWith("http://") || url.StartsWith("https://")))
            {
                url = String.Format("http://{0}", url);
            }
            // Throws UriFormatException if the result is still not a valid absolute URI.
            _requestHeadMessage.RequestUri = new Uri(url,UriKind.Absolute);
        }

        /// <summary>
        /// 获取当前页面的分享内容
        /// </summary>
        /// <returns></returns>
        public async Task<UrlShareContent> CreateUrlShareData()
        {
            // Returns null before any page has started loading or while a page is still loading.
            if (CurrentUri != null && !PageIsLoading)
            {
                UrlShareContent pageShareData = new UrlShareContent();;
                string currentUrl = CurrentUri.ToString();

                //从网页分享数据
                UrlShareContent htmlMetaData = await PraseWebPageForShare.PrasePageAsync(WebViewElement);
                // Metadata parsed from the page replaces the empty object created above, so page
                // values take priority.
                pageShareData = htmlMetaData;
                if (PASubMessageBase.CurrentSelectedMessage != null)
                {
                    if (PASubMessageBase.CurrentSelectedMessage is PASingleImageTextMsg)
                    {
                        //从公众号消息数据
                        PASingleImageTextMsg shareData = PASubMessageBase.CurrentSelectedMessage as PASingleImageTextMsg;
                        // Matches when the current URL equals or contains the message's link.
                        // Because Contains of an empty string is true, an empty LinkUrl matches
                        // any page.
                        if (shareData.LinkUrl == currentUrl || currentUrl.Contains(shareData.LinkUrl))
                        {
                            UrlShareContent psShareData = shareData.CreateUrlShareContent();
                            // Fields from the account message only fill gaps left by the page's
                            // own metadata.
                            if (String.IsNullOrEmpty(pageShareData.Title))
                            {
                                pageShareData.Title = psShareData.Title;
                            }

                            if (String.IsNullOrEmpty(pageShareData.Description))
                            {
                                pageShareData.Description = psShareData.Description;
                            }

                            if (String.IsNullOrEmpty(pageShareData.Thumb.FileUrl))
                            {
                                pageShareData.Thumb.FileUrl = psShareData.Thumb.FileUrl;
                            }

                        }
                    }

                    // The selected message is cleared after one share attempt whether or not it
                    // matched, so a later share on another page cannot reuse it.
                    PASubMessageBase.CurrentSelectedMessage = null;
                }


                // The share URL is always the current WebView URI, never a link taken from the
                // message.
                pageShareData.Url = currentUrl;

                SetShareContentSource(pageShareData);

                return pageShareData;
            }

            return null;
        }

        /// <summary>
        /// Where the page was opened from: for a public account (its id in sourceID), a shared page
        /// names the account as its source.
        /// </summary>
        public void SetNavigationSource(NavigateSourceType sourceType, string sourceID)
        {
            _navigateSourceType = sourceType;
            _sourceID = sourceID;
        }

        private void SetShareContentSource(UrlShareContent content)
        {
            // Names the public account as the source only when the page was opened from one and
            // the account is found. Otherwise the localized default name fills an empty Source.
            if (_navigateSourceType == NavigateSourceType.PublicAccount && !String.IsNullOrEmpty(_sourceID))
            {
                PublicAccountService service = DataCenter.GetService<PublicAccountService>();
                
                PublicAccountBase pa = null;
                pa = service.FindPAccount(_sourceID);
                if (pa != null)
                {
                    content.Source = pa.DetailInfo.Name;
                }
            }

            if (string.IsNullOrEmpty(content.Source))
            {
                content.Source = prilalix.Resources.AppResources.Current["PrilalixShare"];
            }
        }

        /// <summary>
        /// An optional hook that runs before the component's own handling of each navigation; it
        /// can set Cancel to stop the navigation.
        /// </summary>
        public Action<WebView, WebViewNavigationStartingEventArgs> PreProcessNavigationStartingEvent
        { 
            private get;
            set;
        }

        private void WebViewElement_NavigationStarting(WebView sender, WebViewNavigationStartingEventArgs args)
        {
            if (PreProcessNavigationStartingEvent != null)
            {
                PreProcessNavigationStartingEvent(sender, args);
            }

            // A cancelled navigation leaves the progress bar, CurrentUri and the loading flag
            // untouched.
            if (args.Cancel) return;

            // Resets the bar to zero width so the animation for the new page starts from the left.
            LoadingIndicatorScaleTransform.ScaleX = 0;
            ReportPageloadingProgress(WebLoadingProgress.NavigationStarting);
            CurrentUri = args.Uri;
            
            if (!PageIsLoading)
            {
                PageIsLoading = true;
            }

            // In dark theme the mask covers the page until the dark-theme script runs, so the
            // page's own light colours are not shown first.
            if (_useDarkTheme)
            {
                DarkthemeForcegroundMask.Visibility = Visibility.Visible;
            }
            else
            {
                DarkthemeForcegroundMask.Visibility = Visibility.Collapsed;
            }
        }

        private async void WebViewElement_ContentLoading(WebView sender, WebViewContentLoadingEventArgs args)
        {
            ReportPageloadingProgress(WebLoadingProgress.ContentLoading);
            await SetWebviewDarkThemeMaskAsync();
        }

        private async void WebViewElement_DOMContentLoaded(WebView sender, WebViewDOMContentLoadedEventArgs args)
        {
            ReportPageloadingProgress(WebLoadingProgress.DOMContentLoaded);
            // The bridge script is injected before the dark-theme script runs on the same DOM.
            await _webViewJsonRPC.InjectJsAsync();
            await SetWebviewDarkThemeMaskAsync();
        }

        /// <summary>
        /// Finishes the bar animation and resets progress to NotStarted, so the next navigation's
        /// stages count again. The mask is collapsed even if the dark-theme script failed.
        /// </summary>
        private async  void WebViewElement_NavigationCompleted(WebView sender,WebViewNavigationCompletedEventArgs args)
        {
            CompleteLoadingProgress();
            PageIsLoading = false;
            _loadingProgress = WebLoadingProgress.NotStarted;
            await SetWebviewDarkThemeMaskAsync();
            DarkthemeForcegroundMask.Visibility = Visibility.Collapsed;
        }

        /// <summary>
        /// Only clears the loading flag. The progress bar and stage are not reset, so the next
        /// NavigationStarting still begins from the earlier stage.
        /// </summary>
        private void WebViewElement_UnviewableContentIdentified(WebView sender, WebViewUnviewableContentIdentifiedEventArgs args)
        {
            PageIsLoading = false;
        }

        /// <summary>
        /// Runs the dark-theme script through eval and hides the mask only on success. Any
        /// exception, such as a page not ready for script, is swallowed and leaves the mask as it
        /// was.
        /// </summary>
        private async Task SetWebviewDarkThemeMaskAsync()
        {
            if (_useDarkTheme)
            {
                try
                {
                    await WebViewElement.InvokeScriptAsync("eval", new string[] { _darkthemeJs });
                    DarkthemeForcegroundMask.Visibility = Visibility.Collapsed;
                }
                catch(Exception )
                {

                }
            }
        }

        /// <summary>
        /// The stage is reset first so the events raised by the reload can animate the bar again.
        /// </summary>
        public void Refresh()
        {
            _loadingProgress = WebLoadingProgress.NotStarted;
            WebViewElement.Refresh();
        }

        /// <summary>
        /// Only stages beyond the last one animate, so repeated or out-of-order events never move
        /// the bar back. The target width is the stage's underlying value times 0.1, so a value of
        /// 3 gives a ScaleX of 0.3.
        /// </summary>
        private void ReportPageloadingProgress(WebLoadingProgress progress)
        {
            if (progress > _loadingProgress)
            {
                LoadingIndicator.Opacity = 1;
                double oldValue = LoadingIndicatorScaleTransform.ScaleX;
                PageloadingAnimation.From = oldValue;
                PageloadingAnimation.To = (int)progress * 0.1;
                PageloadingStoryboard.Begin();
                _loadingProgress = progress;
            }
        }

        /// <summary>
        /// Pins the current scale and starts the completion key frames from it, so the bar
        /// continues from where it is instead of jumping.
        /// </summary>
        private void CompleteLoadingProgress()
        {
            double oldValue = LoadingIndicatorScaleTransform.ScaleX;
            LoadingIndicatorScaleTransform.ScaleX = oldValue;
            StartingKeyFrame.Value = oldValue;
            CompleteLoadingStoryboard.Begin();
        }

        /// <summary>
        /// Ignored while the title is hidden. The text is not stored, so making the title visible
        /// later shows whatever was set before.
        /// </summary>
        public void SetTitle(string title)
        {
            if (TitleTextBlock.Visibility == Visibility.Visible)
            {
                TitleTextBlock.Text = title;
            }
        }

        /// <summary>
        /// Called when page script asks to capture the back action. Each call adds one entry.
        /// </summary>
        public void PushBackAction(JsonRPCInfo info)
        {
            _backCaptureStack.Push(info);
        }

        public JsonRPCInfo PopBackAction()
        {
            if (_backCaptureStack.Count > 0)
            {
                return _backCaptureStack.Pop();
            }

            return null;
        }

        public void ClearBackAction()
        {
            _backCaptureStack.Clear();
        }

        /// <summary>
        /// Returns false when the page had a pending back request: the newest one is answered with
        /// an empty result and the caller should not navigate back. Returns true when the stack is
        /// empty and default back handling should run.
        /// </summary>
        public async Task< bool> Goback()
        {
            JsonRPCInfo info = PopBackAction();
            if (info != null)
            {
                Dictionary<string, object> resultDic = new Dictionary<string, object>();

                await _webViewJsonRPC.NotifyExecResultAsync(info.ID, resultDic);
                return false;
            }

            return true;
        }
    }
}
