/*
 * Extends the feed row with the id of a shared feed, and turns a draft row to and from JSON bytes
 * with the data contract serializer. ToJson writes the row as UTF-8 JSON. FromJson reads those
 * bytes back into a new draft instance.
 */
using System;
using System.IO;
using System.Linq;
using System.Runtime.Serialization.Json;
using prilalix.Data;

namespace prilalix.Service.Sns.DB
{
    public class SnsDBFeedDraft : SnsDBFeed
    {
        public SnsDBFeedDraft()
        {

        }
        public SnsDBFeedDraft(SnsDBFeed feed)
            : base(feed)
        {

        }
        /// <summary>
        /// 转发来的MID，只有转发的时候才存这个字段，其他都是0
        /// </summary>
        public long ShareFid { get; set; }

        /// <summary>
        /// The serializer is built from the runtime type, not the declared one, so a subclass
        /// instance is written with its own members. FromJson always reads the result back as
        /// SnsDBFeedDraft.
        /// </summary>
        public static byte[] ToJson(SnsDBFeedDraft feed)
        {
            DataContractJsonSerializer serializer = new DataContractJsonSerializer(feed.GetType());
            using (MemoryStream stream = new MemoryStream())
            {
                serializer.WriteObject(stream, feed);
                return stream.ToArray();
            }
        }

        public static SnsDBFeedDraft FromJson(byte[] json)
        {
            // Null or empty input gives null rather than a serializer exception, so callers must
            // check the result.
            if (json == null || json.Length == 0)
            {
                return null;
            }

            using (MemoryStream stream = new MemoryStream(json))
            {
                DataContractJsonSerializer serializer = new DataContractJsonSerializer(typeof(SnsDBFeedDraft));
                Object obj = serializer.ReadObject(stream);

                // The cast cannot fail here, because the serializer was created for exactly this
                // type.
                return (SnsDBFeedDraft)obj;
            }
        }
    }
}
