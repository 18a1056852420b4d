/*
 * Contract for an object that resumes work from a file save picker's continuation arguments.
 */
using Windows.ApplicationModel.Activation;

namespace prilalix
{
    public interface IFileSavePickerContinuable
    {
        void ContinueFileSavePicker(FileSavePickerContinuationEventArgs args);
    }
}
