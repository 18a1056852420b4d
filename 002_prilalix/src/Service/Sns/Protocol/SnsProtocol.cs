/*
 * Wraps each social-feed server call as a task that resolves to a typed SnsBaseResult. Every
 * public operation follows the same path: SnsAssembleUrl builds the parameter dictionary and the
 * endpoint URL, YxWebRequest serializes those parameters to JSON, DES-encrypts them and posts
 * them, and a continuation turns the response into a dictionary through ParseFromJson. It then
 * copies the known keys into the matching result type and completes a TaskCompletionSource.
 * ParseFromJson decrypts only HTTP 200 bodies and reads other bodies as plain UTF-8. ParseError
 * takes the SnsError from the response's code field, so a missing or unreadable body becomes
 * kParseFailed and a non-200 body can still carry a server error code.
 */
using System;
using System.Net;
using System.Threading.Tasks;
using System.IO;
using System.Collections.Generic;
using Json;
using prilalix.Data;
using prilalix.Http;
using prilalix.Service.Helpers;
using nbiz.provider;
using System.Linq;
using System.Text;
using prilalix.Common.Utilities;

namespace prilalix.Service.Sns.Protocol
{
    /// <summary>
    /// Stateless facade; nothing is shared between calls except the DES key from SnsHelper and the
    /// current user id, so the operations may run concurrently in any order.
    /// </summary>
    static class SnsProtocol
    {
        /// <summary>
        /// Posts a new feed or, when share_fid is positive, a share of an existing feed. On success
        /// the result's feed list holds the server's returned feeds with the newly created feed
        /// placed first. recent_fid, recent_time and limit are passed to the server and echoed back
        /// unchanged in AddFeedResult.
        /// </summary>
        public static Task<SnsBaseResult> AddFeed(SnsFeedContent feed_content, long recent_fid, int recent_time, int limit, long share_fid)
        {
            var param = SnsAssembleUrl.AssembleAddFeedUrl(feed_content, recent_fid, recent_time, limit, share_fid);
            // The request type is picked from share_fid alone. For example, share_fid = 0 posts a
            // new feed, while share_fid = 42 marks a share of feed 42 using the same assembled
            // parameters.
            var url = SnsAssembleUrl.AssembleRequestUrl(share_fid > 0 ? SnsConstant.kRequestTypeMarkShare : SnsConstant.kRequestTypeAddFeed);
            // The continuation below finishes this source; it is the only path by which the
            // returned task completes.
            TaskCompletionSource<SnsBaseResult> tcs = new TaskCompletionSource<SnsBaseResult>();
            YxWebRequest(param, url).ContinueWithStandard(
                task =>
                {
                    // Everything, including reading task.Result, sits inside this try. A faulted
                    // request (its Result throws) or a missing JSON key therefore faults the
                    // returned task instead of leaving it pending.
                    try
                    {
                    HttpCustomResponse response = task.Result;
                    // Stays kHttpFailed only when the response has no content stream; any body at
                    // all is replaced by the outcome of parsing.
                    SnsError error = SnsError.kHttpFailed;
                    IDictionary<string, object> result = null;
                    if (null != response.ContentStream)
                    {
                        error = ParseFromJson(response.StatusCode, response.ContentStream, out result);
                    }
                    List<SnsFeed> feeds = null;
                    SnsFeed new_feed = null;
                    // A usable new feed needs both a parsed dictionary and a success code. On any
                    // other error, new_feed and feeds stay null in the result.
                    if (null != result && SnsError.kSuccess == error)
                    {
                        new_feed = new SnsFeed();
                        // The indexer throws KeyNotFoundException if the server omits the fid or
                        // time key. The catch below turns that into a faulted task even though the
                        // code said success.
                        new_feed.Fid = Convert.ToInt64(result[SnsConstant.kRequestJsonKeyFid]);
                        new_feed.Timetag = Utils.ToDateTime(Convert.ToUInt32(result[SnsConstant.kResponseJsonKeyTime])); // unix timestamp
                        // The author is always the signed-in user, built locally rather than read
                        // from the response.
                        new_feed.Snser = SnsHelper.CreateSnser(PrilalixCoreHelper.CurrentUserId(), SnserType.kSNSerTYpeUser, null, null);
                        // Starts as the content the caller sent and is replaced below only if the
                        // server echoes back a content dictionary.
                        new_feed.FeedContent = feed_content;
                        object obj = null;
                        result.TryGetValue(SnsConstant.kResponseJsonKeyContent, out obj);
                        if (null != obj)
                        {
                            var content = obj as IDictionary<string, object>;
                            if (null != content)
                            {
                                SnsFeedContent new_content = new SnsFeedContent();
                                // Server-side content wins because it may carry fields the server
                                // filled in. A non-dictionary value is ignored and the caller's
                                // content is kept.
                                SnsSerialize.Deserialize(new_content, content);
                                new_feed.FeedContent = new_content;
                            }
                        }
                        result.TryGetValue(SnsConstant.kResponseJsonKeyFeeds, out obj);
                        if (null != obj)
                        {
                            // If the value is not a list, the as-cast passes null to GetFeeds; the
                            // null check after it covers a null return.
                            feeds = SnsSerialize.GetFeeds(obj as IList<object>);
                        }
                        if (null == feeds)
                        {
                            feeds = new List<SnsFeed>();
                        }
                        // Both branches leave new_feed at index 0. For example, three returned
                        // feeds produce a four-item list headed by the new feed, and no returned
                        // feeds produce a list holding only the new feed.
                        if (feeds.Count > 0)
                        {
                            feeds.Insert(0, new_feed);
                        }
                        else
                        {
                            feeds.Add(new_feed);
                        }
                    }
                    // TrySetResult rather than SetResult, so a second completion attempt cannot
                    // throw.
                    tcs.TrySetResult(new AddFeedResult(error, recent_fid, recent_time, limit, share_fid, new_feed, feeds));
                    }
                    catch (Exception e)
                    {
                        tcs.TrySetException(e);
                    }
                });

            return tcs.Task;
        }

