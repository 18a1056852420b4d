/*
 * Turns the result of a scanned code into app actions: each static handler takes an already-parsed
 * id, url or state and navigates to a matching page, opens a web view or shows a message. Handlers
 * report with a bool whether the code was acted on. The login and default-url handlers are async
 * because they wait on a dialog. Some handlers queue their work on the main view's dispatcher and
 * return true without waiting for it to run.
 */
using System;
using Windows.ApplicationModel.Core;
using Windows.UI.Popups;
using Windows.UI.Xaml;
using prilalix.Common.Controls;
using prilalix.Common.Utilities;
using prilalix.Data;
using prilalix.Resources;
using prilalix.Service;
using prilalix.View;

namespace prilalix.ViewModel
{
    public static class DimenHandler
    {
        public static bool HandleUser(string uid)
        {
            // The uid is passed unchanged as the navigation parameter to the user card page, and
            // true is always returned.
            NavigationUtil.Navigate(typeof(UserCard), uid);
            return true;
        }

        public static bool HandleTeam(string tid, string url)
        {
            // A team the user belongs to opens its team session, identified by the id plus the
            // team session type as text.
            if (nbiz.provider.TeamProvider.IsMyTeam(tid))
            {
                var parameters = new ParameterDictionary
                {
                    { "id",    tid                                           },
                    { "stype", nbiz.provider.SessionType.kSessionTeam.ToString() }
                };
                NavigationUtil.Navigate(typeof(SessionPage), parameters);
            }
            else if (nbiz.provider.TeamProvider.IsMyTeam(tid))
            {
                NavigationUtil.Navigate(typeof(TeamInfo), tid);
            }
            else
            {
                // When the team is not the user's, the page receives both the id and the scanned
                // url together in one tuple.
                var parameters = new Tuple<string, string>(tid, url);
                NavigationUtil.Navigate(typeof(UnknownTeamInfo), parameters);
            }

            return true;
        }

        public static bool HandlePublicAccount(string pid, uint channel)
        {
            // Navigation is queued on the main view's dispatcher and not awaited, so true is
            // returned before the card page opens.
            CoreApplication.MainView.CoreWindow.Dispatcher.RunAsync(Windows.UI.Core.CoreDispatcherPriority.Normal, () =>
            {
                var parameters = new PaCardNavigationParam
                {
                    Pid = pid,
                    Source = PACardPageNavigateSource.ScanDimen,
                    Chanel = (int)channel
                };
                NavigationUtil.Navigate(typeof(PublicAccountCard), parameters);
            });

            return true;
        }

        public static async System.Threading.Tasks.Task<bool> HandlePrilalixLogin(string url, uint state, uint client_type)
        {
            bool result = false;

            switch (state)
            {
                case (uint)MultiLoginState.kLoginRequest:
                    var service = prilalix.Service.DataCenter.GetService<prilalix.Service.AuthService>();
                    // The scanned url is kept on the auth service's data set, and the next page
                    // receives the confirm state and the client type as strings.
                    service.DataSet.DimenUrl = url;
                    var parameters = new ParameterDictionary();
                    parameters["state"] = MultiLoginState.kLoginConfirm.ToString();
                    parameters["clienttype"] = client_type.ToString();
                    NavigationUtil.Navigate(typeof(View.LoginedClient), parameters);
                    result = true;
                    break;
                case (uint)MultiLoginState.kLoginExpires:
                case (uint)MultiLoginState.kLoginForbidden:
                    // Expired or forbidden codes show a message and leave result false; any other
                    // state also returns false, with no message.
                    await YxMessageBox.ShowConfirmBoxAsync(AppResources.Current["DimenExpires"]);
                    break;
            }

            return result;
        }

        public static bool HandleURSLogin(string url)
        {
            CoreApplication.MainView.CoreWindow.Dispatcher.RunAsync(Windows.UI.Core.CoreDispatcherPriority.Normal, () =>
            {
                PrilalixWebViewHelper.NavigateToWebView(url);
            });

            return true;
        }

        public static async System.Threading.Tasks.Task<bool> HandleDefault(string url)
        {
            var message = string.Format(AppResources.Current["IsOpenUrlFormatter"], url);
            var ask = new MessageDialog(message, string.Empty);

            ask.Commands.Add(new UICommand(AppResources.Current["Ok"]));
            ask.Commands.Add(new UICommand(AppResources.Current["Cancel"]));
            // Index 1 makes Cancel the command chosen when the dialog is dismissed with Escape, so
            // only an explicit Ok continues.
            ask.CancelCommandIndex = 1;

            var cmd = await ask.ShowAsync();
            var answer = cmd as UICommand;

            if (answer.Label != AppResources.Current["Ok"])
                return false;

            // The url is checked only after the user has agreed to open it, so an invalid one is
            // reported after the prompt.
            if (Utils.IsUrl(url) == false)
            {
                YxMessageBox.ShowConfirmBox(AppResources.Current["InvalidUrl"]);
                return false;
            }

            // As with the other handlers, the web view is opened on the dispatcher without
            // waiting, so true returns first.
            Windows.ApplicationModel.Core.CoreApplication.MainView.CoreWindow.Dispatcher.RunAsync(Windows.UI.Core.CoreDispatcherPriority.Normal, () =>
            {
                    PrilalixWebViewHelper.NavigateToWebView(url);
            });

            return true;
        }

        public static void HandleError(uint error)
        {
            // The same message is shown whatever error value is passed.
            YxMessageBox.ShowConfirmBox(AppResources.Current["DimenExpiresOrNotSurpport"]);
        }
    }
}
