// Part of stubs/ZXing, the adapter that stands in for ZXing.Net's Windows Runtime build (see
// BarcodeFormat.cs). Result: what BarcodeReader read from a barcode.
namespace ZXing
{
    public sealed class Result
    {
        internal Result(string text)
        {
            Text = text;
        }

        public string Text { get; private set; }
    }
}
