/*
 * Page that sets a new LookForPAVM as its data context and listens to the public account service's
 * common callback only while it is the current page. Releasing Enter moves focus to the pivot.
 * Manipulation starts on the list and the pivot both call HomePivotHelper.SetFocus and stop the
 * event there.
 */
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Controls.Primitives;
using Windows.UI.Xaml.Input;
using Windows.UI.Xaml.Navigation;

using prilalix.ViewModel;

using nbiz.provider;
using prilalix.Service;

namespace prilalix.View
{
    public partial class LookForPublicAccounts : AwarePage
    {
        public LookForPublicAccounts()
        {
            this.InitializeComponent();
            _lookforPAVM = new LookForPAVM();
            // Bindings declared in the XAML resolve against this view model once it is assigned
            // here.
            this.DataContext = _lookforPAVM;
            this.KeyUp += LookForPublicAccounts_KeyUp;
        }

        private LookForPAVM _lookforPAVM;

        private void LookForPublicAccounts_KeyUp(object sender, KeyRoutedEventArgs e)
        {
            if (e.Key == Windows.System.VirtualKey.Enter)
            {
                // Focus is set programmatically, and the key event is marked handled so it stops
                // routing to parent elements.
                this.pivot.Focus(FocusState.Programmatic);
                e.Handled = true;
            }
        }

        protected override void OnNavigatedTo(NavigationEventArgs e)
        {
            var srvPA = DataCenter.GetService<PublicAccountService>();
            // This subscription is paired with the removal in OnNavigatedFrom. Without that
            // removal, the service's event would keep a reference to this page after leaving it.
            srvPA.PACommonCallbackHandler += OnCommandResponsed;

            base.OnNavigatedTo(e);
        }

        protected override void OnNavigatedFrom(NavigationEventArgs e)
        {
            var srvPA = DataCenter.GetService<PublicAccountService>();
            // The service is looked up again, so the removal only takes effect if DataCenter
            // returns the same instance as at subscription.
            srvPA.PACommonCallbackHandler -= OnCommandResponsed;

            base.OnNavigatedFrom(e);
        }

        private void OnCommandResponsed(object sernder, PublicAccountCommonParam param)
        {
          
        }

        private void LongListSelector_ManipulationStarted(object sender, ManipulationStartedRoutedEventArgs e)
        {
            HomePivotHelper.SetFocus();
            // Marking the event handled stops the manipulation from routing on to parent elements.
            e.Handled = true;
        }

        private void Pivot_ManipulationStarted(object sender, ManipulationStartedRoutedEventArgs e)
        {
            HomePivotHelper.SetFocus();
            e.Handled = true;
        }

    }
}
