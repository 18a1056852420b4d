/*
 * Gathers program-wide constants in one static class: database and file names, JSON and
 * message-body field keys, sticker and emoji asset paths, URL fragments and format strings, and
 * numeric limits. Fields marked readonly cannot be reassigned after type initialization, while the
 * plain static fields stay mutable, so any code could change them at runtime. Several readonly
 * paths are built from earlier fields. Static field initializers run in textual order, so those
 * source fields must stay declared above the fields that use them.
 */
using System;
using Windows.Globalization.DateTimeFormatting;
using prilalix.Resources;

namespace prilalix.Data
{
    /// <summary>
    /// The type initializer runs no later than the first field access. It builds the shared
    /// kFileTrans and kSnserZero objects and performs one AppResources lookup, so reaching any
    /// member of this class first triggers that work.
    /// </summary>
    public static class Constant
    {
        // database
        public static readonly String DN_ULIST = "ulist_v0";
        public static readonly String DN_UINFO = "uinfo_v0";
        public static readonly String DN_TINFO = "tinfo";
        public static readonly String DN_TLIST = "tlist";
        public static readonly String DN_SLIST = "session_list";
        public static readonly String DN_LOCAL = "local";
        public static readonly String DN_PHOTO = "photo";
        public static readonly String DN_VERIFICATION = "verification";
        public static readonly String DN_ADDRESSBOOK = "address_book";
        public static readonly String DN_CANDIDATE = "candidate";
        public static readonly String DN_UDIMEN = "udimen";
        public static readonly String DN_TDIMEN = "tdimen";

        public static readonly string DN_STICKER_RED_FLAG = "sticker_red_flag";

        public static readonly String DN_PUSH = "push";
        /// <summary>
        /// Like DN_ULIST and DN_UINFO, this name carries a _v0 suffix as part of the text itself.
        /// Code must use the field rather than retyping the name.
        /// </summary>
        public static readonly String DN_UPRIVILEGE = "uprivilege_v0";

        //public account
        public static readonly string DN_PINFO = "public_account_info";
        public static readonly string DN_PLIST = "public_account_list";

        public static readonly String DN_VOIP_QUOTA = "voip_quota";

        /// <summary>
        /// The suffix is part of the name, so a name with a different suffix is a different string
        /// to every caller.
        /// </summary>
        public static readonly String DN_STAR_COIN_INFO = "star_coin_info_v0";

        // account
        public static string kFileTransAccount = "file_trans_helper";
        public static string kPublicAccountsID = "public_accounts_id";
        public static string kSearchAccountID = "search_mobile_account_id";
        /// <summary>
        /// A single shared, mutable Stranger instance. Sid copies kFileTransAccount, which must
        /// stay declared above this field or Sid would be null. Name is the FileTransName resource,
        /// looked up once when the type initializes.
        /// </summary>
        public static Stranger kFileTrans = new Stranger()
        {
            Sid = kFileTransAccount,
            Name = AppResources.Current["FileTransName"],
            Icon = "/Assets/Session/filetrans.png",
            NewMsgNotify = true
        };

        // sessionlist
        public static string kSessionlistFileName = "sessionlist.dat";

        // photoids
        public static string kTeamPhotoIdsFileName = "teamphotoids.dat";

        // user
        public static Snser kSnserZero = new Snser() { Uid = "0", SnserType = SnserType.kSNSerTYpeUser };
        // Result code of an engine request that succeeded.
        public const uint CodeSuccess = 200;
        public static int kSnsLimit = 20;
        /// <summary>
        /// 24 * 60 * 60 = 86400 seconds in one day, computed once at initialization.
        /// </summary>
        public static int kDaySeconds = 24 * 60 * 60;
        public static int kSnsLikesLimit = 20;
        public static int kSnsCommentLimit = 50;
        public static int kSnsImageLimit = 9;
        public static String kSnsDBFileName = "sns.db";
        public static String kSnsAudioDBFileName = "sns_audio.db";
        /// <summary>
        /// Smaller than kSnsCommentLimit (50), so the two limits count different things and should
        /// not be swapped.
        /// </summary>
        public static int kSnsCommentShowLimit = 5;
        
