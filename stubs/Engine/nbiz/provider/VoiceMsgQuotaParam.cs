// Stands in for the messaging engine's VoiceMsgQuotaParam (the maker's native component, which can't be had).
// Today's voice message allowance and what is left of it.
namespace nbiz.provider
{
    public class VoiceMsgQuotaParam
    {
        public int result_code_;
        public uint quota_;
        public uint balance_;
    }
}
