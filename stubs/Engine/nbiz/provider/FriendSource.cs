// Stands in for the messaging engine's FriendSource (the maker's native component, which can't be
// had). Where a friend request came from; kept with each candidate (key 2). The values
// are those the XAML type info lists (0 unknown, 10 the phone's address book, 11 answering a request,
// 12 a call); the callers' names for the same sources share them. A request typed in by hand and one
// made from a shared card are sources of their own.
namespace nbiz.provider
{
    public enum FriendSource : uint
    {
        kFriendSourceUnknown = 0,
        ManIn = 1,
        CardFriendSource = 2,
        kFriendSourcePhone = 10,
        kFriendSourceConfirmAdd = 11,

        kByPhone = kFriendSourcePhone,
        SourceMobilebook = kFriendSourcePhone,
        DeviceContract = kFriendSourcePhone,
        SourceVerifyMeRecoverCause = kFriendSourceConfirmAdd,
    }
}