        /// <summary>
        /// Asks how many unread feeds there are for the current user. Count, uid and the
        /// public-account flag default to 0, empty and false when the server leaves them out.
        /// </summary>
        public static Task<SnsBaseResult> GetUnreadFeedsCount()
        {
            // The false flag and the current user id are passed straight to the parameter builder;
            // this call never takes a caller-supplied user.
            var param = SnsAssembleUrl.AssembleGetUnreadFeedsCountUrl(false, PrilalixCoreHelper.CurrentUserId());
            var url = SnsAssembleUrl.AssembleRequestUrl(SnsConstant.kRequestTypeGetFeedCount);
            TaskCompletionSource<SnsBaseResult> tcs = new TaskCompletionSource<SnsBaseResult>();
            YxWebRequest(param, url).ContinueWithStandard(
                task =>
                {
                    try
                    {
                    HttpCustomResponse response = task.Result;
                    SnsError error = SnsError.kHttpFailed;
                    IDictionary<string, object> result = null;
                    if (null != response.ContentStream)
                    {
                        error = ParseFromJson(response.StatusCode, response.ContentStream, out result);
                    }
                    int count = 0;
                    bool isvpa = false;
                    string uid = string.Empty;
                    // Fields are read whenever a dictionary was parsed, even when the code is a
                    // server error. A result may therefore carry an error together with values
                    // from the body.
                    if (null != result)
                    {
                        object obj = null;
                        result.TryGetValue(SnsConstant.kResponseJsonKeyCount, out obj);
                        if (null != obj)
                        {
                            // Convert.ToInt32 throws on a non-numeric or out-of-range value, which
                            // faults the returned task through the catch.
                            count = Convert.ToInt32(obj);
                        }
                        result.TryGetValue(SnsConstant.kResponseJsonKeyUid, out obj);
                        if (null != obj) // uid
                        {
                            uid = Convert.ToString(obj);
                        }
                        result.TryGetValue(SnsConstant.kResponseJsonKeyIspa, out obj);
                        if (null != obj) // 公共账号
                        {
                            isvpa = Convert.ToBoolean(obj);
                        }
                    }
                    tcs.TrySetResult(new GetUnreadFeedsCountResult(error, uid, isvpa, count));
                    }
                    catch (Exception e)
                    {
                        tcs.TrySetException(e);
                    }
                });

            return tcs.Task;
        }

