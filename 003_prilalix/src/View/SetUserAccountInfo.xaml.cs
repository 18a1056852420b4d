using Windows.UI.Xaml.Controls;

namespace prilalix.View
{
    /// <summary>
    /// Registration, last step: the account, nickname and password. Its DataContext is the
    /// UserRegisterVM.
    /// </summary>
    public sealed partial class SetUserAccountInfo : UserControl
    {
        public SetUserAccountInfo()
        {
            this.InitializeComponent();
        }
    }
}
