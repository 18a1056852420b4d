using Windows.ApplicationModel.Activation;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;

namespace prilalix
{
    /// <summary>
    /// Hands the result of an AndContinue picker or of the web authentication broker, which comes
    /// back through App.OnActivated after the app was suspended, to the page now shown in the root
    /// frame (or its view model) that implements the matching continuable interface.
    /// </summary>
    public class ContinuationManager
    {
        public void Continue(IContinuationActivatedEventArgs args, Frame rootFrame)
        {
            if (args == null || rootFrame == null)
                return;

            object page = rootFrame.Content;
            object viewModel = (page as FrameworkElement)?.DataContext;

            switch (args.Kind)
            {
                case ActivationKind.PickFileContinuation:
                    var fileOpen = page as IFileOpenPickerContinuable ?? viewModel as IFileOpenPickerContinuable;
                    if (fileOpen != null)
                        fileOpen.ContinueFileOpenPicker(args as FileOpenPickerContinuationEventArgs);
                    break;
                case ActivationKind.PickSaveFileContinuation:
                    var fileSave = page as IFileSavePickerContinuable ?? viewModel as IFileSavePickerContinuable;
                    if (fileSave != null)
                        fileSave.ContinueFileSavePicker(args as FileSavePickerContinuationEventArgs);
                    break;
                case ActivationKind.PickFolderContinuation:
                    var folder = page as IFolderPickerContinuable ?? viewModel as IFolderPickerContinuable;
                    if (folder != null)
                        folder.ContinueFolderPicker(args as FolderPickerContinuationEventArgs);
                    break;
                case ActivationKind.WebAuthenticationBrokerContinuation:
                    var webAuth = page as IWebAuthenticationContinuable ?? viewModel as IWebAuthenticationContinuable;
                    if (webAuth != null)
                        webAuth.ContinueWebAuthentication(args as WebAuthenticationBrokerContinuationEventArgs);
                    break;
            }
        }
    }
}