        /// <summary>
        /// Fetches a page of feeds for the given snser, bounded by the min and max fid/time pairs
        /// and by limit. The bounds are echoed into GetFeedsResult so the caller can tell which
        /// page this response answers.
        /// </summary>
        public static Task<SnsBaseResult> GetFeeds(Snser snser, long min_fid, int min_time, long max_fid, int max_time, int limit)
        {
            var param = SnsAssembleUrl.AssembleGetFeedsUrl(snser, min_fid, min_time, max_fid, max_time, limit);
            var url = SnsAssembleUrl.AssembleRequestUrl(SnsConstant.kRequestTypeGetFeed);
            TaskCompletionSource<SnsBaseResult> tcs = new TaskCompletionSource<SnsBaseResult>();
            YxWebRequest(param, url).ContinueWithStandard(
                task =>
                {
                    try
                    {
                    HttpCustomResponse response = task.Result;
                    SnsError error = SnsError.kHttpFailed;
                    IDictionary<string, object> result = null;
                    if (null != response.ContentStream)
                    {
                        error = ParseFromJson(response.StatusCode, response.ContentStream, out result);
                    }
                    List<SnsFeed> feeds = null;
                    // Feeds stay null, not empty, when the body lacks the feeds key or cannot be
                    // parsed. Callers must check for null before iterating.
                    if (null != result)
                    {
                        object obj = null;
                        result.TryGetValue(SnsConstant.kResponseJsonKeyFeeds, out obj);
                        if (null != obj)
                        {
                            feeds = SnsSerialize.GetFeeds(obj as IList<object>);
                        }
                    }
                    tcs.TrySetResult(new GetFeedsResult(error, snser, feeds, min_fid, min_time, max_fid, max_time));
                    }
                    catch (Exception e)
                    {
                        tcs.TrySetException(e);
                    }
                });

            return tcs.Task;
        }

        /// <summary>
        /// Fetches specific feeds by their ids. The array goes unchanged to the parameter builder,
        /// and the result carries only the error and the parsed feeds, not the requested ids.
        /// </summary>
        public static Task<SnsBaseResult> GetFeedByIds(long[] fids)
        {
            var param = SnsAssembleUrl.AssembleGetFeedByIdsUrl(fids);
            var url = SnsAssembleUrl.AssembleRequestUrl(SnsConstant.kRequestTypeGetFeedByFids);
            TaskCompletionSource<SnsBaseResult> tcs = new TaskCompletionSource<SnsBaseResult>();
            YxWebRequest(param, url).ContinueWithStandard(
                task =>
                {
                    try
                    {
                    HttpCustomResponse response = task.Result;
                    SnsError error = SnsError.kHttpFailed;
                    IDictionary<string, object> result = null;
                    if (null != response.ContentStream)
                    {
                        error = ParseFromJson(response.StatusCode, response.ContentStream, out result);
                    }
                    List<SnsFeed> feeds = null;
                    if (null != result)
                    {
                        object obj = null;
                        result.TryGetValue(SnsConstant.kResponseJsonKeyFeeds, out obj);
                        if (null != obj)
                        {
                            feeds = SnsSerialize.GetFeeds(obj as IList<object>);
                        }
                    }
                    tcs.TrySetResult(new GetFeedByIdsResult(error, feeds));
                    }
                    catch (Exception e)
                    {
                        tcs.TrySetException(e);
                    }
                });

            return tcs.Task;
        }

        /// <summary>
        /// Deletes one feed and reports when the server recorded the deletion.
        /// </summary>
        public static Task<SnsBaseResult> DeleteFeed(long fid)
        {
            var param = SnsAssembleUrl.AssembleDeleteFeedUrl(fid);
            var url = SnsAssembleUrl.AssembleRequestUrl(SnsConstant.kRequestTypeDeleteFeed);
            TaskCompletionSource<SnsBaseResult> tcs = new TaskCompletionSource<SnsBaseResult>();
            YxWebRequest(param, url).ContinueWithStandard(
                task =>
                {
                    try
                    {
                    HttpCustomResponse response = task.Result;
                    SnsError error = SnsError.kHttpFailed;
                    IDictionary<string, object> result = null;
                    if (null != response.ContentStream)
                    {
                        error = ParseFromJson(response.StatusCode, response.ContentStream, out result);
                    }
                    // Falls back to the local clock at the moment the response is handled when the
                    // server sends no deletion time. The reported time is then a client-side
                    // approximation.
                    DateTime del_time = DateTime.Now;
                    if (null != result)
                    {
                        object obj = null;
                        result.TryGetValue(SnsConstant.kResponseJsonKeyDelTime, out obj);
                        if (null != obj)
                        {
                            // Convert.ToUInt32 throws on a negative value or one above uint range,
                            // faulting the task.
                            del_time = Utils.ToDateTime(Convert.ToUInt32(obj));
                        }
                    }
                    tcs.TrySetResult(new DeleteFeedResult(error, fid, del_time));
                    }
                    catch (Exception e)
                    {
                        tcs.TrySetException(e);
                    }
                });

            return tcs.Task;
        }

