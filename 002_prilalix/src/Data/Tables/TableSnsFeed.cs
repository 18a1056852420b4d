/*
 * Holds the SQL and the row mapping for the cached feed table. SnsSaveFeed creates the table and
 * index on demand and writes one feed, and SnsSaveFeeds repeats that over a list.
 * CreatePopulateFunc turns rows read back through SQLiteDataLoader into feeds, and the KSql
 * methods build parameterized deletes. Column order in kSQLInsert must match the argument order in
 * SnsSaveFeed.
 */
using System;
using System.Collections.Generic;
using prilalix.Data.Databases;
using prilalix.Service.Helpers;
using prilalix.Service.Sns.DB;

namespace prilalix.Data.Tables
{
    /// <summary>
    /// The cached feeds, one row per feed (by fid), filed under the sid of their author. The body
    /// is kept as the same UTF-8 JSON bytes as in the feed database.
    /// </summary>
    public class TableSnsFeed
    {
        public static readonly string Name = "sns_feed";

        public static readonly string kSql_sid = "sid";

        public static readonly string kSQLCmdSelectDefault = "fid, sid, uid, utype, nick, timetag, content, cc, lc, rc, sc, restrict_relation";

        public static readonly string kSQLCreate = "CREATE TABLE IF NOT EXISTS sns_feed(fid INTEGER PRIMARY KEY, sid TEXT, uid TEXT, utype INTEGER, nick TEXT, " +
            "timetag INTEGER, content BLOB, cc INTEGER, lc INTEGER, rc INTEGER, sc INTEGER, restrict_relation INTEGER)";

        /// <summary>
        /// The (sid, fid) index lets lookups by sid find their feeds, ordered by fid, without
        /// scanning the table.
        /// </summary>
        private static readonly string kSQLCreateIndex = "CREATE INDEX IF NOT EXISTS sns_feed_sidindex ON sns_feed(sid, fid)";

        private static readonly string kSQLInsert = "INSERT OR REPLACE INTO sns_feed(fid, sid, uid, utype, nick, timetag, content, cc, lc, rc, sc, restrict_relation) " +
            "VALUES (?,?,?,?,?,?,?,?,?,?,?,?)";

        /// <summary>
        /// Builds a feed from a row read with kSQLCmdSelectDefault (or *).
        /// </summary>
        public Func<IDictionary<string, object>, SnsFeed> CreatePopulateFunc()
        {
            // Every column is read through the dictionary indexer, so a query missing one of them
            // throws KeyNotFoundException; Convert turns a NULL column into 0.
            return row =>
            {
                var db_feed = new SnsDBFeed();
                db_feed.Fid = Convert.ToInt64(row["fid"]);
                db_feed.Snser = SnsHelper.CreateSnser(row["uid"] as string, (SnserType)Convert.ToInt32(row["utype"]), row["nick"] as string, null);
                db_feed.Timetag = Convert.ToInt32(row["timetag"]);
                db_feed.FeedContent = row["content"] as byte[];
                db_feed.CommentCount = Convert.ToInt32(row["cc"]);
                db_feed.LikeCount = Convert.ToInt32(row["lc"]);
                db_feed.ReadCount = Convert.ToInt32(row["rc"]);
                db_feed.ShareCount = Convert.ToInt32(row["sc"]);
                // A row without a usable author or body yields null, which LoadEntityListAsync
                // drops from its list.
                if (db_feed.Snser == null || db_feed.FeedContent == null)
                    return null;
                var feed = db_feed.ToFeed();
                // NULL or 0 reads as false, and any other number as true.
                feed.RestrictRelation = row["restrict_relation"] != null && Convert.ToInt64(row["restrict_relation"]) != 0;
                return feed;
            };
        }

        public BoolResult SnsSaveFeed(Database db, SnsFeed feed)
        {
            if (feed == null || feed.Snser == null)
                return BoolResult.False;
            // The table and index are created on every save so the first save works on a fresh
            // database; IF NOT EXISTS makes later runs do nothing.
            if (!db.Execute(kSQLCreate) || !db.Execute(kSQLCreateIndex))
                return BoolResult.False;
            var row = feed.ToDB();
            // fid is the primary key, so saving a feed again replaces its earlier row; a null nick
            // is stored as empty text.
            return db.Execute(kSQLInsert, row.Fid, feed.Snser.Sid, row.Snser.Uid, (int)row.Snser.SnserType, row.Snser.Nick ?? string.Empty,
                row.Timetag, row.FeedContent, row.CommentCount, row.LikeCount, row.ReadCount, row.ShareCount, feed.RestrictRelation);
        }

        /// <summary>
        /// Saves each feed; false when any of them could not be saved.
        /// </summary>
        public BoolResult SnsSaveFeeds(Database db, IList<SnsFeed> feeds)
        {
            if (feeds == null)
                return BoolResult.False;
            // The loop does not stop at a failure, so the remaining feeds are still saved; a null
            // entry counts as a failure and an empty list gives true.
            bool ok = true;
            foreach (var feed in feeds)
            {
                if (!SnsSaveFeed(db, feed))
                    ok = false;
            }
            return BoolResult.From(ok);
        }

        public SqlStatement KSqlDeleteSnsFeedById(long fid)
        {
            return new SqlStatement("DELETE FROM sns_feed WHERE fid = ?", new object[] { fid }, kSQLCreate);
        }

        public SqlStatement KSqlDeleteSnsFeeds(List<long> fids)
        {
            var marks = new List<string>();
            var args = new List<object>();
            foreach (var fid in fids)
            {
                // One "?" per id keeps the ids as bound arguments, so ids 5 and 9 give "DELETE
                // FROM sns_feed WHERE fid IN (?,?)" with arguments 5 and 9; fids must not be null.
                marks.Add("?");
                args.Add(fid);
            }
            return new SqlStatement("DELETE FROM sns_feed WHERE fid IN (" + string.Join(",", marks) + ")", args, kSQLCreate);
        }
    }
}
