/*
 * Lets the user edit a comment text passed in as the navigation parameter. It returns the edited
 * text by storing it in the root frame's Tag and then going back, and it moves the caret to the
 * end once the page has loaded.
 */
using prilalix.Common;
using prilalix.Common.Utilities;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Navigation;

namespace prilalix.View
{
    public partial class EditReportPAComment : AwarePage
    {
        public EditReportPAComment()
        {
            this.InitializeComponent();
            this.Loaded += EditReportPAComment_Loaded;
        }

        private void EditReportPAComment_Loaded(object sender, RoutedEventArgs e)
        {
            ReportPaCommentTextBox.SetCaretToEnd();
        }

        protected override void OnNavigatedTo(NavigationEventArgs e)
        {
            ReportPaCommentTextBox.Text = e.Parameter as string;

            base.OnNavigatedTo(e);
        }

        private void CommitReportPaResons(object sender, RoutedEventArgs e)
        {
            var _rootFrame = Window.Current.Content as Frame;
            // Tag is the only channel this code uses to return the text, so it must be set before
            // GoBack.
            _rootFrame.Tag = ReportPaCommentTextBox.Text;
            _rootFrame.GoBack();
        }
    }
}
