// Part of stubs/ZXing, the adapter that stands in for ZXing.Net's Windows Runtime build (see
// ../BarcodeFormat.cs). EncodingOptions: the size in pixels and the quiet zone (Margin, in modules)
// that BarcodeWriter asks the library's encoder for.
namespace ZXing.Common
{
    public sealed class EncodingOptions
    {
        public int Width { get; set; }

        public int Height { get; set; }

        public int Margin { get; set; }
    }
}
