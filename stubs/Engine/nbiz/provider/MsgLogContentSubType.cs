// Stands in for the messaging engine's MsgLogContentSubType (the maker's native component, which can't be had).
// The "subtype" of a card message's body: a card that shows an image.
namespace nbiz.provider
{
    public enum MsgLogContentSubType
    {
        kMsgTypeSubContentTypeNone = 0,
        kMsgTypeSubContentTypeImage = 3,
    }
}
