// Stands in for the messaging engine's AddFriendParam (the maker's native component, which can't be had).
// The answer to a friend request (add, add with verification, verify, accept).
namespace nbiz.provider
{
    public class AddFriendParam
    {
        public uint error_;
        public string idn_ = string.Empty;
    }
}
