// Stands in for the messaging engine's FriendInfoTopic (the maker's native component, which can't be
// had). Keys of a friend-list entry (the "ulist" document). Tag 1 holds the stored id and tag 2 the
// id shown to the app (UserService.LoadUsers); Type packs the extended type in the high 16 bits and
// the basic type in the low 16 (Friend.Create); bit 0 of Bits turns new-message notices off.
namespace nbiz.provider
{
    public enum FriendInfoTopic
    {
        UserId = 2,
        Type = 3,
        Bits = 4,
        Remark = 5,
    }
}
