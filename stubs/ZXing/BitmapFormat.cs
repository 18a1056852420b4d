// Part of stubs/ZXing, the adapter that stands in for ZXing.Net's Windows Runtime build (see
// BarcodeFormat.cs). BitmapFormat: the layout of raw pixel bytes given to BarcodeReader.Decode.
namespace ZXing
{
    public enum BitmapFormat
    {
        Unknown,
        Gray8,
        BGRA32,
        RGBA32,
    }
}
