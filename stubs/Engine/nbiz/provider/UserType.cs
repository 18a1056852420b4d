// Stands in for the messaging engine's UserType (the maker's native component, which can't be had).
// Friend and VFriend (star friend) are basic types; Blocked is the blacklist bit of the extended type.
namespace nbiz.provider
{
    public enum UserType : uint
    {
        Friend = FriendBasicFlag.kNormalFriend,
        VFriend = FriendBasicFlag.kStarFriend,
        Blocked = FriendExFlag.kInBlackList,
    }
}
