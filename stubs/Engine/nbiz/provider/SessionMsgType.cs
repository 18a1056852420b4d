// Stands in for the messaging engine's SessionMsgType (the maker's native component, which can't be had).
// The kind of a message handed from page to page for forwarding; each kSession* is the value of its MsgLogContentType kind, so the two convert into each other.
// The MsgType* kinds that ShareMessageToSessionTask makes take the value of the SessionPageVM branch that handles them.
namespace nbiz.provider
{
    public enum SessionMsgType
    {
        kSessionMsgTypeText = MsgLogContentType.kSessionMsgTypeText,
        kSessionMsgTypePicture = MsgLogContentType.kSessionMsgTypePicture,
        kSessionMsgTypeVideo = MsgLogContentType.kSessionMsgTypeVideo,
        kSessionMsgTypeContactCard = MsgLogContentType.kSessionMsgTypeContactCard,
        kSessionMsgTypeChartlet = MsgLogContentType.kSessionMsgTypeChartlet,
        kSessionMsgTypeWebSite = MsgLogContentType.kSessionMsgTypeWebSite,

        MsgTypeCard = kSessionMsgTypeContactCard,
        MsgTypeImages = kSessionMsgTypePicture,
        // a video's SessionMsgData is retweeted whatever its kind; a pack's 发送 only opens the chat's sticker keyboard
        MsgTypeVideo = kSessionMsgTypeText,
        MsgTypeSticker = kSessionMsgTypeWebSite,
    }
}
