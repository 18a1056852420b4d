// Stands in for the messaging engine's EnumMsg (the maker's native component, which can't be had).
// The older names of a message's Property keys; each is the same key as its MsgLogKeyTypes name, so a
// message built with either is stored and read alike.
namespace nbiz.provider
{
    public enum EnumMsg
    {
        MSG_KEY_INT_TYPE = MsgLogKeyTypes.EType,
        MSG_KEY_STR_CONTENT = MsgLogKeyTypes.EBody,
        MSG_KEY_INT_CREATETIME = MsgLogKeyTypes.ETimeStamp,
    }
}
