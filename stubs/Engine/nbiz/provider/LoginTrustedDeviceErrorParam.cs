// Stands in for the messaging engine's LoginTrustedDeviceErrorParam (the maker's native component, which can't be had).
// Sign-in on a device the account does not trust: the account's mobile, to send a code to.

namespace nbiz.provider
{
    public class LoginTrustedDeviceErrorParam
    {
        public string mobile_;
        public string uid_;
    }
}
