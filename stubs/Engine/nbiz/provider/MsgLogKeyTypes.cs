// Stands in for the messaging engine's MsgLogKeyTypes (the maker's native component, which can't be
// had). The keys of a message's Property bag. The values are the raw keys the callers read a message
// by (SessionMsgData): 1 receiver, 2 sender, 3 body, 4 time, 5 content type, 6 client message id,
// 8 resend flag, 51-58 media (name, MD5, address, size, duration, MIME type, extension, HD flag).
// The keys only the servers fill (sub number, web extension info) lie outside those.
namespace nbiz.provider
{
    public enum MsgLogKeyTypes
    {
        EReceiverID = 1,
        ESenderID = 2,
        EBody = 3,
        ETimeStamp = 4,
        EType = 5,
        EMsgID = 6,
        EClientData = 8,
        ESubMsgNo = 10,
        EWebExtInfo = 13,
        EMediaAttrName = 51,
        EMediaAttrMD5 = 52,
        EParam2 = 53,
        EMediaAttrSize = 54,
        EMediaAttrDuration = 55,
        EMediaHttpContentType = 56,
        EMediaExtendParam = 57,
        EMediaAttrHDFlag = 58,
    }
}
