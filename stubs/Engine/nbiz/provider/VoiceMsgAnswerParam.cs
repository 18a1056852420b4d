// Stands in for the messaging engine's VoiceMsgAnswerParam (the maker's native component, which can't be had).
// A voice reply left for this account: who, when (seconds since 1970) and where to fetch it.
namespace nbiz.provider
{
    public class VoiceMsgAnswerParam
    {
        public string sender_;
        public int time_tag_;
        public string url_;
    }
}
