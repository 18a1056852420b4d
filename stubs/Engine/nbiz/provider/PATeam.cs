// Stands in for the messaging engine's PATeam (the maker's native component, which can't be had).
// One interaction team of a public account.
namespace nbiz.provider
{
    public class PATeam
    {
        public string tid_;
        public string name_;
        public string creator_;
        public string icon_;
        public uint count_;
        public string create_time_;
        public uint timetag_;
    }
}
