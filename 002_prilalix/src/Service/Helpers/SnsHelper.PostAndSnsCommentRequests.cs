/*
 * Publishes and deletes feeds and loads pages of comments by pairing SnsProtocol server calls with
 * local storage, the SnsService in-memory dictionaries and UI notifications. Each server result is
 * cast to its specific result type, and its SnsError decides which local updates run. A draft
 * records its progress in State, moving to kSending and then to kCompleted, kFailed or kCancelled.
 * The two comment loaders take the newest stored comment as their lower bound, while
 * GetSnsComments fetches a range and attaches each comment to its feed.
 */
namespace prilalix.Service.Helpers
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading.Tasks;
    using Data;
    using prilalix.Common;
    using prilalix.Common.Utilities;
    using prilalix.Service.Sns.Protocol;

    public static partial class SnsHelper
    {
        /// <summary>
        /// 发布 / 保存说说
        /// </summary>
        /// <param name="draft"></param>
        /// <param name="recent_fid">最近本地Feed的fid</param>
        /// <param name="recent_time">最近本地Feed的本地时间</param>
        /// <param name="limit"></param>
        /// <returns></returns>
        public static async Task<SnsResult> AddFeed(SnsFeedDraft draft, long recent_fid, Int32 recent_time, Int32 limit)
        {
            var _ = draft.FeedContent;
            // share_fid is read before the upload and sent to the server together with the
            // content.
            var share_fid = draft.ShareFid;
            // State becomes kSending before the upload; an upload failure sets kFailed and returns
            // before any server call is made.
            draft.State = FeedDraftState.kSending;
            var uploadResult = await SnsUpLoader.Upload(draft);
            if (uploadResult.SnsError != SnsError.kSuccess)
            {
                draft.State = FeedDraftState.kFailed;

                return new SnsResult(SnsError.kAddFailed);
            }

            // Sends the newest local feed's fid and time as the reference point, together with the
            // limit and the shared feed id.
            var baseResult = await SnsProtocol.AddFeed(draft.FeedContent, recent_fid, recent_time, limit, share_fid);

            var result = baseResult as AddFeedResult;
            if (result.SnsError == SnsError.kSuccess)
            {
                //有新增feedid则存到数据库，新增feedsnser
                await AddFeed(Constant.kSnserZero, result.Feed);
                await AddFeed(SnsHelper.CreateSnser(PrilalixCoreHelper.CurrentUserId(), SnserType.kSNSerTYpeUser), result.Feed);
                await SnsHelper.RemoveFeedDraft(draft.Fid);
            }

            // The service lookup comes after the storage writes above, so a missing service
            // returns kUnknownFailed after those writes have already run.
            var service = DataCenter.GetService<SnsService>();
            if (service == null)
                return new SnsResult(SnsError.kUnknownFailed);

            if (result.SnsError == SnsError.kSuccess)
            {
                // Feeds is passed to MatchFeed before the UI is notified with the draft and the
                // single new Feed; the draft leaves the in-memory dictionary only after that
                // notification.
                SnsHelper.MatchFeed(result.Feeds);
                draft.State = FeedDraftState.kCompleted;
                service.NotifyUIHandler(SnsEventType.kAddFeed, draft, new AddFeedEventArgs(result.SnsError, result.Feed));
                service.DataSet.SnsFeedDraftDictionary.Remove(draft.Fid);
            }
            else
                draft.State = FeedDraftState.kFailed;

            return new SnsResult(result.SnsError, result.Feed);
        }

        /// <summary>
        /// 删除草稿或彻底删除说说
        /// </summary>
        /// <param name="fid"></param>
        /// <returns></returns>
        public static async Task<SnsResult> DeleteFeed(long fid)
        {
            var service = DataCenter.GetService<SnsService>();
            if (service == null)
                return new SnsResult(SnsError.kUnknownFailed);

            // A negative fid is handled as a local draft with no server call, and kSuccess is
            // returned whether or not a draft with that fid exists.
            if (fid < 0)
            {
                SnsFeed feed;
                service.DataSet.SnsFeedDraftDictionary.TryGetValue(fid, out feed);
                var draft = feed as SnsFeedDraft;
                if (null != draft)
                {
                    await SnsHelper.RemoveFeedDraft(fid);
                    // The draft is marked kCancelled before handlers are notified, and it is still
                    // in the dictionary while they run.
                    draft.State = FeedDraftState.kCancelled;

                    service.NotifyUIHandler(SnsEventType.kDeleteFeedDraft, draft, new DeleteFeedDraftEventArgs(fid));
                    service.DataSet.SnsFeedDraftDictionary.Remove(fid);
                }

                return new SnsResult(SnsError.kSuccess);
            }

            var baseResult = await SnsProtocol.DeleteFeed(fid);
            var result = baseResult as DeleteFeedResult;
            var error = result.SnsError;
            // kNotExist is treated like success, so both stored copies, under a null snser and
            // under kSnserZero, are removed in either case.
            if (error == SnsError.kSuccess || error == SnsError.kNotExist)
            {
                await SnsHelper.RemoveFeed(fid, null, true);
                await SnsHelper.RemoveFeed(fid, Constant.kSnserZero, true);
                // Only a real deletion removes the feed from memory and notifies the UI; kNotExist
                // returns kSuccess without a notification.
                if (error == SnsError.kSuccess)
                {
                    service.DataSet.SnsFeedDictionary.Remove(fid);
                    service.NotifyUIHandler(SnsEventType.kDeleteFeed, null, new DeleteFeedEventArgs(error, fid));
                }

                return new SnsResult(SnsError.kSuccess);
            }

            return new SnsResult(SnsError.kDeleteFailed);
        }

        /// <summary>
        /// 加载最近本地评论之后、指定上限之前的评论
        /// </summary>
        /// <param name="max_time"></param>
        /// <param name="max_cid"></param>
        /// <returns></returns>
        public static async Task<SnsResult> LoadMoreSnsComments(Int32 max_time, Int64 max_cid)
        {
            long cid = 0;
            Int32 local_time = 0;

            // When no comment is stored, cid and local_time stay 0, so the lower bound is zero.
            var latestComment = await SnsHelper.GetLatestComment();
            if (null != latestComment)
            {
                cid = latestComment.Cid;
                local_time = latestComment.Timetag.ToTicks();
            }

            var result = await SnsHelper.LoadSnsComments(local_time, cid, max_time, max_cid, Constant.kSnsCommentLimit);

            return result;
        }

        /// <summary>
        /// 加载未读的评论
        /// </summary>
        /// <returns></returns>
        public static async Task<SnsResult> LoadNewSnsComments()
        {
            var service = DataCenter.GetService<SnsService>();
            // The unread count becomes the page size: for example, 3 unread comments load 3, and 0
            // falls back to kSnsCommentLimit.
            var limit = (int)service.DataSet.UnreadCommentsCount;
            if (limit == 0)
                limit = Constant.kSnsCommentLimit;

            Int32 local_time = 0;
            long cid = 0;

            var latestComment = await SnsHelper.GetLatestComment();
            if (null != latestComment)
            {
                cid = latestComment.Cid;
                local_time = latestComment.Timetag.ToTicks();
            }

            // Both upper bounds are passed as 0, unlike LoadMoreSnsComments, which passes its
            // caller's bounds.
            var result = await SnsHelper.LoadSnsComments(local_time, cid, 0, 0, limit);

            return result;
        }

        /// <summary>
        /// Fetches comments in the given time and cid range, loads the feeds they belong to, and
        /// returns each comment paired with its feed.
        /// </summary>
        public static async Task<SnsResult> GetSnsComments(Int32 min_time, Int64 min_cid, Int32 max_time, Int64 max_cid, Int32 limit)
        {
            var baseResult = await SnsProtocol.GetComments(min_time, min_cid, max_time, max_cid, limit);

            var result = baseResult as GetCommentsResult;

            var service = DataCenter.GetService<SnsService>();
            if (service == null)
                return new SnsResult(SnsError.kUnknownFailed);

            // A null or empty list returns only the server code, which is kSuccess when the range
            // simply held no comments.
            if (result.SnsError != SnsError.kSuccess || result.Comments == null || result.Comments.Count == 0)
                return new SnsResult(result.SnsError);

            // Reverses the server's order in place, and the returned list keeps this reversed
            // order.
            result.Comments.Reverse();

            var fids = new List<long>();
            foreach (var comment in result.Comments)
                fids.Add(comment.Fid);

            // Comments on fids 5, 5 and 7 lead to one request for the feeds [5, 7].
            var distincts = fids.Distinct();
            if (distincts != null && distincts.Count() > 0)
            {
                var baseRet = await SnsProtocol.GetFeedByIds(distincts.ToArray());
                var retFeeds = baseRet as GetFeedByIdsResult;
                // If the feed fetch fails, its error is returned and the comments already fetched
                // are discarded.
                if (retFeeds.SnsError != SnsError.kSuccess)
                    return new SnsResult(retFeeds.SnsError);

                // The fetched feeds go through MatchFeed before GetFeed is called for each comment
                // below.
                SnsHelper.MatchFeed(retFeeds.Feeds);
            }

            var snsComments = new List<SnsComment>();
            foreach (var feedComment in result.Comments)
            {
                var snsComment = new SnsComment();
                snsComment.SnsFeed = SnsHelper.GetFeed(feedComment.Fid);
                snsComment.SnsFeedComment = feedComment;

                snsComments.Add(snsComment);
            }

            return new SnsResult(result.SnsError, snsComments);
        }
    }
}
