// Stands in for the messaging engine's MsgLogStatus (the maker's native component, which can't be had).
// The state of a stored message. The values are those the XAML type info lists (0 none, 1 unread,
// 2 read, 3 deleted, 4 failed, 5 sent, 6 receipt) and the callers' SaveMsgLog literals assume (0 for a
// message of this client not yet sent, 1 for a tip shown as unread, 2 for a received voice answer);
// the callers' other names stand for the same states:
//   0 waiting to be sent (a stored 0 is taken as "sending broke off": failed),
//   1 unread (turned into read when the history is loaded),
//   2 read (by this user, or an older message of mine the peer has read: no mark),
//   3 deleted, 4 send failed, 5 sent,
//   6 the peer's receipt (the newest of my messages the peer has received shows the mark).
namespace nbiz.provider
{
    public enum MsgLogStatus
    {
        kMsgStatusWaitSend = 0,
        MsgLogStatus_SendPending = 1,
        MsgLogStatus_Read = 2,
        MsgLogStatus_DelPending = 3,
        MsgLogStatus_SendFailed = 4,
        MsgLogStatus_SendSucc = 5,
        MsgLogStatus_SentReceipt = 6,

        kMsgStatusSending = MsgLogStatus_Read,
        kMsgStatus_ReceiptRecvServer = MsgLogStatus_Read,
        kMsgStatusSendFail = MsgLogStatus_SendFailed,
        kMsgStatusSent = MsgLogStatus_SendSucc,
        kMsgStatusReceived = MsgLogStatus_SentReceipt,
        kMsgStatus_ReceiptRecvClient = MsgLogStatus_SentReceipt,
    }
}
