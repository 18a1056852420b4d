using Windows.UI.Xaml;
using prilalix.ViewModel;

namespace prilalix.View
{
    /// <summary>
    /// Checks the code sent to the mobile and signs in on this device.
    /// </summary>
    public sealed partial class CheckVerificationCode : AwarePage
    {
        private readonly VerifyingDeviceVM _vm;

        public CheckVerificationCode()
        {
            this.InitializeComponent();
            _vm = new VerifyingDeviceVM();
            this.DataContext = _vm;
        }

        private void OnReFetchClick(object sender, RoutedEventArgs e)
        {
            _vm.ReFetchVerifyCode();
        }

        private void OnLoginClick(object sender, RoutedEventArgs e)
        {
            _vm.LoginOnNewDevice();
        }
    }
}
