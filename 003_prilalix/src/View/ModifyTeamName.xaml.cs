/*
 * Lets the user rename the team passed in on navigation. The name shown on arrival is kept, so
 * saving it unchanged just navigates back. A changed name registers OnTeamNameUpdated with the
 * team provider and then sends the update. The callback switches to the main view's dispatcher and
 * either goes back or shows a failure box. Leaving the page unregisters the callback.
 */
using System;
using Windows.ApplicationModel;
using Windows.UI.Xaml;
using prilalix.ViewModel;
using nbiz.provider;
using Windows.UI.Core;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Navigation;
using Windows.UI.Xaml.Input;
using prilalix.Common.Controls;
using prilalix.Common;
using prilalix.Common.Utilities;
using prilalix.Resources;


namespace prilalix.View
{
    public partial class ModifyTeamName : AwarePage
    {
        public ModifyTeamName()
        {
            this.InitializeComponent();
            this.Loaded += ModifyTeamName_Loaded;
        }

        /// <summary>
        /// Both fields are set in OnNavigatedTo and read later by the save handler and by the
        /// update callback.
        /// </summary>
        private String _tid;
        private String _oldTeamName;

        private void ModifyTeamName_Loaded(object sender, RoutedEventArgs e)
        {
            TeamNameTxtbox.SetCaretToEnd();
        }

        protected override void OnNavigatedTo(NavigationEventArgs e)
        {
            // The navigation parameter is expected to be a Data.Team.
            var team = e.Parameter as Data.Team;
            _tid = team.Tid;
            _oldTeamName = team.Name;
            TeamNameTxtbox.Text = _oldTeamName;
            base.OnNavigatedTo(e);
        }
        protected override void OnNavigatedFrom(NavigationEventArgs e)
        {
            base.OnNavigatedFrom(e);
            // Setting the callback to null stops a later update result from being routed to this
            // page once it has been left.
            TeamProvider.SetUpdateTeamInfoCallback(null);
        }

        private void AppBarButton_Click(object sender, RoutedEventArgs e)
        {
            // Empty or whitespace-only names send nothing; the user gets a toast and focus returns
            // to the text box.
            if (string.IsNullOrWhiteSpace(TeamNameTxtbox.Text))
            {
                SlidePrompt.Toast("群名称不能为空，请重新输入。");
                TeamNameTxtbox.Focus(FocusState.Programmatic);
                return;
            }
            // The comparison is exact and case-sensitive, so changing "Team" to "team", or adding
            // a trailing space, counts as a change and is sent.
            if (TeamNameTxtbox.Text != _oldTeamName)
            {
                TeamProvider.SetUpdateTeamInfoCallback(OnTeamNameUpdated);
                var param = new Property();
                param.put_string(2, TeamNameTxtbox.Text);
                nbiz.provider.TeamProvider.InvokeUpdateTeamInfo(_tid, param);
            }
            else
            {
                var frame = Window.Current.Content as Frame;
                frame.GoBack();
            }
        }

        private async void OnTeamNameUpdated(UpdateTeamParam param)
        {
            // Results for any other team id are ignored. Frame navigation and the message box are
            // dispatched to the main view's dispatcher.
            if (param.tid_ == _tid)
            {
                await Windows.ApplicationModel.Core.CoreApplication.MainView.CoreWindow.Dispatcher.RunAsync(CoreDispatcherPriority.Normal, delegate()
                {
                    // An error_ of 200 is treated as success and returns to the previous page; any
                    // other code keeps the user here with a failure message.
                    if (param.error_ == 200)
                    {
                        var frame = Window.Current.Content as Frame;
                        frame.GoBack();
                    }
                    else
                        YxMessageBox.ShowConfirmBox(AppResources.Current["ModifyTeamNameFailed"], "", null);
                });
            }
        }
    }
}
