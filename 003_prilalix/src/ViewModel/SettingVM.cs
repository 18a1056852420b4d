/*
 * Builds the settings menu and runs the logout flow. Each menu item either navigates to a page
 * type or calls a parameterless method of SettingVM by name. Exit asks for confirmation, shows a
 * waiting splash, then starts a LogoutAux on a thread-pool task. LogoutAux asks the auth provider
 * to log out, with a timer as a fallback, and performs the logout exactly once. When AuthService
 * reports the end, it reloads services, signals SettingVM to clear its exiting flag, and navigates
 * to the login page with the password cleared.
 */
using System.Runtime.CompilerServices;
using Windows.ApplicationModel.Core;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using prilalix.Common;
using prilalix.Common.Controls;
using prilalix.Data;
using System.Reflection;
using prilalix.Resources;
using prilalix.Service;
using prilalix.Service.Helpers;
using prilalix.View;
using System.Threading;
using System.Threading.Tasks;
using System;
using System.Collections.Generic;
using System.Dynamic;
using System.Linq.Expressions;
using nbiz.provider;

namespace prilalix.ViewModel
{
    /// <summary>
    /// The constructor overload chosen sets the kind: a Type makes it Navigating, a string makes it
    /// CallMethod. The two-argument constructor leaves CommandType at Navigating, its zero value,
    /// with a null PageType.
    /// </summary>
    public class SettingListItem
    {
        public enum ExcutingType
        {
            Navigating,
            CallMethod,
        }

        public ExcutingType CommandType
        {
            get;
            set;
        }

        public string Icon
        {
            get;
            set;
        }

        public string Text
        {
            get;
            set;
        }

        public string MethodName
        {
            get;
            set;
        }

        public Type PageType
        {
            get;
            set;
        }

        public SettingListItem(string icon, string text)
        {
            this.Icon = icon;
            this.Text = text;
        }

        public SettingListItem(string icon, string text,Type type)
            :this(icon,text)
        {
            this.PageType = type;
            this.CommandType = SettingListItem.ExcutingType.Navigating;
        }

        public SettingListItem(string icon, string text, string command)
            :this(icon,text)
        {
            this.MethodName = command;
            this.CommandType = SettingListItem.ExcutingType.CallMethod;
        }
    }

    public class SettingVM : NotificationObject
    {
        public List<SettingListItem> ListItemSource
        {
            get
            {
                return _listItemSource;
            }
        }
        private List<SettingListItem> _listItemSource = new List<SettingListItem>();

        /// <summary>
        /// Set once logout starts and cleared by OnLogoutFinished. While set, Exit returns without
        /// showing the dialog.
        /// </summary>
        private bool _isExiting;

        public SettingVM()
        {
            InitList();
        }

        private void InitList()
        {
            // All seven entries navigate to a page, and their order is the order shown in the
            // list.
            _listItemSource.Add(new SettingListItem("/Assets/Setting/AccountManager.png", AppResources.Current["AccountManager"], typeof(AccountManager)));
            _listItemSource.Add(new SettingListItem("/Assets/Setting/MessageNotification.png", AppResources.Current["NotificationSetting"], typeof(NotificationsSetting)));
            _listItemSource.Add(new SettingListItem("/Assets/Setting/ChatBackground.png", AppResources.Current["ChatSetting"], typeof(ChatSetting)));
            _listItemSource.Add(new SettingListItem("/Assets/Setting/Privacy.png", AppResources.Current["PrivacySetting"], typeof(PrivacySetting)));
            _listItemSource.Add(new SettingListItem("/Assets/Setting/ClearCacheIcon.png", AppResources.Current["ClearCache"], typeof(ClearCache)));
            _listItemSource.Add(new SettingListItem("/Assets/Setting/Feedback.png", AppResources.Current["FeedBack"], typeof(FeedBack)));
            _listItemSource.Add(new SettingListItem("/Assets/Setting/About.png", AppResources.Current["About"], typeof(About)));
        }

        public System.Windows.Input.ICommand SettingItemSelectedChangedCommand
        {
            get
            {
                // A new command is built on each read. A null item, or a kind outside the two
                // handled, does nothing.
                return new DelegateCommand<SettingListItem>((SettingListItem item) =>
                {
                    if (item == null)
                        return;

                    switch (item.CommandType)
                    {
                        case SettingListItem.ExcutingType.Navigating:
                            NavigateToUrl(item.PageType);
                            break;
                        case SettingListItem.ExcutingType.CallMethod:
                            InvokeMethod(item.MethodName);
                            break;
                        default:
                            break;
                    }
                });
            }
        }

        private void NavigateToUrl(Type pageType)
        {
            // The window content is taken to be the root Frame.
            Frame rootFrame = Window.Current.Content as Frame;
            rootFrame.Navigate(pageType);
        }

        private void InvokeMethod(string methodName)
        {
            //get MethodInfo associated to a method called 'methodName' defined in this current class
            Type type = this.GetType();
            // GetDeclaredMethod searches only methods declared on the runtime type itself, not
            // inherited ones. The method is invoked with no arguments, so a name such as "Exit"
            // works. A name that matches nothing is silently ignored.
            var method = type.GetTypeInfo().GetDeclaredMethod(methodName);
            if (method != null)
            {
                method.Invoke(this, null);
            }
        }

