// Stands in for Windows.Phone.PersonalInformation.ContactStoreApplicationAccessMode of the Windows
// Phone 8.1 host (not in the Windows 10 SDK projection): how much of the app's contacts other apps
// may read.
namespace Windows.Phone.PersonalInformation
{
    public enum ContactStoreApplicationAccessMode
    {
        LimitedReadOnly = 0,
        ReadOnly = 1,
    }
}
