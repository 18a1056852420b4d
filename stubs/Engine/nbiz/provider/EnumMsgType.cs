// Stands in for the messaging engine's EnumMsgType (the maker's native component, which can't be had).
// The older names of message content kinds; each shares its MsgLogContentType value.
namespace nbiz.provider
{
    public enum EnumMsgType
    {
        kMsgTypeTip = MsgLogContentType.kMsgTypeTips,
    }
}
