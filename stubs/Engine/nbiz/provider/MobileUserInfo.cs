// Stands in for the messaging engine's MobileUserInfo (the maker's native component, which can't be had).
// Whether a mobile number belongs to a user of the service, and whose.
namespace nbiz.provider
{
    public class MobileUserInfo
    {
        public bool is_prilalix_user_;
        public string uid = string.Empty;
    }
}