        /// <summary>
        /// Adds a comment of the given type to feed fid, optionally replying to replyto. On success
        /// it builds the SnsFeedComment locally from the echoed id, time and content. The snser
        /// argument is echoed into the result, while the comment's own author is always the current
        /// user.
        /// </summary>
        public static Task<SnsBaseResult> AddFeedComment(FeedCommentType type, string feed_content, Snser snser, Snser replyto, long fid)
        {
            var param = SnsAssembleUrl.AssembleAddFeedCommentUrl(type, feed_content, snser, replyto, fid);
            var url = SnsAssembleUrl.AssembleRequestUrl(SnsConstant.kRequestTypeAddComment);
            TaskCompletionSource<SnsBaseResult> tcs = new TaskCompletionSource<SnsBaseResult>();
            YxWebRequest(param, url).ContinueWithStandard(
                task =>
                {
                    try
                    {
                    HttpCustomResponse response = task.Result;
                    SnsError error = SnsError.kHttpFailed;
                    IDictionary<string, object> result = null;
                    if (null != response.ContentStream)
                    {
                        error = ParseFromJson(response.StatusCode, response.ContentStream, out result);
                    }
                    SnsFeedComment comment = null;
                    // As in AddFeed, the comment is built only for a parsed body with a success
                    // code. The cid and time keys are mandatory here and a missing one faults the
                    // task.
                    if (null != result && SnsError.kSuccess == error)
                    {
                        object obj = null;
                        comment = new SnsFeedComment();
                        comment.Cid = Convert.ToInt64(result[SnsConstant.kResponseJsonKeyCid]);
                        comment.Timetag = Utils.ToDateTime(Convert.ToUInt32(result[SnsConstant.kResponseJsonKeyTime])); // unix timestamp
                        result.TryGetValue(SnsConstant.kResponseJsonKeyContent, out obj);
                        if (null != obj)
                        {
                            comment.Text = obj as string;
                        }
                        // The final text is the server's echoed content if present, in string
                        // form, otherwise the text the caller submitted. This assignment decides
                        // comment.Text for non-audio comments.
                        string comment_content = feed_content;
                        obj = result.TryGetValue<object>(SnsConstant.kResponseJsonKeyContent);
                        if (null != obj)
                        {
                            comment_content = obj.ToString();
                        }
                        comment.Text = comment_content;
                        // For audio comments the content is JSON describing the audio, not
                        // readable text. The text is cleared and the JSON is parsed into an
                        // SnsFeedAudio instead.
                        if (FeedCommentType.kCommentTypeAudio == type)
                        {
                            comment.Text = null;
                            // Parses whichever content won above. Malformed JSON throws here and
                            // faults the returned task.
                            var audio_result = JsonParser.FromJson(comment_content);
                            // An empty JSON object leaves Audio unset, so an audio comment can
                            // come back with neither text nor audio.
                            if (audio_result.Count > 0)
                            {
                                SnsFeedAudio audio = new SnsFeedAudio();
                                SnsSerialize.Deserialize(audio, audio_result);
                                comment.Audio = audio;
                            }
                        }
                        comment.Fid = fid;
                        comment.FeedCommentType = type;
                        comment.Snser = SnsHelper.CreateSnser(PrilalixCoreHelper.CurrentUserId(), SnserType.kSNSerTYpeUser, null, null);
                        comment.SnserReplyTo = replyto;
                        // Marks the locally built comment as valid, since the server just accepted
                        // it.
                        comment.Invalid = false;
                    }
                    tcs.TrySetResult(new AddFeedCommentResult(error, snser, comment));
                    }
                    catch (Exception e)
                    {
                        tcs.TrySetException(e);
                    }
                });

            return tcs.Task;
        }

