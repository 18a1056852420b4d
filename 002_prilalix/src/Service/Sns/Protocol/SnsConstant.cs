/*
 * Gathers the fixed strings and numbers the feed code shares: request type names, request
 * parameter and header names, JSON response keys, keys inside feed content, and stored keys for
 * feeds, comments, audio and drafts. Every member is static readonly rather than const. The values
 * are therefore read at run time and cannot serve as switch case labels or attribute arguments.
 * Several members hold the same string, such as "type", "uid", "id" and "url", so a value alone
 * does not tell which constant produced it. The class is internal, so only its own assembly can
 * reach it.
 */
namespace prilalix.Service.Sns.Protocol
{
    internal static class SnsConstant
    {
        /// <summary>
        /// A readonly field is not a compile-time constant, so code branching on this false flag
        /// still compiles both paths and checks it at run time.
        /// </summary>
        public static readonly bool kSupportPA = false;

        public static readonly string kFidCountsKey = "fid_counts";
        /// <summary>
        /// kFids and kRequestJsonKeyFids both hold "fids", while the parameter kRequestParamFids
        /// holds "ids". The parameter and the JSON key are different strings and must not be
        /// swapped.
        /// </summary>
        public static readonly string kFids = "fids";

        /// <summary>
        /// Request type names, all ending in 2. kRequestTypeGetFeedByFids holds the singular
        /// "getfeedbyid2" although its name is plural, so go by the value, not the name.
        /// </summary>
        public static readonly string kRequestTypeAddFeed = "addfeed2";
        public static readonly string kRequestTypeGetFeedCount = "getfeedcount2";
        public static readonly string kRequestTypeGetFeed = "getfeed2";
        public static readonly string kRequestTypeGetFeedByFids = "getfeedbyid2";
        public static readonly string kRequestTypeGetCommentByFids = "getcommentbyfids2";
        public static readonly string kRequestTypeDeleteFeed = "deletefeed2";

        public static readonly string kRequestTypeAddComment = "addcomment2";
        public static readonly string kRequestTypeGetFeedComments = "getfeedcomment2";
        public static readonly string kRequestTypeGetCommentCount = "getcommentcount2";
        public static readonly string kRequestTypeGetComment = "getcomment2";
        public static readonly string kRequestTypeGetIncreComment = "getinccomment2";
        public static readonly string kRequestTypeDeleteComment = "delcomment2";

        public static readonly string kRequestTypeSetBlock = "changeblock2";
        public static readonly string kRequestTypeSetBlack = "changeblack2";
        public static readonly string kRequestTypeGetBlock = "getblocks2";

        public static readonly string kRequestTypeGetMyLikes = "getlike2";
        public static readonly string kRequestTypeGetImages = "getimages2";
        public static readonly string kRequestTypeMarkShare = "markshare2";

        /// <summary>
        /// Unlike the other request types, this value contains capital letters. The == operator on
        /// strings is case sensitive, so the exact case must be kept.
        /// </summary>
        public static readonly string kReqeustTypeUserExtInfo = "getUserExtInfo2";

        /// <summary>
        /// These separate a parameter name from its value and one pair from the next, giving text
        /// such as uid=abc&amp;limit=20.
        /// </summary>
        public static readonly string kRequestParamEqual = "=";
        public static readonly string kRequestParamConnect = "&";
        // No feed id to start from when searching the local feeds.
        public static readonly long kSelectNoFId = -1;

        /// <summary>
        /// The comment id parameter, kReqeustParamCid, is "cid", but responses carry a comment id
        /// under kResponseJsonKeyCid, which is "id".
        /// </summary>
        public static readonly string kRequestParamUid = "uid";
        public static readonly string kRequestParamPid = "pid";
        public static readonly string kRequestParamSid = "sid";
        public static readonly string kRequestParamFid = "fid";
        public static readonly string kReqeustParamCid = "cid";
        public static readonly string kRequestParamTime = "time";

        /// <summary>
        /// Bounds go as separate fid and time pairs, matching the names MinFid, MinTime, MaxFid and
        /// MaxTime in GetFeedsResult.
        /// </summary>
        public static readonly string kRequestParamMinFid = "minfid";
        public static readonly string kRequestParamMinTime = "mintime";
        public static readonly string kRequestParamMaxFid = "maxfid";
        public static readonly string kRequestParamMaxTime = "maxtime";

        public static readonly string kRequestParamContent = "content";
        public static readonly string kRequestParamToUids = "toUids";

        public static readonly string kRequestParamSelf = "self";
        public static readonly string kRequestParamLimit = "limit";

        public static readonly string kRequestParamFids = "ids";