        // photo
        public static readonly String kPhotoUrlResize = "?resize=116x116";
        /// <summary>
        /// Readonly, unlike the sns limits above, so this count cannot be changed at runtime.
        /// </summary>
        public static readonly int kTeamPhotoLimit = 3;
        
        // team
        public static readonly int kTeamNameLimit = 5;

        // url
        public static readonly String kPa = "http://wap.plus.example";
        /// <summary>
        /// kPaServiceRedirect has no trailing slash while kPaServiceFeeds ends in one, so a segment
        /// appended to the feeds path starts a new path level.
        /// </summary>
        public static readonly String kPaServiceRedirect = "/wap/redirect";
        public static readonly String kPaServiceFeeds = "/wap/feeds/";

        // separator
        public static string kSeparator = ",";

        // sessionkey
        public static string kSessionKeySeparator = "_";

        // recent
        public static int kRecentLimit = 10;

        // message
        public static string kBodyFilename = "filename";
        /// <summary>
        /// Keys of fields inside a message body. Several groups in this class reuse the same text:
        /// kBodyMusicID, kCardID and kCloudMusicID are all "id", and kBodyData equals kShareRoot.
        /// Which group applies depends on the object being read, not on the key.
        /// </summary>
        public static string kBodyMD5 = "md5";
        public static string kBodyURI = "uri";
        public static string kBodyDuration = "duration";
        public static string kBodyMimeType = "mimetype";
        public static string kBodyExtend = "extend";
        public static string kBodyHDImage = "hd";
        public static string kBodyTitle = "title";
        public static string kBodyDesc = "desc";
        public static string kBodySource = "source";
        public static string kBodySubtype = "subtype";
        public static string kBodyData = "data";
        public static string kBodyShare = "share";
        public static string KBodyDescription = "description";
        public static string kBodyLocation = "location";
        public static string kBodyMusicID = "id";
        /// <summary>
        /// Matches kCloudMusicPicURI, and kBodyMusicArtistName matches kCloudMusicArtists, so both
        /// groups read the same fields of a music object.
        /// </summary>
        public static string kBodyMusicAlbumURI = "picUrl";
        public static string kBodyMusicAlbumFileName = "ma_filename";
        public static string kBodyMusicAlbumName = "album";
        public static string kBodyMusicArtistName = "artists";
        public static string kBodyMusicURL = "audio";
        public static string kBodyMusicAlbumID = "albumId";
        public static string kBodyMusicFilename = "musicFilename";
        public static string kBodyMusicDownload = "musicDownload";
        public static string kBodyName = "name";
        public static string kBodyKey = "key";
        public static string kBodyURL = "url";
        public static string kBodySize = "size";

        /// <summary>
        /// The key "body" itself, separate from the field keys above it.
        /// </summary>
        public static string kBodyBodyTag = "body";

        public static string kFromClientType = "fromclienttype";
        public static string kFromDeviceId = "fromdeviceid";

        //contact card
        public static string kCardID = "id";
        public static string kCardName = "name";
        public static string kCardPhotoURI = "photo";
        public static string kCardType = "type";

        //cloud music
        public static string kCloudMusicID = "id";
        public static string kCloudMusicName = "name";
        public static string kCloudMusicArtists = "artists";
        public static string kCloudMusicPicURI = "picUrl";
        public static string kCloudMusicAudio = "audio";
        
        //share
        public static string kShareRoot = "data";
        /// <summary>
        /// kShareURI holds the text "url", so reading a share object needs that exact key.
        /// </summary>
        public static string kShareAppID = "appid";
        public static string kShareTitle = "title";
        public static string kShareDesc = "desc";
        public static string kShareSource = "source";
        public static string kShareURI = "url";

        public static string kShareMusicURI = "music_url";
        public static string kShareSubtype = "subtype";

