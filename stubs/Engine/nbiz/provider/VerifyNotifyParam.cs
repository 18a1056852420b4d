// Stands in for the messaging engine's VerifyNotifyParam (the maker's native component, which can't be had).
// Someone asked this user to accept a friend request.
namespace nbiz.provider
{
    public class VerifyNotifyParam
    {
        public string idn_ = string.Empty;
        public string message_ = string.Empty;
    }
}
