/*
 * Builds a view model from the navigation parameter's Pid and Tid, binds the page to it, and sends
 * join clicks to it.
 */
using Windows.UI.Xaml;
using Windows.UI.Xaml.Navigation;
using prilalix.ViewModel;

namespace prilalix.View
{
    /// <summary>
    /// A public account's interaction team, given by an InteractionTeamPageNavigationParam, and
    /// joining it.
    /// </summary>
    public sealed partial class InterActionTeamInfo : AwarePage
    {
        private InteractionTeamInfoVM _vm;

        public InterActionTeamInfo()
        {
            this.InitializeComponent();
        }

        protected override void OnNavigatedTo(NavigationEventArgs e)
        {
            // The view model is made only on first arrival, so navigating back here keeps the same
            // instance and its data.
            if (_vm == null)
            {
                var param = e.Parameter as InteractionTeamPageNavigationParam;
                _vm = new InteractionTeamInfoVM(param.Pid, param.Tid);
                this.DataContext = _vm;
            }
            base.OnNavigatedTo(e);
        }

        /// <summary>
        /// Wired to button 1 by Connect, and relies on OnNavigatedTo having set _vm.
        /// </summary>
        private void OnJoinClick(object sender, RoutedEventArgs e)
        {
            _vm.JoinPATeam();
        }
    }
}
