using Windows.UI.Xaml;
using prilalix.ViewModel;

namespace prilalix.View
{
    /// <summary>
    /// Signing in on a device the account does not trust yet: a code is sent to the bound mobile
    /// and checked on the next page.
    /// </summary>
    public sealed partial class NewDeviceVerification : AwarePage
    {
        private readonly VerifyingDeviceVM _vm;

        public NewDeviceVerification()
        {
            this.InitializeComponent();
            _vm = new VerifyingDeviceVM();
            this.DataContext = _vm;
        }

        private void OnNextClick(object sender, RoutedEventArgs e)
        {
            _vm.NavigateToVerifyPage();
        }
    }
}
