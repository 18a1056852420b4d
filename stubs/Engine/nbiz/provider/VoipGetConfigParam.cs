// Stands in for the messaging engine's VoipGetConfigParam (the maker's native component, which can't be had).
// The call account of the signed-in user.
namespace nbiz.provider
{
    public class VoipGetConfigParam
    {
        public string user_name_;
        public string password_;
    }
}
