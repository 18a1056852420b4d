using Windows.UI.Xaml;
using prilalix.ViewModel;

namespace prilalix.View
{
    /// <summary>
    /// Account settings: the user's ID and mobile, with the pages that change the password, the
    /// bound mobile, account protection and the device name.
    /// </summary>
    public sealed partial class AccountManager : AwarePage
    {
        private readonly AccountManagerVM _vm;

        public AccountManager()
        {
            this.InitializeComponent();
            _vm = new AccountManagerVM();
            this.DataContext = _vm;
        }

        private void OnSetPrilalixIDClick(object sender, RoutedEventArgs e)
        {
            _vm.SetPrilalixID();
        }

        private void OnModifyPasswordClick(object sender, RoutedEventArgs e)
        {
            this.Frame.Navigate(typeof(ModifyPassword));
        }

        private void OnChangeBindingClick(object sender, RoutedEventArgs e)
        {
            this.Frame.Navigate(typeof(ChangeBinding));
        }

        private void OnAccountProtectionClick(object sender, RoutedEventArgs e)
        {
            this.Frame.Navigate(typeof(AccountProtection));
        }

        private void OnUpdateDeviceNameClick(object sender, RoutedEventArgs e)
        {
            // The rename's result goes to a trusted-device view model of its own.
            var devices = new TrustedDeviceManagerVM();
            this.Frame.Navigate(typeof(UpdateDeviceName), devices.GetCurrentDevice());
        }
    }
}
