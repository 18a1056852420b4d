using prilalix.Data.Databases;

namespace prilalix.Data.Tables
{
    /// <summary>
    /// Server comments deleted here whose delete has not reached the server yet (the
    /// "removed_comment_drafts" table).
    /// </summary>
    public class TableDeletedSnsFeedCommentDraft
    {
        public static readonly string Name = "removed_comment_drafts";

        public static readonly string kSQLCreate = @"CREATE TABLE IF NOT EXISTS removed_comment_drafts(serial INTEGER PRIMARY KEY, 
                            id INTEGER UNIQUE, fid INTEGER,iscomment INTEGER)";

        /// <summary>
        /// Negative cids are drafts, never on the server, and are refused.
        /// </summary>
        public BoolResult SnsSaveFeedComment(Database db, long fid, long cid, bool is_comment)
        {
            if (cid < 0)
                return BoolResult.False;
            return db.Execute(new SqlStatement("INSERT OR REPLACE INTO removed_comment_drafts(serial, id, fid, iscomment) VALUES (NULL,?,?,?)",
                new object[] { cid, fid, is_comment }, kSQLCreate));
        }

        public BoolResult SnsRemoveFeedComment(Database db, long fid, long cid)
        {
            return db.Execute(new SqlStatement("DELETE FROM removed_comment_drafts WHERE id = ? AND fid = ?", new object[] { cid, fid }, kSQLCreate));
        }

        public BoolResult SnsRemoveFeedComment(Database db, long fid)
        {
            return db.Execute(new SqlStatement("DELETE FROM removed_comment_drafts WHERE fid = ?", new object[] { fid }, kSQLCreate));
        }
    }
}
