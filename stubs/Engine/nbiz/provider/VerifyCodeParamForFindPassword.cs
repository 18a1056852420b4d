// Stands in for the messaging engine's VerifyCodeParamForFindPassword (the maker's native component, which can't be had).
// The answer to checking a password-reset verification code.

namespace nbiz.provider
{
    public class VerifyCodeParamForFindPassword
    {
        public uint error_code_;
        public string mobile_;
        public string code_;
    }
}
