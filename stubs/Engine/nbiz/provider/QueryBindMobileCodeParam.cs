// Stands in for the messaging engine's QueryBindMobileCodeParam (the maker's native component, which can't be had).
// The answer to a request for a code for a number being bound.

namespace nbiz.provider
{
    public class QueryBindMobileCodeParam
    {
        public MobileType type_;
        public uint error_code_;
        public string mobile_;
    }
}
