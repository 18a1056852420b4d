// Stands in for the messaging engine's VerifyBindMobileCodeParam (the maker's native component, which can't be had).
// The answer to checking the code sent to a number being bound.

namespace nbiz.provider
{
    public class VerifyBindMobileCodeParam
    {
        public MobileType type_;
        public uint error_code_;
        public string mobile_;
    }
}
