using Windows.UI.Xaml;
using prilalix.ViewModel.Setting;

namespace prilalix.View
{
    /// <summary>
    /// Chat settings: earphone mode and double tap to record; they are saved when the page unloads.
    /// </summary>
    public sealed partial class ChatSetting : AwarePage
    {
        public ChatSetting()
        {
            this.InitializeComponent();
            var vm = new ChatSettingVM();
            this.DataContext = vm;
            this.Loaded += vm.OnLoaded;
            this.Unloaded += vm.OnUnload;
        }
    }
}
