/*
 * Holds the values of a PNG header: pixel width and height plus its five one-byte format fields.
 */
#pragma warning disable 1591

namespace System.Windows.Media.Imaging
{
    internal sealed class PngHeader
    {
        public int Width;

        public int Height;

        public byte BitDepth;

        public byte ColorType;

        public byte CompressionMethod;

        public byte FilterMethod;

        public byte InterlaceMethod;
    }
}