        /// <summary>
        /// kRequestParamCommentType and kRequestParamType both hold "type", so either constant
        /// writes the same parameter name.
        /// </summary>
        public static readonly string kRequestParamCommentType = "type";
        public static readonly string kRequestParamReplyto = "replyto";
        /// <summary>
        /// This value is mixed case, as are toUids, imageUid and uidPa. Each must be kept exactly
        /// as written.
        /// </summary>
        public static readonly string kRequestParamFUid = "feedUid";

        public static readonly string kRequestParamOffset = "offset";

        public static readonly string kRequestParamRecentFid = "recentfid";
        public static readonly string kRequestParamRecentTime = "recenttime";

        public static readonly string kRequestParamType = "type";
        public static readonly string kRequestParamRecentCid = "recentcid";

        public static readonly string kRequestParamIsComment = "iscomment";

        public static readonly string kRequestParamFollowee = "followee";
        public static readonly string kRequestParamIsblocked = "isblocked";
        public static readonly string kRequestParamFollower = "follower";
        public static readonly string kRequestParamIsBlacked = "isblacked";

        public static readonly string kRequestParamMinCid = "mincid";
        public static readonly string kRequestParamMaxCid = "maxcid";

        public static readonly string kRequestParamImageUid = "imageUid";
        public static readonly string kRequestParamShortURL = "shorturl";

        public static readonly string kRequestParamFeed = "feed";
        public static readonly string kRequestParamComment = "comment";

        public static readonly string kRequestParamHead = "head";
        public static readonly string kRequestParamPa = "pa";
        public static readonly string kRequestParamUidIsPa = "uidPa";
        public static readonly string kRequestParamFeedPa = "feedpa";

        public static readonly string kRequestJsonKeyFid = "fid";
        public static readonly string kRequestJsonKeyFids = "fids";

        /// <summary>
        /// kRequestParamGl and kResponseJsonKeyGames share "gl", so one key name serves both the
        /// request side and the response side.
        /// </summary>
        public static readonly string kRequestParamGl = "gl";

        public static readonly string kResponseJsonKeyCode = "code";
        public static readonly string kResponseJsonKeyFeeds = "feeds";
        public static readonly string kResponseJsonKeyUid = "uid";
        public static readonly string kResponseJsonKeyNick = "nick";
        public static readonly string kResponseJsonKeyContent = "content";
        public static readonly string kResponseJsonKeyTime = "time";
        /// <summary>
        /// Feed counts are named ccount and lcount in responses but cc and lc in
        /// kDataBaseFeedCcount and kDataBaseFeedLcount. Moving a count between a response and
        /// storage needs both constants.
        /// </summary>
        public static readonly string kResponseJsonKeyCcount = "ccount";
        public static readonly string kResponseJsonKeyComments = "comments";
        public static readonly string kResponseJsonKeyCommentType = "type";
        public static readonly string kResponseJsonKeyAudio = "audio";
        public static readonly string kResponseJsonKeyLcount = "lcount";
        public static readonly string kResponseJsonKeyLikes = "likes";
        public static readonly string kResponseJsonKeyFid = "fid";
        public static readonly string kResponseJsonKeyCid = "id";
        public static readonly string kResponseJsonKeyReplyto = "replyto";
        public static readonly string kResponseJsonKeyReplynick = "replynick";
        public static readonly string kResponseJsonKeyReplyicon = "replyicon";
        public static readonly string kResponseJsonKeyDelComments = "delcomments";
        public static readonly string kResponseJsonKeyDelLikes = "dellikes";
        public static readonly string kResponseJsonKeyDelTime = "deltime";
        public static readonly string kResponseJsonKeyCount = "count";
        public static readonly string kResponseJsonKeyResult = "result";
        public static readonly string kResponseJsonKeyURL = "url";
        public static readonly string kResponseJsonKeyImages = "images";
        public static readonly string kResponseJsonKeyBlack = "black";
        public static readonly string kResponseJsonKeyText = "text";
        public static readonly string kResponseJsonKeyUType = "utype";
        public static readonly string kResponseJsonKeyReplyUType = "replyutype";

        /// <summary>
        /// Share and read counts are "shares" and "reads" here, but "sc" and "rc" as stored keys.
        /// </summary>
        public static readonly string kResponseJsonKeyShareCount = "shares";
        public static readonly string kResponseJsonKeyReadCount = "reads";
        public static readonly string kResponseJsonKeyRet = "ret";
        public static readonly string kResponseJsonKeyIcon = "icon";

        public static readonly string kResponseJsonKeyGames = "gl";