        /// <summary>
        /// Reads comments on one feed, paged by recent_cid, time and limit. The type decides how
        /// the list is decoded.
        /// </summary>
        public static Task<SnsBaseResult> GetFeedComments(long fid, long recent_cid, int time, int limit, FeedCommentType type)
        {
            var param = SnsAssembleUrl.AssembleGetFeedCommentsUrl(fid, recent_cid, time, limit, type);
            var url = SnsAssembleUrl.AssembleRequestUrl(SnsConstant.kRequestTypeGetFeedComments);
            TaskCompletionSource<SnsBaseResult> tcs = new TaskCompletionSource<SnsBaseResult>();
            YxWebRequest(param, url).ContinueWithStandard(
                task =>
                {
                    try
                    {
                    HttpCustomResponse response = task.Result;
                    SnsError error = SnsError.kHttpFailed;
                    IDictionary<string, object> result = null;
                    if (null != response.ContentStream)
                    {
                        error = ParseFromJson(response.StatusCode, response.ContentStream, out result);
                    }
                    List<SnsFeedComment> comments = null;
                    if (null != result)
                    {
                        object obj = null;
                        result.TryGetValue(SnsConstant.kResponseJsonKeyComments, out obj);
                        if (null != obj)
                        {
                            // Only the normal and like types are decoded. For any other type the
                            // list stays null even when the server returns comments.
                            if (FeedCommentType.kCommentTypeNormal == type) // a listed representing comment data
                            {
                                comments = SnsSerialize.GetFeedComments(obj as IList<object>);
                            }
                            else if (FeedCommentType.kCommentTypeLike == type)
                            {
                                SnsFeedComment last_comment = null;
                                // The likes decoder also reports a last comment through its out
                                // parameter. It is discarded here, and the result carries only the
                                // list.
                                comments = SnsSerialize.GetFeedLikes(obj as IList<object>, out last_comment);
                            }
                        }
                    }
                    tcs.TrySetResult(new GetFeedCommentsResult(error, fid, type, comments));
                    }
                    catch (Exception e)
                    {
                        tcs.TrySetException(e);
                    }
                });

            return tcs.Task;
        }

        /// <summary>
        /// Same flow as GetUnreadFeedsCount but against the comment-count endpoint with no caller
        /// or user parameters. Defaults are again 0, empty and false.
        /// </summary>
        public static Task<SnsBaseResult> GetUnreadCommentsCount()
        {
            var param = SnsAssembleUrl.AssembleGetFeedCommentCountUrl();
            var url = SnsAssembleUrl.AssembleRequestUrl(SnsConstant.kRequestTypeGetCommentCount);
            TaskCompletionSource<SnsBaseResult> tcs = new TaskCompletionSource<SnsBaseResult>();
            YxWebRequest(param, url).ContinueWithStandard(
                task =>
                {
                    try
                    {
                    HttpCustomResponse response = task.Result;
                    SnsError error = SnsError.kHttpFailed;
                    IDictionary<string, object> result = null;
                    if (null != response.ContentStream)
                    {
                        error = ParseFromJson(response.StatusCode, response.ContentStream, out result);
                    }
                    int count = 0;
                    bool isvpa = false;
                    string uid = string.Empty;
                    if (null != result)
                    {
                        object obj = null;
                        result.TryGetValue(SnsConstant.kResponseJsonKeyCount, out obj);
                        if (null != obj)
                        {
                            count = Convert.ToInt32(obj);
                        }
                        result.TryGetValue(SnsConstant.kResponseJsonKeyUid, out obj);
                        if (null != obj) // uid
                        {
                            uid = Convert.ToString(obj);
                        }
                        result.TryGetValue(SnsConstant.kResponseJsonKeyIspa, out obj);
                        if (null != obj) // 公共账号
                        {
                            isvpa = Convert.ToBoolean(obj);
                        }
                    }
                    tcs.TrySetResult(new GetUnreadCommentsCountResult(error, uid, isvpa, count));
                    }
                    catch (Exception e)
                    {
                        tcs.TrySetException(e);
                    }
                });

            return tcs.Task;
        }

        /// <summary>
        /// Fetches comments across feeds within a time/cid window. Decoding always uses the
        /// normal-comment decoder, and the window values are not echoed into the result.
        /// </summary>
        public static Task<SnsBaseResult> GetComments(int min_time, long min_cid, int max_time, long max_cid, int limit)
        {
            var param = SnsAssembleUrl.AssembleGetCommentsUrl(min_time, min_cid, max_time, max_cid, limit);
            var url = SnsAssembleUrl.AssembleRequestUrl(SnsConstant.kRequestTypeGetComment);
            TaskCompletionSource<SnsBaseResult> tcs = new TaskCompletionSource<SnsBaseResult>();
            YxWebRequest(param, url).ContinueWithStandard(
                task =>
                {
                    try
                    {
                    HttpCustomResponse response = task.Result;
                    SnsError error = SnsError.kHttpFailed;
                    IDictionary<string, object> result = null;
                    if (null != response.ContentStream)
                    {
                        error = ParseFromJson(response.StatusCode, response.ContentStream, out result);
                    }
                    List<SnsFeedComment> comments = null;
                    if (null != result)
                    {
                        object obj = null;
                        result.TryGetValue(SnsConstant.kResponseJsonKeyComments, out obj);
                        if (null != obj)
                        {
                            comments = SnsSerialize.GetFeedComments(obj as IList<object>);
                        }
                    }
                    tcs.TrySetResult(new GetCommentsResult(error, comments));
                    }
                    catch (Exception e)
                    {
                        tcs.TrySetException(e);
                    }
                });

            return tcs.Task;
        }

