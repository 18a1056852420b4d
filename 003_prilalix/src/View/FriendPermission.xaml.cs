using Windows.UI.Xaml;
using prilalix.ViewModel;

namespace prilalix.View
{
    /// <summary>
    /// The user config switches (searchable by ID or phone, recommended to phone contacts,
    /// receipts); changes are sent when the page unloads.
    /// </summary>
    public sealed partial class FriendPermission : AwarePage
    {
        public FriendPermission()
        {
            this.InitializeComponent();
            var vm = new PrivacySettingVM();
            this.DataContext = vm;
            this.Loaded += vm.OnLoaded;
            this.Unloaded += vm.OnUnload;
        }
    }
}
