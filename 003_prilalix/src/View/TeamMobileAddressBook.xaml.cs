using Windows.UI.Xaml;
using Windows.UI.Xaml.Navigation;
using prilalix.ViewModel;

namespace prilalix.View
{
    /// <summary>
    /// The mobile numbers the members of a team share, given by team id: call, copy or save each,
    /// and change my own.
    /// </summary>
    public sealed partial class TeamMobileAddressBook : AwarePage
    {
        private TeamMobileAddressBookVM _vm;

        public TeamMobileAddressBook()
        {
            this.InitializeComponent();
        }

        protected override void OnNavigatedTo(NavigationEventArgs e)
        {
            // The navigation parameter is the team id.
            if (_vm == null)
            {
                _vm = new TeamMobileAddressBookVM(e.Parameter as string);
                this.DataContext = _vm;
            }
            base.OnNavigatedTo(e);
        }

        private void OnModifyMyMobileClick(object sender, RoutedEventArgs e)
        {
            _vm.ModifyMyMobileNumber();
        }
    }
}
