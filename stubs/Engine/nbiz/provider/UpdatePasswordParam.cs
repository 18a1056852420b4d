// Stands in for the messaging engine's UpdatePasswordParam (the maker's native component, which can't be had).
// The answer to setting a new password with a reset code.

namespace nbiz.provider
{
    public class UpdatePasswordParam
    {
        public uint error_code_;
    }
}
