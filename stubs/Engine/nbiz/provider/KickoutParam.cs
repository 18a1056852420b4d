// Stands in for the messaging engine's KickoutParam (the maker's native component, which can't be had).
// This client was signed out by the servers.

namespace nbiz.provider
{
    public class KickoutParam
    {
        public KickReason reason_code_;
    }
}
