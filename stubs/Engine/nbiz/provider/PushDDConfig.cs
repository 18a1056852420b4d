// Stands in for the messaging engine's PushDDConfig (the maker's native component, which can't be had).
// The do-not-disturb setting: on or off and its time span ("HH:mm-HH:mm").

namespace nbiz.provider
{
    public class PushDDConfig
    {
        public bool is_opend_;
        public string time_span_ = string.Empty;
    }
}
