using Windows.UI.Xaml.Navigation;
using prilalix.ViewModel;

namespace prilalix.View
{
    /// <summary>
    /// The interaction teams of a public account, given by pid; each opens its team.
    /// </summary>
    public sealed partial class InteractionTeamsList : AwarePage
    {
        public InteractionTeamsList()
        {
            this.InitializeComponent();
        }

        protected override void OnNavigatedTo(NavigationEventArgs e)
        {
            // The navigation parameter is the account's pid.
            if (this.DataContext == null)
            {
                this.DataContext = new InteractionTeamsListVM(e.Parameter as string);
            }
            base.OnNavigatedTo(e);
        }
    }
}