        /// <summary>
        /// Deletes a comment. is_comment goes both into the request and the result, so the caller
        /// can tell which kind of entry was removed.
        /// </summary>
        public static Task<SnsBaseResult> DeleteComment(long fid, long cid, bool is_comment)
        {
            var param = SnsAssembleUrl.AssembleDeleteCommentUrl(fid, cid, is_comment);
            var url = SnsAssembleUrl.AssembleRequestUrl(SnsConstant.kRequestTypeDeleteComment);
            TaskCompletionSource<SnsBaseResult> tcs = new TaskCompletionSource<SnsBaseResult>();
            YxWebRequest(param, url).ContinueWithStandard(
                task =>
                {
                    try
                    {
                    HttpCustomResponse response = task.Result;
                    SnsError error = SnsError.kHttpFailed;
                    IDictionary<string, object> result = null;
                    if (null != response.ContentStream)
                    {
                        error = ParseFromJson(response.StatusCode, response.ContentStream, out result);
                    }
                    // As in DeleteFeed, the local time is used when the server omits a deletion
                    // time.
                    DateTime del_time = DateTime.Now;
                    if (null != result)
                    {
                        object obj = null;
                        result.TryGetValue(SnsConstant.kResponseJsonKeyDelTime, out obj);
                        if (null != obj)
                        {
                            del_time = Utils.ToDateTime(Convert.ToUInt32(obj));
                        }
                    }
                    tcs.TrySetResult(new DeleteCommentResult(error, fid, cid, is_comment, del_time));
                    }
                    catch (Exception e)
                    {
                        tcs.TrySetException(e);
                    }
                });

            return tcs.Task;
        }

        /// <summary>
        /// Lists the current user's likes. All paging arguments default to 0 and are passed
        /// unchanged to the parameter builder, and time and cid are echoed into the result.
        /// </summary>
        public static Task<SnsBaseResult> GetMyFeedLikes(int time = 0, long cid = 0, int limit = 0)
        {
            var param = SnsAssembleUrl.AssembleGetMyFeedLikesUrl(time, cid, limit);
            var url = SnsAssembleUrl.AssembleRequestUrl(SnsConstant.kRequestTypeGetMyLikes);
            TaskCompletionSource<SnsBaseResult> tcs = new TaskCompletionSource<SnsBaseResult>();
            YxWebRequest(param, url).ContinueWithStandard(
                task =>
                {
                    try
                    {
                    HttpCustomResponse response = task.Result;
                    SnsError error = SnsError.kHttpFailed;
                    IDictionary<string, object> result = null;
                    if (null != response.ContentStream)
                    {
                        error = ParseFromJson(response.StatusCode, response.ContentStream, out result);
                    }
                    List<SnsFeedLike> likes = null;
                    if (null != result)
                    {
                        object obj = null;
                        result.TryGetValue(SnsConstant.kResponseJsonKeyLikes, out obj);
                        if (null != obj)
                        {
                            // A non-list value becomes a null argument to GetLikes, and the result
                            // then depends on how that helper treats null.
                            likes = SnsSerialize.GetLikes(obj as IList<object>);
                        }
                    }
                    tcs.TrySetResult(new GetFeedLikesResult(error, time, cid, likes));
                    }
                    catch (Exception e)
                    {
                        tcs.TrySetException(e);
                    }
                });

            return tcs.Task;
        }

