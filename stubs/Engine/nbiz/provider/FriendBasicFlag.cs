// Stands in for the messaging engine's FriendBasicFlag (the maker's native component, which can't be
// had). The basic relation type of a friend-list entry (low 16 bits of FriendInfoTopic.Type):
// 1 friend, 2 star friend, 3 deleted (UserService treats basic type 3 as leaving the friend groups).
namespace nbiz.provider
{
    public enum FriendBasicFlag
    {
        kNormalFriend = 1,
        kStarFriend = 2,
        kDeleted = 3,

        kBeFriend = kNormalFriend,
        kStar = kStarFriend,
    }
}
