// Stands in for the messaging engine's MsgLogKeyTypes (the maker's native component, which can't be
// had). The keys of a message's Property bag.
namespace nbiz.provider
{
    public enum MsgLogKeyTypes
    {
        EMsgID = 1,
        ESenderID = 2,
        EReceiverID = 3,
        EType = 4,
        EBody = 5,
        ETimeStamp = 6,
        EClientData = 7,
        ESubMsgNo = 8,
        EParam2 = 9,
        EWebExtInfo = 10,
        EMediaAttrName = 11,
        EMediaAttrMD5 = 12,
        EMediaAttrSize = 13,
        EMediaAttrDuration = 14,
        EMediaAttrHDFlag = 15,
        EMediaHttpContentType = 16,
        EMediaExtendParam = 17,
    }
}
