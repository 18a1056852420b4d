/*
 * Writes and deletes feed comments in the comments table. The single save runs the create
 * statement before inserting, so the table need not exist beforehand, and SnsSaveComments just
 * calls SnsSaveComment for each item. CommentValues turns one SnsFeedComment into the fourteen
 * values that follow serial, and TableSnsLatestComment reuses it for its own table, which has the
 * same layout.
 */
using System.Collections.Generic;
using prilalix.Data.Databases;
using prilalix.Service.Sns.Protocol;

namespace prilalix.Data.Tables
{
    /// <summary>
    /// Stored comments and likes of feeds (the "comments" table of the feed database).
    /// </summary>
    public class TableSnsFeedComment
    {
        /// <summary>
        /// Columns id through param are in the order CommentValues fills them. The database assigns
        /// serial as the row key, and id is the unique comment key that replacement acts on.
        /// </summary>
        public static readonly string kSQLCreate = @"CREATE TABLE IF NOT EXISTS comments(serial INTEGER PRIMARY KEY, 
                            id INTEGER UNIQUE, fid INTEGER, uid TEXT,utype INTEGER,nick TEXT,timetag INTEGER,
                            content TEXT, replyid TEXT,replytype INTEGER,replynick TEXT ,type INTEGER,audio TEXT, 
                            icon TEXT, param TEXT)";

        private static readonly string kSQLInsert = "INSERT OR REPLACE INTO comments(serial,id,fid,uid,utype,nick,timetag,content," +
            "replyid,replytype,replynick,type,audio,icon,param) VALUES (NULL,?,?,?,?,?,?,?,?,?,?,?,?,?,?)";

        public BoolResult SnsSaveComment(Database db, SnsFeedComment comment)
        {
            // A comment without a Snser is rejected because CommentValues reads its uid, type,
            // nick and icon.
            if (comment == null || comment.Snser == null)
                return BoolResult.False;
            if (!db.Execute(kSQLCreate))
                return BoolResult.False;
            // Because id is UNIQUE, saving a comment whose Cid is already stored replaces that
            // row, and the NULL serial gives the replacement a new key.
            return db.Execute(kSQLInsert, CommentValues(comment.Cid, comment));
        }

        /// <summary>
        /// Saves each comment; false when any could not be saved.
        /// </summary>
        public BoolResult SnsSaveComments(Database db, IList<SnsFeedComment> comments)
        {
            if (comments == null)
                return BoolResult.False;
            // One failed comment does not stop the loop: the rest are still saved and the overall
            // result becomes false. An empty list returns true.
            bool ok = true;
            foreach (var comment in comments)
            {
                if (!SnsSaveComment(db, comment))
                    ok = false;
            }
            return BoolResult.From(ok);
        }

        public BoolResult SnsRemoveComment(Database db, long cid)
        {
            // Removes by comment id. The create statement is passed along with the delete instead
            // of being run first, as the save path does.
            return db.Execute(new SqlStatement("DELETE FROM comments WHERE id = ?", new object[] { cid }, kSQLCreate));
        }

        public BoolResult SnsRemoveCommentByFid(Database db, long fid)
        {
            // Removes every comment that belongs to the given feed.
            return db.Execute(new SqlStatement("DELETE FROM comments WHERE fid = ?", new object[] { fid }, kSQLCreate));
        }

        /// <summary>
        /// The values of one comment row from id on, in the column order of the comment tables.
        /// </summary>
        internal static object[] CommentValues(object id, SnsFeedComment comment)
        {
            // Without audio the column gets an empty string; otherwise the serialized audio is
            // stored as JSON text.
            string json_audio = string.Empty;
            if (comment.Audio != null)
            {
                json_audio = Json.JsonParser.ToJson(SnsSerialize.Serialize(comment.Audio));
            }
            // With no reply target the three reply columns get an empty uid, the user type and an
            // empty nick.
            var reply = comment.SnserReplyTo;
            return new object[]
            {
                id,
                comment.Fid,
                comment.Snser.Uid,
                (int)comment.Snser.SnserType,
                comment.Snser.Nick,
                prilalix.Common.Utilities.Utils.ToTicks(comment.Timetag),
                comment.Text,
                reply == null ? string.Empty : reply.Uid,
                (int)(reply == null ? SnserType.kSNSerTYpeUser : reply.SnserType),
                reply == null ? string.Empty : reply.Nick,
                (int)comment.FeedCommentType,
                json_audio,
                comment.Snser.IconOriginal,
                string.Empty,
            };
        }
    }
}
