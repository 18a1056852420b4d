using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using prilalix.ViewModel;

namespace prilalix.View
{
    /// <summary>
    /// Sign-in and registration, one pivot item each; the app bar button signs in or takes the
    /// registration to its next step.
    /// </summary>
    public sealed partial class LoginPage : AwarePage
    {
        private readonly LoginVM _vm;

        public LoginPage()
        {
            this.InitializeComponent();
            _vm = new LoginVM();
            this.DataContext = _vm;
            this.Loaded += (s, e) => _vm.UserRegisterPivotVM.RegisterLinkEventHandler();
            this.Unloaded += (s, e) => _vm.UserRegisterPivotVM.UnRegisterLinkEventHandler();
        }

        private void OnPivotSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            _vm.PivotSelectionChanged();
        }

        /// <summary>
        /// AppbarState names the step the page is at: sign-in, or one of the registration steps.
        /// </summary>
        private void OnAppBarButtonClick(object sender, RoutedEventArgs e)
        {
            switch (_vm.AppbarState)
            {
                case nameof(LoginPageOperationStep.Login):
                    _vm.LoginPivotVM.DoLogin();
                    break;
                case nameof(LoginPageOperationStep.FetchCode):
                    _vm.UserRegisterPivotVM.DoFetchRegisterVCode();
                    break;
                case nameof(LoginPageOperationStep.Verify):
                    _vm.UserRegisterPivotVM.DoVerifyTheRecievedCode();
                    break;
                case nameof(LoginPageOperationStep.SetAccount):
                    _vm.UserRegisterPivotVM.DoSetAccountInfoAferVerified();
                    break;
            }
        }
    }
}
