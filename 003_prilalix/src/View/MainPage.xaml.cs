using prilalix.ViewModel;

namespace prilalix
{
    /// <summary>
    /// The home page: one pivot item per feature (chats, contacts, calls, discover, me), each
    /// showing the control its feature holds, all bound to the HomePivotVM.
    /// </summary>
    public sealed partial class MainPage : AwarePage
    {
        public MainPage()
        {
            this.InitializeComponent();
            this.DataContext = new HomePivotVM();
        }
    }
}
