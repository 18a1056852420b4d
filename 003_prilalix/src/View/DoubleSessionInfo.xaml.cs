using Windows.UI.Xaml;
using prilalix.ViewModel;

namespace prilalix.View
{
    /// <summary>
    /// Information about a one-to-one chat: both people, inviting others into a team chat, and the
    /// notification switch.
    /// </summary>
    public sealed partial class DoubleSessionInfo : AwarePage
    {
        private readonly DoubleSessionInfoVM _vm;

        public DoubleSessionInfo()
        {
            this.InitializeComponent();
            _vm = new DoubleSessionInfoVM();
            this.DataContext = _vm;
            this.Loaded += _vm.OnLoaded;
            this.Unloaded += _vm.OnUnload;
        }

        private void OnInviteClick(object sender, RoutedEventArgs e)
        {
            _vm.InviteUsersToJoinChatting();
        }

        /// <summary>
        /// Pinning the chat and clearing its messages; that page reads the same id as this one.
        /// </summary>
        private void OnChatSettingClick(object sender, RoutedEventArgs e)
        {
            this.Frame.Navigate(typeof(DoubleSessionSetting), this.Parameter);
        }
    }
}