        /// <summary>
        /// Reuses "desc" and "source" from the share keys and adds public_account_ prefixed keys
        /// for the audio's duration, url, icon and id.
        /// </summary>
        public static string kSharePAAudioTagDesc = "desc";
        public static string kSharePAAudioTagDuration = "public_account_audio_duration";
        public static string kSharePAAudioTagUrl = "public_account_audio_url";
        public static string kSharePAAudioTagIconUrl = "public_account_icon_url";
        public static string kSharePAAudioTagId = "public_account_id";
        public static string kSharePAAudioTagSource = "source";

        // emoticon
        public static string kEmoticonCatalogEmoj = "prilalix_emoticon_emoji_page_";

        // sticker panel
        public static int kRecentStickerNumber = 24;
        /// <summary>
        /// The plain text "Backspace", compared as an ordinary string.
        /// </summary>
        public static string kEmoticonPanelBackSpace = "Backspace";

        // extra panel
        public static string kExtraPanelPhotoAlbum = "PhotoAlbum";
        public static string kExtraPanelPhoto = "Photo";
        public static string kExtraPanelLocation = "Location";
        public static string kExtraPanelSMS = "SMS";
        public static string kExtraPanelTel = "Tel";
        public static string kExtraPanelMusic = "Music";
        public static string kExtraPanelNameCard = "NameCard";

        // session
        public static int kMaxMsgCollection = 10;

        //chartlet shop banner response tags
        public static string kChartletShopBannerContentTag = "content";
        /// <summary>
        /// These tags have the same text as the kStickerShopBanner* tags further down ("banners",
        /// "link", "stickerDesc", "stickerId"), so either set matches the same keys.
        /// </summary>
        public static string kChartletShopBannerIDTag = "id";
        public static string kChartletShopBannerLinkTag = "link";
        public static string kChartletShopBannerStateTag = "state";
        public static string kChartletShopBannerTimetagTag = "timeTag";
        public static string kChartletShopBannerTypeTag = "type";
        public static string kChartletShopBannerBannersTag = "banners";
        public static string kChartletShopBannersLinkTag = "link";
        public static string kChartletShopBannersDescTag = "stickerDesc";
        public static string kChartletShopBannersIDTag = "stickerId";
        
        // sticker
        public static string kLocalChartletInputPath = "/Assets/Sticker/Input/";
        /// <summary>
        /// Both chartlet paths start at the root with forward slashes and end in a slash, so a file
        /// name can be appended directly.
        /// </summary>
        public static string kLocalChartletSrcPath = "/Assets/Sticker/Src/";
        public static string kRecentStickerList = "recentsticker1";
        public static string kSrickerLogoListOldFile = "stickerlogo1";
        public static string kSrickerLogoListNewFile = "newstickerlogo1";
        public static string kStickerTimetag = "stickertimetag1";
        /// <summary>
        /// The trailing 1 is part of each of these storage names.
        /// </summary>
        public static string kStickerShopFile = "stickershop1";

        // image file name
        public static string kImageFileHDPrefix = "hd_";
        /// <summary>
        /// Prefixes placed in front of an image file name: a file named x.jpg becomes hd_x.jpg or
        /// br_x.jpg.
        /// </summary>
        public static string kImageFileBigPrefix = "br_";

        //update tags
        public static string kUpdateTagTitle = "title";
        public static string kUpdateTagDesc = "description";
        public static string kUpdateTagNotify = "notify";
        public static string kUpdateTagMD5 = "md5";
        /// <summary>
        /// Keys are case-sensitive text, so versionCode and downloadUrl must keep their capitals.
        /// </summary>
        public static string kUpdateTagVersionCode = "versionCode";
        public static string kUpdateTagDLUrl = "downloadUrl";
        public static string kUpdateTagMini = "mini";
        public static string kUpdateTagContent = "patchContent";
        
        public static string kFirstOpenSession = "FirstOpenSession";
        public static string kFirstOpenDoubleTapRecord = "FirstOpenDoubleTapRecord";
        
        public static string kAppID = "00000000-0000-0000-0000-000000000000";


