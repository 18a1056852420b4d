/*
 * Code-behind for a page that creates its own FriendAddFromPhoneVM, makes it the DataContext, and
 * forwards the page's Loaded and Unloaded events to the model's OnLoad and OnUnload. Pressing
 * Enter in the search box and starting a manipulation on the list both call
 * HomePivotHelper.SetFocus.
 */
using prilalix.Common;
using prilalix.ViewModel;
using Windows.UI.Popups;
using prilalix.Service;
using prilalix.Common.Controls;
using Windows.UI.Xaml.Input;

namespace prilalix.View
{
    public partial class FriendAddFromPhone : AwarePage
    {
        public FriendAddFromPhone()
        {
            InitializeComponent();
            var vm = new FriendAddFromPhoneVM();
            this.DataContext = vm;
            // Both lambdas capture the same vm instance, so load and unload reach the model that
            // is bound as DataContext.
            this.Loaded += (s, e) => vm.OnLoad();
            this.Unloaded += (s, e) => vm.OnUnload();
        }

        /// <summary>
        /// 文本框的键盘事件，处理键盘回车退出焦点
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tb_search_KeyDown(object sender, KeyRoutedEventArgs e)
        {
            if (Windows.System.VirtualKey.Enter==e.Key)
            {
                HomePivotHelper.SetFocus();
            }
        }

        private void LongListSelector_ManipulationStarted(object sender, ManipulationStartedRoutedEventArgs e)
        {
            HomePivotHelper.SetFocus();
        }
    }
}
