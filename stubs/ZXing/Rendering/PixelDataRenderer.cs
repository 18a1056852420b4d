// Part of stubs/ZXing, the adapter that stands in for ZXing.Net's Windows Runtime build (see
// ../BarcodeFormat.cs). PixelDataRenderer: has the ZXing.Net package's renderer paint each dark module
// in Foreground and the rest white, as BGRA pixels.
extern alias ZXingNet;

using Windows.UI;
using ZXing.Common;
using Lib = ZXingNet::ZXing;

namespace ZXing.Rendering
{
    public sealed class PixelDataRenderer : IBarcodeRenderer
    {
        public PixelDataRenderer()
        {
            Foreground = Color.FromArgb(255, 0, 0, 0);
        }

        public Color Foreground { get; set; }

        public PixelData Render(BitMatrix matrix, BarcodeFormat format, string content, EncodingOptions options)
        {
            var renderer = new Lib.Rendering.PixelDataRenderer
            {
                Foreground = new Lib.Rendering.PixelDataRenderer.Color(Foreground.A << 24 | Foreground.R << 16 | Foreground.G << 8 | Foreground.B),
                Background = Lib.Rendering.PixelDataRenderer.Color.White,
            };
            var data = renderer.Render(matrix.Library, BarcodeReader.ToLibrary(format), content);
            return new PixelData(data.Width, data.Height, data.Pixels);
        }
    }
}
