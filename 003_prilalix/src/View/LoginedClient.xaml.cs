using prilalix.ViewModel;

namespace prilalix.View
{
    /// <summary>
    /// Shown when the account is signed in on another device: sign in here anyway, sign the other
    /// device out, or cancel.
    /// </summary>
    public sealed partial class LoginedClient : AwarePage
    {
        private readonly LoginedClientVM _vm;

        public LoginedClient()
        {
            this.InitializeComponent();
            _vm = new LoginedClientVM();
            this.DataContext = _vm;
            this.Loaded += (s, e) => _vm.OnLoad();
            this.Unloaded += (s, e) => _vm.OnUnload();
        }
    }
}
