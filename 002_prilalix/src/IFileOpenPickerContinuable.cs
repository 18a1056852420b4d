/*
 * Contract for an object that resumes work from a file open picker's continuation arguments.
 */
using Windows.ApplicationModel.Activation;

namespace prilalix
{
    public interface IFileOpenPickerContinuable
    {
        void ContinueFileOpenPicker(FileOpenPickerContinuationEventArgs args);
    }
}
