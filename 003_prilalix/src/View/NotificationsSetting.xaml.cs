using Windows.UI.Xaml;
using prilalix.ViewModel;

namespace prilalix.View
{
    /// <summary>
    /// New message notification settings: ring, vibration, hidden content and quiet hours; they are
    /// saved when the page unloads.
    /// </summary>
    public sealed partial class NotificationsSetting : AwarePage
    {
        public NotificationsSetting()
        {
            this.InitializeComponent();
            var vm = new NotificationSettingVM();
            this.DataContext = vm;
            this.Loaded += vm.OnLoaded;
            this.Unloaded += vm.OnUnload;
        }
    }
}
