/*
 * A view model for the page that handles a login on another client. It covers confirming a scanned
 * sign-in code, kicking another logged-in client, and setting the switch-client notification. It
 * sends bind, unbind and kick requests through AuthProvider. The results come back through
 * AuthService events, which OnLoad subscribes to and OnUnload removes. Callbacks are moved onto
 * the UI thread before they change state. A pending kick is held in a TaskCompletionSource that
 * the kick command awaits and the kick callback completes. The back key is blocked while a kick or
 * a login is pending.
 */
using System;
using System.ComponentModel;
using Windows.UI.Xaml.Navigation;
using prilalix.Data;
using System.Windows.Input;
using prilalix.Service;
using prilalix.Common;
using nbiz.provider;
using Windows.ApplicationModel.Core;
using prilalix.Service.Helpers;
using Windows.UI.Core;
using System.Threading.Tasks;

namespace prilalix.ViewModel
{
    /// <summary>
    /// Several members share the values 0, 1 and 2, so the names alias each other. For example,
    /// comparing against kLoginingClickOut also matches kLoginConfirm and kLoginExpires.
    /// </summary>
    public enum MultiLoginState
    {
        /// <summary>
        /// 多点登录中
        /// </summary>
        kLoginingClickOut = 0,
        /// <summary>
        /// 已经是多点登录状态
        /// </summary>
        kLogined = 1,
        /// <summary>
        /// 失败
        /// </summary>
        kLoginFailed = 2,
        /// <summary>
        /// kLoginConfirm is 0, so an unassigned value reads as a confirmation state: the name
        /// under which a scanned sign-in code opens the page (the same state as kLoginingClickOut).
        /// </summary>
        kLoginConfirm = kLoginingClickOut,
        // the state a scanned sign-in code of another client reports (QueryDimenPram.state_):
        // still waiting to be confirmed, expired, or refused
        kLoginExpires = 0,
        kLoginRequest = 1,
        kLoginForbidden = 2,
    };

    public class LoginedClientVM : BaseViewModel
    {
        /// <summary>
        /// Non-null only while a kick request is waiting for its callback. The kick command, the
        /// kick callback and the back key all read it.
        /// </summary>
        TaskCompletionSource<bool> kickoutOtherClientSource = null;
        private MultiLoginState multi_login_state_;
        private LoginedClient login_other_client_;
        private bool is_logining_;
        #region Property
        /// <summary>
        /// 登录状态
        /// </summary>
        public MultiLoginState MultiLoginState
        {
            get
            {
                return multi_login_state_;
            }
            set
            {
                if (multi_login_state_ == value)
                {
                    return;
                }
                multi_login_state_ = value;
                RaisePropertyChanged(() => MultiLoginState);
            }
        }
        /// <summary>
        /// 已登录设备信息
        /// </summary>
        public LoginedClient LoginOtherClient
        {
            get
            {
                return login_other_client_;
            }
            set
            {
                if (login_other_client_ == value)
                    return;
                login_other_client_ = value;
                RaisePropertyChanged(() => LoginOtherClient);
            }
        }
        /// <summary>
        /// 是否在登录中
        /// </summary>
        public bool IsLogining
        {
            get
            {
                return is_logining_;
            }
            set
            {
                if (is_logining_ == value)
                    return;
                is_logining_ = value;
                RaisePropertyChanged(() => IsLogining);
            }
        }
        /// <summary>
        /// 跳转到PC端的Url
        /// </summary>
        private string DimenUrl { get; set; }

        public AuthDataSet AuthDataSet { get; set; }
        #endregion

        /// <summary>
        /// The view model starts in the logged-in state, showing the other client held by the auth
        /// service's data set.
        /// </summary>
        public LoginedClientVM() : base(true)
        {
            var service = DataCenter.GetService<AuthService>();
            AuthDataSet = service.DataSet;
            LoginOtherClient = service.DataSet.LoginOtherClient;
            MultiLoginState = MultiLoginState.kLogined;
        }

        #region ICommand
        #region StartLoginCommand
        public ICommand StartLoginCommand
        {
            get
            {
                // Each read of the property builds a new command instance.
                return new DelegateCommand(() =>
                    {
                        IsLogining = true;
                        // DimenUrl is set only in OnNavigatedTo for the confirm state. This sends
                        // true to bind, and CancelLogin sends false for the same URL.
                        AuthProvider.InvokeBindDimen(this.DimenUrl, true);
                    });
            }
        }
        #endregion

        #region CancelCommand
        public ICommand CancelCommand
        {
            get
            {
                return new DelegateCommand(() =>
                    {
                        CancelLogin();
                        // The unbind request goes out first, then the return home is queued on the
                        // main view's dispatcher.
                        CoreApplication.MainView.CoreWindow.Dispatcher.RunAsync(
                            CoreDispatcherPriority.Normal,
                            new DispatchedHandler(() =>
                            {
                                HomePivotHelper.GoHome();
                            }));
                    });
            }
        }
        #endregion

