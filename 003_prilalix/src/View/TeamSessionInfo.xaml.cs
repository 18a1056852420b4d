using Windows.UI.Xaml;
using Windows.UI.Xaml.Navigation;
using prilalix.ViewModel;

namespace prilalix.View
{
    /// <summary>
    /// Information about a team chat, given by team id: its members, inviting more, its settings
    /// and quitting.
    /// </summary>
    public sealed partial class TeamSessionInfo : AwarePage
    {
        private TeamInfoVM _vm;
        private string _tid;

        public TeamSessionInfo()
        {
            this.InitializeComponent();
        }

        protected override void OnNavigatedTo(NavigationEventArgs e)
        {
            // The navigation parameter is the team id.
            if (_vm == null)
            {
                _tid = e.Parameter as string;
                _vm = new TeamInfoVM(_tid, true);
                this.DataContext = _vm;
                this.Loaded += (s, a) => _vm.OnLoaded();
                this.Unloaded += (s, a) => _vm.OnUnload();
            }
            base.OnNavigatedTo(e);
        }

        private void OnInviteClick(object sender, RoutedEventArgs e)
        {
            _vm.InviteUserToJoinTeam();
        }

        private void OnSettingClick(object sender, RoutedEventArgs e)
        {
            this.Frame.Navigate(typeof(TeamSetting), _tid);
        }

        private void OnQuitClick(object sender, RoutedEventArgs e)
        {
            _vm.QuitTeam();
        }
    }
}
