// Stands in for the messaging engine's VoipGetTimeLimitParam (the maker's native component, which can't be had).
// The call minutes of this month: the allowance (quota) and what is left (balance), inland, overseas and for conferences.
namespace nbiz.provider
{
    public class VoipGetTimeLimitParam
    {
        public int inland_quota_;
        public int inland_balance_;
        public int overseas_quota_;
        public int overseas_balance_;
        public int inland_conf_quota_;
        public int inland_conf_balance_;
    }
}
