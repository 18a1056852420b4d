// Stands in for the messaging engine's LoginData (the maker's native component, which can't be had).
// The last sign-in data kept on the device (auto_login_ 1: sign in again by itself).

namespace nbiz.provider
{
    public class LoginData
    {
        public string user_id_ = string.Empty;
        public string user_name_ = string.Empty;
        public string user_password_ = string.Empty;
        public uint auto_login_;
    }
}
