using prilalix.Common.Utilities;

namespace prilalix.Data
{
    /// <summary>
    /// A notice as the notice list pages it: the commenter's id, the time in unix seconds and the
    /// comment's id.
    /// </summary>
    public class SnsNotice
    {
        public SnsNotice(SnsFeedComment comment)
        {
            Uid = comment.Snser == null ? null : comment.Snser.Uid;
            Cmt_time = Utils.ToTicks(comment.Timetag);
            Cmt_id = comment.Cid;
        }

        public string Uid { get; private set; }
        public int Cmt_time { get; private set; }
        public long Cmt_id { get; private set; }
    }
}
