// Stands in for Windows.Phone.PersonalInformation.ContactStoreSystemAccessMode of the Windows Phone
// 8.1 host (not in the Windows 10 SDK projection): whether the phone's own contact UI may change
// the app's contacts.
namespace Windows.Phone.PersonalInformation
{
    public enum ContactStoreSystemAccessMode
    {
        ReadOnly = 0,
        ReadWrite = 1,
    }
}
