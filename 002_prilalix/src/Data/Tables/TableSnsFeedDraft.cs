/*
 * Stores unsent feed drafts, one row per fid, and rebuilds them. SnsSaveFeed flattens a draft into
 * the sixteen columns and lets ToDB serialize the feed content and timetag. CreatePopulateFunc
 * returns the reverse mapping for one query row: fid, author, timetag, content and share fid go
 * through SnsDBFeedDraft.FromDB, and the queue fields are then copied straight from the row. The
 * column names used in both directions must match kSQLCreate.
 */
using System;
using System.Collections.Generic;
using System.Text;
using prilalix.Data.Databases;
using prilalix.Service.Helpers;
using prilalix.Service.Sns.DB;

namespace prilalix.Data.Tables
{
    /// <summary>
    /// Posts waiting to be sent (negative fids), with their content and queue fields.
    /// </summary>
    public class TableSnsFeedDraft
    {
        public static readonly string kSQLCreate = "CREATE TABLE IF NOT EXISTS sns_feed_draft(fid INTEGER PRIMARY KEY, uid TEXT, utype INTEGER, nick TEXT, " +
            "timetag INTEGER, content BLOB, uuid INTEGER, state INTEGER, share_fid INTEGER, text TEXT, type INTEGER, value TEXT, " +
            "timestamp INTEGER, geo_lat REAL, geo_lng REAL, geo_address TEXT)";

        private static readonly string kSQLInsert = "INSERT OR REPLACE INTO sns_feed_draft(fid, uid, utype, nick, timetag, content, uuid, state, share_fid, " +
            "text, type, value, timestamp, geo_lat, geo_lng, geo_address) VALUES (?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?)";

        public Func<IDictionary<string, object>, SnsFeedDraft> CreatePopulateFunc()
        {
            // The row dictionary must contain every column named here, because the indexer is used
            // directly on each one.
            return row =>
            {
                var snser = SnsHelper.CreateSnser(row["uid"] as string, (SnserType)Convert.ToInt32(row["utype"]), row["nick"] as string, null);
                var db_draft = new SnsDBFeedDraft
                {
                    Fid = Convert.ToInt64(row["fid"]),
                    Snser = snser,
                    Timetag = Convert.ToInt32(row["timetag"]),
                    FeedContent = row["content"] as byte[] ?? Encoding.UTF8.GetBytes("{}"),
                    ShareFid = Convert.ToInt64(row["share_fid"]),
                };
                // Only the fields set above go through FromDB; the remaining columns are assigned
                // to the returned draft afterwards.
                var draft = db_draft.FromDB();
                draft.UUID = Convert.ToInt64(row["uuid"]);
                draft.State = (FeedDraftState)Convert.ToInt32(row["state"]);
                draft.Text = row["text"] as string;
                draft.Type = (FeedType)Convert.ToInt32(row["type"]);
                draft.Value = row["value"] as string;
                draft.TimeStamp = Convert.ToInt64(row["timestamp"]);
                draft.GeoLat = Convert.ToDouble(row["geo_lat"]);
                draft.GeoLng = Convert.ToDouble(row["geo_lng"]);
                draft.GeoAddress = row["geo_address"] as string;
                return draft;
            };
        }

        public BoolResult SnsSaveFeed(Database db, SnsFeedDraft draft)
        {
            if (draft == null || draft.Snser == null)
                return BoolResult.False;
            if (!db.Execute(kSQLCreate))
                return BoolResult.False;
            // A draft without FeedContent is saved with NULL content and a timetag of 0. Otherwise
            // ToDB supplies both, so the stored timetag comes from the serialized form rather than
            // from the draft directly.
            byte[] content = null;
            int timetag = 0;
            if (draft.FeedContent != null)
            {
                var row = draft.ToDB();
                content = row.FeedContent;
                timetag = row.Timetag;
            }
            // fid is the primary key and the insert replaces, so saving the same draft again
            // overwrites its row. A null nick is stored as an empty string.
            return db.Execute(kSQLInsert, draft.Fid, draft.Snser.Uid, (int)draft.Snser.SnserType, draft.Snser.Nick ?? string.Empty,
                timetag, content, draft.UUID, (int)draft.State, draft.ShareFid, draft.Text, (int)draft.Type, draft.Value,
                draft.TimeStamp, draft.GeoLat, draft.GeoLng, draft.GeoAddress);
        }

        public BoolResult SnsRemoveFeed(Database db, long fid)
        {
            // Deleting a fid that is not stored still runs a valid DELETE that matches no rows.
            return db.Execute(new SqlStatement("DELETE FROM sns_feed_draft WHERE fid = ?", new object[] { fid }, kSQLCreate));
        }
    }
}