        /// <summary>
        /// Fetches a user's images and whether that user is blacklisted.
        /// </summary>
        public static Task<SnsBaseResult> GetUserImages(Snser snser)
        {
            var param = SnsAssembleUrl.AssembleGetUserImagesUrl(snser);
            var url = SnsAssembleUrl.AssembleRequestUrl(SnsConstant.kRequestTypeGetImages);
            TaskCompletionSource<SnsBaseResult> tcs = new TaskCompletionSource<SnsBaseResult>();
            YxWebRequest(param, url).ContinueWithStandard(
                task =>
                {
                    try
                    {
                    HttpCustomResponse response = task.Result;
                    SnsError error = SnsError.kHttpFailed;
                    IDictionary<string, object> result = null;
                    if (null != response.ContentStream)
                    {
                        error = ParseFromJson(response.StatusCode, response.ContentStream, out result);
                    }
                    bool is_black = false;
                    List<SnsFeedImage> images = null;
                    // Unlike the other handlers this checks only the error. That is enough,
                    // because ParseError returns kParseFailed for a null dictionary, so kSuccess
                    // implies result is non-null.
                    if (SnsError.kSuccess == error)
                    {
                        object obj = null;
                        result.TryGetValue(SnsConstant.kResponseJsonKeyImages, out obj);
                        if (null != obj)
                        {
                            images = new List<SnsFeedImage>();
                            var image_list = obj as IList<object>;
                            // If the value is not a list, image_list is null, the foreach throws,
                            // and the task faults.
                            foreach (var item in image_list)
                            {
                                SnsFeedImage img = new SnsFeedImage();
                                SnsSerialize.Deserialize(img, item as IDictionary<string, object>);
                                images.Add(img);
                            }
                        }
                        // The blacklist flag is read only on success; on any error is_black is
                        // reported as false.
                        result.TryGetValue(SnsConstant.kResponseJsonKeyBlack, out obj);
                        if (null != obj)
                        {
                            is_black = Convert.ToBoolean(obj);
                        }
                    }
                    tcs.TrySetResult(new GetUserImagesResult(error, snser, images, is_black));
                    }
                    catch (Exception e)
                    {
                        tcs.TrySetException(e);
                    }
                });

            return tcs.Task;
        }

        /// <summary>
        /// Sets or clears a block on a snser. Only the error code is taken from the response, and
        /// the inputs are echoed so the caller can apply the change locally on success.
        /// </summary>
        public static Task<SnsBaseResult> SetSnsBlock(Snser snser, bool is_blocked)
        {
            var param = SnsAssembleUrl.AssembleSetSnsBlocksUrl(snser, is_blocked);
            var url = SnsAssembleUrl.AssembleRequestUrl(SnsConstant.kRequestTypeSetBlock);
            TaskCompletionSource<SnsBaseResult> tcs = new TaskCompletionSource<SnsBaseResult>();
            YxWebRequest(param, url).ContinueWithStandard(
                task =>
                {
                    try
                    {
                    HttpCustomResponse response = task.Result;
                    SnsError error = SnsError.kHttpFailed;
                    IDictionary<string, object> result = null;
                    if (null != response.ContentStream)
                    {
                        error = ParseFromJson(response.StatusCode, response.ContentStream, out result);
                    }
                    tcs.TrySetResult(new SetSnsBlockResult(error, snser, is_blocked));
                    }
                    catch (Exception e)
                    {
                        tcs.TrySetException(e);
                    }
                });

            return tcs.Task;
        }

        /// <summary>
        /// Same pattern as SetSnsBlock for the blacklist keyed by a user id string. Nothing beyond
        /// the error is read from the body.
        /// </summary>
        public static Task<SnsBaseResult> SetSnsBlack(string uid, bool is_black)
        {
            var param = SnsAssembleUrl.AssembleSetSnsBlackUrl(uid, is_black);
            var url = SnsAssembleUrl.AssembleRequestUrl(SnsConstant.kRequestTypeSetBlack);
            TaskCompletionSource<SnsBaseResult> tcs = new TaskCompletionSource<SnsBaseResult>();
            YxWebRequest(param, url).ContinueWithStandard(
                task =>
                {
                    try
                    {
                    HttpCustomResponse response = task.Result;
                    SnsError error = SnsError.kHttpFailed;
                    IDictionary<string, object> result = null;
                    if (null != response.ContentStream)
                    {
                        error = ParseFromJson(response.StatusCode, response.ContentStream, out result);
                    }
                    tcs.TrySetResult(new SetSnsBlackResult(error, uid, is_black));
                    }
                    catch (Exception e)
                    {
                        tcs.TrySetException(e);
                    }
                });

            return tcs.Task;
        }

