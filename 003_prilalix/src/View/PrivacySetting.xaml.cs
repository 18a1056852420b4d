/*
 * Hosts the privacy settings page. It builds its own view model, binds it as the DataContext and
 * hands page loading and unloading to it. Three buttons navigate the frame to sub-pages without a
 * parameter, and the fourth asks the view model to clear every chat log in place.
 */
using Windows.UI.Xaml;
using prilalix.ViewModel;

namespace prilalix.View
{
    /// <summary>
    /// Privacy settings: friend permission, blacklist and moment privileges, and clearing every
    /// chat log.
    /// </summary>
    public sealed partial class PrivacySetting : AwarePage
    {
        private readonly PrivacySettingVM _vm;

        public PrivacySetting()
        {
            this.InitializeComponent();
            _vm = new PrivacySettingVM();
            this.DataContext = _vm;
            // The view model's handlers are subscribed directly, so its load and unload work
            // follows this page's lifetime.
            this.Loaded += _vm.OnLoaded;
            this.Unloaded += _vm.OnUnload;
        }

        private void OnFriendPermissionClick(object sender, RoutedEventArgs e)
        {
            this.Frame.Navigate(typeof(FriendPermission));
        }

        private void OnBlacklistClick(object sender, RoutedEventArgs e)
        {
            this.Frame.Navigate(typeof(Blacklist));
        }

        private void OnSnsPrivilegeClick(object sender, RoutedEventArgs e)
        {
            this.Frame.Navigate(typeof(SNSPrivilegeSetting));
        }

        private void OnClearAllMsgLogClick(object sender, RoutedEventArgs e)
        {
            _vm.ClearAllMsgLog();
        }
    }
}
