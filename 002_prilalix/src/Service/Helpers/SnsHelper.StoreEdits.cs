/*
 * Static helpers that reach the SNS database through the SnsService registered in DataCenter, for
 * adding feeds with their comments and deleting feeds, comments and comment drafts. Each method
 * returns early, or returns false, when the service or its SnsDB is missing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using prilalix.Common.Utilities;
using prilalix.Data;
using prilalix.Service;
using prilalix.Service.Sns;
using prilalix.Service.Sns.DB;

namespace prilalix.Service.Helpers
{
    public static partial class SnsHelper
    {
        public static async Task<bool> AddFeedsAndComments(Snser snser, IList<SnsFeed> feeds, IList<SnsFeedComment> comments)
        {
            var sns = DataCenter.GetService<SnsService>();
            if (sns == null)
                return false;
            var base_db = sns.SnsDB;
            if (base_db == null)
                return false;
            // Comments are still added even if adding the feeds fails; the result is true only
            // when both calls succeed.
            var r1 = await base_db.AddFeeds(feeds, snser);
            var r2 = await base_db.AddComments(comments);
            return r1 && r2;
        }

        public static async Task DeleteFeeds(Snser snser, IList<SnsFeed> feeds)
        {
            var sns = DataCenter.GetService<SnsService>();
            if (sns == null)
                return;
            var base_db = sns.SnsDB;
            if (base_db == null)
                return;
            // With fewer than two feeds there is no range to take, so nothing is deleted.
            if (feeds == null || feeds.Count < 2)
                return;
            // 插入Feed和Comment数据的时候，我们会将Feed的timestamp分散到同一页，但是我们做了内容的异步加载
            // 如果deleteFeed的时候正好有新的Feed或者Comment插入，那么IsTimeOutOfRange的判断就会出现偏差导致新feed被删除，
            // 这一点从数据上看就表现为整理的时候feed的数量和还没整理之前一样，没有实际清理掉多余数据。
            // 所以专门在传入的feed中取最大最小值求范围。
            // 考虑到极端情况，做一个判断，如果时间戳反序，直接exchange时间戳值。
            SnsFeed max_feed = feeds.ElementAt(0);
            // Only the first and last feeds are read, so the range rests on the list's end
            // elements and not on every item in it.
            SnsFeed min_feed = feeds.ElementAt(feeds.Count - 1);
            int min_time = Utils.ToTicks(max_feed.Timetag);
            int max_time = Utils.ToTicks(min_feed.Timetag);
            // In either order, min_time ends up with the ticks of the later Timetag and max_time
            // with the earlier one. For example, first=100 and last=50 give max_time=50 and
            // min_time=100, so GetFeedIds gets (earlier, later).
            if (max_feed.Timetag < min_feed.Timetag)
            {
                min_time = Utils.ToTicks(min_feed.Timetag);
                max_time = Utils.ToTicks(max_feed.Timetag);
            }
            var feedIds = await base_db.GetFeedIds(snser, max_time, min_time);
            if (feedIds != null)
            {
                // Feeds are removed one at a time, each awaited before the next starts.
                foreach (var fid in feedIds)
                {
                    await RemoveFeed(fid, snser, false);
                }
            }
        }



        public static async Task<bool> DeleteComment(long cid)
        {
            var sns = DataCenter.GetService<SnsService>();
            if (sns == null)
                return false;
            var base_db = sns.SnsDB;
            if (base_db == null)
                return false;
            // Deletes one comment by its id.
            return await base_db.RemoveComment(cid);
        }

        public static async Task<bool> DeleteCommentByFid(long fid)
        {
            var sns = DataCenter.GetService<SnsService>();
            if (sns == null)
                return false;
            var base_db = sns.SnsDB;
            if (base_db == null)
                return false;
            // Deletes the comments tied to the given feed id.
            return await base_db.RemoveCommentByFid(fid);
        }



        public static async Task<bool> DeleteCommentDraft(long cid)
        {
            var sns = DataCenter.GetService<SnsService>();
            if (sns == null)
                return false;
            var base_db = sns.SnsDB;
            if (base_db == null)
                return false;
            // Deletes one comment draft by its id.
            return await base_db.RemoveCommentDraft(cid);
        }


    }
}
