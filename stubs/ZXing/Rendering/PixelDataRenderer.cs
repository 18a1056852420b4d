// Part of stubs/ZXing, the adapter that stands in for ZXing.Net's Windows Runtime build (see
// ../BarcodeFormat.cs). PixelDataRenderer: paints each dark module in Foreground and the rest white,
// as BGRA pixels.
using Windows.UI;
using ZXing.Common;

namespace ZXing.Rendering
{
    public sealed class PixelDataRenderer : IBarcodeRenderer
    {
        private static readonly Color Background = Color.FromArgb(255, 255, 255, 255);

        public PixelDataRenderer()
        {
            Foreground = Color.FromArgb(255, 0, 0, 0);
        }

        public Color Foreground { get; set; }

        public PixelData Render(BitMatrix matrix, BarcodeFormat format, string content, EncodingOptions options)
        {
            int width = matrix.Width;
            int height = matrix.Height;
            var pixels = new byte[width * height * 4];
            int offset = 0;
            for (int y = 0; y < height; y++)
            {
                for (int x = 0; x < width; x++)
                {
                    var color = matrix[x, y] ? Foreground : Background;
                    pixels[offset++] = color.B;
                    pixels[offset++] = color.G;
                    pixels[offset++] = color.R;
                    pixels[offset++] = color.A;
                }
            }
            return new PixelData(width, height, pixels);
        }
    }
}
