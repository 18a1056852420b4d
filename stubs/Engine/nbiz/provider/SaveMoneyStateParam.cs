// Stands in for the messaging engine's SaveMoneyStateParam (the maker's native component, which can't be had).
// What the user's calls saved: calls made by kind, their total length (seconds) and the fee saved.
namespace nbiz.provider
{
    public class SaveMoneyStateParam
    {
        public double save_fee_;
        public int call_duration_;
        public int conf_times_;
        public int net_times_;
        public int private_times_;
        public int voip_times_;
        public int time_tag_;
    }
}
