/*
 * Edits and publishes a team's board text. The team id arrives as the navigation parameter and is
 * used to build a TeamBoardVM, which becomes the data context; publishing is delegated to that
 * view model. Clearing empties the text box, queues caret placement on the dispatcher and then
 * reports a statistics event.
 */
using System;
using Windows.ApplicationModel;
using Windows.UI.Xaml;
using prilalix.ViewModel;
using nbiz.provider;
using Windows.UI.Core;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Navigation;
using Windows.UI.Xaml.Input;
using prilalix.Common.Controls;
using prilalix.Common.Utilities;
using prilalix.Common;
using prilalix.Service.Helpers;
using prilalix.Da;


namespace prilalix.View
{
    public partial class PublishTeamBoard : AwarePage
    {
        public PublishTeamBoard()
        {
            this.InitializeComponent();
            this.Loaded += PublishTeamBoard_Loaded;
        }

        private String _tid;
        private TeamBoardVM _teamBoardVM;

        private void PublishTeamBoard_Loaded(object sender, RoutedEventArgs e)
        {
            BoardTextBox.SetCaretToEnd();
        }

        protected override void OnNavigatedTo(NavigationEventArgs e)
        {
            // A fresh view model is built on every navigation to this page, so earlier state is
            // not carried over.
            _tid = e.Parameter as string;

            _teamBoardVM = new TeamBoardVM(_tid);
            this.DataContext = _teamBoardVM;
            base.OnNavigatedTo(e);
        }

        private void OnPublishClick(object sender, RoutedEventArgs e)
        {
            _teamBoardVM.PublishNewTeamBoardInfo();
        }

        async private void OnClearContentItemTapped(object sender, TappedRoutedEventArgs e)
        {
            BoardTextBox.Text = string.Empty;
            // The caret is placed through the dispatcher rather than inline; the statistics event
            // is reported only after that queued work has completed.
            await Dispatcher.RunAsync(CoreDispatcherPriority.Normal, () =>
            {
                BoardTextBox.SetCaretToEnd();
            });
            EventStatistics.ReportEvent(Da.InteractionEvent.Team.ClearTeamBoard);
        }
    }
}
