// Part of stubs/ZXing, the adapter that stands in for ZXing.Net's Windows Runtime build (see
// ../BarcodeFormat.cs). IBarcodeRenderer: turns the encoded matrix into the pixels BarcodeWriter
// returns.
using ZXing.Common;

namespace ZXing.Rendering
{
    public interface IBarcodeRenderer
    {
        PixelData Render(BitMatrix matrix, BarcodeFormat format, string content, EncodingOptions options);
    }
}
