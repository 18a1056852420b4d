/*
 * Turns SNS operations into parameter dictionaries for requests and then into URL text. Every
 * builder puts in the current user id and session id, read fresh from PrilalixCoreHelper on each
 * call. The add-feed and add-comment builders nest their parameters under a head entry beside a
 * body entry; the other builders are flat. AssembleRequestUrl prefixes a request name with the SNS
 * address, and AssembleUrlParams flattens a dictionary into key-value text that can follow it.
 * Optional parameters are left out when they are zero or null, rather than sent with a default.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using prilalix.Data;
using prilalix.Service.Helpers;
using prilalix.Service.Sns.Manager;
using prilalix.Service.Sns.DB;

namespace prilalix.Service.Sns.Protocol
{
    internal static class SnsAssembleUrl
    {
        #region assemble feed url
        /// <summary>
        /// Builds a two-part body: head holds the request parameters and feed holds the serialized
        /// content. recent_fid and recent_time are always sent. limit and share_fid are added only
        /// when positive, so share_fid 0 leaves the Fid key out of head.
        /// </summary>
        public static IDictionary<string, object> AssembleAddFeedUrl(SnsFeedContent feed_content, long recent_fid, int recent_time, int limit, long share_fid)
        {
            // Whether the text contains a long URL is the value sent under the ShortURL key.
            // feed_content is read directly, so it must not be null.
            bool longs = SnsHelper.HasLongUrl(feed_content.Text);
            IDictionary<string, object> dict_content = SnsSerialize.Serialize(feed_content, false);

            Dictionary<string, object> dict = new Dictionary<string, object>();
            Dictionary<string, object> dict_head = new Dictionary<string, object>();
            dict_head[SnsConstant.kRequestParamUid] = PrilalixCoreHelper.CurrentUserId();
            dict_head[SnsConstant.kRequestParamSid] = PrilalixCoreHelper.SessionId();
            dict_head[SnsConstant.kRequestParamRecentFid] = recent_fid;
            dict_head[SnsConstant.kRequestParamRecentTime] = recent_time;
            if (limit > 0)
            {
                dict_head[SnsConstant.kRequestParamLimit] = limit;
            }
            dict_head[SnsConstant.kRequestParamShortURL] = longs;
            if (share_fid > 0)
            {
                dict_head[SnsConstant.kRequestParamFid] = share_fid;
            }
            dict[SnsConstant.kRequestParamHead] = dict_head;
            dict[SnsConstant.kRequestParamFeed] = dict_content;
            return dict;
        }

        /// <summary>
        /// self and feed_uid are passed through exactly as given, and the PA support flag is always
        /// sent.
        /// </summary>
        public static IDictionary<string, object> AssembleGetUnreadFeedsCountUrl(bool self, string feed_uid)
        {
            Dictionary<string, object> dict = new Dictionary<string, object>();
            dict[SnsConstant.kRequestParamUid] = PrilalixCoreHelper.CurrentUserId();
            dict[SnsConstant.kRequestParamSid] = PrilalixCoreHelper.SessionId();
            dict[SnsConstant.kRequestParamFUid] = feed_uid;
            dict[SnsConstant.kRequestParamSelf] = self;
            dict[SnsConstant.kRequestParamPa] = SnsConstant.kSupportPA;
            return dict;
        }

        public static IDictionary<string, object> AssembleGetFeedsUrl(Snser snser, long min_fid, int min_time, long max_fid, int max_time, int limit)
        {
            Dictionary<string, object> dict = new Dictionary<string, object>();
            // self is derived from the uid rather than passed in. Uid "0" gives self false and
            // FUid set to the current user. Any other uid, for example "123", gives self true and
            // FUid "123".
            bool self = snser.Uid != "0";
            dict[SnsConstant.kRequestParamUid] = PrilalixCoreHelper.CurrentUserId();
            dict[SnsConstant.kRequestParamSid] = PrilalixCoreHelper.SessionId();
            dict[SnsConstant.kRequestParamSelf] = self;
            dict[SnsConstant.kRequestParamFUid] = self ? snser.Uid : PrilalixCoreHelper.CurrentUserId();
            // All four bounds and the limit are always sent, including zeros.
            dict[SnsConstant.kRequestParamMinFid] = min_fid;
            dict[SnsConstant.kRequestParamMinTime] = min_time;
            dict[SnsConstant.kRequestParamMaxFid] = max_fid;
            dict[SnsConstant.kRequestParamMaxTime] = max_time;
            dict[SnsConstant.kRequestParamLimit] = limit;
            dict[SnsConstant.kRequestParamPa] = SnsConstant.kSupportPA;
            // UidIsPa is true only when the snser is of type PA.
            dict[SnsConstant.kRequestParamUidIsPa] = snser.SnserType == SnserType.kSNSerTypePA;
            return dict;
        }

        public static IDictionary<string, object> AssembleGetFeedByIdsUrl(long[] fids)
        {
            // Returns null for a null or empty array, so callers must handle a missing dictionary.
            if (fids == null || fids.Count() == 0)
            {
                return null;
            }
            string sp = ",";
            string cid = string.Empty;
            // Joins the ids with commas. For example, {3, 5} first builds "3,5," and TrimEnd drops
            // the trailing comma to give "3,5".
            foreach (var fid in fids)
            {
                cid = cid + fid.ToString() + sp;
            }
            cid = cid.TrimEnd(sp.ToCharArray());

            Dictionary<string, object> dict = new Dictionary<string, object>();
            dict[SnsConstant.kRequestParamUid] = PrilalixCoreHelper.CurrentUserId();
            dict[SnsConstant.kRequestParamSid] = PrilalixCoreHelper.SessionId();
            dict[SnsConstant.kRequestParamFids] = cid;
            return dict;
        }

        public static IDictionary<string, object> AssembleDeleteFeedUrl(long fid)
        {
            Dictionary<string, object> dict = new Dictionary<string, object>();
            dict[SnsConstant.kRequestParamUid] = PrilalixCoreHelper.CurrentUserId();
            dict[SnsConstant.kRequestParamSid] = PrilalixCoreHelper.SessionId();
            dict[SnsConstant.kRequestParamFid] = fid;
            return dict;
        }
        #endregion

        #region assemble comment url
        /// <summary>
        /// head always carries the feed owner's uid, the fid, and the comment type as its int
        /// value.
        /// </summary>
        public static IDictionary<string, object> AssembleAddFeedCommentUrl(FeedCommentType type, String feed_comment, Snser snser, Snser replyto, long fid)
        {
            Dictionary<string, object> dict = new Dictionary<string, object>();
            Dictionary<string, object> dict_head = new Dictionary<string, object>();
            dict_head[SnsConstant.kRequestParamUid] = PrilalixCoreHelper.CurrentUserId();
            dict_head[SnsConstant.kRequestParamSid] = PrilalixCoreHelper.SessionId();
            dict_head[SnsConstant.kRequestParamFUid] = snser.Uid;
            dict_head[SnsConstant.kRequestParamFid] = fid;
            dict_head[SnsConstant.kRequestParamType] = (int)type;
            if (type == FeedCommentType.kCommentTypeNormal)
            {
                SnsHelper.HasLongUrl(feed_comment);
            }
            // A like sends an empty comment body and puts neither FeedPa nor Replyto in head, so
            // feed_comment is not sent.
            if (type == FeedCommentType.kCommentTypeLike)
            {
                dict[SnsConstant.kRequestParamHead] = dict_head;
                dict[SnsConstant.kRequestParamComment] = String.Empty;
            }
            else
            {
                // FeedPa is true only when the feed owner is of type PA.
                dict_head[SnsConstant.kRequestParamFeedPa] = snser.SnserType == SnserType.kSNSerTypePA;
                // Replyto is added only when replyto is not null and its uid is not "0".
                if (replyto != null && replyto.Uid != "0")
                {
                    dict_head[SnsConstant.kRequestParamReplyto] = replyto.Uid;
                }
                dict[SnsConstant.kRequestParamHead] = dict_head;
                dict[SnsConstant.kRequestParamComment] = feed_comment;
            }
            return dict;
        }

        /// <summary>
        /// The type is sent as an int, and limit is always sent.
        /// </summary>
        public static IDictionary<string, object> AssembleGetFeedCommentsUrl(long fid, long recent_cid, int time, int limit, FeedCommentType type)
        {
            Dictionary<string, object> dict = new Dictionary<string, object>();
            dict[SnsConstant.kRequestParamUid] = PrilalixCoreHelper.CurrentUserId();
            dict[SnsConstant.kRequestParamSid] = PrilalixCoreHelper.SessionId();
            dict[SnsConstant.kRequestParamFid] = fid;
            dict[SnsConstant.kRequestParamType] = (int)type;
            dict[SnsConstant.kRequestParamLimit] = limit;
            // time and recent_cid are sent only when non-zero. With both at 0, the dictionary
            // holds only uid, sid, fid, type and limit.
            if (time != 0)
            {
                dict[SnsConstant.kRequestParamTime] = time;
            }
            if (recent_cid != 0)
            {
                dict[SnsConstant.kRequestParamRecentCid] = recent_cid;
            }
            return dict;
        }

        /// <summary>
        /// Carries only the caller's identity and the PA support flag.
        /// </summary>
        public static IDictionary<string, object> AssembleGetFeedCommentCountUrl()
        {
            Dictionary<string, object> dict = new Dictionary<string, object>();
            dict[SnsConstant.kRequestParamUid] = PrilalixCoreHelper.CurrentUserId();
            dict[SnsConstant.kRequestParamSid] = PrilalixCoreHelper.SessionId();
            dict[SnsConstant.kRequestParamPa] = SnsConstant.kSupportPA;
            return dict;
        }

        /// <summary>
        /// All five paging values are always sent, zeros included.
        /// </summary>
        public static IDictionary<string, object> AssembleGetCommentsUrl(int min_time, long min_cid, int max_time, long max_cid, int limit)
        {
            Dictionary<string, object> dict = new Dictionary<string, object>();
            dict[SnsConstant.kRequestParamUid] = PrilalixCoreHelper.CurrentUserId();
            dict[SnsConstant.kRequestParamSid] = PrilalixCoreHelper.SessionId();
            dict[SnsConstant.kRequestParamMinTime] = min_time;
            dict[SnsConstant.kRequestParamMinCid] = min_cid;
            dict[SnsConstant.kRequestParamMaxTime] = max_time;
            dict[SnsConstant.kRequestParamMaxCid] = max_cid;
            dict[SnsConstant.kRequestParamLimit] = limit;
            return dict;
        }

        public static IDictionary<string, object> AssembleDeleteCommentUrl(long fid, long cid, bool is_comment)
        {
            Dictionary<string, object> dict = new Dictionary<string, object>();
            dict[SnsConstant.kRequestParamUid] = PrilalixCoreHelper.CurrentUserId();
            dict[SnsConstant.kRequestParamSid] = PrilalixCoreHelper.SessionId();
            dict[SnsConstant.kRequestParamFid] = fid;
            // The cid goes under the key kReqeustParamCid, spelled as the constant is named, and
            // is_comment is sent as a bool.
            dict[SnsConstant.kReqeustParamCid] = cid;
            dict[SnsConstant.kRequestParamIsComment] = is_comment;
            return dict;
        }
        #endregion

        #region assemble others url
        public static IDictionary<string, object> AssembleGetMyFeedLikesUrl(int time, long cid, int limit)
        {
            Dictionary<string, object> dict = new Dictionary<string, object>();
            dict[SnsConstant.kRequestParamUid] = PrilalixCoreHelper.CurrentUserId();
            dict[SnsConstant.kRequestParamSid] = PrilalixCoreHelper.SessionId();
            // time is always sent; limit is added only when non-zero.
            dict[SnsConstant.kRequestParamTime] = time;
            if (limit != 0)
            {
                dict[SnsConstant.kRequestParamLimit] = limit;
            }
            return dict;
        }

        public static IDictionary<string, object> AssembleGetUserImagesUrl(Snser snser)
        {
            Dictionary<string, object> dict = new Dictionary<string, object>();
            dict[SnsConstant.kRequestParamUid] = PrilalixCoreHelper.CurrentUserId();
            dict[SnsConstant.kRequestParamSid] = PrilalixCoreHelper.SessionId();
            // ImageUid is the uid of the snser whose images are requested, and the Pa flag follows
            // that snser's type.
            dict[SnsConstant.kRequestParamImageUid] = snser.Uid;
            dict[SnsConstant.kRequestParamPa] = snser.SnserType == SnserType.kSNSerTypePA;
            return dict;
        }

        public static IDictionary<string, object> AssembleSetSnsBlocksUrl(Snser snser, bool flag)
        {
            Dictionary<string, object> dict = new Dictionary<string, object>();
            dict[SnsConstant.kRequestParamUid] = PrilalixCoreHelper.CurrentUserId();
            dict[SnsConstant.kRequestParamSid] = PrilalixCoreHelper.SessionId();
            // The snser's uid is sent as the followee, and flag is sent under the Isblocked key
            // together with a PA flag.
            dict[SnsConstant.kRequestParamFollowee] = snser.Uid;
            dict[SnsConstant.kRequestParamIsblocked] = flag;
            dict[SnsConstant.kRequestParamPa] = snser.SnserType == SnserType.kSNSerTypePA;
            return dict;
        }

        public static IDictionary<string, object> AssembleSetSnsBlackUrl(string uid, bool flag)
        {
            Dictionary<string, object> dict = new Dictionary<string, object>();
            dict[SnsConstant.kRequestParamUid] = PrilalixCoreHelper.CurrentUserId();
            dict[SnsConstant.kRequestParamSid] = PrilalixCoreHelper.SessionId();
            // uid is sent as the follower with flag under the IsBlacked key. Unlike the blocks
            // request, no PA flag is sent.
            dict[SnsConstant.kRequestParamFollower] = uid;
            dict[SnsConstant.kRequestParamIsBlacked] = flag;
            return dict;
        }
        #endregion

        public static string AssembleRequestUrl(string request_name, bool has_param = false)
        {
            // has_param true gives the address, then the name, then "?", so text from
            // AssembleUrlParams can be appended directly. false adds nothing after the name.
            return SnsHelper.SnsAddress() + request_name + (has_param ? "?" : string.Empty);
        }

        public static string AssembleUrlParams(IDictionary<string, object> dict)
        {
            // A null or empty dictionary gives null, not an empty string.
            if (dict == null || dict.Count == 0)
            {
                return null;
            }

            string url = string.Empty;
            string sp_2 = SnsConstant.kRequestParamEqual;
            string sp_1 = SnsConstant.kRequestParamConnect;
            foreach (var item in dict)
            {
                // Each entry becomes the key, the kRequestParamEqual separator, the value's
                // ToString(), then the kRequestParamConnect separator. Values are written exactly
                // as ToString() renders them, so bools appear as True or False, and a null value
                // throws.
                url = url + item.Key + sp_2 + item.Value.ToString() + sp_1;
            }
            // Removes the separator left after the last entry.
            return url.TrimEnd(sp_1.ToArray());
        }

        // 组装HTTP头。
        public static IDictionary<object, string> AssembleYXHeaders()
        {
            return null;
        }
    }
}
