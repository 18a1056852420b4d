// Stands in for the messaging engine's FriendEntry (the maker's native component, which can't be had).
// A friend-list entry as UsersProvider.GetFriend gives it: flag_ is this user's relation to the other
// (basic type), beflag_ the other's relation to this user.
namespace nbiz.provider
{
    public class FriendEntry
    {
        public string alias_ = string.Empty;
        public string name_ = string.Empty;
        public uint basic_type_;
        public uint extern_type_;
        public bool is_newmsg_notify_ = true;
        public long bits_;
        public uint flag_;
        public uint beflag_;
    }
}
