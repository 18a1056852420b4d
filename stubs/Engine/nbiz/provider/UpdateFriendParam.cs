// Stands in for the messaging engine's UpdateFriendParam (the maker's native component, which can't be had).
// The answer to changing a friend's flags (star, blacklist, delete).
namespace nbiz.provider
{
    public class UpdateFriendParam
    {
        public uint error_;
        public string idn_ = string.Empty;
    }
}
