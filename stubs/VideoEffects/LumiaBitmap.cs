// Stands in for the frame bitmap of the VideoEffects library (camera-frame effects on the Lumia
// Imaging SDK, Windows Phone 8.1; not served by the package registry here): one preview frame as the
// effect hands it to a BitmapVideoAnalyzer, its size and, per plane, the pixel bytes and the row
// stride (Pitch).
using Windows.Foundation;
using Windows.Storage.Streams;

namespace VideoEffects
{
    public sealed class LumiaBitmap
    {
        private readonly IBuffer[] buffers_;
        private readonly int[] pitches_;

        public LumiaBitmap(Size dimensions, IBuffer[] buffers, int[] pitches)
        {
            Dimensions = dimensions;
            buffers_ = buffers;
            pitches_ = pitches;
        }

        public Size Dimensions { get; private set; }

        public IBuffer Buffers(int plane)
        {
            return buffers_[plane];
        }

        public int Pitch(int plane)
        {
            return pitches_[plane];
        }
    }
}
