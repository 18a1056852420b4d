/*
 * Wires the application's lifecycle: the constructor loads App.xaml, sets up the shared business
 * component once, and subscribes to resume, suspend, exception and hardware back-button events.
 * OnLaunched starts push-channel creation, shows an extended splash on a cold start or reuses the
 * existing frame, and hooks window visibility; OnActivated handles protocol URIs and file-picker
 * continuations. The field _appVisibilityChangedReson records what last brought the app forward
 * (launch, activation, resume), and Current_VisibilityChanged reads it to decide whether to
 * attempt auto-login. Back presses go first through HandleBackPressedOnPopup, whose result code
 * decides whether the page's view model and frame navigation run.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Windows.ApplicationModel;
using Windows.ApplicationModel.Activation;
using Windows.Networking.PushNotifications;
using Windows.UI;
using Windows.UI.Popups;
using Windows.UI.ViewManagement;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Controls.Primitives;
using Windows.UI.Xaml.Data;
using Windows.UI.Xaml.Input;
using Windows.UI.Xaml.Media;
using Windows.UI.Xaml.Navigation;
using Windows.ApplicationModel.Core;
using Windows.UI.Core;
using prilalix.Service.Helpers;
using prilalix.Da;
using prilalix.View;
using prilalix.ViewModel;
using prilalix.Common.Controls;
using prilalix.Data;
using nbiz.provider;
using prilalix.Common.Utilities;
using prilalix.Common;


using Windows.Phone.UI.Input;

using System.Diagnostics.CodeAnalysis;
namespace prilalix
{
    public sealed partial class App
    {
        /// <summary>
        /// A new instance is created on each continuation activation rather than being kept across
        /// them.
        /// </summary>
        private ContinuationManager continuationManager;
        /// <summary>
        /// Created lazily on the first protocol activation and reused for later ones.
        /// </summary>
        private ProtocolManager protocolManager;
        /// <summary>
        /// Set to Launched, Activated or Resumed by the lifecycle handlers and reset to Unkown when
        /// the window is hidden; only Activated makes the visibility handler try auto-login.
        /// </summary>
        private AppVisibilityChangedReson _appVisibilityChangedReson;
        /// <summary>
        /// Counts consecutive failed push-channel attempts; it allows three retries and is reset to
        /// 0 after a success.
        /// </summary>
        private int _createPushChannelRetryTimes;
        /// <summary>
        /// Static, so the one instance created by InitializeBizModule is shared by all code that
        /// reads App.BizComponent.
        /// </summary>
        public static BizWPRTComponent BizComponent { get; private set; }

        public App()
        {
            this.InitializeComponent();
            // Runs before any event subscription, so BizComponent exists by the time a lifecycle
            // handler or CreatePushChannel uses it.
            InitializeBizModule();
            this.Resuming += this.OnResuming;
            this.Suspending += this.OnSuspending;
            this.UnhandledException += App_UnhandledException;

            // Faults from tasks nobody awaits, such as the Task.Run in InitializeBizModule, end up
            // here instead of going unreported.
            System.Threading.Tasks.TaskScheduler.UnobservedTaskException += TaskScheduler_UnobservedTaskException;

            // HardwareButtons is a static event source, so this handler stays attached for the
            // life of the process.
            Windows.Phone.UI.Input.HardwareButtons.BackPressed += HardwareButtons_BackPressed;

        }

        /// <summary>
        /// As async void, callers cannot await it, so any exception that escapes the catch cannot
        /// reach them. Trace: attempts 1–3 fail, the counter goes 0→1→2→3 with a 10 s wait before
        /// each retry. Attempt 4 then fails with the counter at 3, so after 5 s a message box is
        /// shown instead of another retry.
        /// </summary>
        private async void CreatePushChannel()
        {
            bool isCreateChannel = false;
            try
            {
                var channel =
                await PushNotificationChannelManager
                    .CreatePushNotificationChannelForApplicationAsync();
                channel.PushNotificationReceived +=
                    Channel_PushNotificationReceived;
                isCreateChannel = true;
                // The success flag is set before these two calls, so if either throws, the error
                // is logged but no retry follows.
                BizComponent.SetDeviceToken(channel.Uri);
                PushProvider.InvokeUpdateToken();
            }
            catch (Exception ex)
            {
                LogHelper.LogErr("CreatePushChannel Exception : {0}", ex.Message);
            }
            if (!isCreateChannel)
            {
                if (_createPushChannelRetryTimes < 3)
                {
                    _createPushChannelRetryTimes++;
                    await Task.Delay(10000);
                    // Each retry is a fresh fire-and-forget invocation that shares the counter
                    // field, not a loop inside this call.
                    this.CreatePushChannel();
                }
                else
                {
                    await Task.Delay(5000);
                    // The message box is built and shown inside a dispatcher callback on the main
                    // view's UI thread, because this code may resume on a background thread after
                    // the awaits.
                    await Windows.ApplicationModel.Core.CoreApplication.MainView.CoreWindow.Dispatcher.RunAsync(
                    Windows.UI.Core.CoreDispatcherPriority.Normal, () =>
                    {
                        var messgeBox = new CustomMessageBox(CustomMessageBoxButton.Ok)
                        {
                            Message = "推送服务异常",
                        };
                        messgeBox.Show();
                    });
                }
            }
            else
            {
                // Resetting lets a later call get a full set of three retries again.
                _createPushChannelRetryTimes = 0;
            }
        }

        void Channel_PushNotificationReceived(PushNotificationChannel sender, PushNotificationReceivedEventArgs e)
        {
            string notification = string.Empty;

            // Badge, tile and toast payloads are read as XML text through GetXml; a raw
            // notification's content is already a string.
            switch (e.NotificationType)
            {
                case PushNotificationType.Badge:

                    notification = e.BadgeNotification.Content.GetXml();
                    break;
                case PushNotificationType.Tile:
                    notification = e.TileNotification.Content.GetXml();
                    break;
                case PushNotificationType.Toast:
                    notification = e.ToastNotification.Content.GetXml();
                    break;
                case PushNotificationType.Raw:
                    notification = e.RawNotification.Content;
                    break;
            }
        }

        private void Current_VisibilityChanged(object sender, Windows.UI.Core.VisibilityChangedEventArgs e)
        {
            LogHelper.LogApp("Current_VisibilityChanged :{0}", e.Visible);
            // Auto-login happens when the window becomes visible, and only if the last lifecycle
            // event was an activation.
            if (e.Visible)
            {
                if (_appVisibilityChangedReson == AppVisibilityChangedReson.Activated)
                    LoginHelper.TryDoAutologin();
            }
            else
            {
                // Cleared on hide so that showing the window again without a new activation does
                // not trigger auto-login.
                _appVisibilityChangedReson = AppVisibilityChangedReson.Unkown;
            }
            var unread = (int)SessionHelper.GetTotalUnread();
            // The first argument is true when the window has just been hidden; the same unread
            // count also updates the start screen.
            PushProvider.InvokeSwithAppStatus(!e.Visible, unread);
            Utils.UpdateStartScreenNotification(unread);
        }

        public async void HardwareButtons_BackPressed(object sender, Windows.Phone.UI.Input.BackPressedEventArgs e)
        {
            // Result codes: 0 means no popup took the press, 1 means the popup dealt with it, 2
            // means the popup's own handler decided or the tag type is not recognised.
            int popupResult = await HandleBackPressedOnPopup(sender, e);
            if (popupResult == 0)
            {
                Windows.UI.Xaml.Controls.Frame rootFrame = Windows.UI.Xaml.Window.Current.Content as Windows.UI.Xaml.Controls.Frame;
                if (rootFrame == null)
                    return;

                Page page = rootFrame.Content as Page;
                if (page == null)
                    return;

                // The page's view model gets the first chance; setting e.Handled there stops the
                // frame navigation below.
                BaseViewModel vm = page.DataContext as BaseViewModel;
                if (vm != null)
                    vm.HardwareButtons_BackPressed(sender, e);

                if (e.Handled)
                    return;     //vm处理了返回键

                // When the frame cannot go back, e.Handled stays false and the system's default
                // back behaviour applies.
                if (rootFrame.CanGoBack)
                {
                    // Switching from Required to Disabled before leaving means the frame does not
                    // keep this cached instance for a later visit.
                    if (page.NavigationCacheMode == Windows.UI.Xaml.Navigation.NavigationCacheMode.Required)
                    {
                        page.NavigationCacheMode = Windows.UI.Xaml.Navigation.NavigationCacheMode.Disabled;
                    }

                    rootFrame.GoBack();


                    e.Handled = true;
                    return;
                }

            }
            else if (popupResult == 1)
                e.Handled = true;

        }

        /// <summary>
        /// Returns the first open popup, in list order, whose Tag is non-null, or null if none is
        /// tagged; untagged popups are ignored for back handling.
        /// </summary>
        private Popup PreHandleBackPressedOnPopup(IReadOnlyList<Popup> popups)
        {
            Popup ret = null;
            foreach (Popup p in popups)
            {
                if (p.Tag != null)
                {
                    ret = p;
                    break;
                }
            }
            return ret;
        }

        private async Task<int> HandleBackPressedOnPopup(object sender, Windows.Phone.UI.Input.BackPressedEventArgs e)
        {
            // GetOpenPopups lists only popups currently open on this window.
            IReadOnlyList<Popup> popups = VisualTreeHelper.GetOpenPopups(Window.Current);
            if (popups.Count > 0)
            {
                var popup = PreHandleBackPressedOnPopup(popups);
                if (popup == null)
                {
                    // Open popups without a Tag do not block the normal page and frame back
                    // handling.
                    return 0;
                }
                else
                {
                    if (popup.Tag is PopupUIBase)
                    {
                        PopupUIBase ui = popup.Tag as PopupUIBase;
                        // The popup UI decides for itself whether to set e.Handled; returning 2
                        // keeps the caller from overriding that.
                        await ui.HardwareButtons_BackPressed(sender, e);
                        return 2;
                    }
                    else if (popup.Tag is DialBack)
                    {
                        // The press is swallowed but this popup stays open.
                        return 1;
                    }

                    else if (popup.Tag is SelectorUIBase)
                    {
                        var selector = popup.Tag as SelectorUIBase;
                        // Closes the selector and marks the press handled, so the page underneath
                        // does not navigate.
                        selector.ClosePopup(true);
                        return 1;
                    }
                    else if (popup.Tag is WaitingSplashControl)
                    {
                        // Swallowing the press keeps the waiting splash from being dismissed by
                        // the back key.
                        return 1;
                    }

                    else if (popup.Tag is CustomMessageBox)
                    {
                        var msg = popup.Tag as CustomMessageBox;
                        msg.Hide();
                        return 1;
                    }
                    else
                    {
                        return 2;
                    }


                }
            }
            else
            {
                return 0;
            }

        }

        private void App_UnhandledException(object sender, Windows.UI.Xaml.UnhandledExceptionEventArgs e)
        {
            prilalix.Common.Utilities.LittleWatsonUtil.ReportException(e.Exception, e.ToString());
        }

        private void TaskScheduler_UnobservedTaskException(object sender, UnobservedTaskExceptionEventArgs e)
        {
            prilalix.Common.Utilities.LittleWatsonUtil.RecordUnobservedTaskException(e);
        }
        /// <summary>
        /// Invoked when the application is launched normally by the end user.  Other entry points
        /// will be used when the application is launched to open a specific file, to display
        /// search results, and so forth.
        /// </summary>
        /// <param name="e">Details about the launch request and process.</param>
        protected override void OnLaunched(LaunchActivatedEventArgs e)
        {
            LogHelper.LogApp("-------------Application OnLaunched,PreviousExecutionState:{0}---------------", e.PreviousExecutionState.ToString());


            CreatePushChannel();


            _appVisibilityChangedReson = AppVisibilityChangedReson.Launched;
            // Any previous state other than Running or Suspended is treated as a cold start and
            // gets the extended splash. NotRunning, Terminated and ClosedByUser all take this
            // path.
            if (e.PreviousExecutionState != ApplicationExecutionState.Running && e.PreviousExecutionState != ApplicationExecutionState.Suspended)
            {
                // This will give you the splash + rotation
                ExtendedSplash extendedSplash = new ExtendedSplash(e.SplashScreen, true);


                Window.Current.Content = extendedSplash;

                //其他方式启动时需要分发时再打开respective页面，省得频繁地打开关闭页面消耗性能
                if (ShellTileTool.IsLanuchedFormUserCardTile(e.Arguments))
                {
                    // On a cold start the user-card target is only registered for later, instead
                    // of opening the page now and then closing it again.
                    RedirectionManager.Register(new RedirectionInfo()
                    {
                        ClassType = typeof(UserCard),
                        Parameter = ShellTileTool.GetUserCardTileID(e.Arguments),
                    });
                }

            }
            else
            {
                // On a warm start the frame already exists, so navigation happens at once, but
                // only when logged in with a non-empty uid.
                if (ShellTileTool.IsLanuchedFormUserCardTile(e.Arguments) && PrilalixCoreProvider.IsLogin() && !String.IsNullOrEmpty(PrilalixCoreProvider.GetUid()))
                {
                    var uid = ShellTileTool.GetUserCardTileID(e.Arguments);
                    Frame frame = Window.Current.Content as Frame;
                    frame.Navigate(typeof(UserCard), uid);
                }

                Window.Current.Activate();
                LoginHelper.TryDoAutologin();

            }

            // Removing before adding keeps repeated launches in one process from attaching the
            // handler twice.
            Window.Current.VisibilityChanged -= Current_VisibilityChanged;
            Window.Current.VisibilityChanged += Current_VisibilityChanged;

            var ver = ToolProvider.GetAppVersionDetail();
            // Reports the launch to analytics with the numeric app version from ToolProvider.
            DaSupport.Instance.AppLaunch(DaSupport.DAAppKey, ver.ver_num_.ToString(), DaSupport.DAAppChannel);


        }

        protected override void OnActivated(IActivatedEventArgs e)
        {
            LogHelper.LogApp("-------------Application OnActivated:{0}---------------", e.Kind);
            Windows.UI.Xaml.Controls.Frame rootFrame = Window.Current.Content as Windows.UI.Xaml.Controls.Frame;
            // Set before the switch, so even activation kinds that fall to the default branch
            // enable auto-login on the next visibility change.
            _appVisibilityChangedReson = AppVisibilityChangedReson.Activated;
            switch (e.Kind)
            {
                case ActivationKind.Protocol:
                    var protocolActiveEvent = e as ProtocolActivatedEventArgs;
                    if (protocolManager == null)
                    {
                        protocolManager = new ProtocolManager();
                    }
                    protocolManager.PraseUriProtocol(protocolActiveEvent);

                    //如果不进行自动登录的话在登录界面点击归属地时会由于协议的引导使登录界面变成归属地页面，然后再点击才会返回就会导致那个返回到登录界面却不自动登录的bug,所以要进行自动登录
                    LoginHelper.TryDoAutologin();
                    Window.Current.Activate();
                    break;
                case ActivationKind.PickFileContinuation:
                    base.OnActivated(e);
                    // && binds tighter than ||, so this reads: no frame, OR a previous state that
                    // is neither Running nor Suspended.
                    if (rootFrame == null || e.PreviousExecutionState != ApplicationExecutionState.Running && e.PreviousExecutionState != ApplicationExecutionState.Suspended)
                    {
                        LogHelper.LogErr("rootFrame == null : {0} ,e.PreviousExecutionState = {1}", rootFrame == null, e.PreviousExecutionState);
                        // This will give you the splash + rotation
                        ExtendedSplash extendedSplash = new ExtendedSplash(e.SplashScreen, true);

                        Window.Current.Content = extendedSplash;

                    }
                    else
                    {
                        var webAuthenticationBrokerContinuationEventArgs = e as IContinuationActivatedEventArgs;
                        if (webAuthenticationBrokerContinuationEventArgs != null)
                        {
                            continuationManager = new ContinuationManager();
                            continuationManager.Continue(webAuthenticationBrokerContinuationEventArgs, rootFrame);
                        }
                        LoginHelper.TryDoAutologin();
                    }
                    Window.Current.Activate();
                    break;
                case ActivationKind.PickSaveFileContinuation:
                    // Unlike the other branches, this one does not try auto-login.
                    IContinuationActivatedEventArgs continuationEventArgs = e as IContinuationActivatedEventArgs;
                    // Unlike the pick-file branch, only a missing frame is checked here; the
                    // previous execution state is not.
                    if (rootFrame == null)
                    {
                        // This will give you the splash + rotation
                        Window.Current.Content = new ExtendedSplash(e.SplashScreen, true);
                    }
                    else if (continuationEventArgs != null)
                    {
                        continuationManager = new ContinuationManager();
                        continuationManager.Continue(continuationEventArgs, rootFrame);
                    }
                    Window.Current.Activate();
                    break;
                default:
                    break;
            }
        }




        /// <summary>
        /// Invoked when application execution is being suspended.  Application state is saved
        /// without knowing whether the application will be terminated or resumed with the contents
        /// of memory still intact.
        /// </summary>
        /// <param name="sender">The source of the suspend request.</param>
        /// <param name="e">Details about the suspend request.</param>
        private async void OnSuspending(object sender, SuspendingEventArgs e)
        {
            DaSupport.Instance.AppDeactivated();
            // The deferral keeps the app from being suspended until Complete runs after the
            // awaited SaveData, so the save steps above and below can finish first.
            SuspendingDeferral deferral = e.SuspendingOperation.GetDeferral();
            PrilalixCoreProvider.DoSerializeDocument();
            prilalix.Data.ApplicationUserState.SaveCurrentAppState();
            await LoginHelper.SaveData();

            LogHelper.LogApp("-------------Application Suspended---------------");

            deferral.Complete();
        }


        private void OnResuming(object sender, object e)
        {
            LogHelper.LogApp("-------------Application Resuming---------------");

            _appVisibilityChangedReson = AppVisibilityChangedReson.Resumed;


            DaSupport.Instance.AppActivated();

            var info = ApplicationUserState.GetCurrentUserStateInfo();
            // Auto-login on resume requires that the home page was visited and that both uid and
            // user name are stored.
            if (info.VisitedHomePage && !string.IsNullOrEmpty(info.Uid) && !string.IsNullOrEmpty(info.UserName))
            {
                LoginHelper.TryDoAutologin();
            }
        }

        private void InitializeBizModule()
        {
            // The null check makes Init and the OS-version and device-ID setup run at most once
            // per process.
            if (BizComponent == null)
            {
                BizComponent = new BizWPRTComponent();
                BizComponent.Init();
                LogHelper.LogApp("Biz component initialized!");
                BizComponent.SetOSVersion(SystemInfoUtil.GetOSVersion());

                ToolProvider.SetDeviceID(SystemInfoUtil.GetDeviceID());
            }
            // The network status refresh runs on the thread pool and is not awaited, so the
            // constructor returns without waiting for it.
            System.Threading.Tasks.Task.Run(() =>
            {
                NetworkUtil.RefreshNetworkStatus();
            });
        }
    }
}
