/*
 * Keeps a local copy of the user's liked feeds. SnsSaveLikesCache clears the mylikes table and
 * writes the given list, so the table always matches the last list saved. SelectFeedLikes reads
 * every row back into SnsFeedLike objects through their FromDB.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using prilalix.Data.Databases;
using prilalix.Service.Sns.DB;

namespace prilalix.Data.Tables
{
    /// <summary>
    /// My likes as the server last listed them (the "mylikes" table).
    /// </summary>
    public class TableSnsFeedLikeCache
    {
        public static readonly string kSQLCreate = @"CREATE TABLE IF NOT EXISTS mylikes(serial INTEGER PRIMARY KEY, 
                            id INTEGER, fid INTEGER UNIQUE,invalid INTEGER,timetag INTEGER,param TEXT)";

        /// <summary>
        /// Replaces the list; likes marked invalid are left out.
        /// </summary>
        public BoolResult SnsSaveLikesCache(Database db, List<SnsFeedLike> likes)
        {
            // The old rows are deleted before any insert, so a null list leaves the table empty
            // and still succeeds.
            if (!db.Execute(kSQLCreate) || !db.Execute("DELETE FROM mylikes"))
                return BoolResult.False;
            if (likes == null)
                return BoolResult.True;
            foreach (var like in likes)
            {
                // Because invalid likes are skipped, the invalid column is always written as
                // false. fid is UNIQUE, so if two likes share a feed only the later one is kept.
                if (like == null || like.Invalid)
                    continue;
                // The first failed insert returns false and leaves the rows inserted so far in
                // place.
                if (!db.Execute("INSERT OR REPLACE INTO mylikes(serial, id, fid, invalid, timetag, param) VALUES (NULL,?,?,?,?,?)",
                    like.Cid, like.Fid, like.Invalid, prilalix.Common.Utilities.Utils.ToTicks(like.Timetag), string.Empty))
                    return BoolResult.False;
            }
            return BoolResult.True;
        }

        public Task<List<SnsFeedLike>> SelectFeedLikes(Database db)
        {
            var likes = new List<SnsFeedLike>();
            // A null result from Query gives an empty list. The Task is already completed, so
            // nothing runs asynchronously.
            var rows = db.Query("SELECT * FROM mylikes");
            if (rows != null)
            {
                foreach (var row in rows)
                {
                    var like = new SnsFeedLike();
                    like.FromDB(row);
                    likes.Add(like);
                }
            }
            return Task.FromResult(likes);
        }
    }
}
