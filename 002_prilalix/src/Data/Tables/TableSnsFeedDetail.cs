using prilalix.Data.Databases;

namespace prilalix.Data.Tables
{
    /// <summary>
    /// Rows that belong to one cached feed (its comment and like entries by id), removed together
    /// with the feed.
    /// </summary>
    public class TableSnsFeedDetail
    {
        public static readonly string Name = "sns_feed_detail";

        public static readonly string kSQLCreate = "CREATE TABLE IF NOT EXISTS sns_feed_detail(fid INTEGER, cid INTEGER, type INTEGER, timetag INTEGER, PRIMARY KEY(fid, cid))";

        public SqlStatement KSqlDeleteSnsFeedDetailsByFid(long fid)
        {
            return new SqlStatement("DELETE FROM sns_feed_detail WHERE fid = ?", new object[] { fid }, kSQLCreate);
        }
    }
}