        //NOS tags
        public static string kNosHostUrl = "%PRILALIX_NOS_HOST%";
        public static string kNosHostNewUrl = "%PRILALIX_NOS_HOST%";
        /// <summary>
        /// Format strings for String.Format. {0} takes the host, {1} the uid and {2} the sid.
        /// kNosBreakQueryUrl adds md5 in {3}. kNosCacheUploadUrl adds offset, a completion flag and
        /// md5 in {3} to {5}. Passing fewer arguments than the highest slot throws FormatException.
        /// </summary>
        public static string kNosUploadUrl = "{0}/nos/upload?uid={1}&sid={2}";
        public static string kNosBreakQueryUrl = "{0}/nos/breakquery?uid={1}&sid={2}&md5={3}";
        public static string kNosCacheUploadUrl = "{0}/nos/cacheUpload?uid={1}&sid={2}&offset={3}&complete={4}&md5={5}";
        /// <summary>
        /// Starts with '&amp;', so it is appended after one of the URLs above, which already carry
        /// a query. {0} receives the bucket key and {1} the object key.
        /// </summary>
        public static string kNosUrlParameterBucketObjectKey = "&bucketKey={0}&objectKey={1}";

        /// <summary>
        /// Keys read from the breakquery response: bucket and object names, a duplicate flag and an
        /// offset.
        /// </summary>
        public static string kNosBreakQueryTagBucket = "bucket";
        public static string kNosBreakQueryTagObject = "object";
        public static string kNosBreakQueryTagIsdup = "isdup";
        public static string kNosBreakQueryTagOffset = "offset";

        /// <summary>
        /// Keys read from an upload response. The bucket and object keys have the same text as the
        /// breakquery ones.
        /// </summary>
        public static string kNosUploadTagError = "error";
        public static string kNosUploadTagBucket = "bucket";
        public static string kNosUploadTagObject = "object";
        public static string kNosUploadTagEtag = "etag";
        public static string kNosUploadTagDup = "dup";



        //config
        public static string kDontShowTeamBoardConfig = "showteamboard";

        /// <summary>
        /// The ms-appx scheme prefix for files inside the app package. Several readonly paths below
        /// prepend it, so it must stay declared before them.
        /// </summary>
        public static readonly String kInstallPathPrefix = "ms-appx:///";


        // push channel
        public static string kPushChannelNameTest = "RawPrilalixECPChannel";
        public static string kPushChannelNameOnline = "RawPrilalixECPChannelSSL";


        public static String kVideoCoverFilePostfix = "_cover";
        /// <summary>
        /// With String.Format, {0} takes the video URL, giving that URL followed by
        /// ?vframe=1&amp;resize=150x150. The '?' assumes the URL has no query yet.
        /// </summary>
        public static String kVideoCoverUrl = "{0}?vframe=1&resize=150x150";

        public static String kBackgroundMusicTrackPrefix = "CloudMusic_";
        public static String kBackgroundAuditionMusicTrackPrefix = "YXAudition_";
        public static String kBackgroundAudioPrefix = "YXAudio_";

        /// <summary>
        /// 300 seconds, that is five minutes.
        /// </summary>
        public static int kCheckSendSmsTipSeconds = 300;

        public static String kTempSavedMsgPrefix = "TempMsg_";
        public static String kTempSavedSessionTypePrefix = "TempSessionType_";

        public static String kRemoteTipTagScene = "scene";
        public static String kRemoteTipTagTip = "tip";

        //CONSTANT TEXT RESOURCE PATH
        public static readonly string kLocalStickerRelativePath = "Assets\\Sticker\\";
        public static readonly string kStickerLogoNormalPostfix = "_s_normal@2x.png";
        public static readonly string kStickerLogoPressedPostfix = "_s_pressed@2x.png";
        /// <summary>
        /// Relative paths with backslashes and no leading separator, pointing into the
        /// Resources\Stickers folder.
        /// </summary>
        public static readonly string kLocalBannerDataRelativePath = @"Resources\Stickers\banner0119.txt";
        public static readonly string kLocalChartletDataRelativePath = @"Resources\Stickers\chartletshop0119.txt";

