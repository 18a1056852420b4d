/*
 * Static SNS helpers that build file paths, inspect text, and keep feeds, feed drafts, comments,
 * likes and audio-read flags in step between the in-memory dictionaries on SnsService.DataSet and
 * the local SQLite databases. Most persistence methods share one pattern: they resolve SnsService
 * through DataCenter, open a Database on DataCenter.SnsDB, wrap a table-class call in a lambda run
 * by WithFunctionalTransaction, and then close the database. Server feeds use positive fids and
 * local drafts use negative ones; GetFeed, LastFeedDraftId and CreateFeedDraftId all rely on that
 * sign split. Some writers also update SnsFeedDictionary or SnsFeedDraftDictionary so later
 * in-memory lookups see the change without a database read.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Windows;
using Windows.Storage;
using prilalix.Common.Utilities;
using prilalix.Data;
using prilalix.Data.Databases;
using prilalix.Service.Sns.Protocol;
using Windows.ApplicationModel;
using nbiz.provider;

namespace prilalix.Service.Helpers
{
    public static partial class SnsHelper
    {

        public static string SnsAddress()
        {

            // Passes through whatever LbsProvider returns. Nothing is cached here, so each call
            // reads the provider again.
            return LbsProvider.GetSNSAddress();

        }

        public static string SnsDBFilePath()
        {

            // The file name is appended by plain string concatenation with no separator added, so
            // any path separator has to come from the directory string or from the file-name
            // constant.
            var folder = PrilalixCoreHelper.UserDirectory();
            folder += Constant.kSnsDBFileName;

            return folder;
        }
        /// <summary>
        /// Builds the path the same way as SnsDBFilePath. AudioHasReaded and AudioSetReaded build
        /// this same concatenation inline instead of calling this method.
        /// </summary>
        public static string SnsAudioDBFilePath()
        {

            var folder = PrilalixCoreHelper.UserDirectory();
            folder += Constant.kSnsAudioDBFileName;
            return folder;
        }

        public static int CurrentSupportVersion()
        {
            return 3;
        }

        /// <summary>
        /// Returns true when the text holds at least one URL-like match longer than 25 characters.
        /// Null, empty or whitespace-only text returns false before the regex runs.
        /// </summary>
        public static bool HasLongUrl(string text)
        {

            if (string.IsNullOrWhiteSpace(text))
            {

                return false;

            }

            // Two alternatives: a scheme of http, https or ftp followed by "://", or text starting
            // with "www". Each is followed by a host containing at least one dot, an optional
            // ":port" and an optional path made of the listed characters. Matching ignores case,
            // and a new Regex is built on every call.
            Regex reg = new Regex(@"((http[s]{0,1}|ftp)://[a-zA-Z0-9\.\-]+\.([a-zA-Z0-9]+)(:\d+)?(/[a-zA-Z0-9\.\-~!@#$%^&*+?:_/=<>]*)?)|(www.[a-zA-Z0-9\.\-]+\.([a-zA-Z0-9]+)(:\d+)?(/[a-zA-Z0-9\.\-~!@#$%^&*+?:_/=<>]*)?)", RegexOptions.IgnoreCase | RegexOptions.Multiline);

            bool result = false;

            foreach (Match m in reg.Matches(text))
            {
                // Only the length of the match counts: a 26-character match returns true and a
                // 25-character one does not. The loop stops at the first long match.
                if (m.Value.Length > 25)
                {

                    result = true;

                    break;

                }
            }

            return result;

        }


        /// <summary>
        /// Returns the bundled placeholder image path. With absolute false it stays in the
        /// app-relative form with forward slashes.
        /// </summary>
        public static string SnsImageDefault(bool absolute)
        {

            var content = "/Assets/Moment/sns_undownload.png";

            if (absolute)
            {

                // Converts the forward slashes to backslashes so the path can be appended to a
                // file-system folder. The leading backslash then joins it to the install path.
                var tmp = content.Replace('/', '\\');

                content = Package.Current.InstalledLocation.Path + tmp;

            }

            return content;

        }

        public static string GetPaUrl(long fid)
        {


            // The fid is appended in decimal after the two constants, with no separator added
            // between any of the three parts.
            var url = Constant.kPa + Constant.kPaServiceFeeds + fid;


            return url;
        }

        public static string DesKey()
        {
            // Falls back to a fixed eight-character string when the session key is null, empty or
            // whitespace, so callers always get a non-empty key.
            var key = PrilalixCoreProvider.GetSessionKey();

            if (string.IsNullOrWhiteSpace(key))
            {

                return "12345678";
            }

            return key;
        }


        /// <summary>
        /// Looks up the cached FeedCollection by snser.Sid in the shared dictionary. It returns
        /// null when there is no SnsService or when snser is null.
        /// </summary>
        public static FeedCollection GetCachedFeeds(Snser snser)
        {

            SnsService service = DataCenter.GetService<SnsService>();

            if (service == null || snser == null)
            {

                return null;

            }


            FeedCollection fc = service.DataSet.FeedCollectionDictionary.TryGetValue(snser.Sid);


            return fc;

        }


        /// <summary>
        /// Replaces the cached collection for snser.Sid; a null fc is stored as a value like any
        /// other. It returns false only when there is no SnsService or snser is null.
        /// </summary>
        public static Boolean SetCachedFeeds(Snser snser, FeedCollection fc)
        {

            SnsService service = DataCenter.GetService<SnsService>();

            if (service == null || snser == null)
            {

                return false;

            }


            Dictionary<string, FeedCollection> fcd = service.DataSet.FeedCollectionDictionary;

            if (fcd.ContainsKey(snser.Sid))
            {

                fcd.Remove(snser.Sid);

            }

            fcd[snser.Sid] = fc;

            return true;
        }


        public static Boolean IsLike(long fid)
        {

            // A feed counts as liked only when a like record exists for the fid and that record is
            // not flagged Invalid.
            SnsFeedLike like = SnsHelper.GetLike(fid);

            return (like != null && !like.Invalid);

        }

        public static SnsFeedLike GetLike(long fid)
        {

            SnsService service = DataCenter.GetService<SnsService>();

            // Checks the like dictionary for null as well as the service, because that dictionary
            // may not be populated yet. Either gap gives null, which IsLike reads as not liked.
            if (service == null || service.DataSet.SnsFeedLikeDictionry == null)
            {

                return null;

            }
            return service.DataSet.SnsFeedLikeDictionry.TryGetValue(fid);



        }

        public static SnsFeed GetFeed(long fid)
        {
            SnsService service = DataCenter.GetService<SnsService>();

            if (service == null)
            {

                return null;
            }

            // The dictionary is chosen by the sign of the fid. A fid above 0 is looked up among
            // server feeds, while 0 or a negative fid such as -3 is looked up among drafts.
            SnsFeed feed = fid > 0 ? service.DataSet.SnsFeedDictionary.TryGetValue(fid) : service.DataSet.SnsFeedDraftDictionary.TryGetValue(fid); ;

            return feed;
        }

        public static SnsFeed LastFeed(this FeedCollection feeds)
        {
            // Extension method returning the last element by position, or null when the collection
            // is null or empty.
            if (feeds == null || feeds.Count == 0)
            {
                return null;
            }

            return feeds.ElementAt(feeds.Count - 1);
        }

        public static SnsFeed FirstFeed(this FeedCollection feeds)
        {
            // Extension method returning the first element, or null when the collection is null or
            // empty.
            if (feeds == null || feeds.Count == 0)
            {
                return null;
            }

            return feeds.ElementAt(0);
        }

        /// <summary>
        /// 获取当前自增id，系统的feed都是大于0，草稿的feed为负
        /// </summary>
        /// <returns></returns>
        public static long LastFeedDraftId()
        {

            SnsService service = DataCenter.GetService<SnsService>();
            if (service == null)
            {
                return 0;

            }

            SnsFeedDictionary Dictionary = service.DataSet.SnsFeedDraftDictionary;

            if (Dictionary.Count == 0)
            {
                return 0;
            }

            // Draft ids are negative, so the smallest key is the newest draft. With keys -1, -2
            // and -5 this returns -5.
            return Dictionary.Min(f => f.Key);


        }

        /// <summary>
        /// 创建一个本地feed的assignID
        /// </summary>
        /// <returns></returns>
        public static long CreateFeedDraftId()
        {
            // Steps one below the smallest draft id. With drafts -1 and -5 the new id is -6; with
            // no drafts, 0 becomes -1. The id only moves once a draft is added to
            // SnsFeedDraftDictionary (AddFeedDraft), so two calls in a row without adding one
            // return the same id.
            var tempId = SnsHelper.LastFeedDraftId();

            tempId -= 1;

            return tempId;
        }

        public static SnsFeedDraft CreateFeedDraft(SnsFeedContent feed_content, long share_fid)
        {

            // The draft belongs to the current user, starts in kInit with progress 0, gets a fresh
            // UUID and the next negative fid, and is stamped with local time. It is not stored
            // anywhere; the caller must pass it to AddFeedDraft.
            var result = new SnsFeedDraft()
            {
                FeedContent = feed_content,
                Snser = SnsHelper.CreateSnser(PrilalixCoreHelper.CurrentUserId(), Data.SnserType.kSNSerTYpeUser, null, null),
                State = FeedDraftState.kInit,
                Progress = 0,
                UUID = Utils.CreateUniqueID(),
                ShareFid = share_fid,
                Fid = CreateFeedDraftId(),
                Timetag = DateTime.Now

            };

            return result;
        }


        public static async Task<SnsFeed> NewestFeed(Snser snser)
        {
            // Reuses the cached-feed query with a limit of 1, so the result is the highest-fid
            // feed of this snser that survives the relation filter.
            var feeds = await NewestCachedFeeds(snser, 1);

            if (feeds == null || feeds.Count <= 0)
            {

                return null;
            }

            return feeds.FirstOrDefault();
        }

        /// <summary>
        /// Reads a snser's feeds from the local database, newest fid first, then removes any
        /// restricted feeds the current user may no longer see and loads the related data for the
        /// rest.
        /// </summary>
        public static async Task<IList<SnsFeed>> NewestCachedFeeds(Snser snser, int limit)
        {

            IList<SnsFeed> result = null;

            using (Database db = new Database(DataCenter.SnsDB, kSqliteFlags.SQLITE_OPEN_READONLY))
            {

                String sql = SqlPortable.BuildString("SELECT {0} from {1} ", prilalix.Data.Tables.TableSnsFeed.kSQLCmdSelectDefault, prilalix.Data.Tables.TableSnsFeed.Name);

                // Single quotes in the Sid are doubled so the value can sit inside the quoted SQL
                // literal. snser must not be null, because its Sid is read here.
                String filter = SqlPortable.BuildString(" where {0}='{1}' ", prilalix.Data.Tables.TableSnsFeed.kSql_sid, snser.Sid == null ? null : snser.Sid.Replace("'", "''"));

                sql += filter;

                var descSql = " order by fid desc ";

                var limitSql = SqlPortable.BuildString(" limit {0} ", limit);

                sql += descSql;

                // A negative limit adds no limit clause, so every matching row is returned. A
                // limit of 0 adds "limit 0" and returns no rows.
                if (limit >= 0)
                {
                    sql += limitSql;
                }

                prilalix.Data.Tables.TableSnsFeed t = new prilalix.Data.Tables.TableSnsFeed();

                // The table's populate function maps each row onto a new SnsFeed.
                result = await SQLiteDataLoader.LoadEntityListAsync<SnsFeed>(db, sql, t.CreatePopulateFunc());

                db.CloseDatabase();

            }

            if (result != null)
            {

                // Builds a new list instead of removing items from result while it is being
                // enumerated.
                var kept = new List<SnsFeed>();

                //装配评论和关系
                foreach (var item in result)
                {

                    //毁掉的直接删掉
                    if (item.RestrictRelation && PrilalixCoreHelper.MyFriendLevel(item.Snser) != prilalix.Data.FriendLevel.Both)
                    {

                        // A restricted feed whose author is not at friend level Both is deleted
                        // from the database, along with its comments and deleted-comment-draft
                        // records. Through RemoveFeed this also clears every cached
                        // FeedCollection.
                        await SnsHelper.RemoveFeed(item.Fid, item.Snser, true);

                        continue;

                    }

                    // Only feeds that are kept get their related data loaded; null is passed as
                    // the second argument.
                    await SnsServiceProvider.SnsLoadFeedRelys(item, null);

                    kept.Add(item);

                }

                result = kept;
            }

            return result;
        }

        public static async Task<IList<SnsFeed>> FeedSmallThan(Snser snser, int max_time, int limit)
        {

            // Asks SnsServiceProvider for the ids of this snser's feeds up to max_time, passing
            // SnsConstant.kSelectNoFId, the limit, and seven times Constant.kDaySeconds. A null id
            // list ends the method with null.
            IList<long> feeds = await SnsServiceProvider.SearchFeeds(snser, 0, max_time, 0, SnsConstant.kSelectNoFId, limit, Constant.kDaySeconds * 7,true);


            if (feeds == null)
            {
                return null;
            }

            IList<SnsFeed> list_feed = await SnsServiceProvider.GetFeeds(feeds);

            SnsFeed feed = list_feed == null ? null : list_feed.FirstOrDefault();

            // Only the first feed of the page gets a deleted-comment-draft record, with cid 0 and
            // is_comment true. Other feeds are left untouched.
            if (feed != null)
            {

                await SnsHelper.AddDeletedCommentDraft(feed.Fid, 0, true);

            }


            return list_feed;

        }

        /// <summary>
        /// Saves a feed only when it belongs to the given snser, compared by Sid. snser must not be
        /// null once feed and feed.Snser are set, because its Sid is read.
        /// </summary>
        public static async Task<bool> AddFeed(Snser snser, SnsFeed feed)
        {
            //不是自己的随记不能添加
            if (feed == null || feed.Snser == null || feed.Snser.Sid != snser.Sid)
            {
                return false;
            }

            SnsService service = DataCenter.GetService<SnsService>();
            if (service == null)
            {

                return false;

            }

            using (Database db = new Database(DataCenter.SnsDB))
            {

                prilalix.Data.Tables.TableSnsFeed t = new prilalix.Data.Tables.TableSnsFeed();

                //入库
                Func<Database, BoolResult> add_func = (_db) =>
                {

                    //写入缓存中
                    service.DataSet.SnsFeedDictionary[feed.Fid] = feed;

                    // The cache entry above is written before SnsSaveFeed runs, so the dictionary
                    // holds the feed whatever the save returns.
                    return t.SnsSaveFeed(_db, feed);

                };

                await db.WithFunctionalTransaction(add_func, true);

                db.CloseDatabase();

            }

            // Returns true once the transaction has run, whatever BoolResult the save produced.
            return true;
        }

        /// <summary>
        /// Stores a draft in memory and in the draft table. The draft is keyed by its negative Fid,
        /// which LastFeedDraftId then sees, so the next CreateFeedDraftId moves one step lower.
        /// </summary>
        public static async Task<bool> AddFeedDraft(SnsFeedDraft feed)
        {
            if (feed == null || feed.Snser == null)
            {
                return false;
            }

            SnsService service = DataCenter.GetService<SnsService>();
            if (service == null)
            {

                return false;

            }

            using (Database db = new Database(DataCenter.SnsDB))
            {

                prilalix.Data.Tables.TableSnsFeedDraft t = new prilalix.Data.Tables.TableSnsFeedDraft();

                //入库
                Func<Database, BoolResult> add_func = (_db) =>
                {

                    //写入缓存中
                    service.DataSet.SnsFeedDraftDictionary[feed.Fid] = feed;

                    return t.SnsSaveFeed(_db, feed);

                };

                await db.WithFunctionalTransaction(add_func, true);

                db.CloseDatabase();

            }

            return true;
        }

        public static async Task<bool> RemoveFeedDraft(long fid)
        {
            SnsService service = DataCenter.GetService<SnsService>();
            if (service == null)
            {

                // Without an SnsService this returns true and skips both the dictionary and the
                // database.
                return true;
            }

            // The in-memory draft is dropped before the database row, so GetFeed for this negative
            // fid stops finding it right away.
            service.DataSet.SnsFeedDraftDictionary.Remove(fid);


            //清除本地记录
            using (Database db = new Database(DataCenter.SnsDB))
            {

                prilalix.Data.Tables.TableSnsFeedDraft t = new prilalix.Data.Tables.TableSnsFeedDraft();

                Func<Database, BoolResult> del_func = (_db) =>
                {

                    return t.SnsRemoveFeed(_db, fid);

                };

                await db.WithFunctionalTransaction(del_func, true);

                db.CloseDatabase();

            }

            return true;
        }

        /// <summary>
        /// Reads every row of sns_feed_draft with no ordering and returns a list that is never
        /// null. It does not fill SnsFeedDraftDictionary.
        /// </summary>
        public static async Task<IList<SnsFeedDraft>> GetFeedDrafts()
        {

            List<SnsFeedDraft> result = new List<SnsFeedDraft>();


            using (Database db = new Database(DataCenter.SnsDB, kSqliteFlags.SQLITE_OPEN_READONLY))
            {

                var sql = "select * from sns_feed_draft";

                prilalix.Data.Tables.TableSnsFeedDraft t = new prilalix.Data.Tables.TableSnsFeedDraft();

                var data = await SQLiteDataLoader.LoadEntityListAsync<SnsFeedDraft>(db, sql, t.CreatePopulateFunc());

                if (data != null)
                {

                    result.AddRange(data);

                }

                db.CloseDatabase();

            }


            return result;
        }

        public static async Task<bool> RefreshFeeds(Snser snser, IList<SnsFeed> feeds)
        {
            // Saves and caches the feeds first, then sends a refresh message with the value false
            // under the SnsServiceRefreshFeeds token.
            var result = await SnsHelper.SaveFeeds(snser, feeds, true);

            MessengerInstance.Send<bool, FeedCollection>(false, MessengerToken.SnsServiceRefreshFeeds);

            return result;
        }

        /// <summary>
        /// Writes feeds through the feed table in one transaction. Only when clean_cache is true
        /// does it also put each feed into SnsFeedDictionary by Fid. It returns false only when
        /// there is no SnsService.
        /// </summary>
        public static async Task<bool> SaveFeeds(Snser snser, IList<SnsFeed> feeds, bool clean_cache)
        {

            SnsService service = DataCenter.GetService<SnsService>();
            if (service == null)
            {

                return false;
            }

            using (Database db = new Database(DataCenter.SnsDB))
            {

                prilalix.Data.Tables.TableSnsFeed t = new prilalix.Data.Tables.TableSnsFeed();

                Func<Database, BoolResult> cache_func = (_db) =>
                {

                    // When clean_cache is false, only the database is written and the in-memory
                    // dictionary keeps its earlier entries.
                    if (clean_cache)
                    {

                        if (feeds != null)
                        {

                            foreach (var item in feeds)
                            {

                                service.DataSet.SnsFeedDictionary[item.Fid] = item;

                            }

                        }

                    }

                    return t.SnsSaveFeeds(_db, feeds);

                };



                await db.WithFunctionalTransaction(cache_func, false);


                db.CloseDatabase();

            }

            return true;

        }

        /// <summary>
        /// Saves feeds without touching the in-memory cache, then writes the comments in a second,
        /// separate transaction. The result is the one from the feed save, so a failed comment save
        /// does not change it.
        /// </summary>
        public static async Task<bool> SaveFeeds(Snser snser, IList<SnsFeed> feeds, IList<SnsFeedComment> comments)
        {

            var result = await SnsHelper.SaveFeeds(snser, feeds, false);

            using (Database db = new Database(DataCenter.SnsDB))
            {

                prilalix.Data.Tables.TableSnsFeedComment t = new prilalix.Data.Tables.TableSnsFeedComment();

                Func<Database, BoolResult> comment_func = (_db) =>
                {

                    return t.SnsSaveComments(_db, comments);

                };



                await db.WithFunctionalTransaction(comment_func, false);


                db.CloseDatabase();

            }

            return result;

        }

        /// <summary>
        /// Flattens both the comments and the likes of each feed (Likes.Comments) into one list.
        /// Null feeds or missing collections add nothing, so the result is never null.
        /// </summary>
        public static List<SnsFeedComment> GetCommentsFromFeeds(IList<SnsFeed> feeds)
        {

            List<SnsFeedComment> collection = new List<SnsFeedComment>();

            if (feeds != null)
            {

                foreach (var item in feeds)
                {

                    if (item.Comments != null && item.Comments.Comments != null)
                    {

                        collection.AddRange(item.Comments.Comments.ToList());

                    }

                    if (item.Likes != null && item.Likes.Comments != null)
                    {

                        collection.AddRange(item.Likes.Comments.ToList());

                    }
                }

            }

            return collection;

        }

        /// <summary>
        /// Deletes the given feeds and their detail rows from the database only. The in-memory
        /// dictionaries are not touched. A null or empty list returns before any database is
        /// opened.
        /// </summary>
        public async static Task CleanCacheFeeds(Snser snser, IList<SnsFeed> feeds)
        {

            if (feeds == null || feeds.Count <= 0)
            {

                return;

            }


            using (Database db = new Database(DataCenter.SnsDB, kSqliteFlags.SQLITE_OPEN_READWRITE))
            {

                prilalix.Data.Tables.TableSnsFeedDetail tbSnsFeedDetail = new prilalix.Data.Tables.TableSnsFeedDetail();

                prilalix.Data.Tables.TableSnsFeed t = new prilalix.Data.Tables.TableSnsFeed();

                Func<Database, BoolResult> del_func = (_db) =>
                {

                    List<long> fids = new List<long>();

                    foreach (var item in feeds)
                    {

                        fids.Add(item.Fid);

                    }

                    // r is overwritten by each Execute, so the lambda returns only the result of
                    // the final feed delete.
                    BoolResult r = BoolResult.False;

                    foreach (var item in fids)
                    {
                        var detail_sql = tbSnsFeedDetail.KSqlDeleteSnsFeedDetailsByFid(item);
                        r = _db.Execute(detail_sql);

                    }

                    // All feed rows are removed in one statement built from the collected fids,
                    // after the detail rows of each fid are gone.
                    var sql = t.KSqlDeleteSnsFeeds(fids);

                    r = _db.Execute(sql);


                    return r;

                };

                await db.WithFunctionalTransaction(del_func, true);

                db.CloseDatabase();

            }



        }

        /// <summary>
        /// Deletes one feed from memory and from the database, and optionally its comments and
        /// deleted-comment-draft records. It returns false only when there is no SnsService.
        /// </summary>
        public async static Task<bool> RemoveFeed(long fid, Snser snser, bool remove_comment_draft)
        {

            SnsService service = DataCenter.GetService<SnsService>();
            if (service == null)
            {

                return false;
            }

         

                //清除缓存
                service.DataSet.FeedCollectionDictionary.Clear();

                // The clear above drops the cached collections of every snser, not only those
                // holding this fid. Afterwards no Sid has a cached collection until SetCachedFeeds
                // stores one again.
                service.DataSet.SnsFeedDictionary.Remove(fid);




            using (Database db = new Database(DataCenter.SnsDB, kSqliteFlags.SQLITE_OPEN_READWRITE))
            {

                prilalix.Data.Tables.TableSnsFeedDetail tbSnsFeedDetail = new prilalix.Data.Tables.TableSnsFeedDetail();

                prilalix.Data.Tables.TableSnsFeed t = new prilalix.Data.Tables.TableSnsFeed();

                Func<Database, BoolResult> del_func = (_db) =>
                {

                    // Detail rows are deleted before the feed row, inside the same transaction.
                    var detail_sql = tbSnsFeedDetail.KSqlDeleteSnsFeedDetailsByFid(fid);
                    BoolResult r = _db.Execute(detail_sql);

                    var sql = t.KSqlDeleteSnsFeedById(fid);

                    r = _db.Execute(sql);

                    return r;

                };

                await db.WithFunctionalTransaction(del_func, true);

                db.CloseDatabase();


                // These two removals run after the feed transaction has finished, each in its own
                // database connection and transaction.
                if (remove_comment_draft)
                {
                    await SnsHelper.RemoveCommentByFid(fid);

                    await SnsHelper.RemoveDeletedCommentDraft(fid);

                }
            }

            return true;

        }

        /// <summary>
        /// Saves one comment to the database only; no in-memory dictionary is updated. It returns
        /// false only when there is no SnsService, otherwise true whatever the save returns.
        /// </summary>
        public async static Task<bool> AddComment(SnsFeedComment comment)
        {

            SnsService service = DataCenter.GetService<SnsService>();
            if (service == null)
            {

                return false;

            }

            using (Database db = new Database(DataCenter.SnsDB, kSqliteFlags.SQLITE_OPEN_READWRITE))
            {

                prilalix.Data.Tables.TableSnsFeedComment t = new prilalix.Data.Tables.TableSnsFeedComment();

                Func<Database, BoolResult> del_func = (_db) =>
                {

                    return t.SnsSaveComment(_db, comment);

                };

                await db.WithFunctionalTransaction(del_func, true);

                db.CloseDatabase();

            }

            return true;
        }

        /// <summary>
        /// Deletes one comment by cid from the comment table, with the same
        /// false-only-without-service result as AddComment.
        /// </summary>
        public async static Task<bool> RemoveComment(long cid)
        {
            SnsService service = DataCenter.GetService<SnsService>();
            if (service == null)
            {

                return false;

            }

            using (Database db = new Database(DataCenter.SnsDB, kSqliteFlags.SQLITE_OPEN_READWRITE))
            {
                prilalix.Data.Tables.TableSnsFeedComment t = new prilalix.Data.Tables.TableSnsFeedComment();

                Func<Database, BoolResult> del_func = (_db) =>
                {

                    return t.SnsRemoveComment(_db, cid);

                };

                await db.WithFunctionalTransaction(del_func, true);

                db.CloseDatabase();

            }

            return true;
        }

        /// <summary>
        /// Deletes every comment of a feed. RemoveFeed calls this when remove_comment_draft is
        /// true.
        /// </summary>
        public async static Task<bool> RemoveCommentByFid(long fid)
        {
            SnsService service = DataCenter.GetService<SnsService>();
            if (service == null)
            {

                return false;

            }

            using (Database db = new Database(DataCenter.SnsDB, kSqliteFlags.SQLITE_OPEN_READWRITE))
            {
                prilalix.Data.Tables.TableSnsFeedComment t = new prilalix.Data.Tables.TableSnsFeedComment();

                Func<Database, BoolResult> del_func = (_db) =>
                {

                    return t.SnsRemoveCommentByFid(_db, fid);

                };

                await db.WithFunctionalTransaction(del_func, true);

                db.CloseDatabase();

            }

            return true;
        }

        public async static Task<bool> AddComments(IList<SnsFeedComment> comments)
        {
            // A null list returns false before the service is looked up; an empty list still opens
            // a transaction.
            if (comments == null)
            {
                return false;
            }

            SnsService service = DataCenter.GetService<SnsService>();
            if (service == null)
            {

                return false;

            }

            using (Database db = new Database(DataCenter.SnsDB, kSqliteFlags.SQLITE_OPEN_READWRITE))
            {

                prilalix.Data.Tables.TableSnsFeedComment t = new prilalix.Data.Tables.TableSnsFeedComment();

                Func<Database, BoolResult> del_func = (_db) =>
                {

                    return t.SnsSaveComments(_db, comments);

                };

                await db.WithFunctionalTransaction(del_func, true);

                db.CloseDatabase();

            }

            return true;


        }

        /// <summary>
        /// Comment drafts go to TableSnsFeedCommentDraft, a different table from the one AddComment
        /// writes.
        /// </summary>
        public async static Task<bool> AddCommentDraft(SnsFeedComment comment)
        {
            SnsService service = DataCenter.GetService<SnsService>();
            if (service == null)
            {

                return false;

            }

            using (Database db = new Database(DataCenter.SnsDB, kSqliteFlags.SQLITE_OPEN_READWRITE))
            {

                prilalix.Data.Tables.TableSnsFeedCommentDraft t = new prilalix.Data.Tables.TableSnsFeedCommentDraft();

                Func<Database, BoolResult> del_func = (_db) =>
                {

                    return t.SnsSaveComment(_db, comment);

                };

                await db.WithFunctionalTransaction(del_func, true);

                db.CloseDatabase();

            }

            return true;
        }

        /// <summary>
        /// Removes a comment draft by cid from the draft table only; posted comments are not
        /// affected.
        /// </summary>
        public async static Task<bool> RemoveCommentDraft(long cid)
        {
            SnsService service = DataCenter.GetService<SnsService>();
            if (service == null)
            {

                return false;

            }

            using (Database db = new Database(DataCenter.SnsDB, kSqliteFlags.SQLITE_OPEN_READWRITE))
            {
                prilalix.Data.Tables.TableSnsFeedCommentDraft t = new prilalix.Data.Tables.TableSnsFeedCommentDraft();

                Func<Database, BoolResult> del_func = (_db) =>
                {

                    return t.SnsRemoveComment(_db, cid);

                };

                await db.WithFunctionalTransaction(del_func, true);

                db.CloseDatabase();

            }

            return true;

        }

        /// <summary>
        /// Records a (fid, cid, is_comment) entry in the deleted-comment-draft table. There is no
        /// SnsService check here, and the method returns true after the transaction.
        /// </summary>
        public async static Task<bool> AddDeletedCommentDraft(long fid, long cid, bool is_comment)
        {
            using (Database db = new Database(DataCenter.SnsDB, kSqliteFlags.SQLITE_OPEN_READWRITE))
            {
                prilalix.Data.Tables.TableDeletedSnsFeedCommentDraft t = new prilalix.Data.Tables.TableDeletedSnsFeedCommentDraft();

                Func<Database, BoolResult> del_func = (_db) =>
                {

                    return t.SnsSaveFeedComment(_db, fid, cid, is_comment);

                };

                await db.WithFunctionalTransaction(del_func, true);

                db.CloseDatabase();

            }

            return true;
        }

        /// <summary>
        /// Removes the single record that matches both fid and cid.
        /// </summary>
        public async static Task<bool> RemoveDeletedCommentDraft(long fid, long cid)
        {
            using (Database db = new Database(DataCenter.SnsDB, kSqliteFlags.SQLITE_OPEN_READWRITE))
            {
                prilalix.Data.Tables.TableDeletedSnsFeedCommentDraft t = new prilalix.Data.Tables.TableDeletedSnsFeedCommentDraft();

                Func<Database, BoolResult> del_func = (_db) =>
                {

                    return t.SnsRemoveFeedComment(_db, fid, cid);

                };

                await db.WithFunctionalTransaction(del_func, true);

                db.CloseDatabase();

            }

            return true;
        }

        /// <summary>
        /// Removes every record for the fid, whatever its cid; RemoveFeed uses this overload.
        /// </summary>
        public async static Task<bool> RemoveDeletedCommentDraft(long fid)
        {
            using (Database db = new Database(DataCenter.SnsDB, kSqliteFlags.SQLITE_OPEN_READWRITE))
            {
                prilalix.Data.Tables.TableDeletedSnsFeedCommentDraft t = new prilalix.Data.Tables.TableDeletedSnsFeedCommentDraft();

                Func<Database, BoolResult> del_func = (_db) =>
                {

                    return t.SnsRemoveFeedComment(_db, fid);

                };

                await db.WithFunctionalTransaction(del_func, true);

                db.CloseDatabase();

            }

            return true;
        }


        public async static Task<bool> AudioHasReaded(string url)
        {

          
                // Uses the separate audio database rather than DataCenter.SnsDB. There is no
                // CloseDatabase call, so cleanup is left to the using block.
                using (Database db = new Database(PrilalixCoreHelper.UserDirectory() + Constant.kSnsAudioDBFileName))
                {
                    prilalix.Data.Tables.TableSnsFeedAudio t = new prilalix.Data.Tables.TableSnsFeedAudio();

                    Func<Database, BoolResult> w_func = (_db) =>
                    {

                        return t.SnsAudioHasReaded(_db, url);

                    };

                    // The generic overload returns the bool carried by the table call, which is
                    // returned directly.
                    return await db.WithFunctionalTransaction<bool>(w_func, true);
                }
            

        }

        public async static Task<bool> AudioSetReaded(string url, bool has_readed)
        {

          
                using (Database db = new Database(PrilalixCoreHelper.UserDirectory() + Constant.kSnsAudioDBFileName))
                {
                    prilalix.Data.Tables.TableSnsFeedAudio t = new prilalix.Data.Tables.TableSnsFeedAudio();

                    Func<Database, BoolResult> w_func = (_db) =>
                    {

                        // Stores the read flag for this url in the audio database and returns the
                        // bool produced by the transaction.
                        return t.SnsAuidoSaveReaded(_db, url, has_readed);

                    };

                    return await db.WithFunctionalTransaction<bool>(w_func, true);
                }
           
        }

        public async static Task<SnsFeedComment> GetLatestComment()
        {
            // Opened read-write, like the other comment methods, even though it only selects; the
            // typed transaction result is the stored comment.
            using (Database db = new Database(DataCenter.SnsDB, kSqliteFlags.SQLITE_OPEN_READWRITE))
            {

                prilalix.Data.Tables.TableSnsLatestComment t = new prilalix.Data.Tables.TableSnsLatestComment();

                Func<Database, BoolResult> del_func = (_db) =>
                {

                    return t.SnsSelectLatest(_db);

                };

                var result = await db.WithFunctionalTransaction<SnsFeedComment>(del_func, true);

                return result;

            }
        }

        public async static Task<bool> AddLatestComment(SnsFeedComment comment)
        {
            using (Database db = new Database(DataCenter.SnsDB, kSqliteFlags.SQLITE_OPEN_READWRITE))
            {


                prilalix.Data.Tables.TableSnsLatestComment t = new prilalix.Data.Tables.TableSnsLatestComment();

                Func<Database, BoolResult> del_func = (_db) =>
                {


                    return t.SnsSaveLatest(_db, comment);

                };

                // The transaction result is discarded, so the method returns true whatever the
                // save did.
                var result = await db.WithFunctionalTransaction<bool>(del_func, true);


            }

            return true;
        }

        /// <summary>
        /// Writes the current user's likes to the like-cache table and returns true once the
        /// transaction has run.
        /// </summary>
        public async static Task<bool> SaveMyLikes(List<SnsFeedLike> likes)
        {
            using (Database db = new Database(DataCenter.SnsDB))
            {

                prilalix.Data.Tables.TableSnsFeedLikeCache t = new prilalix.Data.Tables.TableSnsFeedLikeCache();

                Func<Database, BoolResult> like_func = (_db) =>
                {


                     return t.SnsSaveLikesCache(_db,likes);

                };



                await db.WithFunctionalTransaction(like_func, true);


                db.CloseDatabase();

            }

            return true;
        }

        public async static Task<List<SnsFeedLike>> LoadMylikes()
        {
            using (Database db = new Database(DataCenter.SnsDB))
            {
                prilalix.Data.Tables.TableSnsFeedLikeCache t = new prilalix.Data.Tables.TableSnsFeedLikeCache();

                // Reads the like cache directly, without a transaction and without an explicit
                // CloseDatabase call.
                return await t.SelectFeedLikes(db);
            }
        }

        /// <summary>
        /// Merges a page of feeds into the collection based on which bounds were given. With all
        /// four bounds at 0 the collection is replaced. With no max bounds the page is prepended,
        /// with no min bounds it is appended, and with both bounds set, or an empty page, nothing
        /// changes.
        /// </summary>
        public static void RevertFeeds(this FeedCollection feeds, IList<SnsFeed> list_feeds, long min_fid, int min_time, long max_fid, int max_time)
        {
            if (feeds == null)
            {
                return;
            }

            if (max_time == 0 && max_fid == 0 && min_time == 0 && min_fid == 0)
            {

                feeds.Clear();

                if (list_feeds != null)
                {
                    foreach (var item in list_feeds)
                    {
                        feeds.Add(item);
                    }
                }

            }

            else if (list_feeds != null && list_feeds.Count != 0)
            {
                //更新
                if (max_fid == 0 && max_time == 0)
                {
                    // Walking the page backwards and inserting each item at index 0 keeps the
                    // page's order. With page [A, B] and collection [C], inserting B gives [B, C],
                    // then A gives [A, B, C].
                    foreach (var f in list_feeds.Reverse())
                    {

                        feeds.Insert(0, f);

                    }
                }
                else
                {
                    //加载本地的
                    if (min_fid == 0 && min_time == 0)
                    {

                        // Reached when the max bounds are set but the min bounds are 0, so the
                        // page goes after the existing feeds in its own order.
                        foreach (var f in list_feeds)
                        {

                            feeds.Add(f);

                        }
                    }


                }

            }


        }

        public static SnsFeedComment LastFeedComment(this SnsFeedCommentCollection comments)
        {

            // The Comments list inside the collection must not be null; only the outer object is
            // checked.
            if (comments == null || comments.Comments.Count == 0)
            {
                return null;
            }

            return comments.Comments[comments.Comments.Count - 1];
        }

        public static SnsFeedComment FirstFeedComment(this SnsFeedCommentCollection comments)
        {
            // Same rule as LastFeedComment: only the wrapper is checked for null, not its Comments
            // list.
            if (comments == null || comments.Comments.Count == 0)
            {
                return null;
            }

            return comments.Comments[0];
        }

        /// <summary>
        /// Reads back a content serialized into a queued post's Value (SnsFeedContent.Content); an
        /// empty or unreadable value gives an empty content.
        /// </summary>
        public static SnsFeedContent CreateSnsFeedContent(FeedType type, string value)
        {
            var content = new SnsFeedContent();
            if (!string.IsNullOrWhiteSpace(value))
            {
                // The value is parsed into a dictionary first, and SnsSerialize fills the content
                // only when parsing succeeds.
                var dict = Json.JsonParser.FromJson(value);
                if (dict != null)
                {
                    SnsSerialize.Deserialize(content, dict);
                }
            }
            // Text posts drop any images the serialized value held, whatever the JSON contained.
            if (type == FeedType.kText)
            {
                content.Images = null;
            }
            return content;
        }

        /// <summary>
        /// Opens the local files of the images of a queued post (its serialized content); images
        /// whose file is gone are left out, images already uploaded are kept without a file.
        /// </summary>
        public static async Task<IList<FeedImageFile>> LoadFeedImage(string value)
        {
            var result = new List<FeedImageFile>();
            // Passing kImage keeps the images, which a kText type would have cleared.
            var content = CreateSnsFeedContent(FeedType.kImage, value);
            if (content.Images == null)
            {
                return result;
            }
            foreach (var media in content.Images)
            {
                // Media that are not already SnsFeedImage are copied into a new SnsFeedImage with
                // the same url, local path, Md5, name and size.
                var image = media as SnsFeedImage ?? new SnsFeedImage { Url = media.Url, LocalUploadFilePath = media.LocalUploadFilePath, Md5 = media.Md5, FileName = media.FileName, FileSize = media.FileSize };
                // With no local path the image is kept, with a null stream, only if it has a Url;
                // otherwise it is left out.
                if (string.IsNullOrWhiteSpace(image.LocalUploadFilePath))
                {
                    if (!string.IsNullOrWhiteSpace(image.Url))
                        result.Add(new FeedImageFile(image, null));
                    continue;
                }
                var stream = await FileUtil.ReadRandomAccessStreamFromPath(image.LocalUploadFilePath);
                if (stream == null)
                {
                    continue;
                }
                // The stored size is replaced with the size of the opened stream, cast to int.
                image.FileSize = (int)stream.Size;
                result.Add(new FeedImageFile(image, stream));
            }
            return result;
        }

        /// <summary>
        /// A content holding the given images, to be posted.
        /// </summary>
        public static SnsFeedContent CreateFeedImages(IList<FeedImageFile> images)
        {
            var content = new SnsFeedContent();
            if (images != null && images.Count > 0)
            {
                // Each file's Image becomes one SnsFeedMedia, in the same order. A null or empty
                // list leaves Images at its default.
                content.Images = images.Select(i => (SnsFeedMedia)i.Image).ToList();
            }
            return content;
        }

        /// <summary>
        /// Asks the server how many feeds of my friends are unread and keeps the count.
        /// </summary>
        private static async Task CheckSnsFeedUnread()
        {
            var service = DataCenter.GetService<SnsService>();
            if (service == null)
            {
                return;
            }
            // The count is stored only on kSuccess. A null result or an error leaves the previous
            // UnreadFeedsCount in place.
            var result = await SnsProtocol.GetUnreadFeedsCount() as GetUnreadFeedsCountResult;
            if (result != null && result.SnsError == SnsError.kSuccess)
            {
                service.DataSet.UnreadFeedsCount = result.UnreadCount;
            }
        }
    }
}
