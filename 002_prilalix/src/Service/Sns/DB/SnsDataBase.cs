/*
 * Keeps a local SQLite cache for the social feed: the shared timeline table and per-user homepage
 * tables of feeds, plus posted comments and likes, unsent comment drafts, queued feed drafts,
 * removed-draft markers, the last comment, and my likes. Init must run first. It records the path,
 * builds the CREATE statements, opens the connection and runs them, and every other instance
 * method uses that connection and the table cache it resets. Feed reads go through FeedFromResult,
 * which attaches each feed's stored comments and comment drafts with two more queries. Draft
 * comments are keyed by SQLite row id and handed out with a negative Cid, which the draft removal
 * methods negate back.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using SQLite;
using prilalix.Service.Sns.Protocol;
using prilalix.Service.Helpers;
using prilalix.Common.Utilities;
using prilalix.Data;
using System.Collections.ObjectModel;


namespace prilalix.Service.Sns.DB
{
    /// <summary>
    /// Instance members share one connection and one table cache. FeedDrafts and DraftLoaded are
    /// static, so every instance sees the same values.
    /// </summary>
    public class SnsDataBase
    {
        /// <summary>
        /// Queued posts loaded at sign-in (SnsHelper.LoadFeedDrafts), and whether that load ran.
        /// </summary>
        public static List<SnsFeedDraft> FeedDrafts { get; } = new List<SnsFeedDraft>();

        public static bool DraftLoaded { get; set; }

        /// <summary>
        /// The queued posts as SnsHelper.AddFeedDraft stores them (sns_feed_draft); empty when
        /// there are none.
        /// </summary>
        public IList<SnsFeedDraft> GetDrafts()
        {
            // Blocks the calling thread on the SnsHelper task through Result; a null result
            // becomes a new empty list, so callers get an empty list instead of null.
            return SnsHelper.GetFeedDrafts().Result ?? new List<SnsFeedDraft>();
        }

        /// <summary>
        /// My likes as SnsHelper.SaveMyLikes stores them; empty when there are none.
        /// </summary>
        public IList<SnsFeedLike> GetLocalLikes()
        {
            // Blocks on the SnsHelper task in the same way as GetDrafts and swaps a null result
            // for an empty list.
            return SnsHelper.LoadMylikes().Result ?? new List<SnsFeedLike>();
        }

        /// <summary>
        /// Keeps at most one row in comments_last: each call first empties the table and then
        /// inserts this comment, so LastComment returns the comment most recently passed here. The
        /// delete and the insert are separate statements, not one transaction.
        /// </summary>
        public async Task<bool> AddLastComment(SnsFeedComment comment)
        {
            string table_name = "comments_last";
            var sql1 = string.Format("DELETE FROM {0}", table_name);
            await SqlConn.ExecuteAsync(sql1);
            var sql = string.Format(@"INSERT OR REPLACE INTO {0}(serial,id,fid,uid,utype,nick,timetag,content,
                   replyid,replytype,replynick,type,audio,icon,param) VALUES (NULL,?,?,?,?,?,?,?,?,?,?,?,?,?,?)", table_name);
            // Audio is stored as the JSON text of SnsSerialize's output; a comment without audio
            // stores an empty string.
            string json_audio = string.Empty;
            if (comment.Audio != null)
            {
                var dir = SnsSerialize.Serialize(comment.Audio);
                json_audio = Json.JsonParser.ToJson(dir);
            }
            // Parameters follow the column list after serial: Cid to id, the sender's Uid, type
            // and Nick, timetag through Utils.ToTicks, the text, then the reply target. With no
            // reply target, replyid and replynick are empty and replytype is kSNSerTYpeUser. Snser
            // must not be null, and param is always empty.
            var result = await SqlConn.ExecuteAsync(sql,
           comment.Cid,
           comment.Fid,
           comment.Snser.Uid,
           (int)comment.Snser.SnserType,
           comment.Snser.Nick,
           Utils.ToTicks(comment.Timetag),
           comment.Text,
           (comment.SnserReplyTo == null ? string.Empty : comment.SnserReplyTo.Uid),
           (int)(comment.SnserReplyTo == null ? SnserType.kSNSerTYpeUser : comment.SnserReplyTo.SnserType),
           (comment.SnserReplyTo == null ? string.Empty : comment.SnserReplyTo.Nick),
           (int)comment.FeedCommentType,
           json_audio,
           comment.Snser.IconOriginal,
           string.Empty);
            // ExecuteAsync returns the number of affected rows, so any non-negative count,
            // including 0, counts as success.
            return result >= 0;
        }

        /// <summary>
        /// Reads the newest comments_last row by timetag. Because AddLastComment keeps one row,
        /// LIMIT 1 just returns that row. Returns null when the table is empty or the query yields
        /// null.
        /// </summary>
        public async Task<SnsFeedComment> LastComment()
        {
            string table_name = "comments_last";
            var keys = SnsDBHelper.CommentTablekeys();
            var sql = string.Format("SELECT * FROM {0} ORDER BY timetag DESC LIMIT {1}", table_name, 1);
            var results = await SqlConn.QueryAsyncEx(sql, keys);
            if (results == null || results.Count == 0)
                return null;
            var comment = new SnsFeedComment();
            var dic = results[0];
            // Cid keeps its stored sign here; unlike the draft readers, this method does not
            // negate it.
            SnsDBHelper.FromDB(comment, dic);
            return comment;
        }



        /// <summary>
        /// Replaces the whole mylikes table with the given list inside one transaction, so the
        /// earlier likes stay if the transaction fails. A null list just empties the table and
        /// returns true. Items flagged Invalid are skipped, so the invalid column is written false
        /// for every stored row. fid is UNIQUE, so two likes on the same feed leave only the later
        /// one.
        /// </summary>
        public async Task<bool> AddMyLikes(List<SnsFeedLike> mylikes)
        {
            //先删除我以前的赞数据
            string default_table = "mylikes";
            Action<SQLiteConnection> GetAction = conn =>
                {
                    var sql = string.Format("DELETE FROM {0}", default_table);
                    conn.Execute(sql);
                    if (mylikes == null)
                        return;
                    foreach (var item in mylikes)
                    {
                        if (item.Invalid)
                            continue;
                        var sql_like = string.Format(
                                       @"INSERT OR REPLACE INTO {0}(serial, id, fid,invalid, timetag,param) 
                     VALUES (NULL,?,?,?,?,?); ", default_table);
                        conn.Execute(sql_like, item.Cid, item.Fid, item.Invalid, Utils.ToTicks(item.Timetag), string.Empty);
                    }
                };
            try
            {
                // The action runs on the connection's SQLiteConnection inside a transaction; an
                // exception it throws ends up in one of the handlers below.
                await SqlConn.RunInTransactionAsync(GetAction);
            }
            catch (System.AggregateException e)
            {
                // Handle logs each inner exception and returns true to mark it handled, so nothing
                // is rethrown and the method reports false.
                e.Handle(x =>
                {
                    LogHelper.LogApp("AddMyLikes to DB AggregateException error:{0}", x.Message);
                    return true;
                });
                return false;
            }
            catch (System.Exception e)
            {
                LogHelper.LogApp(e.Message);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Returns null only when QueryAsyncEx does; an empty table gives an empty list. The SELECT
        /// has no ORDER BY, so rows come back in no stated order.
        /// </summary>
        public async Task<List<SnsFeedLike>> GetMyLikes()
        {
            string default_table = "mylikes";
            var default_keys = SnsDBHelper.MyLikeTableKeys();
            var sql_str = string.Format("SELECT * FROM {0}", default_table);
            var results = await SqlConn.QueryAsyncEx(sql_str, default_keys);
            if (results == null)
                return null;
            List<SnsFeedLike> mylikes = new List<SnsFeedLike>();
            foreach (var dict in results)
            {
                var like = new SnsFeedLike();
                SnsDBHelper.FromDB(like, dict);
                mylikes.Add(like);
            }
            return mylikes;
        }

        /// <summary>
        /// Created by OpenDataBase and null until Init runs, so any query made before Init throws.
        /// </summary>
        private SQLiteAsyncConnection SqlConn { get; set; }
        /// <summary>
        /// The CREATE TABLE and CREATE INDEX statements that InitSqls builds and OpenDataBase runs,
        /// in list order.
        /// </summary>
        private IList<string> DefaultSQLs { get; set; }
        private string DataBasePath { get; set; }

        /// <summary>
        /// The set of table keys CheckTable has already ensured. Only the keys matter, because
        /// every value stored is null. OpenDataBase replaces it with an empty dictionary.
        /// </summary>
        private Dictionary<string, object> TableDictionary { get; set; }

        /// <summary>
        /// Order matters: InitSqls must fill DefaultSQLs before OpenDataBase loops over it. The
        /// bool from OpenDataBase is dropped, so a failed schema setup is not reported to the
        /// caller.
        /// </summary>
        public void Init(string db)
        {
            DataBasePath = db;
            InitSqls();
            OpenDataBase();
        }

        /// <summary>
        /// Reuses an existing connection on repeated calls, resets the table cache, and runs each
        /// default statement synchronously by blocking on Result. Returns false if a statement
        /// returns a negative count or throws. After an exception, the remaining statements are not
        /// run.
        /// </summary>
        private bool OpenDataBase()
        {
            var path = DataBasePath;
            if (SqlConn == null)
            {
                SqlConn = new SQLiteAsyncConnection(path, true);
            }
            if (SqlConn == null)
                return false;
            TableDictionary = new Dictionary<string, object>();
            bool ret = true;
            try
            {
                foreach (var sql_str in DefaultSQLs)
                {
                    int result = SqlConn.ExecuteAsync(sql_str).Result;
                    if (result < 0)
                    {
                        ret = false;
                    }
                }
            }
            catch (System.Exception)
            {
                ret = false;
            }
            return ret;
        }

        /// <summary>
        /// The timeline table comes first and is built by the same CreateTableSQLs as the per-user
        /// homepage tables, so both share one feed schema. Every statement uses IF NOT EXISTS, so
        /// running them again on an existing database keeps its data.
        /// </summary>
        private void InitSqls()
        {
            var table_sqls = CreateTableSQLs(SnsConstant.kMsgLogTimeLine);
            // id is UNIQUE and serial is the row key, so INSERT OR REPLACE with a repeated comment
            // id deletes the old row and inserts a new one with a new serial. The (fid,timetag)
            // index matches the per-feed, time-ordered reads in GetFeedComments.
            var default_table = new string[] 
            {
                @"CREATE TABLE IF NOT EXISTS comments(serial INTEGER PRIMARY KEY, 
                            id INTEGER UNIQUE, fid INTEGER, uid TEXT,utype INTEGER,nick TEXT,timetag INTEGER,
                            content TEXT, replyid TEXT,replytype INTEGER,replynick TEXT ,type INTEGER,audio TEXT, 
                            icon TEXT, param TEXT)",
                @"CREATE INDEX IF NOT EXISTS comments_fidtimetagindex ON comments(fid,timetag)",
            };

            // comments_draft has no serial column: id is the INTEGER PRIMARY KEY, so inserting
            // NULL makes SQLite assign the row id that AddCommentDraft turns into a negative Cid.
            var default_comment_drafts = new string[]
            {
                @"CREATE TABLE IF NOT EXISTS comments_draft(id INTEGER PRIMARY KEY, fid INTEGER, uid TEXT,utype INTEGER,nick TEXT,timetag INTEGER, 
                            content TEXT, replyid TEXT,replytype INTEGER,replynick TEXT ,type INTEGER,audio TEXT, 
                            icon TEXT, param TEXT)",
                @"CREATE INDEX IF NOT EXISTS comments_draft_fidtimetagindex ON comments_draft(fid,timetag)",
            };

            // Each queued post is one row whose content BLOB holds the bytes from
            // SnsDBFeedDraft.ToJson. id is UNIQUE, so saving a draft again with the same Fid
            // replaces it.
            var default_feed_drafts = new string[]
            {
                @"CREATE TABLE IF NOT EXISTS feed_drafts(serial INTEGER PRIMARY KEY, 
                            id INTEGER UNIQUE, content BLOB,param TEXT)",
                @"CREATE INDEX IF NOT EXISTS feed_drafts_fidindex ON feed_drafts(id)",
            };

            // Each row records a cid, its fid, and whether the entry is a comment or a like, as
            // written by AddDeletedCommentDraft. id is UNIQUE, so a cid appears at most once.
            var default_removed_drafts = new string[]
            {
                @"CREATE TABLE IF NOT EXISTS removed_comment_drafts(serial INTEGER PRIMARY KEY, 
                            id INTEGER UNIQUE, fid INTEGER,iscomment INTEGER)",
                @"CREATE INDEX IF NOT EXISTS removed_comment_drafts_fidindex ON removed_comment_drafts(id)",
            };

            // Same columns as comments, so LastComment can read it with CommentTablekeys.
            var default_lastcomment_table = new string[]
            {
                @"CREATE TABLE IF NOT EXISTS comments_last(serial INTEGER PRIMARY KEY, 
                            id INTEGER UNIQUE, fid INTEGER, uid TEXT,utype INTEGER,nick TEXT,timetag INTEGER,
                            content TEXT, replyid TEXT,replytype INTEGER,replynick TEXT ,type INTEGER,audio TEXT, 
                            icon TEXT, param TEXT)",
                @"CREATE INDEX IF NOT EXISTS comments_last_fidindex ON comments_last(id,timetag)",
            };

            // Here fid, not id, is UNIQUE, so there is at most one like row per feed.
            var default_mylikes = new string[]
            {
                @"CREATE TABLE IF NOT EXISTS mylikes(serial INTEGER PRIMARY KEY, 
                            id INTEGER, fid INTEGER UNIQUE,invalid INTEGER,timetag INTEGER,param TEXT)",
                @"CREATE INDEX IF NOT EXISTS mylikes_fidindex ON mylikes(id,timetag)",
            };

            // The order of this list is the order in which OpenDataBase executes the statements,
            // so each table is created before its index.
            List<string> lists = new List<string>();
            lists.AddRange(table_sqls);
            lists.AddRange(default_table);
            lists.AddRange(default_comment_drafts);
            lists.AddRange(default_feed_drafts);
            lists.AddRange(default_removed_drafts);
            lists.AddRange(default_lastcomment_table);
            lists.AddRange(default_mylikes);
            DefaultSQLs = lists;
        }

        public void Close()
        {
        }

        /// <summary>
        /// Example: a Snser whose Sid is 42 maps to homepage_42, and null maps to the shared
        /// timeline table. Sid is placed into the SQL text unquoted.
        /// </summary>
        private string CreateTableName(Snser snser)
        {
            if (snser != null) return string.Format("homepage_{0}", snser.Sid);
            return SnsConstant.kMsgLogTimeLine;
        }

        /// <summary>
        /// The feed schema used for every feed table: cc, lc, rc and sc hold the comment, like,
        /// read and share counts that AddFeed writes. The index name is built from the table name,
        /// for example homepage_42_timetagindex, so each table gets its own index.
        /// </summary>
        private string[] CreateTableSQLs(string table_name)
        {
            string[] sqls = new string[]
            {
                string.Format(@"CREATE TABLE IF NOT EXISTS {0}(serial INTEGER PRIMARY KEY, 
                                                id INTEGER UNIQUE, uid TEXT, timetag INTEGER, 
                                                content BLOB,group_id TEXT,cc INTEGER,lc INTEGER,rc INTEGER,
                                                sc INTEGER,type INTEGER,nick TEXT, param TEXT)", table_name),
                string.Format(@"CREATE INDEX IF NOT EXISTS {0}_timetagindex ON {0}(timetag)",table_name),
            };

            return sqls;
        }

        /// <summary>
        /// Runs both statements for the table named after snser. Returns false if either returns a
        /// negative count or throws.
        /// </summary>
        private async Task<bool> CreateTable(Snser snser)
        {
            bool ret = true;
            var table_name = CreateTableName(snser);
            var sqls = CreateTableSQLs(table_name);
            try
            {
                foreach (var sql in sqls)
                {
                    var result = await SqlConn.ExecuteAsync(sql);
                    if (result < 0)
                    {
                        ret = false;
                    }
                }
            }
            catch (System.Exception)
            {
                ret = false;
            }

            return ret;
        }

        /// <summary>
        /// Creates a feed table once per key and records the key in TableDictionary, so later calls
        /// skip the CREATE statements. The key is the timeline constant for null, and otherwise
        /// snser.Sid itself rather than the homepage_ name that CreateTableName builds. A failed
        /// create is not cached, so the next call tries again. Needs Init first, because
        /// TableDictionary is created there.
        /// </summary>
        private async Task<bool> CheckTable(Snser snser)
        {
            var table_name = snser == null ? SnsConstant.kMsgLogTimeLine : snser.Sid;
            if (TableDictionary.ContainsKey(table_name))
            {
                return true;
            }
            var ret = await CreateTable(snser);
            if (ret)
            {
                TableDictionary[table_name] = null;
            }
            return ret;
        }

        /// <summary>
        /// Ensures the target table exists, then writes one feed; a null snser targets the timeline
        /// table.
        /// </summary>
        public async Task<bool> AddFeed(SnsFeed feed, Snser snser)
        {
            if (!await CheckTable(snser))
                return false;
            var table_name = CreateTableName(snser);
            return await AddFeed(feed, table_name);
        }

        /// <summary>
        /// Converts the feed through SnsDBHelper.ToDB first. id is UNIQUE, so adding a feed again
        /// replaces its old row with the current counts. group_id and param are always written
        /// empty, and a null Nick becomes an empty string.
        /// </summary>
        private async Task<bool> AddFeed(SnsFeed feed,string table_name)
        {
            var db_feed = SnsDBHelper.ToDB(feed);
            var default_sql = string.Format(@"INSERT OR REPLACE INTO {0}(serial, id, uid, timetag, 
                     content, group_id, cc,lc,rc,sc,type,nick,param) 
                     VALUES (NULL,?,?,?,?,?,?,?,?,?,?,?,?); ",table_name);
            var result = await SqlConn.ExecuteAsync(default_sql,
                     db_feed.Fid,
                     db_feed.Snser.Uid,
                     db_feed.Timetag,
                     db_feed.FeedContent,
                     string.Empty,
                     db_feed.CommentCount,
                     db_feed.LikeCount,
                     db_feed.ReadCount,
                     db_feed.ShareCount,
                     (int)db_feed.Snser.SnserType,
                     db_feed.Snser.Nick ?? string.Empty,
                     string.Empty);

            return result >= 0;
        }

        /// <summary>
        /// Null or empty input returns true without touching the database or creating the table.
        /// </summary>
        public async Task<bool> AddFeeds(IList<SnsFeed> feeds, Snser snser)
        {
            if (feeds == null || feeds.Count == 0)
                return true;
            if (!await CheckTable(snser))
                return false;
            var table_name = CreateTableName(snser);
            return await AddFeeds(feeds, table_name);
        }

        private async Task<bool> AddFeeds(IList<SnsFeed> feeds,string table_name)
        {
            // All feeds are written in one transaction, so a failure on any feed rolls back the
            // whole batch and the method returns false.
            Action<SQLiteConnection> GetAction = conn =>
                {
                    foreach (var feed in feeds)
                    {
                        var db_feed = SnsDBHelper.ToDB(feed);
                        var default_sql = string.Format(@"INSERT OR REPLACE INTO {0}(serial, id, uid, timetag, 
                     content, group_id, cc,lc,rc,sc,type,nick,param) 
                     VALUES (NULL,?,?,?,?,?,?,?,?,?,?,?,?); ", table_name);
                        conn.Execute(default_sql,
                                 db_feed.Fid,
                                 db_feed.Snser.Uid,
                                 db_feed.Timetag,
                                 db_feed.FeedContent,
                                 string.Empty,
                                 db_feed.CommentCount,
                                 db_feed.LikeCount,
                                 db_feed.ReadCount,
                                 db_feed.ShareCount,
                                 (int)db_feed.Snser.SnserType,
                                 db_feed.Snser.Nick ?? string.Empty,
                                 string.Empty);
                    }

                };
            try
            {
                await SqlConn.RunInTransactionAsync(GetAction);
            }
            catch (AggregateException e)
            {
                e.Handle(x =>
                    {
                        LogHelper.LogApp("AddFeeds to DB AggregateException error:{0}", x.Message);
                        return true;
                    });
                return false;
            }
            catch (System.Exception e)
            {
                LogHelper.LogApp("AddFeeds to DB Exception:{0}", e.Message);
                return false;
            }
                
            return true;
        }

        /// <summary>
        /// Deletes only the feed row from snser's table; the feed's comments live in separate
        /// tables that RemoveCommentByFid and RemoveCommentDraftByFid clear.
        /// </summary>
        public async Task<bool> RemoveFeed(long fid, Snser snser)
        {
            if (!await CheckTable(snser))
                return false;
            var table_name = CreateTableName(snser);
            return await RemoveFeed(fid, table_name);
        }

        private async Task<bool> RemoveFeed(long fid, string table_name)
        {
            // Deleting an id that is not there affects 0 rows and still returns true.
            var sql_str = string.Format("DELETE FROM {0} WHERE id = {1}", table_name, fid);
            var result = await SqlConn.ExecuteAsync(sql_str);
            return result >= 0;
        }

        /// <summary>
        /// NewestCachedFeeds returns null rather than an empty list when there are no rows, so this
        /// null check covers an empty table. Otherwise the first element is the feed with the
        /// newest timetag.
        /// </summary>
        public async Task<SnsFeed> NewestFeed(Snser snser)
        {
            var results = await NewestCachedFeeds(snser, 1);
            return results == null ? null : results[0];
        }

        /// <summary>
        /// Returns null when the table cannot be ensured or the query yields null.
        /// </summary>
        public async Task<IList<long>> GetFeedIds(Snser snser, int min_time, int max_time)
        {
            if (!await CheckTable(snser))
                return null;
            var table_name = CreateTableName(snser);
            return await GetFeedIds(min_time, max_time, table_name);
        }

        private async Task<IList<long>> GetFeedIds(int min_time, int max_time, string table_name)
        {
            // BETWEEN is inclusive at both ends: min_time 100 and max_time 200 match timetags 100
            // through 200. The ids come back in no stated order. For each row the kDataBaseFeedFid
            // value is read, and rows without it are skipped.
            var sql_str = string.Format("SELECT id FROM {0} WHERE timetag BETWEEN {1} AND {2}", table_name,
                min_time, max_time);
            var key_types = SnsDBHelper.FeedTablekeys();
            var results = await SqlConn.QueryAsyncEx(sql_str, key_types);
            if (results == null)
                return null;
            List<long> fids = null;
            if (results != null)
            {
                fids = new List<long>();
                foreach (var dict in results)
                {
                    var obj = Utils.TryGetValue(dict, SnsConstant.kDataBaseFeedFid);
                    if (obj != null)
                    {
                        fids.Add(Convert.ToInt64(obj));
                    }
                }
            }
            return fids;

        }

        /// <summary>
        /// Returns up to limit feeds, newest timetag first, or null (not an empty list) when the
        /// table has none. Each feed costs two more comment queries in FeedFromResult, run one feed
        /// after another.
        /// </summary>
        public async Task<IList<SnsFeed>> NewestCachedFeeds(Snser snser, int limit)
        {
            if (!await CheckTable(snser))
                return null;
            var table_name = CreateTableName(snser);
            return await NewestCachedFeeds(limit, table_name);
        }

        private async Task<IList<SnsFeed>> NewestCachedFeeds(int limit, string table_name)
        {
            string sql_str = string.Format("SELECT * FROM {0} ORDER BY timetag DESC LIMIT {1}", table_name, limit);
            var key_types = SnsDBHelper.FeedTablekeys();
            var results = await SqlConn.QueryAsyncEx(sql_str, key_types);
            if (results == null || results.Count <= 0)
            {
                return null;
            }
            var feeds = new List<SnsFeed>();
            foreach (var result in results)
            {
                var feed = await FeedFromResult(result);
                feeds.Add(feed);
            }
            return feeds;
        }

        /// <summary>
        /// Pages toward older feeds: only timetags strictly below max_time, newest first. Example:
        /// with stored timetags 300, 200 and 100, max_time 200 and limit 5 return only the feed at
        /// 100, so passing the oldest timetag of the previous page does not return that feed again.
        /// </summary>
        public async Task<IList<SnsFeed>> FeedSmallThan(Snser snser, int max_time, int limit)
        {
            if (!await CheckTable(snser))
                return null;
            var table_name = CreateTableName(snser);
            return await FeedSmallThan(max_time, limit, table_name);
        }

        private async Task<IList<SnsFeed>> FeedSmallThan(int max_time, int limit, string table_name)
        {
            string sql_str = string.Format("SELECT * FROM {0} WHERE timetag < {1} ORDER BY timetag DESC LIMIT {2}", table_name, max_time, limit);
            var key_types = SnsDBHelper.FeedTablekeys();
            var results = await SqlConn.QueryAsyncEx(sql_str, key_types);
            if (results == null || results.Count <= 0)
            {
                return null;
            }
            var feeds = new List<SnsFeed>();
            foreach (var result in results)
            {
                var feed = await FeedFromResult(result);
                feeds.Add(feed);
            }
            return feeds;
        }

        /// <summary>
        /// Always looks in the shared timeline table, never a homepage table, and skips CheckTable,
        /// so it relies on OpenDataBase having created that table.
        /// </summary>
        public async Task<SnsFeed> QueryFeedByID(long fid)
        {
            var table_name = CreateTableName(null);
            return await QueryFeedByID(fid, table_name);
        }

        private async Task<SnsFeed> QueryFeedByID(long fid, string table_name)
        {
            var sql_str = string.Format("SELECT * FROM {0} WHERE id = {1}", table_name, fid);
            var key_types = SnsDBHelper.FeedTablekeys();
            var results = await SqlConn.QueryAsyncEx(sql_str,key_types,table_name,fid);
            if (results == null || results.Count <= 0)
            {
                return null;
            }
            var feeds = new List<SnsFeed>();
            foreach (var result in results)
            {
                var feed = await FeedFromResult(result);
                feeds.Add(feed);
            }
            // Only the first matching row is returned; id is UNIQUE, so there is at most one.
            return feeds == null ? null : feeds[0];
        }

        /// <summary>
        /// A null comment returns false without a database call.
        /// </summary>
        public async Task<bool> AddComment(SnsFeedComment comment)
        {
            if (comment == null)
                return false;
            var ret = await DoAddComment(comment);
            return ret;
        }

        /// <summary>
        /// Uses the same column mapping as AddLastComment, but writes into comments without
        /// clearing the table; a repeated Cid replaces the earlier row.
        /// </summary>
        private async Task<bool> DoAddComment(SnsFeedComment comment)
        {
            string table_name = "comments";
            var sql = string.Format(@"INSERT OR REPLACE INTO {0}(serial,id,fid,uid,utype,nick,timetag,content,
                   replyid,replytype,replynick,type,audio,icon,param) VALUES (NULL,?,?,?,?,?,?,?,?,?,?,?,?,?,?)", table_name);
            string json_audio = string.Empty;
            if (comment.Audio != null)
            {
                var dir = SnsSerialize.Serialize(comment.Audio);
                json_audio = Json.JsonParser.ToJson(dir);
            }
            var result = await SqlConn.ExecuteAsync(sql,
              comment.Cid,
              comment.Fid,
              comment.Snser.Uid,
              (int)comment.Snser.SnserType,
              comment.Snser.Nick,
              Utils.ToTicks(comment.Timetag),
              comment.Text,
              (comment.SnserReplyTo == null ? string.Empty : comment.SnserReplyTo.Uid),
              (int)(comment.SnserReplyTo == null ? SnserType.kSNSerTYpeUser : comment.SnserReplyTo.SnserType),
              (comment.SnserReplyTo == null ? string.Empty : comment.SnserReplyTo.Nick),
              (int)comment.FeedCommentType,
              json_audio,
              comment.Snser.IconOriginal,
              string.Empty);
            return result >= 0;
        }

        /// <summary>
        /// Writes the batch in one transaction with the same column mapping as DoAddComment. Null
        /// or empty input returns true without a database call, and any failure rolls back every
        /// row and returns false.
        /// </summary>
        public async Task<bool> AddComments(IList<SnsFeedComment> comments)
        {
            if (comments == null || comments.Count == 0)
                return true;
            Action<SQLiteConnection> GetAction = conn =>
                {
                    foreach (var comment in comments)
                    {

                        var sql = string.Format(@"INSERT OR REPLACE INTO {0}(serial,id,fid,uid,utype,nick,timetag,content,
                       replyid,replytype,replynick,type,audio,icon,param) VALUES (NULL,?,?,?,?,?,?,?,?,?,?,?,?,?,?)", "comments");
                        string json_audio = string.Empty;
                        if (comment.Audio != null)
                        {
                            var dir = SnsSerialize.Serialize(comment.Audio);
                            json_audio = Json.JsonParser.ToJson(dir);
                        }
                        conn.Execute(sql,
                         comment.Cid,
                         comment.Fid,
                         comment.Snser.Uid,
                         (int)comment.Snser.SnserType,
                         comment.Snser.Nick,
                         Utils.ToTicks(comment.Timetag),
                         comment.Text,
                         (comment.SnserReplyTo == null ? string.Empty : comment.SnserReplyTo.Uid),
                         (int)(comment.SnserReplyTo == null ? SnserType.kSNSerTYpeUser : comment.SnserReplyTo.SnserType),
                         (comment.SnserReplyTo == null ? string.Empty : comment.SnserReplyTo.Nick),
                         (int)comment.FeedCommentType,
                         json_audio,
                         comment.Snser.IconOriginal,
                         string.Empty);
                    }
                };
            try
            {
                await SqlConn.RunInTransactionAsync(GetAction);
            }
            catch (System.AggregateException e)
            {
                e.Handle(x =>
                {
                    LogHelper.LogApp("AddFeeds to DB AggregateException error:{0}", x.Message);
                    return true;
                });
                return false;
            }
            catch (System.Exception e)
            {
                LogHelper.LogApp("AddFeeds to DB Exception:{0}", e.Message);
                return false;
            }
               

            return true;
        }

        /// <summary>
        /// Deletes one stored comment by its Cid. Drafts are removed with RemoveCommentDraft, which
        /// takes the negative Cid.
        /// </summary>
        public async Task<bool> RemoveComment(long cid)
        {
            string table_name = "comments";
            var sql_str = string.Format("DELETE FROM {0} WHERE id = {1}", table_name, cid);
            var result = await SqlConn.ExecuteAsync(sql_str);
            return result >= 0;
        }

        /// <summary>
        /// Deletes every stored comment and like of the feed, because likes sit in the same
        /// comments table and differ only by their type column.
        /// </summary>
        public async Task<bool> RemoveCommentByFid(long fid)
        {
            string table_name = "comments";
            var sql_str = string.Format("DELETE FROM {0} WHERE fid = {1}", table_name, fid);
            var result = await SqlConn.ExecuteAsync(sql_str);
            return result >= 0;
        }

        /// <summary>
        /// Stores an unsent comment or like and gives it a negative Cid. For likes, a second draft
        /// like on the same feed by the same user is refused with false before any insert, so this
        /// method keeps at most one pending like per user and feed. Other comment types are not
        /// checked for duplicates.
        /// </summary>
        public async Task<bool> AddCommentDraft(SnsFeedComment comment)
        {
            string table_name = "comments_draft";

            if (comment.FeedCommentType == FeedCommentType.kCommentTypeLike)
            {
                var sql_str = string.Format("SELECT * FROM {0} WHERE fid = ? AND uid = ? AND type = ?", table_name);
                var key_types = SnsDBHelper.CommentTablekeys();
                var result = await SqlConn.QueryAsyncEx(sql_str, key_types, comment.Fid, comment.Snser.Uid, (int)comment.FeedCommentType);
                if (result != null && result.Count > 0)
                    return false;
            }

            var sql = string.Format(@"INSERT OR REPLACE INTO {0}(id,fid,uid,utype,nick,timetag,content,
                   replyid,replytype,replynick,type,audio,icon,param) VALUES (NULL,?,?,?,?,?,?,?,?,?,?,?,?,?)", table_name);
            string json_audio = string.Empty;
            if (comment.Audio != null)
            {
                // Drafts pass true as the second argument to Serialize, which stored comments do
                // not.
                var dir = SnsSerialize.Serialize(comment.Audio, true);
                json_audio = Json.JsonParser.ToJson(dir);
            }
            // The comment's own Cid is not written: id gets NULL, so SQLite assigns a fresh row
            // id.
            var insert_result = await SqlConn.ExecuteAsync(sql,
           comment.Fid,
           comment.Snser.Uid,
           (int)comment.Snser.SnserType,
           comment.Snser.Nick,
           Utils.ToTicks(comment.Timetag),
           comment.Text,
           (comment.SnserReplyTo == null ? string.Empty : comment.SnserReplyTo.Uid),
           (int)(comment.SnserReplyTo == null ? SnserType.kSNSerTYpeUser : comment.SnserReplyTo.SnserType),
           (comment.SnserReplyTo == null ? string.Empty : comment.SnserReplyTo.Nick),
           (int)comment.FeedCommentType,
           json_audio,
           comment.Snser.IconOriginal,
           string.Empty);
            if(insert_result < 0)
                return false;

            // Example: if SQLite assigned row id 7, comment.Cid becomes -7. The negative sign
            // keeps draft ids apart from the non-negative Cids that AddDeletedCommentDraft
            // accepts.
            comment.Cid = -1 * await SqlConn.LastInsertRowidAsync();
            return true;
        }

        /// <summary>
        /// Expects the negative Cid from AddCommentDraft or the draft readers: -cid turns -7 back
        /// into row id 7.
        /// </summary>
        public async Task<bool> RemoveCommentDraft(long cid)
        {
            string table_name = "comments_draft";
            var sql_str = string.Format("DELETE FROM {0} WHERE id = {1}", table_name, -cid);
            var result = await SqlConn.ExecuteAsync(sql_str);
            return result >= 0;
        }

        /// <summary>
        /// Deletes every draft of the feed, likes included.
        /// </summary>
        public async Task<bool> RemoveCommentDraftByFid(long fid)
        {
            string table_name = "comments_draft";
            var sql_str = string.Format("DELETE FROM {0} WHERE fid = {1}", table_name, fid);
            var result = await SqlConn.ExecuteAsync(sql_str);
            return result >= 0;
        }

        /// <summary>
        /// Loads a feed's stored comments in ascending timetag order and splits them:
        /// kCommentTypeLike rows go into likes, every other type into comments. Returns null only
        /// when the query yields null; a feed with no rows gives two empty lists.
        /// </summary>
        internal async Task<FeedCommentsResult> GetFeedComments(long fid)
        {
            var comments = new List<SnsFeedComment>();
            var likes = new List<SnsFeedComment>();
            string table_name = "comments";
            var sql_str = string.Format("SELECT * FROM {0} WHERE fid = {1} ORDER BY timetag", table_name, fid);
            var key_types = SnsDBHelper.CommentTablekeys();
            var results = await SqlConn.QueryAsyncEx(sql_str, key_types);
            if(results == null)
                return null;
            foreach (var dic in results)
            {
                var comment = new SnsFeedComment();
                SnsDBHelper.FromDB(comment, dic);
                if (comment.FeedCommentType == FeedCommentType.kCommentTypeLike)
                {
                    likes.Add(comment);
                }
                else
                {
                    comments.Add(comment);
                }
            }
            return new FeedCommentsResult(comments, likes);
        }

        /// <summary>
        /// Does the same split for one feed's drafts. Each Cid is negated back, so row id 7 comes
        /// out as Cid -7, as AddCommentDraft set it.
        /// </summary>
        internal async Task<FeedCommentsResult> GetFeedCommentsDraft(long fid)
        {
            var comments = new List<SnsFeedComment>();
            var likes = new List<SnsFeedComment>();
            string table_name = "comments_draft";
            var sql_str = string.Format("SELECT * FROM {0} WHERE fid = {1} ORDER BY timetag", table_name, fid);
            var key_types = SnsDBHelper.CommentTablekeys();
            var results = await SqlConn.QueryAsyncEx(sql_str, key_types);
            if(results == null)
                return null;
            foreach (var dic in results)
            {
                var comment = new SnsFeedComment();
                SnsDBHelper.FromDB(comment, dic);
                comment.Cid = -comment.Cid;
                if (comment.FeedCommentType == FeedCommentType.kCommentTypeLike)
                {
                    likes.Add(comment);
                }
                else
                {
                    comments.Add(comment);
                }
            }
            return new FeedCommentsResult(comments, likes);
        }

        /// <summary>
        /// Returns every pending draft across all feeds, oldest first, with negative Cids and the
        /// same split into likes and comments.
        /// </summary>
        public async Task<FeedCommentsResult> GetFeedCommentsDraft()
        {
            var comments = new List<SnsFeedComment>();
            var likes = new List<SnsFeedComment>();
            string table_name = "comments_draft";
            var sql_str = string.Format("SELECT * FROM {0} ORDER BY timetag", table_name);
            var key_types = SnsDBHelper.CommentTablekeys();
            var results = await SqlConn.QueryAsyncEx(sql_str, key_types);
            if(results == null)
                return null;
            foreach (var dic in results)
            {
                var comment = new SnsFeedComment();
                SnsDBHelper.FromDB(comment, dic);
                comment.Cid = -comment.Cid;
                if (comment.FeedCommentType == FeedCommentType.kCommentTypeLike)
                {
                    likes.Add(comment);
                }
                else
                {
                    comments.Add(comment);
                }
            }
            return new FeedCommentsResult(comments, likes);
        }

        /// <summary>
        /// Builds a feed from one row, going from the row to SnsDBFeed to SnsFeed, and then
        /// replaces its comment and like collections. Stored items come first and drafts after
        /// them, each group in timetag order, so drafts always follow stored items even when they
        /// are older. A null or empty row throws InvalidOperationException.
        /// </summary>
        private async Task<SnsFeed> FeedFromResult(IDictionary<string, object> dict)
        {
            if (dict == null || dict.Count == 0)
                throw new InvalidOperationException("FeedFromResult dict error");

            var db_fees = new SnsDBFeed();
            SnsDBHelper.FromDB(db_fees, dict);
            var feed = SnsDBHelper.ToFeed(db_fees);

            var result = await GetFeedComments(feed.Fid);
            IList<SnsFeedComment> comments = null;
            IList<SnsFeedComment> likes = null;
            if (result != null)
            {
                comments = result.Comments;
                likes = result.Likes;
            }
            IList<SnsFeedComment> comments_drafts = null;
            IList<SnsFeedComment> likes_drafts = null;
            var result_draft = await GetFeedCommentsDraft(feed.Fid);
            if (result_draft != null)
            {
                comments_drafts = result_draft.Comments;
                likes_drafts = result_draft.Likes;
            }
            var comments_list = new List<SnsFeedComment>();
            comments_list.AddRange(comments);
            comments_list.AddRange(comments_drafts);
            var likes_list = new List<SnsFeedComment>();
            likes_list.AddRange(likes);
            likes_list.AddRange(likes_drafts);
            feed.Comments.Comments = new ObservableCollection<SnsFeedComment>(comments_list);
            feed.Likes.Comments = new ObservableCollection<SnsFeedComment>(likes_list);
            // IsMyLike is true when any like, stored or draft, belongs to the current user
            // according to SnsHelper.IsSelf. Every like therefore needs a non-null Snser.
            var c = feed.Likes.Comments.FirstOrDefault(p => SnsHelper.IsSelf(p.Snser.Uid, p.Snser.SnserType));
            feed.IsMyLike = c != null;
            return feed;
        }

        /// <summary>
        /// Converts the draft to its DB form, serializes it with SnsDBFeedDraft.ToJson, and stores
        /// the bytes in the content BLOB keyed by Fid; saving a draft whose Fid already exists
        /// replaces it.
        /// </summary>
        public async Task<bool> AddFeedDraft(SnsFeedDraft draft)
        {
            var db_draft = SnsDBHelper.ToDB(draft);
            var default_sql = @"INSERT OR REPLACE INTO feed_drafts(serial, id, content,param) 
                     VALUES (NULL,?,?,?); ";
            var bytes = SnsDBFeedDraft.ToJson(db_draft);
            var result = await SqlConn.ExecuteAsync(default_sql,
                     db_draft.Fid,
                     bytes,
                     string.Empty);
            return result >= 0;
        }

        /// <summary>
        /// Deletes the queued post with that Fid; a missing Fid still returns true.
        /// </summary>
        public async Task<bool> RemoveFeedDraft(long fid)
        {
            var sql_str = string.Format("DELETE FROM feed_drafts WHERE id={0}", fid);
            var result = await SqlConn.ExecuteAsync(sql_str);
            return result >= 0;
        }

        /// <summary>
        /// Returns null when there are no rows. Each row's content bytes go back through
        /// SnsDBFeedDraft.FromJson, and rows for which it returns null are skipped, so the rest of
        /// the load continues.
        /// </summary>
        public async Task<IList<SnsFeedDraft>> GetFeedDrafts()
        {
            var sql_str = "SELECT * FROM feed_drafts";
            var keys = SnsDBHelper.FeedDraftTablekeys();
            var result = await SqlConn.QueryAsyncEx(sql_str,keys);
            if (result == null || result.Count == 0)
                return null;
            var drafts = new List<SnsFeedDraft>();
            foreach (var dic in result)
            {
                var c_data = dic[SnsConstant.kDataBaseFeedContent] as byte[];
                var item_draft = SnsDBFeedDraft.FromJson(c_data);
                if(item_draft == null)
                    continue;
                var draft = SnsDBHelper.FromDB(item_draft);
                drafts.Add(draft);
            }
            return drafts;
        }

        /// <summary>
        /// Negative cids, which AddCommentDraft gives to local drafts, are refused with false, so
        /// only cids of 0 or above are recorded. id is UNIQUE, so recording the same cid twice
        /// keeps one row holding the latest fid and flag.
        /// </summary>
        public async Task<bool> AddDeletedCommentDraft(long fid, long cid, bool is_comemnt)
        {
            if (cid < 0)
                return false;
            var default_sql = @"INSERT OR REPLACE INTO removed_comment_drafts(serial, id, fid,iscomment) 
                     VALUES (NULL,?,?,?); ";
            var result = await SqlConn.ExecuteAsync(default_sql,
                     cid,
                     fid,
                     is_comemnt);
            return result >= 0;
        }

        /// <summary>
        /// Removes a marker only when both cid and fid match.
        /// </summary>
        public async Task<bool> RemoveDeletedCommentDraft(long fid, long cid)
        {
            var table_name = "removed_comment_drafts";
            var sql_str = string.Format("DELETE FROM {0} WHERE id={1} AND fid={2}", table_name, cid, fid);
            var result = await SqlConn.ExecuteAsync(sql_str);
            return result >= 0;
        }

        /// <summary>
        /// Clears every marker recorded for the feed.
        /// </summary>
        public async Task<bool> RemoveDeletedCommentDraftByFid(long fid)
        {
            var table_name = "removed_comment_drafts";
            var sql_str = string.Format("DELETE FROM {0} WHERE fid={1}", table_name, fid);
            var result = await SqlConn.ExecuteAsync(sql_str);
            return result >= 0;
        }

        /// <summary>
        /// Rebuilds bare comments that carry only Cid, Fid and type: iscomment true gives
        /// kCommentTypeNormal, false gives kCommentTypeLike. Returns null when there are no
        /// markers. The direct casts to long and bool throw if QueryAsyncEx returns other types for
        /// these keys.
        /// </summary>
        public async Task<IList<SnsFeedComment>> GetDeletedCommentDraft()
        {
            var sql_str = "SELECT * FROM removed_comment_drafts";
            var keys = SnsDBHelper.RemovedCommentDraftTableKeys();
            var result = await SqlConn.QueryAsyncEx(sql_str, keys);
            if (result == null || result.Count == 0)
                return null;
            var comments = new List<SnsFeedComment>();
            foreach (var dic in result)
            {
                var item_comment = new SnsFeedComment();
                item_comment.Cid = (long)dic[SnsConstant.kDataBaseCommentCid];
                item_comment.Fid = (long)dic[SnsConstant.kDataBaseCommentFid];
                item_comment.FeedCommentType = (bool)dic[SnsConstant.kDataBaseCommentIsComment] ? FeedCommentType.kCommentTypeNormal: FeedCommentType.kCommentTypeLike;
                comments.Add(item_comment);
            }
            return comments;
        }

    }
}
