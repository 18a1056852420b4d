using Windows.UI.Xaml;
using Windows.UI.Xaml.Navigation;
using prilalix.ViewModel;

namespace prilalix.View
{
    /// <summary>
    /// A team's settings, given by team id: name, my nickname, board, address book, QR code,
    /// notification, muting and clearing its chat log.
    /// </summary>
    public sealed partial class TeamSetting : AwarePage
    {
        private TeamInfoVM _vm;
        private string _tid;

        public TeamSetting()
        {
            this.InitializeComponent();
        }

        protected override void OnNavigatedTo(NavigationEventArgs e)
        {
            // The navigation parameter is the team id.
            if (_vm == null)
            {
                _tid = e.Parameter as string;
                _vm = new TeamInfoVM(_tid);
                this.DataContext = _vm;
                this.Loaded += (s, a) => _vm.OnLoaded();
                this.Unloaded += (s, a) => _vm.OnUnload();
            }
            base.OnNavigatedTo(e);
        }

        private void OnTeamNameClick(object sender, RoutedEventArgs e)
        {
            // ModifyTeamName reads the team; discussion groups keep their name, as in TeamInfoVM.
            if (_vm.ThisTeam.TypeOfTeam != nbiz.provider.TeamType.Discuss)
                this.Frame.Navigate(typeof(ModifyTeamName), _vm.ThisTeam);
        }

        private void OnMyNicknameClick(object sender, RoutedEventArgs e)
        {
            _vm.ModifyMyNicknameInTeam();
        }

        private void OnTeamBoardClick(object sender, RoutedEventArgs e)
        {
            _vm.GotoTeamboardPage();
        }

        private void OnAddressBookClick(object sender, RoutedEventArgs e)
        {
            this.Frame.Navigate(typeof(TeamMobileAddressBook), _tid);
        }

        private void OnQRCodeClick(object sender, RoutedEventArgs e)
        {
            this.Frame.Navigate(typeof(TeamQRCode), _tid);
        }

        private void OnMutedClick(object sender, RoutedEventArgs e)
        {
            _vm.SetTeamMuted();
        }

        private void OnClearMsgLogClick(object sender, RoutedEventArgs e)
        {
            _vm.ClearTeamMsglog();
        }
    }
}
