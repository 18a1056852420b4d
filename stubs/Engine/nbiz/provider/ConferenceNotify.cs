// Stands in for the messaging engine's ConferenceNotify (the maker's native component, which can't be had).
// The end of a conference call: its id and length (seconds).
namespace nbiz.provider
{
    public class ConferenceNotify
    {
        public string conference_id_;
        public int conf_duration_;
    }
}
