// Stands in for the messaging engine's VoiceMsgRequestParam (the maker's native component, which can't be had).
// Whether a voice message may be left now, and how many are left today.
namespace nbiz.provider
{
    public class VoiceMsgRequestParam
    {
        public string session_id_;
        public int result_code_;
        public int remain_message_count_;
    }
}
