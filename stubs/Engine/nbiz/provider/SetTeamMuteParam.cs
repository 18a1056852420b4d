// Stands in for the messaging engine's SetTeamMuteParam (the maker's native component, which can't be had).
// The answer to muting (is_mute_) or unmuting a whole team.
namespace nbiz.provider
{
    public class SetTeamMuteParam
    {
        public uint error_;
        public string tid_;
        public bool is_mute_;
    }
}