        public static readonly string kResponseJsonKeyIspa = "ispa";

        /// <summary>
        /// Keys inside a feed's content. Some are very short or shared: image size is "w" and "h",
        /// and the file name is "name".
        /// </summary>
        public static readonly string SNS_CONTENT_TEXT = "text";
        public static readonly string SNS_CONTENT_IMAGES = "images";
        public static readonly string SNS_CONTENT_VIDEO = "video";
        public static readonly string SNS_CONTENT_AUDIO = "audio";
        public static readonly string SNS_CONTENT_LOCATION = "location";
        public static readonly string SNS_CONTENT_URL = "url";
        public static readonly string SNS_CONTENT_TITLE = "title";
        public static readonly string SNS_CONTENT_SYNC = "sync";
        public static readonly string SNS_CONTENT_COORDINATE = "coordinate";
        public static readonly string SNS_CONTENT_MD5 = "md5";
        public static readonly string SNS_CONTENT_FILENAME = "name";
        public static readonly string SNS_CONTENT_FILESIZE = "size";
        public static readonly string SNS_CONTENT_PASTE = "paste";
        public static readonly string SNS_CONTENT_SHAREDATA = "share";
        public static readonly string SNS_CONTENT_DURATION = "duration";
        public static readonly string SNS_CONTENT_IMAGE_WIDTH = "w";
        public static readonly string SNS_CONTENT_IMAGE_HEIGHT = "h";
        public static readonly string SNS_CONTENT_PS = "ps";
        public static readonly string SNS_CONTENT_VERSION = "version";
        public static readonly string SNS_CONTENT_TEXT_EMPTY = "text_empty";
        public static readonly string SNS_CONTENT_EMOTICON = "emoticon";
        public static readonly string SNS_CONTENT_RICHTEXT = "richtext";
        public static readonly string SNS_CONTENT_LOCALFILEPATH = "localFilePath";
        /// <summary>
        /// The fields under fwd_source reuse the strings uid, nick, utype and fid from the
        /// top-level response keys. They can only be told apart by the object they sit in.
        /// </summary>
        public static readonly string SNS_CONTENT_SOURCE = "fwd_source";
        public static readonly string SNS_CONTENT_SOURCE_ID = "uid";
        public static readonly string SNS_CONTENT_SOURCE_NAME = "nick";
        public static readonly string SNS_CONTENT_SOURCE_TYPE = "utype";
        public static readonly string SNS_CONTENT_SOURCE_FEEDID = "fid";

        /// <summary>
        /// kRequestHeaderUid is the plain string "uid", the same value as the uid parameter and the
        /// uid response key.
        /// </summary>
        public static readonly string kRequestHeaderUid = "uid";
        public static readonly string kRequestHeaderPN = "YX-PN";
        public static readonly string kRequestHeaderVSN = "YX-VSN";
        public static readonly string kRequestHeaderCTT = "YX-CTT";

        /// <summary>
        /// Network type codes run from 1 to 5 with no entry for 0. An int field left at its default
        /// of 0 matches none of them.
        /// </summary>
        public static readonly int kNetworkTypeWifi = 1;
        public static readonly int kNetworkTypeWwan = 2;
        public static readonly int kNetworkType2G = 3;
        public static readonly int kNetworkType3G = 4;
        public static readonly int kNetworkType4G = 5;

        /// <summary>
        /// kImageKey "image" equals kSDKContentThumbKey. kSubTypeKey and kDataKey equal
        /// kSDKSubTypeKey and kSDKContentKey.
        /// </summary>
        public static readonly string kTitleKey = "title";
        public static readonly string kSubTitleKey = "subTitle";
        public static readonly string kDescKey = "desc";
        public static readonly string kLinkURLKey = "linkurl";
        public static readonly string kStartKey = "start";
        public static readonly string kEndKey = "end";
        public static readonly string kImageKey = "image";
        public static readonly string kSubsubtypeKey = "subsubtype";

        /// <summary>
        /// An image's MD5 sits under "key" here, while SNS_CONTENT_MD5 is "md5". Pick the constant
        /// that belongs to the structure being read.
        /// </summary>
        public static readonly string kImageMD5Key = "key";
        public static readonly string kImageNameKey = "name";
        public static readonly string kImageSizeKey = "size";
        public static readonly string kImageURLKey = "url";

        public static readonly string kSubTypeKey = "subtype";
        public static readonly string kDateKey = "date";
        public static readonly string kDataKey = "data";
        public static readonly string kDataItemKey = "items";

