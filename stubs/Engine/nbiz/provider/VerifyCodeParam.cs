// Stands in for the messaging engine's VerifyCodeParam (the maker's native component, which can't be had).
// The answer to checking a sign-up verification code.

namespace nbiz.provider
{
    public class VerifyCodeParam
    {
        public uint error_code_;
        public string mobile_;
    }
}
