using System.Collections.Generic;
using prilalix.Data.Databases;

namespace prilalix.Data.Tables
{
    /// <summary>
    /// Comments and likes not yet sent (the "comments_draft" table). A draft's Cid is its row id
    /// negated, so drafts never meet server comment ids.
    /// </summary>
    public class TableSnsFeedCommentDraft
    {
        public static readonly string kSQLCreate = @"CREATE TABLE IF NOT EXISTS comments_draft(id INTEGER PRIMARY KEY, fid INTEGER, uid TEXT,utype INTEGER,nick TEXT,timetag INTEGER, 
                            content TEXT, replyid TEXT,replytype INTEGER,replynick TEXT ,type INTEGER,audio TEXT, 
                            icon TEXT, param TEXT)";

        private static readonly string kSQLInsert = "INSERT OR REPLACE INTO comments_draft(id,fid,uid,utype,nick,timetag,content," +
            "replyid,replytype,replynick,type,audio,icon,param) VALUES (?,?,?,?,?,?,?,?,?,?,?,?,?,?)";

        /// <summary>
        /// Stores the draft and gives it its (negative) Cid. A second like draft on the same feed
        /// by the same user is refused.
        /// </summary>
        public BoolResult SnsSaveComment(Database db, SnsFeedComment comment)
        {
            if (comment == null || comment.Snser == null)
                return BoolResult.False;
            if (!db.Execute(kSQLCreate))
                return BoolResult.False;
            if (comment.FeedCommentType == FeedCommentType.kCommentTypeLike)
            {
                var rows = db.Query("SELECT id FROM comments_draft WHERE fid = ? AND uid = ? AND type = ?",
                    comment.Fid, comment.Snser.Uid, (int)comment.FeedCommentType);
                if (rows != null && rows.Count > 0)
                    return BoolResult.False;
            }
            object id = comment.Cid < 0 ? (object)(-comment.Cid) : null;
            if (!db.Execute(kSQLInsert, TableSnsFeedComment.CommentValues(id, comment)))
                return BoolResult.False;
            comment.Cid = -db.LastInsertRowId;
            return BoolResult.True;
        }

        public BoolResult SnsRemoveComment(Database db, long cid)
        {
            return db.Execute(new SqlStatement("DELETE FROM comments_draft WHERE id = ?", new object[] { -cid }, kSQLCreate));
        }
    }
}
