using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Navigation;
using prilalix.ViewModel;
using LoginPageNavigationParam = prilalix.Data.LoginPageNavigationParam;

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
            this.Unloaded += (s, e) => _vm.UserRegisterPivotVM.UnRegisterLinkEventHandler();
        }

        /// <summary>
        /// Fills in the saved account; after a sign-out or a forced logout the page is opened with
        /// ClearPassword and the saved password is not filled in.
        /// </summary>
        protected override void OnNavigatedTo(NavigationEventArgs e)
        {
            base.OnNavigatedTo(e);
            _vm.LoginPivotVM.LoadLoginData();
            var param = e.Parameter as LoginPageNavigationParam;
            if (param != null && param.ClearPassword)
            {
                _vm.LoginPivotVM.Password = string.Empty;
            }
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