        /// <summary>
        /// Turns a response body into a dictionary and an SnsError. A 200 body is DES-decrypted
        /// with the shared key before JSON parsing, and any other status is read as plain UTF-8
        /// JSON. Decryption and parse failures are swallowed and leave dict null, which ParseError
        /// maps to kParseFailed.
        /// </summary>
        static SnsError ParseFromJson(HttpStatusCode code, Stream stream, out IDictionary<string, object> dict)
        {
            SnsError error = SnsError.kParseFailed;
            dict = null;
            byte[] buffer = null;
            if (null != stream)
            {
                // Needs a stream that reports Length, and a body longer than int range cannot be
                // read this way.
                buffer = new byte[stream.Length];
                int ret = stream.Read(buffer, 0, (int)stream.Length);
                // An empty body is treated the same as no stream: buffer becomes null and parsing
                // is skipped, giving kParseFailed.
                if (ret <= 0)
                {
                    buffer = null;
                }
            }
            if (null != buffer)
            {
                try
                {
                    string result = null;
                    // Only a 200 response is encrypted. Error responses still go through JSON
                    // parsing so their code field can be reported.
                    if (code != HttpStatusCode.OK)
                    {
                        result = Encoding.UTF8.GetString(buffer, 0, buffer.Length);
                    }
                    else
                    {
                        result = ToolProvider.DESDecrypt(buffer.ToList(), SnsHelper.DesKey());
                    }
                    // A blank or whitespace result skips parsing, which leaves dict null and
                    // yields kParseFailed.
                    if (!string.IsNullOrWhiteSpace(result))
                    {
                        dict = JsonParser.FromJson(result);
                    }
                }
                catch (Exception)
                {
                    dict = null;
                }
            }
            // The error comes from the dictionary even for non-200 statuses, so an HTTP error that
            // carries a JSON code reports that code rather than kHttpFailed.
            error = ParseError(dict);
            return error;
        }

        /// <summary>
        /// Maps the response's code field onto SnsError. A null dictionary or a missing code gives
        /// kParseFailed, and a code that does not parse gives kUnknownFailed.
        /// </summary>
        static SnsError ParseError(IDictionary<string, object> dict)
        {
            if (null == dict)
            {
                return SnsError.kParseFailed;
            }
            SnsError error = SnsError.kParseFailed;
            object obj = null;
            dict.TryGetValue(SnsConstant.kResponseJsonKeyCode, out obj);
            if (null != obj)
            {
                // Enum.TryParse accepts either a member name or a numeric string. The code value
                // is converted to a string first so both forms from the JSON are handled.
                if (!Enum.TryParse(Convert.ToString(obj), out error))
                {
                    error = SnsError.kUnknownFailed;
                }
            }
            return error;
        }

        /// <summary>
        /// Sends one API request. It rejects a malformed URL with a local BadRequest response
        /// without touching the network. Otherwise it serializes the parameters to JSON,
        /// DES-encrypts them with the same key ParseFromJson uses, adds the headers from
        /// AssembleYXHeaders and posts the bytes through the stream overload.
        /// </summary>
        public static async Task<HttpCustomResponse> YxWebRequest(IDictionary<string, object> url_params, string url)
        {
            if (!Utils.IsUrl(url))
            {
                return new HttpCustomResponse(HttpStatusCode.BadRequest);
            }
            var post_content = JsonParser.ToJson(url_params);
            var content = ToolProvider.DESEncrypt(post_content, SnsHelper.DesKey());
            var headers = SnsAssembleUrl.AssembleYXHeaders();
            // The encrypted bytes are wrapped in a MemoryStream because the lower overload posts a
            // stream.
            var post_stream = new MemoryStream(content.ToArray());
            // ConfigureAwait(false) keeps the continuation off any captured synchronization
            // context. The handlers above do not depend on running on a particular thread.
            var r = await YxWebRequest(url, post_stream, headers).ConfigureAwait(false);
            return r;
        }

        /// <summary>
        /// Posts a prepared stream with the given headers through a fresh PrilalixWebClient. It
        /// repeats the URL check so callers that reach it directly get the same BadRequest
        /// short-circuit.
        /// </summary>
        public static async Task<HttpCustomResponse> YxWebRequest(string url, Stream post_stream, IDictionary<object, string> headers)
        {
            if (!Utils.IsUrl(url))
            {
                return new HttpCustomResponse(HttpStatusCode.BadRequest);
            }

            // A new client per request, so headers set here never leak between concurrent calls.
            var client = new PrilalixWebClient();
            client.Headers = headers;
            var r = await client.PostContentAsync(url, post_stream).ConfigureAwait(false);
            return r;
        }
    }
}
