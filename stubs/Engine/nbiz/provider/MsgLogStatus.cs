// Stands in for the messaging engine's MsgLogStatus (the maker's native component, which can't be had).
// The delivery state of a stored message; names the callers use for the same state share its value.
namespace nbiz.provider
{
    public enum MsgLogStatus
    {
        kMsgStatusWaitSend = 0,
        kMsgStatusSending = 1,
        kMsgStatusSent = 2,
        kMsgStatusSendFail = 3,
        kMsgStatusReceived = 4,
        MsgLogStatus_Read = 5,
        kMsgStatus_ReceiptRecvServer = 6,
        kMsgStatus_ReceiptRecvClient = 7,
        MsgLogStatus_DelPending = 8,

        MsgLogStatus_SendPending = kMsgStatusWaitSend,
        MsgLogStatus_SendSucc = kMsgStatusSent,
        MsgLogStatus_SendFailed = kMsgStatusSendFail,
        MsgLogStatus_SentReceipt = kMsgStatus_ReceiptRecvClient,
    }
}
