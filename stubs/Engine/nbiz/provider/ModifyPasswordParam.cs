// Stands in for the messaging engine's ModifyPasswordParam (the maker's native component, which can't be had).
// The answer to changing the password (302: the old password was wrong).

namespace nbiz.provider
{
    public class ModifyPasswordParam
    {
        public uint error_code_;
    }
}
