// Stands in for the messaging engine's SendMsgAckParam (the maker's native component, which can't be had).
// The servers' answer to a sent message (200 delivered; 419 SMS quota used up; 421 not a friend).
namespace nbiz.provider
{
    public class SendMsgAckParam
    {
        public string uid_or_tid_;
        public string client_msg_id_;
        public int send_result_code_;
        public uint session_type_;
        public int timetag_;
        public bool last_msg_;
        public bool is_sms_;
    }
}
