using System;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Navigation;
using prilalix.ViewModel;

namespace prilalix.View
{
    public partial class AccountProtection : AwarePage
    {
        public AccountProtection()
        {
            InitializeComponent();
            this.DataContext = new TrustedDeviceManagerVM();
        }

        protected async override void OnNavigatedTo(NavigationEventArgs e)
        {
            TrustedDeviceManagerVM vm = this.DataContext as TrustedDeviceManagerVM;
            if (vm != null)
            {
                //判断该页面非手动回退页面才进人下面方法，防止回退重新加载
                if (e.NavigationMode == NavigationMode.New)
                    await vm.GetTrustedDeviceAsync();
                // The base handler runs only when a TrustedDeviceManagerVM is present, and only
                // after any device load has finished.
                base.OnNavigatedTo(e);
            }
        }

        /// <summary>
        /// Renames the trusted device of the row; the result comes back to this page's view model,
        /// which registered the rename callback with the list.
        /// </summary>
        private void OnRenameDeviceClick(object sender, RoutedEventArgs e)
        {
            var device = (sender as FrameworkElement).DataContext as TrustedDeviceInfo;
            if (device != null)
            {
                this.Frame.Navigate(typeof(UpdateDeviceName), device);
            }
        }
    }
}
