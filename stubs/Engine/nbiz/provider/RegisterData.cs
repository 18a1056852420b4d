// Stands in for the messaging engine's RegisterData (the maker's native component, which can't be had).
// What sign-up sends: mobile, password, verification code, nickname.

namespace nbiz.provider
{
    public class RegisterData
    {
        public string mobile_ = string.Empty;
        public string password_ = string.Empty;
        public string code_ = string.Empty;
        public string nickname_ = string.Empty;
    }
}
