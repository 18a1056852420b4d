using Windows.UI.Xaml;
using Windows.UI.Xaml.Navigation;
using prilalix.ViewModel;

namespace prilalix.View
{
    /// <summary>
    /// A team of the address book, given by team id: its name and member count, opening its chat
    /// and its settings.
    /// </summary>
    public sealed partial class TeamInfo : AwarePage
    {
        private TeamInfoVM _vm;
        private string _tid;

        public TeamInfo()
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

        private void OnSessionClick(object sender, RoutedEventArgs e)
        {
            _vm.NaivgateToSessionPage();
        }

        private void OnSaveToAddressBookClick(object sender, RoutedEventArgs e)
        {
            _vm.SaveTeamToAddressBook();
        }

        private void OnSettingClick(object sender, RoutedEventArgs e)
        {
            this.Frame.Navigate(typeof(TeamSetting), _tid);
        }
    }
}
