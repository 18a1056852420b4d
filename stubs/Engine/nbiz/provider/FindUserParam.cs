// Stands in for the messaging engine's FindUserParam (the maker's native component, which can't be had).
// The answer to a user search: type_ 1 for a user, the user's id, mobile and nickname.
namespace nbiz.provider
{
    public class FindUserParam
    {
        public uint error_;
        public uint type_;
        public string idn_ = string.Empty;
        public string mobile_ = string.Empty;
        public string nickName_ = string.Empty;
    }
}
