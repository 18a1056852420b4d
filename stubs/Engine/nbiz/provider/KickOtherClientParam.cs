// Stands in for the messaging engine's KickOtherClientParam (the maker's native component, which can't be had).
// The answer to signing another client of the account out.

namespace nbiz.provider
{
    public class KickOtherClientParam
    {
        public uint error_code_;
        public string session_id_;
    }
}
