/*
 * Shows the app's name and version and lets the user rate the app or check for updates. A check
 * asks the UpdateService and, once the callback is moved onto the UI dispatcher, either opens the
 * app's store page or shows a toast.
 */
using System;

using nbiz.provider;
using prilalix.Service;
using prilalix.Resources;
using prilalix.Common.Controls;
using Windows.System;
using prilalix.Da;
using prilalix.Common;
using Windows.ApplicationModel.Core;
using Windows.UI.Core;
using Windows.ApplicationModel.Store;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Data;

namespace prilalix.View
{
    public partial class About : AwarePage
    {
        public About()
        {
            InitializeComponent();

            SetAppVersion();
        }

        private void SetAppVersion()
        {
            AppVersionInfo detail = ToolProvider.GetAppVersionDetail();
            // The app name is followed by two spaces, then the version flag and number joined by a
            // dot.
            string versionString = string.Format("{0}  {1}.{2}", AppResources.Current["AppName"], detail.ver_flag_, detail.ver_num_);
            VersionBlock.Text = versionString;
        }

        private async void RateAppButton_Click(object sender, RoutedEventArgs e)
        {
            await Launcher.LaunchUriAsync(new Uri(@"zune:reviewapp?appid=app" + CurrentApp.AppId));
        }

        private void CheckUpdate_Click(object sender, RoutedEventArgs e)
        {
            UpdateService service = DataCenter.GetService<UpdateService>();
            // If no UpdateService is registered, the click does nothing and the button stays
            // enabled.
            if (service != null)
            {
                // Disabled so checks cannot overlap; every result branch below turns it back on.
                this.BtnCheckUpdate.IsEnabled = false;
                service.CheckUpdate(async delegate(object s, UpdateEventArgs args)
                {
                    // The callback may run off the UI thread, so control updates are sent through
                    // the main view's dispatcher.
                    await CoreApplication.MainView.CoreWindow.Dispatcher.RunAsync(CoreDispatcherPriority.Normal, delegate()
                    {
                        if (args.Success)
                        {
                            if (args.Update)
                            {
                                GotoUpdate();
                            }
                            else
                            {
                                SlidePrompt.Toast(AppResources.Current["IsTheLatestVersion"]);
                            }
                        }
                        else
                        {
                            SlidePrompt.Toast(AppResources.Current["CheckUpdateFailed"]);
                        }
                        this.BtnCheckUpdate.IsEnabled = true;
                    });
                });
            }
        }

        private void GoUpdate_Click(object sender, RoutedEventArgs e)
        {
            GotoUpdate();
            // GotoUpdate is async void and is not awaited, so this report can run before the store
            // launch finishes.
            EventStatistics.ReportEvent(InteractionEvent.Upgrade.UpgraderNotifyOk, null);
        }

        private async void GotoUpdate()
        {
            await Launcher.LaunchUriAsync(new Uri(@"zune:navigate?appid=" + CurrentApp.AppId));
        }
    }
}
