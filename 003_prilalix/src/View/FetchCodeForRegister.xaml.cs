using Windows.UI.Xaml.Controls;

namespace prilalix.View
{
    /// <summary>
    /// Registration, first step: the mobile number that the verification code is sent to. Its
    /// DataContext is the UserRegisterVM.
    /// </summary>
    public sealed partial class FetchCodeForRegister : UserControl
    {
        public FetchCodeForRegister()
        {
            this.InitializeComponent();
        }
    }
}
