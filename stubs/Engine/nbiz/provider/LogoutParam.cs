// Stands in for the messaging engine's LogoutParam (the maker's native component, which can't be had).
// The answer to a sign-out.

namespace nbiz.provider
{
    public class LogoutParam
    {
        public uint error_code_;
        public LogoutType type_;
    }
}
