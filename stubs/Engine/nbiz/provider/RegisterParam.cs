// Stands in for the messaging engine's RegisterParam (the maker's native component, which can't be had).
// The answer to a sign-up.

namespace nbiz.provider
{
    public class RegisterParam
    {
        public uint error_code_;
        public string uid_;
    }
}
