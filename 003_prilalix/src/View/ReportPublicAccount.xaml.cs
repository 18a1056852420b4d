using Windows.UI.Xaml;
using Windows.UI.Xaml.Navigation;
using prilalix.ViewModel;

namespace prilalix.View
{
    /// <summary>
    /// Reports a public account, given by pid: a reason from the list and an optional comment,
    /// written on the EditReportPAComment page.
    /// </summary>
    public sealed partial class ReportPublicAccount : AwarePage
    {
        private ReportPublicAccountVM _vm;

        public ReportPublicAccount()
        {
            this.InitializeComponent();
        }

        protected override void OnNavigatedTo(NavigationEventArgs e)
        {
            // The navigation parameter is the account's pid.
            if (_vm == null)
            {
                _vm = new ReportPublicAccountVM(e.Parameter as string);
                this.DataContext = _vm;
                this.ReasonList.SelectionChanged += _vm.OnSelectedReportResonTypeChanged;
            }
            // EditReportPAComment hands the edited comment back through the root frame's Tag.
            if (e.NavigationMode == NavigationMode.Back && this.Frame.Tag is string)
            {
                _vm.ReportPaComment = this.Frame.Tag as string;
                this.Frame.Tag = null;
            }
            base.OnNavigatedTo(e);
        }

        private void OnEditCommentClick(object sender, RoutedEventArgs e)
        {
            this.Frame.Navigate(typeof(EditReportPAComment), _vm.ReportPaComment);
        }

        private void OnReportClick(object sender, RoutedEventArgs e)
        {
            _vm.ReportPA();
        }
    }
}
