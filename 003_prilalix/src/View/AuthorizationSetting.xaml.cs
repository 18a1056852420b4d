using Windows.UI.Xaml.Navigation;
using prilalix.ViewModel;

namespace prilalix.View
{
    /// <summary>
    /// What a public account, given by pid, may receive: the location and the friend relationship.
    /// </summary>
    public sealed partial class AuthorizationSetting : AwarePage
    {
        public AuthorizationSetting()
        {
            this.InitializeComponent();
        }

        protected override void OnNavigatedTo(NavigationEventArgs e)
        {
            // The navigation parameter is the account's pid.
            if (this.DataContext == null)
            {
                this.DataContext = new AuthorizationSettingVM(e.Parameter as string);
            }
            base.OnNavigatedTo(e);
        }
    }
}
