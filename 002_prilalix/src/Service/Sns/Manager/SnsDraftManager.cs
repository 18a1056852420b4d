/*
 * Sends queued comment and like drafts to the server and keeps local drafts of posts, comments and
 * likes in step with the draft store, the in-memory draft list and the UI. StartCommentDraftAsync
 * first replays draft deletions and then sends pending comments and likes in passes through
 * DoAddCommentDrafts. It checks IsCancelled after every item, so Cancel takes effect between
 * requests. The Add and Remove methods block on their store calls before they notify the UI or
 * update the feed, so the store is already written when they return. All shared state comes from
 * the SnsService found through DataCenter; the manager itself holds only the cancel flag.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using prilalix.Data;
using prilalix.Service.Sns.DB;
using prilalix.Service.Helpers;
using prilalix.Service.Sns.Protocol;

namespace prilalix.Service.Sns.Manager
{
    public class SnsDraftManager
    {
        /// <summary>
        /// Callers cannot await this method, so progress shows only in the log lines. It returns
        /// without doing anything when the service or its database is missing.
        /// </summary>
        public async void StartCommentDraftAsync()
        {
            var sns_service = DataCenter.GetService<SnsService>();
            if (sns_service == null || sns_service.SnsDB == null)
                return;
            var sns_db = sns_service.SnsDB;
            LogHelper.LogApp("Begin commit comments");
            var comments_deleted = await sns_db.GetDeletedCommentDraft();
            if (comments_deleted != null)
            {
                foreach (var comment in comments_deleted)
                {
                    // The last argument is true for every comment type except a like, which
                    // matches the is_comment flag that RemoveFeedDraft takes.
                    await SnsHelper.DoRemoveFeedCommentDraft(comment.Fid,comment.Cid, comment.FeedCommentType != FeedCommentType.kCommentTypeLike);
                   
                    if (IsCancelled)
                        break;
                }
            }
            // A cancel during the deletions skips the add passes entirely, and "End commit
            // comments" is not logged.
            if (IsCancelled)
            {
                LogHelper.LogApp("Cancel commit comments");
                return;
            }
            
            // This runs at most seven passes. Each pass reads again whatever drafts are still
            // stored. The loop ends early when the store returns null or when no comments or likes
            // remain.
            for (int i = 0; i < 7; i++)
            {
                var temp = await sns_db.GetFeedCommentsDraft();
                if (temp == null)
                    break;
                var comments = temp.Comments;
                var likes = temp.Likes;
                var total = new List<SnsFeedComment>();
                // Within a pass, comments are sent before likes.
                total.AddRange(comments);
                total.AddRange(likes);
                if (total.Count == 0)
                    break;
                await DoAddCommentDrafts(total);
                if (IsCancelled)
                    break;
            }
            LogHelper.LogApp("End commit comments");
        }

        /// <summary>
        /// Each draft is sent with the Snser of the feed it belongs to. The service is looked up
        /// again for every item, so losing it midway stops the loop.
        /// </summary>
        private async Task DoAddCommentDrafts(IList<SnsFeedComment> comments)
        {
            foreach (var comment in comments)
            {
                var sns_service = DataCenter.GetService<SnsService>();
                if (sns_service == null)
                    break;
                var sns_db = sns_service.SnsDB;
                var tb_feed = await sns_db.QueryFeedByID(comment.Fid);
                // When the feed is no longer in the database, every draft for that fid is dropped
                // and this pass ends. The next pass in StartCommentDraftAsync reads the store
                // again.
                if (tb_feed == null)
                {
                    await sns_db.RemoveCommentDraftByFid(comment.Fid);
                    break;
                }
                await SnsHelper.DoAddFeedCommentDraft(comment,tb_feed.Snser);
                if (IsCancelled)
                    break;
            }
        }

        /// <summary>
        /// Queues a post: it gets the next draft id, the current user, its content back from the
        /// serialized Value, is kept in the draft list and the feed database, and is announced.
        /// </summary>
        public void AddDraft(SnsFeedDraft draft)
        {
            var sns_service = DataCenter.GetService<SnsService>();
            if (draft == null || sns_service == null)
                return;
            // A Fid of 0 means the draft has no id yet; any other value is kept as given.
            if (draft.Fid == 0)
                draft.Fid = SnsHelper.CreateFeedDraftId();
            if (draft.Snser == null)
                draft.Snser = SnsHelper.CreateSnser(PrilalixCoreHelper.CurrentUserId(), SnserType.kSNSerTYpeUser, null, null);
            if (draft.FeedContent == null)
                draft.FeedContent = SnsHelper.CreateSnsFeedContent(draft.Type, draft.Value);
            // TimeStamp is read as DateTime ticks. For example, TimeStamp 0 gives a Timetag of
            // DateTime.Now, and any positive value becomes new DateTime(ticks).
            if (draft.Timetag == default(DateTime))
                draft.Timetag = draft.TimeStamp > 0 ? new DateTime(draft.TimeStamp) : DateTime.Now;
            // Every add resets the state to kInit, whatever the state was before.
            draft.State = FeedDraftState.kInit;
            // The indexer replaces an existing entry with the same Fid instead of throwing.
            sns_service.DataSet.SnsFeedDraftDictionary[draft.Fid] = draft;
            // This blocks until the draft is stored, so the UI notification always follows the
            // database write.
            SnsHelper.AddFeedDraft(draft).Wait();
            sns_service.NotifyUIHandler(SnsEventType.kAddFeedDraft, draft, new AddFeedDraftEventArgs(draft));
        }

        /// <summary>
        /// Takes a sent (or given up) post out of the draft list and the feed database.
        /// </summary>
        public void RemoveDraft(SnsFeedDraft draft)
        {
            var sns_service = DataCenter.GetService<SnsService>();
            if (draft == null || sns_service == null)
                return;
            // A cancelled draft keeps kCancelled; any other state becomes kCompleted before the
            // store removal.
            if (draft.State != FeedDraftState.kCancelled)
                draft.State = FeedDraftState.kCompleted;
            SnsHelper.RemoveFeedDraft(draft.Fid).Wait();
            sns_service.NotifyUIHandler(SnsEventType.kDeleteFeedDraft, draft, new DeleteFeedDraftEventArgs(draft.Fid));
        }

        /// <summary>
        /// Queues a comment or like: it is stored as a draft (which gives it its negative Cid) and
        /// shown on its feed at once.
        /// </summary>
        public void AddFeedCommentDraft(SnsFeedComment comment)
        {
            if (comment == null)
                return;
            if (comment.Timetag == default(DateTime))
                comment.Timetag = DateTime.Now;
            // This blocks on the store result. If storing fails, the feed is left unchanged and
            // the comment is not shown.
            if (!SnsHelper.AddCommentDraft(comment).Result)
                return;
            var feed = SnsHelper.GetFeed(comment.Fid);
            if (feed != null)
                feed.AddComment(comment);
        }

        /// <summary>
        /// Drops the queued comment or like with this (negative) cid, so it is never sent; a cid
        /// of a sent comment has nothing queued.
        /// </summary>
        public void RemoveFeedDraft(long fid, long cid, bool is_comment)
        {
            // Only negative cids are drafts. For example, cid 42 returns at once, while cid -3 is
            // removed from the store and then from its feed.
            if (cid >= 0)
                return;
            SnsHelper.RemoveCommentDraft(cid).Wait();
            var feed = SnsHelper.GetFeed(fid);
            if (feed != null)
                feed.RemoveComment(cid, is_comment);
        }

        /// <summary>
        /// Only Cancel sets this flag, and nothing in this class clears it.
        /// </summary>
        private bool IsCancelled
        {
            get;
            set;
        }

        public void Cancel()
        {
            IsCancelled = true;
        }
    }
}
