using Windows.UI.Xaml;
using prilalix.ViewModel;

namespace prilalix.View
{
    /// <summary>
    /// An invitation to join a team: the team, who invited, and accepting it.
    /// </summary>
    public sealed partial class TeamInvitationDetailInfo : AwarePage
    {
        private readonly TeamInvitationDetailInfoVM _vm;

        public TeamInvitationDetailInfo()
        {
            this.InitializeComponent();
            _vm = new TeamInvitationDetailInfoVM();
            this.DataContext = _vm;
        }

        private void OnAcceptClick(object sender, RoutedEventArgs e)
        {
            _vm.AcceptJoinTeam();
        }
    }
}
