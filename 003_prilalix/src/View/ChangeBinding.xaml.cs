using Windows.UI.Xaml;
using prilalix.ViewModel;

namespace prilalix.View
{
    /// <summary>
    /// Changes the mobile number bound to the account: password, new number, then the code sent to
    /// it.
    /// </summary>
    public sealed partial class ChangeBinding : AwarePage
    {
        public ChangeBinding()
        {
            this.InitializeComponent();
            var vm = new ChangeBindingVM();
            this.DataContext = vm;
            this.ReFetchButton.Click += vm.ReFetchVerifyCode;
        }
    }
}
