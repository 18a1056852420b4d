// Stands in for the messaging engine's BeAddFriendParam (the maker's native component, which can't be had).
// A new friendship was made (is_me_raise_event_: this user accepted).
namespace nbiz.provider
{
    public class BeAddFriendParam
    {
        public bool is_me_raise_event_;
        public string idn_ = string.Empty;
    }
}
