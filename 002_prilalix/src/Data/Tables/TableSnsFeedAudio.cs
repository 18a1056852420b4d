using System;
using prilalix.Data.Databases;

namespace prilalix.Data.Tables
{
    /// <summary>
    /// Which voice comments were played, by url (the "audio" table of the audio database).
    /// </summary>
    public class TableSnsFeedAudio
    {
        public static readonly string Name = "audio";

        public static readonly string kSQLCreate = "CREATE TABLE IF NOT EXISTS audio('url' TEXT PRIMARY KEY, 'hasReaded' BOOLEAN)";

        /// <summary>
        /// True when the url is stored as played; an unknown url counts as not played.
        /// </summary>
        public BoolResult SnsAudioHasReaded(Database db, string url)
        {
            if (!db.Execute(kSQLCreate))
                return BoolResult.False;
            var rows = db.Query("SELECT hasReaded FROM audio WHERE url = ?", url);
            bool played = rows != null && rows.Count > 0 && rows[0]["hasReaded"] != null && Convert.ToInt64(rows[0]["hasReaded"]) != 0;
            return BoolResult.From(played);
        }

        public BoolResult SnsAuidoSaveReaded(Database db, string url, bool has_readed)
        {
            return db.Execute(new SqlStatement("INSERT OR REPLACE INTO audio(url, hasReaded) VALUES (?, ?)", new object[] { url, has_readed }, kSQLCreate));
        }
    }
}
