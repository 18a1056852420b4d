// Stands in for the messaging engine's TableUlist (the maker's native component, which can't be had).
// Field tags reported when a friend-list entry changes.
namespace nbiz.provider
{
    public enum TableUlist
    {
        kFieldState = FriendInfoTopic.Type,
        kFieldRemarkname = FriendInfoTopic.Remark,
    }
}
