using Windows.UI.Xaml;
using prilalix.ViewModel;

namespace prilalix.View
{
    /// <summary>
    /// The settings list; each item opens its page or runs its method.
    /// </summary>
    public sealed partial class Setting : AwarePage
    {
        private readonly SettingVM _vm;

        public Setting()
        {
            this.InitializeComponent();
            _vm = new SettingVM();
            this.DataContext = _vm;
        }

        private void OnExitClick(object sender, RoutedEventArgs e)
        {
            _vm.Exit();
        }
    }
}
