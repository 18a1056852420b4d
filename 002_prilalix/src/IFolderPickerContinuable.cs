/*
 * Contract for an object that resumes work from a folder picker's continuation arguments.
 */
using Windows.ApplicationModel.Activation;

namespace prilalix
{
    public interface IFolderPickerContinuable
    {
        void ContinueFolderPicker(FolderPickerContinuationEventArgs args);
    }
}
