using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using prilalix.ViewModel;

namespace prilalix.View
{
    /// <summary>
    /// The sign-in form; its DataContext is the login page's UserLoginVM, into which the login page
    /// loads the saved account.
    /// </summary>
    public sealed partial class UserLoginPanel : UserControl
    {
        public UserLoginPanel()
        {
            this.InitializeComponent();
        }

        private void UserLoginPanel_Unloaded(object sender, RoutedEventArgs e)
        {
            var vm = this.DataContext as UserLoginVM;
            if (vm != null)
            {
                vm.UnRegisterLinkEventHandler();
            }
        }

        private void OnForgetPasswordClick(object sender, RoutedEventArgs e)
        {
            var frame = Window.Current.Content as Frame;
            frame.Navigate(typeof(ResetPassword));
        }
    }
}