        #region KickoutCommand
        /// <summary>
        /// 踢出另一点登录
        /// </summary>
        public ICommand KickoutCommand
        {
            get
            {
                return new DelegateCommand(async () =>
                {
                    // The kick request goes out only when no earlier kick is still pending.
                    if (kickoutOtherClientSource != null)
                    {
                        return;
                    }
                    // Nothing is sent when there is no other client or it has no session id.
                    if (AuthDataSet.LoginOtherClient == null || string.IsNullOrWhiteSpace(AuthDataSet.LoginOtherClient.SessionId))
                    {
                        return;
                    }
                    kickoutOtherClientSource = new TaskCompletionSource<bool>();
                    // 踢出其他点
                    AuthProvider.InvokeKickOtherClient(AuthDataSet.LoginOtherClient.SessionId);
                    // Waits until OnKickoutOtherClientCallBack completes the source. Until then
                    // the field stays set, and the back key is blocked.
                    await kickoutOtherClientSource.Task;
                    kickoutOtherClientSource = null;

                    HomePivotHelper.GoHome();
                });
            }
        }
        #endregion

        /// <summary>
        /// 接收
        /// 切换设备登录时的提醒
        /// </summary>
        public ICommand SwitchClientNotifyCommand
        {
            get
            {
                return new DelegateCommand<bool>((p) =>
                {
                    // The bound bool argument is passed straight through as the multi-spot push
                    // setting.
                    PushProvider.InvokeSetMultiSpotPush(p);
                });
            }
        }
        #endregion

        /// <summary>
        /// 取消登录
        /// </summary>
        private void CancelLogin()
        {
            // Sends the unbind only when a URL was recorded on navigation. Otherwise no bind was
            // started from this page.
            if (!string.IsNullOrWhiteSpace(DimenUrl))
            {
                AuthProvider.InvokeBindDimen(DimenUrl, false);
            }
        }

        /// <summary>
        /// 绑定登录回调
        /// </summary>
        private void OnBindDimenCallBack(object sender, BindDimenEventArgs e)
        {
            // Bind results for any other URL are ignored, so only this page's request is handled.
            if (e.DimenUrl != this.DimenUrl)
                return;
            CoreApplication.MainView.CoreWindow.Dispatcher.RunAsync(
                    CoreDispatcherPriority.Normal,
                    new DispatchedHandler(() =>
                    {
                        IsLogining = false;
                        // An error code of 200 counts as success and returns home. Any other code
                        // shows the failed state.
                        if (e.Error == 200)
                        {
                            HomePivotHelper.GoHome();
                        }
                        else
                        {
                            MultiLoginState = MultiLoginState.kLoginFailed;
                        }
                    }));
        }
        /// <summary>
        /// 踢出操作回调
        /// </summary>
        private async void OnKickoutOtherClientCallBack(object sender, KickoutOtherClientEventArgs e)
        {
            await CoreApplication.MainView.CoreWindow.Dispatcher.RunAsync(
                                    CoreDispatcherPriority.Normal,
                                    new DispatchedHandler(()=>
                                    {
                                        // Runs on the UI thread so it sees the same field the
                                        // command set; the source is null if no kick is pending,
                                        // so a callback without one is ignored here.
                                        var source = kickoutOtherClientSource;
                                        if (source != null)
                                        {
                                            source.TrySetResult(true);
                                        }
                                    }));
        }
        #region Base
        /// <summary>
        /// Must run before the requests are sent, or their callbacks are not received. The handlers
        /// are added as new delegate instances each time.
        /// </summary>
        public void OnLoad()
        {
            var service = DataCenter.GetService<AuthService>();
            if (service == null)
                return;
            service.BindDimenHandler += new EventHandler<BindDimenEventArgs>(OnBindDimenCallBack);
            service.KickoutOtherClientHandler += new EventHandler<KickoutOtherClientEventArgs>(OnKickoutOtherClientCallBack);
        }

        public void OnUnload()
        {
            var service = DataCenter.GetService<AuthService>();
            if (service == null)
                return;
            // Removal with a new delegate instance works because delegates compare equal when
            // their target and method match.
            service.BindDimenHandler -= new EventHandler<BindDimenEventArgs>(OnBindDimenCallBack);
            service.KickoutOtherClientHandler -= new EventHandler<KickoutOtherClientEventArgs>(OnKickoutOtherClientCallBack);
        }

        public override void OnNavigatedTo(NavigationEventArgs e)
        {
            base.OnNavigatedTo(e);
            if (e.Parameter == null)
                return;
            var parameters = e.Parameter as ParameterDictionary;
            // The "state" key is read by name, so "kLoginConfirm" parses to 0 and takes the branch
            // below, just as "kLoginingClickOut" does.
            string stage = parameters["state"].ToString();
            MultiLoginState = (MultiLoginState)Enum.Parse(typeof(MultiLoginState), stage);
            if (MultiLoginState == MultiLoginState.kLoginingClickOut)
            {
                // The client type is converted to uint for a placeholder client that carries only
                // its type.
                object clientType = parameters["clienttype"];
                LoginOtherClient = new LoginedClient()
                {
                    ClientType = Convert.ToUInt32(clientType)
                };
                this.DimenUrl = AuthDataSet.DimenUrl;
            }
        }

        /// <summary>
        /// Back is consumed while a kick or a login is pending. Otherwise any started bind is
        /// cancelled and the navigation proceeds.
        /// </summary>
        public override void OnBackKeyPress(CancelEventArgs e)
        {
            if (kickoutOtherClientSource != null)
            {
                e.Cancel = true;
                return;
            }
            if (IsLogining)
            {
                e.Cancel = true;
                return;
            }
            CancelLogin();
        }
        #endregion
    }
}
