// Stands in for the messaging engine's VoipGetConferenceInfoParam (the maker's native component, which can't be had).
// The answer to a conference call: its id and the numbers called.
using System.Collections.Generic;

namespace nbiz.provider
{
    public class VoipGetConferenceInfoParam
    {
        public string conference_id_;
        public IList<string> phone_nums_;
    }
}
