/*
 * Holds one feed as a flat row: the feed id, the poster, an int timestamp, the content already
 * serialized to bytes, and four counters. The copy constructor lets a subclass such as the draft
 * row start from an existing feed row.
 */
using prilalix.Data;

namespace prilalix.Service.Sns.DB
{
    public class SnsDBFeed
    {
        public long Fid { get; set; }
        public Snser Snser { get; set; }
        public int Timetag { get; set; }
        public byte[] FeedContent { get; set; }
        public int CommentCount { get; set; }
        public int LikeCount { get; set; }
        public int ReadCount { get; set; }
        public int ShareCount { get; set; }

        public SnsDBFeed()
        {

        }

        /// <summary>
        /// This is a shallow copy: the FeedContent array and the Snser reference stay shared with
        /// the source, so changing the bytes of one changes the other.
        /// </summary>
        public SnsDBFeed(SnsDBFeed feed)
        {
            Fid = feed.Fid;
            Snser = feed.Snser;
            Timetag = feed.Timetag;
            FeedContent = feed.FeedContent;
            CommentCount = feed.CommentCount;
            LikeCount = feed.LikeCount;
            ReadCount = feed.ReadCount;
            ShareCount = feed.ShareCount;
        }
    }
}
