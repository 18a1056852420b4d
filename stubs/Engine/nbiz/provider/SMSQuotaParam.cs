// Stands in for the messaging engine's SMSQuotaParam (the maker's native component, which can't be had).
// Today's free SMS allowance and what is left of it.
namespace nbiz.provider
{
    public class SMSQuotaParam
    {
        public int code_;
        public uint quota_;
        public uint balance_;
    }
}