        /// <summary>
        /// kSDKContentURLKey and kSDKContentThumbURLKey are both "url". Thumb keys such as
        /// kSDKContentThumbMD5Key "key" repeat strings used elsewhere, so only their enclosing
        /// object distinguishes them.
        /// </summary>
        public static readonly string kSDKSubTypeKey = "subtype";
        public static readonly string kSDKContentKey = "data";
        public static readonly string kSDKContentTitleKey = "title";
        public static readonly string kSDKContentTextKey = "text";
        public static readonly string kSDKContentDescriptionKey = "desc";
        public static readonly string kSDKContentURLKey = "url";
        public static readonly string kSDKContentSourceKey = "source";
        public static readonly string kSDKContentThumbKey = "image";
        public static readonly string kSDKContentAppIDKey = "appid";
        public static readonly string kSDKContentLowBandURLKey = "lowband_url";
        public static readonly string kSDKContentMusicURLKey = "music_url";
        public static readonly string kSDKContentMusicLowBandURLKey = "music_lowband_url";
        public static readonly string kSDKContentThumbURLKey = "url";
        public static readonly string kSDKContentThumbMD5Key = "key";
        public static readonly string kSDKContentThumbSizeKey = "size";
        public static readonly string kSDKContentThumbNameKey = "name";
        public static readonly string kSDKContentThumbLocalFilePathKey = "localFilePath";
        public static readonly string kSDKContentExternInfoKey = "extinfo";
        public static readonly string kSDKContentExternFileDataKey = "filedata";

        /// <summary>
        /// These four keys are long descriptive strings, unlike the short keys elsewhere in this
        /// class.
        /// </summary>
        public static readonly string kSDKContentPAID = "public_account_id";
        public static readonly string kSDKContentPAIconURL = "public_account_icon_url";
        public static readonly string kSDKContentPAAudioURL = "public_account_audio_url";
        public static readonly string kSDKContentPAAudioDuration = "public_account_audio_duration";

        public static readonly string kMsgLogTimeLine = "timeline";
        public static readonly string kFeedDraft = "feeddraft";

        public static readonly string kDataBaseSerial = "serial";

        /// <summary>
        /// The stored feed id key is "id", and kDataBaseCommentCid is "id" as well, so feeds and
        /// comments each keep their own id under the same key.
        /// </summary>
        public static readonly string kDataBaseFeedFid = "id";
        public static readonly string kDataBaseFeedUid = "uid";
        public static readonly string kDataBaseFeedTime = "timetag";
        public static readonly string kDataBaseFeedContent = "content";
        public static readonly string kDataBaseFeedGid = "group_id";
        public static readonly string kDataBaseFeedCcount = "cc";
        public static readonly string kDataBaseFeedLcount = "lc";
        public static readonly string kDataBaseFeedReads = "rc";
        public static readonly string kDataBaseFeedShares = "sc";
        public static readonly string kDataBaseFeedSnserType = "type";
        public static readonly string kDataBaseFeedNick = "nick";
        public static readonly string kDataBaseFeedParam = "param";

        public static readonly string kDataBaseCommentCid = "id";
        public static readonly string kDataBaseCommentFid = "fid";
        public static readonly string kDataBaseCommentUid = "uid";
        public static readonly string kDataBaseCommentSnserType = "utype";
        public static readonly string kDataBaseCommentNick = "nick";
        public static readonly string kDataBaseCommentTime = "timetag";
        public static readonly string kDataBaseCommentContent = "content";
        /// <summary>
        /// The reply-to user is stored as "replyid", while the response key kResponseJsonKeyReplyto
        /// is "replyto".
        /// </summary>
        public static readonly string kDataBaseCommentReplytoUid = "replyid";
        public static readonly string kDataBaseCommentReplytoSnserType = "replytype";
        public static readonly string kDataBaseCommentReplytoNick = "replynick";
        public static readonly string kDataBaseCommentType = "type";
        public static readonly string kDataBaseCommentAudio = "audio";
        public static readonly string kDataBaseCommentIcon = "icon";

        public static readonly string kDataBaseAudioUrl = "url";
        public static readonly string kDataBaseAudioHasReaded = "hasReaded";

        /// <summary>
        /// The draft's share fid is stored under "sharfid". Readers and writers must use this exact
        /// string, so go through the constant rather than retyping the key.
        /// </summary>
        public static readonly string kFeedDraftShareFid = "sharfid";
        public static readonly string kFeedDraftState = "state";

        /// <summary>
        /// Same value as kRequestParamIsComment, so the stored key and the request parameter are
        /// one string.
        /// </summary>
        public static readonly string kDataBaseCommentIsComment = "iscomment";

        public static readonly string kDataBaseLikeInvalid = "invalid";
    }
}