        //Response From Server For Banner Related Tags
        public static readonly string kStickerShopBannerBannersTag = "banners";
        public static readonly string kStickerShopBannersLinkTag = "link";
        public static readonly string kStickerShopBannersDescTag = "stickerDesc";
        public static readonly string kStickerShopBannersIDTag = "stickerId";
        /// <summary>
        /// The text must equal the response key exactly, so it keeps the spelling "categorys".
        /// </summary>
        public static readonly string kStickerShopCatalogTag = "categorys";
        public static readonly string kStickerShopCatalogNameTag = "name";
        public static readonly string kStickerShopCatalogTitleTag = "title";
        public static readonly string kStickerShopCatalogAuthorTag = "author";
        public static readonly string kStickerShopCatalogDescriptionTag = "description";
        public static readonly string kStickerShopCatalogTimeTag = "timetag";
        public static readonly string kStickerShopCatalogCoverUrlTag = "coverUrl";
        public static readonly string kStickerShopCatalogPreviewTag = "preview";
        public static readonly string kStickerShopCatalogURLPrefixTag = "prefix";
        public static readonly string kStickerShopCatalogSizeTag = "size";
        public static readonly string kStickerShopCatalogBigIconTag = "bigIcon";
        public static readonly string kStickerShopCatalogAndroidUrlTag = "androidUrl";
        public static readonly string kStickerShopCatalogIOSUrlTag = "iosUrl";
        public static readonly string kStickerShopCatalogStateTag = "state";
        public static readonly string kStickerShopCatalogTimeLimitTag = "timeLimit";
        public static readonly string kStickerShopCatalogStickerTypeTag = "stickerType";
        public static readonly string kStickerShopCatalogTypeTag = "type";
        public static readonly string kStickerShopCatalogCountTag = "count";
        public static readonly string kStickerShopCatalogPublicAccountPIdTag = "relatedPublicAccountPId";
        public static readonly string kStickerShopCatalogPublicAccountNickTag = "relatedPublicAccountNick";
        public static readonly string kStickerShopCatalogRelatedAppInfoTag = "relatedAppInfo";
        //for sound
        public static readonly string kStickerShopCatalogSoundTag = "voice";
        public static readonly string kStickerShopCatalogSoundTypeTag = "aue";
        //for filter
        public static readonly string kStickerShopCatalogHasFilterTag = "hasFilter";
        public static readonly string kStickerShopCatalogFilterTag = "filter";


        public static readonly string kEmojiXmlPath = "Assets\\Emoticon\\emoji.xml";
        public static readonly string kEmojiLogoNormalPath = kInstallPathPrefix + kLocalStickerRelativePath + "emoji_s_normal.png";
        public static readonly string kEmojiLogoPressedPath = kInstallPathPrefix + kLocalStickerRelativePath + "emoji_s_pressed.png";
        /// <summary>
        /// A relative folder ending in a backslash, so an emoji file name can be appended directly.
        /// </summary>
        public static readonly string kEmojiSrcPath = "Assets\\Emoticon\\";

        public static readonly string kEmojiBackspacelPath = Constant.kInstallPathPrefix + @"Assets\Controls\EmoticonKeyboard\Backspace.png";

        /// <summary>
        /// The normal and pressed recent-sticker logos point to the same file, so this logo looks
        /// the same in both states.
        /// </summary>
        public static readonly string kRecentStickerLogoNormalPath = Constant.kInstallPathPrefix + @"Assets\Controls\EmoticonKeyboard\RecentSticker.png";
        public static readonly string kRecentStickerLogoPressedPath = Constant.kInstallPathPrefix + @"Assets\Controls\EmoticonKeyboard\RecentSticker.png";

        public static readonly string kRecentStickerName = "recent";
        public static readonly string kEmojiStickerName = "emoji";

        /// <summary>
        /// Readonly bounds forming a range from 2 to 7.
        /// </summary>
        public static readonly Int32 kEcpConferenceLowerLimit = 2;
        public static readonly Int32 kEcpConferenceUpperLimit = 7;
    }
}
