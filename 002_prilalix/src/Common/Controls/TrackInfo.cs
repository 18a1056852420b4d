namespace prilalix.Common.Controls
{
    /// <summary>
    /// The track last handed to the background media player: its tag tells which control or
    /// message owns it, the rest is what a player shows for it.
    /// </summary>
    public class TrackInfo
    {
        public string Tag { get; set; }

        public string Source { get; set; }

        public string Title { get; set; }

        public string Artist { get; set; }

        public string Album { get; set; }

        public string AlbumArt { get; set; }
    }
}
