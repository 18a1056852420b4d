using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using prilalix.ViewModel;

namespace prilalix.View
{
    /// <summary>
    /// Registration, second step: the code received by message, and asking for it again. Its
    /// DataContext is the UserRegisterVM.
    /// </summary>
    public sealed partial class VerifyCodeForRegister : UserControl
    {
        public VerifyCodeForRegister()
        {
            this.InitializeComponent();
        }

        private void OnReFetchClick(object sender, RoutedEventArgs e)
        {
            var vm = this.DataContext as UserRegisterVM;
            if (vm != null)
            {
                vm.ReFetchVerifyCode(sender, e);
            }
        }
    }
}
