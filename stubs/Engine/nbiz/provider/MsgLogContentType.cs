// Stands in for the messaging engine's MsgLogContentType (the maker's native component, which can't be
// had). The content kind of a message (MsgLogKeyTypes.EType). The values are those the XAML type info
// lists for the engine's members (0 text ... 1002 telephone message, 9000 not defined), which the
// callers also compare as numbers (1000 a tip line, 1001 free SMS, 1002 a voice message left by phone,
// 9000). Every name the callers use stands for one of those kinds:
//   0 text, 1 image, 2 voice, 3 video, 4 location, 6 card, 7 sticker, 8 cloud music, 9 mail,
//   10 share (SDK share; its subtype picks web page, image or audio), 11 file, 12 remote tip,
//   100 rich text (shown as text), 102 public account image-text, 1000 tip line, 1001 free SMS,
//   1002 voice message by phone (played and cached as audio, shown as "phone"), 1005 team invitation.
// ChatMsgBubbleSeletor shows the kinds strictly between kMsgLogContentEntityUnknown and
// kMsgLogContentMsgBase as "unknown".
namespace nbiz.provider
{
    public enum MsgLogContentType
    {
        kMsgContentTypeText = 0,
        kMsgContentTypeImage = 1,
        kMsgContentTypeVoice = 2,
        kMsgContentTypeVideo = 3,
        kMsgContentTypeLoc = 4,
        kMsgContentTypeCard = 6,
        kMsgContentTypeSticker = 7,
        kMsgContentTypeCloudMusic = 8,
        kMsgContentTypeMail = 9,
        kMsgContentTypeShare = 10,
        kMsgContentTypeFile = 11,
        kMsgContentTypeRemoteTip = 12,
        kMsgLogContentTypeWeb = 100,
        kMsgContentTypePublic = 102,
        kMsgTypeTips = 1000,
        kMsgContentTypeSMS = 1001,
        kMsgContentTypeCTCall = 1002,
        kMsgContentTypeTeamNotification = 1005,

        kMsgLogContentEntityUnknown = kMsgLogContentTypeWeb,
        kMsgLogContentMsgBase = kMsgTypeTips,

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

        kMsgLogContentSticker = kMsgContentTypeSticker,
        kMsgLogContentTypeChartlet = kMsgContentTypeSticker,
        kMsgTypeSticker = kMsgContentTypeSticker,
        kSessionMsgTypeChartlet = kMsgContentTypeSticker,

        kMsgLogContentTypeCloudmusic = kMsgContentTypeCloudMusic,
        kMsgTypeMusic = kMsgContentTypeCloudMusic,
        kSessionMsgTypeMusicAudio = kMsgContentTypeCloudMusic,

        kMsgLogContentTypeMail = kMsgContentTypeMail,

        kMsgLogContentTypeSDKShare = kMsgContentTypeShare,
        kSessionMsgTypeWebSite = kMsgContentTypeShare,

        kMsgLogContentTypeFile = kMsgContentTypeFile,
        kMsgTypeFile = kMsgContentTypeFile,
        kSessionMsgTypeFile = kMsgContentTypeFile,

        kMsgLogContentTypePAImageText = kMsgContentTypePublic,
        kMsgLogContentPAImage = kMsgContentTypePublic,
        kSessionMsgTypePictureMixed = kMsgContentTypePublic,
        DrowTime = kMsgContentTypePublic,

        kMsgLogContentTypeSMS = kMsgContentTypeSMS,
        kMsgTypeSMS = kMsgContentTypeSMS,

        kMsgTypeAnsweringVoice = kMsgContentTypeCTCall,
        kMsgLogContentTypePhoto = kMsgContentTypeCTCall,
        kSessionMsgTypeTeamMusicAudio = kMsgContentTypeCTCall,

        kMsgLogContentTypeTeamInvitation = kMsgContentTypeTeamNotification,
    }
}
