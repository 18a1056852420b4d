/*
 * Shows the start-chat view, backed by a StartChatVM, and forwards page load and unload to the
 * view model's OnLoad and OnUnload. Starting a touch manipulation on the chat or search-result
 * controls focuses them. Pressing Enter in the search box hands focus to HomePivotHelper.
 */
using System.Windows;
using System.Windows.Input;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Navigation;
using prilalix.ViewModel;
using prilalix.Common.Controls;
using Windows.Phone.UI.Input;
using Windows.UI.Popups;
using prilalix.Common;

namespace prilalix.View
{
    public partial class StartChat : AwarePage
    {
        public StartChat()
        {
            InitializeComponent();
            // One view model instance is captured by both lambdas, so OnLoad and OnUnload always
            // reach the same object.
            var vm = new StartChatVM();
            this.DataContext = vm;
            this.Loaded += (s, e) => vm.OnLoad();
            this.Unloaded += (s, e) => vm.OnUnload();
        }

        private void start_chat_ManipulationStarted(object sender, Windows.UI.Xaml.Input.ManipulationStartedRoutedEventArgs e)
        {
            // The sender is expected to be a Control; it takes focus programmatically as soon as a
            // manipulation begins.
            var sdr = sender as Windows.UI.Xaml.Controls.Control;
            sdr.Focus(Windows.UI.Xaml.FocusState.Programmatic);
        }

        private void search_result_ManipulationStarted(object sender, Windows.UI.Xaml.Input.ManipulationStartedRoutedEventArgs e)
        {
            var sdr = sender as Windows.UI.Xaml.Controls.Control;
            sdr.Focus(Windows.UI.Xaml.FocusState.Programmatic);
        }

        private void tb_search_KeyDown(object sender, Windows.UI.Xaml.Input.KeyRoutedEventArgs e)
        {
            // Only Enter triggers the focus change. The event is not marked handled, so the text
            // box still receives every key.
            if (e.Key == Windows.System.VirtualKey.Enter)
            {
                HomePivotHelper.SetFocus();                
            }
        }
    }
}
