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
        /// AppbarState is Login while the sign-in item is shown; on the registration item the
        /// button takes the registration step shown (after stepping back to the number, the app
        /// bar state keeps the later step).
        /// </summary>
        private void OnAppBarButtonClick(object sender, RoutedEventArgs e)
        {
            if (_vm.AppbarState == nameof(LoginPageOperationStep.Login))
            {
                _vm.LoginPivotVM.DoLogin();
                return;
            }
            switch (_vm.UserRegisterPivotVM.Step)
            {
                case LoginPageOperationStep.FetchCode:
                    _vm.UserRegisterPivotVM.DoFetchRegisterVCode();
                    break;
                case LoginPageOperationStep.Verify:
                    _vm.UserRegisterPivotVM.DoVerifyTheRecievedCode();
                    break;
                case LoginPageOperationStep.SetAccount:
                    _vm.UserRegisterPivotVM.DoSetAccountInfoAferVerified();
                    break;
            }
        }
    }
}
