// Stands in for the messaging engine's MsgLogSubStatus (the maker's native component, which can't be
// had). The listen/reply state of a voice message.
namespace nbiz.provider
{
    public enum MsgLogSubStatus
    {
        kMsgSubStatusNewMsg = 0,
        kMsgSubStatusHasListened = 1,
        kMsgSubStatusHasReply = 2,
        kMsgSubStatusExpiredMsg = 3,

        kVoiceStatusReaded = kMsgSubStatusHasListened,
    }
}
