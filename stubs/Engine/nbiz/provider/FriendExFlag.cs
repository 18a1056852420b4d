// Stands in for the messaging engine's FriendExFlag (the maker's native component, which can't be
// had). Bits of the extended type of a friend-list entry (high 16 bits of FriendInfoTopic.Type).
namespace nbiz.provider
{
    public enum FriendExFlag : uint
    {
        kInBlackList = 0x1,
        kInSNSBlackList = 0x2,
        kInSNSBlockedList = 0x4,

        Blacklist = kInBlackList,
        kBlacklisted = kInBlackList,
        kFriendInBlackList = kInBlackList,
        TypeSnsBlack = kInSNSBlackList,
        TypeSnsUserBlock = kInSNSBlockedList,
    }
}
