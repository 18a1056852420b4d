using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using prilalix.ViewModel;

namespace prilalix.View
{
    /// <summary>
    /// The sign-in form; its DataContext is the login page's UserLoginVM, which loads the saved
    /// account when the form is shown.
    /// </summary>
    public sealed partial class UserLoginPanel : UserControl
    {
        public UserLoginPanel()
        {
            this.InitializeComponent();
        }

        private void UserLoginPanel_Loaded(object sender, RoutedEventArgs e)
        {
            var vm = this.DataContext as UserLoginVM;
            if (vm != null)
            {
                vm.RegisterLinkEventHandler();
                vm.LoadLoginData();
            }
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
