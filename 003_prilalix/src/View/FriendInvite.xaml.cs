/*
 * Code-behind for a page whose DataContext is a new FriendInviteVM. It calls
 * HomePivotHelper.SetFocus when a drag on the list begins and when Enter is pressed in the search
 * box.
 */
using Windows.Phone;
using Windows.Foundation;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Input;
using Windows.UI.Xaml.Media;
using Windows.UI.Xaml.Controls;

using prilalix.Common;
using prilalix.ViewModel;

namespace prilalix.View
{
    public partial class FriendInvite : AwarePage
    {
        public FriendInvite()
        {
            this.InitializeComponent();
            this.DataContext = new FriendInviteVM();
        }


        private void LongListSelector_ManipulationStarted(object sender, ManipulationStartedRoutedEventArgs e)
        {
            HomePivotHelper.SetFocus();
        }

        private void tb_search_KeyDown(object sender, KeyRoutedEventArgs e)
        {
            // Only Enter triggers the focus call; all other keys are ignored.
            if (e.Key == Windows.System.VirtualKey.Enter)
            {
                HomePivotHelper.SetFocus();
            }
        }

    }
}
