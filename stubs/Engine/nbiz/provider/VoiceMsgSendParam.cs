// Stands in for the messaging engine's VoiceMsgSendParam (the maker's native component, which can't be had).
// The servers' answer to a sent voice message (200 sent; 2 today's allowance used up).
namespace nbiz.provider
{
    public class VoiceMsgSendParam
    {
        public string session_id_;
        public string msg_id_;
        public int result_code_;
        public int time_tag_;
        public bool last_msg_;
    }
}
