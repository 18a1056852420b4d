// Stands in for the messaging engine's UpdatePushParam (the maker's native component, which can't be had).
// The answer to changing the account's push settings.

namespace nbiz.provider
{
    public class UpdatePushParam
    {
        public uint error_code_;
    }
}
