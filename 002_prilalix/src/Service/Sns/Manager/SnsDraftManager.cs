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
                    await SnsHelper.DoRemoveFeedCommentDraft(comment.Fid,comment.Cid, comment.FeedCommentType != FeedCommentType.kCommentTypeLike);
                   
                    if (IsCancelled)
                        break;
                }
            }
            if (IsCancelled)
            {
                LogHelper.LogApp("Cancel commit comments");
                return;
            }
            
            for (int i = 0; i < 7; i++)
            {
                var temp = await sns_db.GetFeedCommentsDraft();
                if (temp == null)
                    break;
                var comments = temp.Comments;
                var likes = temp.Likes;
                var total = new List<SnsFeedComment>();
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

        private async Task DoAddCommentDrafts(IList<SnsFeedComment> comments)
        {
            foreach (var comment in comments)
            {
                var sns_service = DataCenter.GetService<SnsService>();
                if (sns_service == null)
                    break;
                var sns_db = sns_service.SnsDB;
                var tb_feed = await sns_db.QueryFeedByID(comment.Fid);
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