        public void Exit()
        {
            if (_isExiting)
                return;

            var dlg = new CustomMessageBox()
            {
                Title = AppResources.Current["ExitLogin"],
                Message = AppResources.Current["ExitLoginTipText"]
            };
            dlg.Dismissed += async (s, e) =>
            {
                // Only the right button starts logout; any other dismissal just closes the dialog.
                if (e.Result == CustomMessageBoxResult.RightButton)
                {
                    // The continuation starts the logout after the splash is visible; the splash
                    // is shown with priority 0.
                    await WaitingSplash.ShowAsync(AppResources.Current["ExitingLogin"], priority: 0).ContinueWith(ShowSplashCallback);
                }
            };
            dlg.Show();
        }

        private void OnLogoutFinished()
        {
            this._isExiting = false;

            WaitingSplash.Close();
        }

        private void ShowSplashCallback(Task task)
        {
            // The flag is raised only once the splash task has finished, so later Exit calls
            // return at once until logout ends.
            _isExiting = true;
            LogoutAux l = new LogoutAux();
            // OnLogoutFinished clears the flag and closes the splash after LogoutAux has reloaded
            // services.
            l.OnLogoutCompleted = this.OnLogoutFinished;
            // The logout work runs on the thread pool, off the UI thread.
            Task.Run(()=>l.ExcuteLogout());

        }
    }

    /// <summary>
    /// Performs one logout. It is reached either by the provider's callback or by a 10-second
    /// timer, whichever comes first. A lock and the _logoutExcuted flag ensure DoLogout runs only
    /// once. The constructor subscribes OnLogoutEnd to AuthService, and that handler detaches
    /// itself on first use.
    /// </summary>
    public class LogoutAux
    {
        private object _logoutObj = new object();
        /// <summary>
        /// The timeout is in milliseconds, so 10000 is ten seconds before the timer forces the
        /// logout path.
        /// </summary>
        private readonly int LogoutTimeout = 10000;
        private string _currentUserId;
        private bool _logoutExcuted;
        Timer _logoutTimer;

        public Action OnLogoutCompleted
        {
            private get;
            set;
        }

        public LogoutAux()
        {
            var authService = DataCenter.GetService<AuthService>();
            authService.LogoutHandler += OnLogoutEnd;
        }

        public void ExcuteLogout()
        {
            // The uid is kept so OnLogoutEnd can turn off auto-login for this account later.
            _currentUserId = nbiz.provider.PrilalixCoreProvider.GetUid();

            PushChanel.PushChannelSupport.CloseChannel();  // 关闭push通道

            LogHelper.LogApp("logout account:{0}", _currentUserId);

            // Login data is saved before the provider logout starts.
            LoginHelper.SaveData();

            // A one-shot timer, since the period is -1. It is created before the callback is
            // set, so a callback arriving at once finds the timer to stop.
            _logoutTimer = new Timer((obj) => InvokeLogoutCallback(), null, LogoutTimeout, -1);

            // The callback is registered before the logout is invoked, so a reply arriving at once
            // is not missed.
            AuthProvider.SetLogoutCallback(InvokeLogoutCallback);
            AuthProvider.InvokeLogout();
        }

        private void InvokeLogoutCallback()
        {
            lock (_logoutObj)
            {
                // If the provider already called back and the timer then fires at ten seconds, the
                // flag is true and nothing happens.
                if (!_logoutExcuted)
                {
                    _logoutTimer.Change(-1, -1);
                    _logoutTimer.Dispose();

                    _logoutExcuted = true;

                    // Clearing the callback keeps a late provider reply from reaching this method
                    // again.
                    AuthProvider.SetLogoutCallback(null);
 
                    LogoutProvider.DoLogout(LogoutType.Kickout); // 退出
                }
            }
        }

        private async void OnLogoutEnd(object sender, AuthEventArgs e)
        {
            var authService = DataCenter.GetService<AuthService>();
            // Detaching here means each LogoutAux handles a single logout end.
            authService.LogoutHandler -= OnLogoutEnd;

            // 关闭所有后台服务
            Common.Utilities.Utils.CloseCloudMusic();

            // The UI work runs on the dispatcher and takes the same lock as InvokeLogoutCallback,
            // so it cannot interleave with that method.
            await CoreApplication.MainView.CoreWindow.Dispatcher.RunAsync(Windows.UI.Core.CoreDispatcherPriority.Normal, () =>
            {
                WaitingSplash.Close();
                lock (_logoutObj)
                {
                    this._logoutExcuted = false;

                    // 设置自动登录标志
                    if (_currentUserId != null)
                    {
                        // Auto-login is switched off only when a uid was captured.
                        nbiz.provider.LoginProvider.SetAutoLogin(_currentUserId, false);
                    }

                    // Services are unloaded and loaded again so the next login starts from fresh
                    // data.
                    LoginHelper.DoUnloadServices(); // 需要重新初始化所有的数据
                    LoginHelper.DoLoadServices();
                    if (this.OnLogoutCompleted != null)
                    {
                        // The callback clears SettingVM._isExiting and closes the splash, which
                        // was already closed above.
                        this.OnLogoutCompleted();
                    }
                    var rootFrame = Window.Current.Content as Frame;
                    var loginPageParam = new Data.LoginPageNavigationParam { ClearPassword = true };
                    // The login page is told to clear the stored password.
                    rootFrame.Navigate(typeof(View.LoginPage), loginPageParam);
                }
            });
        }
    }
}
