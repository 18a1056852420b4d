using Windows.UI.Xaml;
using prilalix.ViewModel;

namespace prilalix.View
{
    /// <summary>
    /// The users in the blacklist; each can be removed, and friends can be added to it.
    /// </summary>
    public sealed partial class Blacklist : AwarePage
    {
        private readonly BlacklistVM _vm;

        public Blacklist()
        {
            this.InitializeComponent();
            _vm = new BlacklistVM();
            this.DataContext = _vm;
        }

        private void OnAddClick(object sender, RoutedEventArgs e)
        {
            _vm.AddUserToBlacklist();
        }
    }
}
