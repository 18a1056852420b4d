// Stands in for the messaging engine's PABaseInfo (the maker's native component, which can't be had).
// The follower's record of a public account: follow state, own settings (PaConfigTag bits), time of the last change.
namespace nbiz.provider
{
    public class PABaseInfo
    {
        public PublicFollowStatusTag follow_status_;
        public uint config_bits_;
        public uint timetag_;
    }
}
