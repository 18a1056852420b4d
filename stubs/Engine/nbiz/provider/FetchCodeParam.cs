// Stands in for the messaging engine's FetchCodeParam (the maker's native component, which can't be had).
// The answer to a request for a verification code.

namespace nbiz.provider
{
    public class FetchCodeParam
    {
        public uint error_code_;
        public string mobile_;
    }
}
