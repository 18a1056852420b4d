using Windows.UI.Xaml;
using prilalix.ViewModel;

namespace prilalix.View
{
    /// <summary>
    /// Friends whose moments I do not see: each member can be removed, and friends can be added.
    /// </summary>
    public sealed partial class UninterestedFriends : AwarePage
    {
        private readonly SNSPrivilegeSettingVM _vm;

        public UninterestedFriends()
        {
            this.InitializeComponent();
            _vm = new SNSPrivilegeSettingVM();
            this.DataContext = _vm;
        }

        private void OnAddClick(object sender, RoutedEventArgs e)
        {
            _vm.AddMemberToUninterestedFriends();
        }
    }
}
