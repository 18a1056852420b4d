// Stands in for the messaging engine's SetTeamMuteNotifyParam (the maker's native component, which can't be had).
// A notice that sender_uid_ muted or unmuted the whole team.
namespace nbiz.provider
{
    public class SetTeamMuteNotifyParam
    {
        public uint error_;
        public string tid_;
        public bool is_mute_;
        public string sender_uid_;
    }
}
