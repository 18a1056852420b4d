namespace prilalix.Data
{
    /// <summary>
    /// Kind of a queued post: text only, with images, or with other content (voice, emoticon,
    /// share, forward).
    /// </summary>
    public enum FeedType
    {
        kText = 0,
        kImage = 1,
        kOther = 2,
    }
}
