/*
 * Sends the user's typed feedback and reports the outcome. Loading focuses the comment box, and
 * the app bar is enabled only while the box holds non-whitespace text. A click shows a waiting
 * splash and hands the comment to FeedBackUtil on a worker thread, with OnFeedbackFinished as the
 * result callback. That callback moves back to the UI thread and closes the splash. On success it
 * navigates back and toasts once navigation completes; on failure it shows a message box.
 */
using System;
using System.Runtime.InteropServices.WindowsRuntime;
using System.Threading.Tasks;
using Windows.Foundation;
using Windows.Foundation.Collections;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Controls.Primitives;
using Windows.UI.Xaml.Data;
using Windows.UI.Xaml.Input;
using Windows.UI.Xaml.Media;
using Windows.UI.Xaml.Navigation;
using prilalix.Common.Controls;
using prilalix.Common.Utilities;
namespace prilalix.View
{
    public partial class FeedBack : AwarePage
    {
        public FeedBack()
        {
            this.InitializeComponent();
            this.Loaded += FeedBack_Loaded;
        }


        #region event
        private void FeedBack_Loaded(object sender, RoutedEventArgs e)
        {
            this.CommentTextBox.Focus(Windows.UI.Xaml.FocusState.Programmatic);
        }

        #endregion

        #region method
        private async void OnFeedbackFinished(bool success)
        {
            // The callback can arrive off the UI thread, since sending starts inside Task.Run, so
            // all control access is marshalled through the dispatcher.
            await this.Dispatcher.RunAsync(Windows.UI.Core.CoreDispatcherPriority.Normal, () =>
            {
                prilalix.Common.Controls.WaitingSplash.Close();
                this.BottomAppBar.IsEnabled = true;
                if (success)
                {
                    var frame = Windows.UI.Xaml.Window.Current.Content as Windows.UI.Xaml.Controls.Frame;
                    // Going back happens only while this page is still the frame's content, so a
                    // user who already left is not navigated again.
                    if (frame.Content == this && frame.CanGoBack)
                    {

                        // The handler is attached before GoBack so the success toast appears after
                        // the previous page is shown.
                        frame.Navigated += OnNavigationGoback;
                        frame.GoBack();
                    }
                }
                else
                {
                    CommonMessageBox box = new CommonMessageBox();
                    box.Show(prilalix.Resources.AppResources.Current["SendFeedbackFailed"], "", prilalix.Common.Controls.CustomMessageBoxButton.Ok);

                }
            });
        }


        private async void OnAppBarButtonClick(object sender, Windows.UI.Xaml.RoutedEventArgs e)
        {
            // The text is read here on the UI thread because the worker lambda cannot touch
            // controls.
            var comment = CommentTextBox.Text;
            await WaitingSplash.ShowAsync(prilalix.Resources.AppResources.Current["SendingFeedback"]);
            await Task.Run(() =>
            {
                FeedBackUtil feedback = new FeedBackUtil();
                feedback.FeebbackResultAction = new Action<bool>(OnFeedbackFinished);
                feedback.SendFeedback(comment);
            });


        }
        private void OnNavigationGoback(object sender, NavigationEventArgs e)
        {
            var frame = Windows.UI.Xaml.Window.Current.Content as Windows.UI.Xaml.Controls.Frame;

            // Unsubscribing keeps later navigations from repeating the toast.
            frame.Navigated -= OnNavigationGoback;

            Common.Controls.SlidePrompt.Toast(prilalix.Resources.AppResources.Current["SendFeedbackSuccess"], 2000);
        }

        #endregion


        #region event

        private void CommentTextBox_TextChanged(object sender, TextChangedEventArgs e)
        {
            // Empty or whitespace-only text keeps the send button disabled.
            this.BottomAppBar.IsEnabled = !string.IsNullOrWhiteSpace(this.CommentTextBox.Text);
        }

        #endregion
    }
}
