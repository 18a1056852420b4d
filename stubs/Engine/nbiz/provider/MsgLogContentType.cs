// Stands in for the messaging engine's MsgLogContentType (the maker's native component, which can't be
// had). The content kind of a message (MsgLogKeyTypes.EType). Names the callers use for the same kind
// share its value. Known kinds lie below kMsgLogContentEntityUnknown; values between it and
// kMsgLogContentMsgBase are kinds this client does not know (ChatMsgBubbleSeletor shows them as
// "unknown"); 1002 is the CT call (SessionMsgData).
namespace nbiz.provider
{
    public enum MsgLogContentType
    {
        kMsgContentTypeText = 0,
        kMsgContentTypeImage = 1,
        kMsgContentTypeVoice = 2,
        kMsgContentTypeVideo = 3,
        kMsgContentTypeLoc = 4,
        kMsgContentTypeCard = 5,
        kMsgContentTypeFile = 6,
        kMsgContentTypeSticker = 7,
        kMsgContentTypeCloudMusic = 8,
        kMsgContentTypeShare = 9,
        kMsgContentTypePublic = 10,
        kMsgContentTypeMail = 11,
        kMsgContentTypeSMS = 12,
        kMsgTypeTips = 13,
        kMsgContentTypeRemoteTip = 14,
        kMsgContentTypeTeamNotification = 15,
        kMsgLogContentTypePhoto = 16,
        kMsgLogContentTypeWeb = 17,
        kMsgTypeAnsweringVoice = 18,
        kSessionMsgTypeTeamMusicAudio = 19,
        DrowTime = 20,
        kMsgLogContentEntityUnknown = 100,
        kMsgLogContentMsgBase = 1000,
        kMsgContentTypeCTCall = 1002,

        kMsgLogContentTypeText = kMsgContentTypeText,
        kMsgTypeText = kMsgContentTypeText,
        kSessionMsgTypeText = kMsgContentTypeText,

        kMsgLogContentImage = kMsgContentTypeImage,
        kMsgLogContentTypeImage = kMsgContentTypeImage,
        kMsgTypeImage = kMsgContentTypeImage,
        kSessionMsgTypePicture = kMsgContentTypeImage,

        kMsgLogContentVoice = kMsgContentTypeVoice,
        kMsgLogContentTypeAudio = kMsgContentTypeVoice,
        kMsgTypeRecord = kMsgContentTypeVoice,
        kSessionMsgTypeAudio = kMsgContentTypeVoice,

        kMsgLogContentVideo = kMsgContentTypeVideo,
        kMsgLogContentTypeVideo = kMsgContentTypeVideo,
        kMsgTypeVideo = kMsgContentTypeVideo,
        kSessionMsgTypeVideo = kMsgContentTypeVideo,

        kMsgLogContentLocation = kMsgContentTypeLoc,
        kMsgLogContentTypeLocation = kMsgContentTypeLoc,
        kMsgTypeAddress = kMsgContentTypeLoc,
        kSessionMsgTypeLocation = kMsgContentTypeLoc,

        kMsgLogContentTypeCard = kMsgContentTypeCard,
        kMsgLogContentSharedCard = kMsgContentTypeCard,
        kMsgTypeCard = kMsgContentTypeCard,
        kMsgTypeUserCard = kMsgContentTypeCard,
        kSessionMsgTypeContactCard = kMsgContentTypeCard,

        kMsgLogContentTypeFile = kMsgContentTypeFile,
        kMsgTypeFile = kMsgContentTypeFile,
        kSessionMsgTypeFile = kMsgContentTypeFile,

        kMsgLogContentSticker = kMsgContentTypeSticker,
        kMsgLogContentTypeChartlet = kMsgContentTypeSticker,
        kMsgTypeSticker = kMsgContentTypeSticker,
        kSessionMsgTypeChartlet = kMsgContentTypeSticker,

        kMsgLogContentTypeCloudmusic = kMsgContentTypeCloudMusic,
        kMsgTypeMusic = kMsgContentTypeCloudMusic,
        kSessionMsgTypeMusicAudio = kMsgContentTypeCloudMusic,

        kMsgLogContentTypeSDKShare = kMsgContentTypeShare,

        kMsgLogContentTypePAImageText = kMsgContentTypePublic,
        kMsgLogContentPAImage = kMsgContentTypePublic,
        kSessionMsgTypePictureMixed = kMsgContentTypePublic,

        kMsgLogContentTypeMail = kMsgContentTypeMail,

        kMsgLogContentTypeSMS = kMsgContentTypeSMS,
        kMsgTypeSMS = kMsgContentTypeSMS,

        kMsgLogContentTypeTeamInvitation = kMsgContentTypeTeamNotification,

        kSessionMsgTypeWebSite = kMsgLogContentTypeWeb,
    }
}
