using System.IO;

namespace prilalix.Common.Gif
{
    /// <summary>
    /// One composed frame of an animated GIF: the whole logical screen as it looks while this frame
    /// shows, encoded as a PNG image, and how long it shows.
    /// </summary>
    public class ImageFrame
    {
        public ImageFrame(Stream stream, int delayTime)
        {
            this.Stream = stream;
            this.DelayTime = delayTime;
        }

        /// <summary>
        /// The frame as a PNG image; readers rewind it before each use.
        /// </summary>
        public Stream Stream { get; private set; }

        /// <summary>
        /// Display time in hundredths of a second, as the GIF's graphic control extension gives it
        /// (0 when the frame has none).
        /// </summary>
        public int DelayTime { get; private set; }
    }
}
