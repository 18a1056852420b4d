using Windows.UI.Xaml;
using prilalix.ViewModel;

namespace prilalix.View
{
    /// <summary>
    /// Friends who may not see my moments: each member can be removed, and friends can be added.
    /// </summary>
    public sealed partial class RefusedVisitors : AwarePage
    {
        private readonly SNSPrivilegeSettingVM _vm;

        public RefusedVisitors()
        {
            this.InitializeComponent();
            _vm = new SNSPrivilegeSettingVM();
            this.DataContext = _vm;
        }

        private void OnAddClick(object sender, RoutedEventArgs e)
        {
            _vm.AddMemberToRefusedVisitors();
        }
    }
}
