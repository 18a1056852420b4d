// Stands in for the messaging engine's TeamMemberMuteParam (the maker's native component, which can't be had).
// The answer to muting a member for mute_seconds_ (0 lifts the mute).
namespace nbiz.provider
{
    public class TeamMemberMuteParam
    {
        public uint error_;
        public string tid_;
        public string uid_;
        public uint mute_seconds_;
    }
}
