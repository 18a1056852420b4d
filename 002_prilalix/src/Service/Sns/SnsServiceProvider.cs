using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using prilalix.Data;
using prilalix.Data.Databases;
using prilalix.Data.Tables;
using prilalix.Service.Helpers;
using prilalix.Service.Sns.DB;
using prilalix.Service.Sns.Protocol;

namespace prilalix.Service
{
    /// <summary>
    /// Searches and reads of the feeds cached in the feed database (DataCenter.SnsDB), with the
    /// comments and likes stored for them.
    /// </summary>
    public static class SnsServiceProvider
    {
        /// <summary>
        /// Ids of the cached feeds of snser, newest first, up to limit (all with a negative limit):
        /// those older than max_time (or up to it, when only_older is false) and no older than
        /// window_seconds before it; a non-zero min_fid or max_fid bounds the ids (exclusive), and
        /// select_fid, when it is a feed id, is left out.
        /// </summary>
        public static Task<IList<long>> SearchFeeds(Snser snser, long min_fid, int max_time, long max_fid, long select_fid, int limit, int window_seconds, bool only_older)
        {
            IList<long> result = null;
            if (snser == null)
            {
                return Task.FromResult(result);
            }
            var sql = "SELECT fid FROM sns_feed WHERE sid = ? AND timetag " + (only_older ? "<" : "<=") + " ? AND timetag >= ?";
            var args = new List<object> { snser.Sid, max_time, (long)max_time - window_seconds };
            if (min_fid > 0)
            {
                sql += " AND fid > ?";
                args.Add(min_fid);
            }
            if (max_fid > 0)
            {
                sql += " AND fid < ?";
                args.Add(max_fid);
            }
            if (select_fid != SnsConstant.kSelectNoFId)
            {
                sql += " AND fid <> ?";
                args.Add(select_fid);
            }
            sql += " ORDER BY timetag DESC, fid DESC";
            if (limit >= 0)
            {
                sql += " LIMIT ?";
                args.Add(limit);
            }
            using (var db = new Database(DataCenter.SnsDB))
            {
                db.Execute(TableSnsFeed.kSQLCreate);
                var rows = db.Query(sql, args.ToArray());
                if (rows != null)
                {
                    result = rows.Select(r => Convert.ToInt64(r["fid"])).ToList();
                }
            }
            return Task.FromResult(result);
        }

        /// <summary>
        /// The cached feeds with these ids, in the order of the ids, each with its comments and
        /// likes; ids not cached are skipped.
        /// </summary>
        public static async Task<IList<SnsFeed>> GetFeeds(IList<long> fids)
        {
            var result = new List<SnsFeed>();
            if (fids == null || fids.Count == 0)
            {
                return result;
            }
            using (var db = new Database(DataCenter.SnsDB))
            {
                var populate = new TableSnsFeed().CreatePopulateFunc();
                foreach (var fid in fids)
                {
                    var rows = db.Query("SELECT " + TableSnsFeed.kSQLCmdSelectDefault + " FROM sns_feed WHERE fid = ?", fid);
                    if (rows == null || rows.Count == 0)
                    {
                        continue;
                    }
                    var feed = populate(rows[0]);
                    if (feed == null)
                    {
                        continue;
                    }
                    await SnsLoadFeedRelys(feed, db);
                    result.Add(feed);
                }
            }
            return result;
        }

        /// <summary>
        /// Fills a cached feed's comments and likes from the stored ones, then the ones not sent
        /// yet (drafts), each group by time, as the feed database reads them; IsMyLike tells
        /// whether one of the likes is mine.
        /// </summary>
        public static async Task SnsLoadFeedRelys(SnsFeed feed, Database db)
        {
            var service = DataCenter.GetService<SnsService>();
            if (feed == null || service == null)
            {
                return;
            }
            var sns_db = await service.GetDB();
            var comments = new List<SnsFeedComment>();
            var likes = new List<SnsFeedComment>();
            foreach (var result in new[] { await sns_db.GetFeedComments(feed.Fid), await sns_db.GetFeedCommentsDraft(feed.Fid) })
            {
                if (result != null)
                {
                    comments.AddRange(result.Comments);
                    likes.AddRange(result.Likes);
                }
            }
            if (feed.Comments == null)
            {
                feed.Comments = new SnsFeedCommentCollection { Count = comments.Count };
            }
            if (feed.Likes == null)
            {
                feed.Likes = new SnsFeedCommentCollection { Count = likes.Count };
            }
            feed.Comments.Comments = new ObservableCollection<SnsFeedComment>(comments);
            feed.Likes.Comments = new ObservableCollection<SnsFeedComment>(likes);
            feed.IsMyLike = likes.Any(l => l.Snser != null && SnsHelper.IsSelf(l.Snser.Uid, l.Snser.SnserType));
        }
    }
}
