/*
 * Shows a start-chat view whose data context is a StartChatOthersVM created once in the
 * constructor, with no load or unload wiring. Starting a touch manipulation on the chat or
 * search-result controls focuses them. Pressing Enter in the search box passes focus to
 * HomePivotHelper.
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
    public partial class StartChatOthers : AwarePage
    {
        public StartChatOthers()
        {
            InitializeComponent();
            this.DataContext = new StartChatOthersVM();
        }

        private void start_chat_ManipulationStarted(object sender, Windows.UI.Xaml.Input.ManipulationStartedRoutedEventArgs e)
        {
            // The sender is expected to be a Control; it is focused programmatically when the
            // manipulation starts.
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
            // Other keys are left alone, and Enter is not marked handled either.
            if (e.Key == Windows.System.VirtualKey.Enter)
            {
                HomePivotHelper.SetFocus();
            }
        }
    }
}
