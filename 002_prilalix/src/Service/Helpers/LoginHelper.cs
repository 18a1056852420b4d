/*
 * Manages the service lifecycle around sign-in and reacts to kick-out and authentication events
 * from AuthService. DoLoadServices and DoUnloadServices pair the loading of services with
 * subscribing to and unsubscribing from the AuthService events. SaveData persists session-related
 * state. The static _ignoreAutologin flag is shared by the event handlers and TryDoAutologin: it
 * is set when the user was forced out, so automatic relogin does not bring them back. It is
 * cleared when services load or when authentication ends in a normal result.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Windows.UI.Core;
using Windows.UI.Popups;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Controls.Primitives;
using Windows.UI.Xaml.Media;
using nbiz.provider;
using prilalix.Common;
using prilalix.Common.Controls;
using prilalix.Common.Utilities;
using prilalix.Data;
using prilalix.Resources;
using prilalix.View;

namespace prilalix.Service.Helpers
{
    public static class LoginHelper
    {
        /// <summary>
        /// When true, TryDoAutologin skips relogin. It is set after a kick-out or a server conflict
        /// and cleared by DoLoadServices and by ordinary auth results.
        /// </summary>
        static bool _ignoreAutologin;

        public static void DoLoadServices()
        {
            LogHelper.LogApp("DoLoadServices");
            ServiceHelper.LoadServices();
            AuthService aus = DataCenter.GetService<AuthService>();
            // Subscribes to the handlers after LoadServices so that the AuthService being fetched
            // is the newly loaded one.
            aus.AuthHandler += aus_AuthHandler;
            aus.KickoutHandler += aus_KickoutHandler;
            _ignoreAutologin = false;
        }

        public static void DoUnloadServices()
        {
            LogHelper.LogApp("DoUnloadServices");
            AuthService aus = DataCenter.GetService<AuthService>();
            // Unsubscribes before unloading so the handlers are not attached twice when
            // DoLoadServices runs again.
            aus.AuthHandler -= aus_AuthHandler;
            aus.KickoutHandler -= aus_KickoutHandler;
            ServiceHelper.UnloadSevices();
            PhotoManager.ClearCache();
        }

        /// <summary>
        /// Saves sessions and then team photo ids in sequence. Sticker and team-board state are
        /// saved only if those services exist.
        /// </summary>
        public static async Task SaveData()
        {
            await SessionHelper.SaveSessions();
            await TeamIconHelper.SaveTeamPhotoIds();
            StickerService systemHelper = DataCenter.GetService<StickerService>();
            if (systemHelper != null)
            {
                systemHelper.SaveRecentSticker();
            }
            SessionService sessionService = DataCenter.GetService<SessionService>();
            if (sessionService != null)
            {
                sessionService.SaveDontShowTeamBoardList();
            }            
        }

        /// <summary>
        /// SaveData is started without being awaited. The UI work is then sent to the main view's
        /// dispatcher, because popups, dialogs and navigation need the UI thread.
        /// </summary>
        public static async void aus_KickoutHandler(object sender, KickoutEventArgs e)
        {
            LoginHelper.SaveData();
            _ignoreAutologin = true;
            await Windows.ApplicationModel.Core.CoreApplication.MainView.CoreWindow.Dispatcher.RunAsync(Windows.UI.Core.CoreDispatcherPriority.Normal, 
                async () =>
            {
                IReadOnlyList<Popup> popups = VisualTreeHelper.GetOpenPopups(Window.Current);
                foreach (var popup in popups)
                {
                    // Only popups that have a Tag set are closed. Untagged ones stay open.
                    if (popup.Tag != null)
                    {
                        popup.IsOpen = false;
                    }
                }
                MessageDialog messagedialog = new MessageDialog(AppResources.Current["KickoutTip"]);
                messagedialog.Commands.Add(new UICommand(AppResources.Current["Ok"], null));
                await messagedialog.ShowAsync();
                DoUnloadServices();
                DoLoadServices();
                // DoLoadServices has just reset the flag to false, so it is set again here to keep
                // automatic relogin off after the kick-out.
                _ignoreAutologin = true;
                var frame = Window.Current.Content as Frame;
                frame.Navigate(TypeExtensions.GetType("prilalix.View.LoginPage"), new LoginPageNavigationParam(){ClearPassword=true});
                
            });
        }

        /// <summary>
        /// Error 5000 goes to the main page. Error 417 logs the user out and sends them to the
        /// login page. Any other result re-enables automatic relogin.
        /// </summary>
        public static void aus_AuthHandler(object sender, AuthEventArgs e)
        {
            var frame = Window.Current.Content as Frame;
            if (e.Error == 5000)
            {
                frame.Navigate(TypeExtensions.GetType("prilalix.MainPage"), true);
                return;
            }
            if (e.Error == 417)
            {
                // The uid is read before logout so that auto-login can still be turned off for
                // this account inside the callback.
                string uid = PrilalixCoreProvider.GetUid();
                _ignoreAutologin = true;
                // The callback is registered before DoLogout so that it is already in place when
                // the logout completes. It clears itself after navigating.
                LogoutProvider.SetLogoutCallbackCX(async (LogoutParam param) =>
                {
                    await Windows.ApplicationModel.Core.CoreApplication.MainView.CoreWindow.Dispatcher
                    .RunAsync(Windows.UI.Core.CoreDispatcherPriority.Normal, () =>
                    {
                        CommonMessageBox msgbox = new CommonMessageBox();
                        msgbox.Dismissed += (s, args) =>
                        {
                            if (!string.IsNullOrEmpty(uid))
                            {
                                // Auto-login is disabled only when a uid was captured.
                                LoginProvider.SetAutoLogin(uid, false);
                            }
                            DoUnloadServices();
                            DoLoadServices();
                            frame.Navigate(TypeExtensions.GetType("prilalix.View.LoginPage"), 
                                new LoginPageNavigationParam(){ClearPassword=true});
                            LogoutProvider.SetLogoutCallbackCX(null);
                        };
                        msgbox.Show(AppResources.Current["AccountAlreadyLogin"], "", CustomMessageBoxButton.Ok);
                    });
                });
                LogoutProvider.DoLogout(LogoutType.kSeverConflictLogout);
                return;
            }
            _ignoreAutologin = false;
        }

        /// <summary>
        /// While the business network is down, this waits five seconds and calls itself again,
        /// repeating until it is connected. It then relogs in only if the network is available, the
        /// main page has been visited, the user is not logged in, and relogin is not suppressed.
        /// </summary>
        public static async void TryDoAutologin()
        {
            NetworkUtil.RefreshNetworkStatus();
            if (!ToolProvider.IsBizNetworkConnected())
            {
                await Task.Delay(TimeSpan.FromSeconds(5));
                TryDoAutologin();
                return;
            }
            bool IsNetworkAvailable = NetworkUtil.IsNetworkAvailable();
            bool visitedMainPage = NavigationUtil.VisitedSpecifiedPage(TypeExtensions.GetType("prilalix.MainPage"));
            if (IsNetworkAvailable && visitedMainPage && !PrilalixCoreProvider.IsLogin() && !LoginHelper._ignoreAutologin)
            {
                LoginProvider.DoAutoReloginOnce();
            }
        }
    }
}
