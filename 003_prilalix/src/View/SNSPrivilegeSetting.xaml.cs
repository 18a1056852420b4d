using Windows.UI.Xaml;
using prilalix.ViewModel;

namespace prilalix.View
{
    /// <summary>
    /// Moment privileges: who may not see my moments and whose moments I do not see.
    /// </summary>
    public sealed partial class SNSPrivilegeSetting : AwarePage
    {
        public SNSPrivilegeSetting()
        {
            this.InitializeComponent();
            this.DataContext = new SNSPrivilegeSettingVM();
        }

        private void OnRefusedVisitorsClick(object sender, RoutedEventArgs e)
        {
            this.Frame.Navigate(typeof(RefusedVisitors));
        }

        private void OnUninterestedFriendsClick(object sender, RoutedEventArgs e)
        {
            this.Frame.Navigate(typeof(UninterestedFriends));
        }
    }
}
