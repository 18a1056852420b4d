// Stands in for the messaging engine's SessionMsgType (the maker's native component, which can't be had).
// The kind of a message handed from page to page for forwarding; each is the value of its MsgLogContentType kind, so the two convert into each other.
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
        MsgTypeVideo = kSessionMsgTypeVideo,
        MsgTypeSticker = kSessionMsgTypeChartlet,
    }
}
