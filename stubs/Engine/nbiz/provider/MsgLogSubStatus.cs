// Stands in for the messaging engine's MsgLogSubStatus (the maker's native component, which can't be
// had). The listen/answer state of a voice message (also of one left by phone). The values are those
// the XAML type info lists (0 none, 1 code received, 2 code expired, 3-6 call refusals, 20 not played,
// 21 played), which the callers' SaveMsgLog literal assumes (20: a received voice answer not played
// yet); the callers' names stand for these states: a new message not yet played (20), played (21), my
// message answered (1) or expired (2).
namespace nbiz.provider
{
    public enum MsgLogSubStatus
    {
        kMsgSubStatusHasReply = 1,
        kMsgSubStatusExpiredMsg = 2,
        kMsgSubStatusNewMsg = 20,
        kMsgSubStatusHasListened = 21,

        kVoiceStatusReaded = kMsgSubStatusHasListened,
    }
}
