/*
 * Shows the board of the team whose id arrives as the navigation parameter, through a TeamBoardVM
 * set as the data context. For advanced teams, the bottom app bar is disabled for users who are
 * not admins. Each visit reports a statistics event. Edit navigates to PublishTeamBoard with the
 * same id.
 */
using System;
using Windows.ApplicationModel;
using Windows.UI.Xaml;
using prilalix.ViewModel;
using prilalix.Service.Helpers;
using nbiz.provider;
using Windows.UI.Core;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Navigation;
using prilalix.Da;


namespace prilalix.View
{
    public partial class TeamBoard : AwarePage
    {
        private String _tid;
        private TeamBoardVM _teamBoardVM;
        public TeamBoard()
        {
            InitializeComponent();
        }        
        protected override void OnNavigatedTo(NavigationEventArgs e)
        {
            _tid = e.Parameter as string;

            _teamBoardVM = new TeamBoardVM(_tid);
            this.DataContext = _teamBoardVM;
            base.OnNavigatedTo(e);

            // The restriction applies only to advanced teams. For example, a non-admin in an
            // advanced team gets a disabled app bar, while an admin, or anyone in another team
            // type, leaves the bar as it is.
            TeamType type = TeamProvider.GetTeamType(_tid);
            if (type == TeamType.Advanced)
            {
                if (!TeamHelper.IsTeamAdmin(PrilalixCoreProvider.GetUid(), _tid))
                {
                    BottomAppBar.IsEnabled = false;
                }
            }
            EventStatistics.ReportEvent(Da.InteractionEvent.Team.OpenTeamBoard);
        }

        private void OnEditClick(object sender, RoutedEventArgs e)
        {
            // The id is passed as a plain string, which PublishTeamBoard reads back as its
            // navigation parameter.
            this.Frame.Navigate(typeof(PublishTeamBoard), _tid);
        }
    }
}
