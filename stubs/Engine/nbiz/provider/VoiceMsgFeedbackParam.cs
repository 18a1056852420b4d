// Stands in for the messaging engine's VoiceMsgFeedbackParam (the maker's native component, which can't be had).
// The listener's state (MsgLogSubStatus) of a sent voice message.
namespace nbiz.provider
{
    public class VoiceMsgFeedbackParam
    {
        public string msg_id_;
        public uint status_;
    }
}
