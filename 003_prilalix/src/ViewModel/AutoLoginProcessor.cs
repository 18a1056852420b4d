/*
 * Runs a one-time automatic re-login when the navigation parameter asks for it and no session
 * exists. When the network is up it subscribes OnLoginFinished to the auth service and starts the
 * relogin; when it is down it only marks the auth data as disconnected. OnLoginFinished removes
 * itself, then on success follows any pending redirection. On most errors it turns auto-login off
 * and logs out, and authSrv_LogoutHandler reloads the services and shows the login page.
 */
using nbiz.provider;
using System;
using System.Threading.Tasks;
using Windows.ApplicationModel.Core;
using Windows.UI.Core;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Navigation;
using prilalix.Common;
using prilalix.Service;
using prilalix.Service.Helpers;
using prilalix.View;

namespace prilalix.ViewModel
{
    static class AutoLoginProcessor
    {
        public async static void HandleAutoLogin(NavigationEventArgs param)
        {
            bool isLogin = PrilalixCoreProvider.IsLogin();

            //some time, app may be switched when app is loading again, app will navigate to MainPage.xaml first,
            //setting navigation parameter to true
            bool needAutoLogin = param.Parameter != null && bool.Parse(param.Parameter.ToString());
            // Nothing happens if already logged in or if the parameter is null or false; parameter
            // text other than a boolean makes bool.Parse above throw.
            if (!isLogin && needAutoLogin)
            {
                // Network availability is read on the calling thread before the work moves to the
                // thread pool.
                bool netAvailable = NetworkUtil.IsNetworkAvailable();

                await Task.Run(async () =>
                {
                    var authSrv = DataCenter.GetService<AuthService>();
                    if (authSrv == null)
                        return;

                    if (netAvailable)
                    {
                        // Subscribed before the relogin starts so the handler is in place when the
                        // result is raised; OnLoginFinished removes it again.
                        authSrv.AuthHandler += OnLoginFinished;
                        LoginProvider.DoAutoReloginOnce();
                    }
                    else
                        await CoreApplication.MainView.CoreWindow.Dispatcher.RunAsync(CoreDispatcherPriority.Normal, () =>
                        {
                            // Set through the main view's dispatcher so the state change runs on
                            // the UI thread rather than on the pool thread running this lambda.
                            authSrv.DataSet.IsDisconnected = true;
                            authSrv.DataSet.AuthStatus = Data.AuthStatus.kDisconnected;
                        });
                });
            }
        }

        static async void authSrv_LogoutHandler(object sender, AuthEventArgs e)
        {
            var authSrv = DataCenter.GetService<AuthService>();
            // Removes itself so it acts only on the logout it was registered for.
            authSrv.LogoutHandler -= authSrv_LogoutHandler;
            await CoreApplication.MainView.CoreWindow.Dispatcher.RunAsync(CoreDispatcherPriority.Normal, () =>
            {
                // Services are unloaded and loaded again before the login page is shown.
                LoginHelper.DoUnloadServices();
                LoginHelper.DoLoadServices();

                var rootFrame = Window.Current.Content as Frame;
                rootFrame.Navigate(typeof(LoginPage));
            });
        }

        static void OnLoginFinished(object sender, AuthEventArgs e)
        {
            var authSrv = DataCenter.GetService<AuthService>();
            if (authSrv == null)
                return;

            // One-shot: removed on every result so a later login does not come back through this
            // path.
            authSrv.AuthHandler -= OnLoginFinished;
            if (e.Error == nbiz.NBizError.OK)
            {
                //navigate to the pending redirection
                RedirectionInfo info = RedirectionManager.GetRedirection();
                if (info != null)
                {
                    var rootFrame = (Window.Current.Content as Frame);
                    rootFrame.Navigate(info.ClassType, info.Parameter);
                }
            }
            else if (e.Error != nbiz.NBizError.OK && e.Error != nbiz.NBizError.NOT_VERIFIED && e.Error != nbiz.NBizError.TIMEOUT)
            {
                // NOT_VERIFIED and TIMEOUT leave auto-login enabled; any other error disables it
                // for the current uid and logs out without a message box.
                LoginProvider.SetAutoLogin(PrilalixCoreProvider.GetUid(), false);
                authSrv.LogoutHandler += authSrv_LogoutHandler;
                LogoutProvider.DoLogout(LogoutType.NoMsgboxInfo);
            }
        }
    }
}
