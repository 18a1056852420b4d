// Stands in for the messaging engine's FriendSource (the maker's native component, which can't be
// had). Where a friend request came from; kept with each candidate (key 2) and each friend.
namespace nbiz.provider
{
    public enum FriendSource : uint
    {
        kFriendSourceUnknown = 0,
        kFriendSourcePhone = 1,
        ManIn = 2,
        CardFriendSource = 3,
        kFriendSourceConfirmAdd = 4,
        SourceVerifyMeRecoverCause = 5,

        kByPhone = kFriendSourcePhone,
        SourceMobilebook = kFriendSourcePhone,
        DeviceContract = kFriendSourcePhone,
    }
}
