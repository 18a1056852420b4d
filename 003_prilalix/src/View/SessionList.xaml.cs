using Windows.UI.Xaml.Controls;

namespace prilalix.View
{
    /// <summary>
    /// The chats pivot item of the home page; its DataContext is the home page's HomePivotVM.
    /// </summary>
    public sealed partial class SessionList : UserControl
    {
        public SessionList()
        {
            this.InitializeComponent();
        }
    }
}
