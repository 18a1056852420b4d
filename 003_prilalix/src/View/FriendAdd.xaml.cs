using Windows.UI.Xaml;
using prilalix.ViewModel;

namespace prilalix.View
{
    /// <summary>
    /// Finds a user by the text typed in the search box (Enter starts the search) and opens the
    /// phone contacts or the scanner.
    /// </summary>
    public sealed partial class FriendAdd : AwarePage
    {
        public FriendAdd()
        {
            this.InitializeComponent();
            var vm = new FriendAddVM();
            this.DataContext = vm;
            this.SearchTextBox.KeyUp += vm.Search_KeyUp;
            this.Loaded += (s, e) => vm.OnLoad();
            this.Unloaded += (s, e) => vm.OnUnload();
        }

        private void OnFromPhoneClick(object sender, RoutedEventArgs e)
        {
            this.Frame.Navigate(typeof(FriendAddFromPhone));
        }

        private void OnScanClick(object sender, RoutedEventArgs e)
        {
            this.Frame.Navigate(typeof(Scan));
        }

        private void OnInviteClick(object sender, RoutedEventArgs e)
        {
            this.Frame.Navigate(typeof(FriendInvite));
        }
    }
}
