/*
 * Remembers a single comment in a table laid out like the comments table, so the save reuses
 * TableSnsFeedComment.CommentValues and the read uses SnsFeedComment.FromDB.
 */
using prilalix.Data.Databases;
using prilalix.Service.Sns.DB;

namespace prilalix.Data.Tables
{
    /// <summary>
    /// The newest notice already seen (the one-row "comments_last" table).
    /// </summary>
    public class TableSnsLatestComment
    {
        public static readonly string kSQLCreate = @"CREATE TABLE IF NOT EXISTS comments_last(serial INTEGER PRIMARY KEY, 
                            id INTEGER UNIQUE, fid INTEGER, uid TEXT,utype INTEGER,nick TEXT,timetag INTEGER,
                            content TEXT, replyid TEXT,replytype INTEGER,replynick TEXT ,type INTEGER,audio TEXT, 
                            icon TEXT, param TEXT)";

        /// <summary>
        /// Succeeds with the stored comment as its value; fails when none is stored.
        /// </summary>
        public BoolResult SnsSelectLatest(Database db)
        {
            // The create statement runs on reads too, so the first read on a new database finds an
            // empty table and returns false.
            if (!db.Execute(kSQLCreate))
                return BoolResult.False;
            // The save path keeps at most one row; ordering by timetag and taking one row would
            // still pick the newest if there were more.
            var rows = db.Query("SELECT * FROM comments_last ORDER BY timetag DESC LIMIT 1");
            if (rows == null || rows.Count == 0)
                return BoolResult.False;
            var comment = new SnsFeedComment();
            comment.FromDB(rows[0]);
            // The comment is carried as the result's value, and callers read it from there.
            return new BoolResult(true, comment);
        }

        /// <summary>
        /// Replaces the stored comment.
        /// </summary>
        public BoolResult SnsSaveLatest(Database db, SnsFeedComment comment)
        {
            if (comment == null || comment.Snser == null)
                return BoolResult.False;
            // Deleting first is what keeps the table to one row. If the delete fails, nothing is
            // inserted.
            if (!db.Execute(kSQLCreate) || !db.Execute("DELETE FROM comments_last"))
                return BoolResult.False;
            return db.Execute("INSERT OR REPLACE INTO comments_last(serial,id,fid,uid,utype,nick,timetag,content," +
                "replyid,replytype,replynick,type,audio,icon,param) VALUES (NULL,?,?,?,?,?,?,?,?,?,?,?,?,?,?)",
                TableSnsFeedComment.CommentValues(comment.Cid, comment));
        }
    }
}
