// Part of stubs/ZXing, the adapter that stands in for ZXing.Net's Windows Runtime build (see
// ../BarcodeFormat.cs). PixelData: a rendered barcode, Width x Heigth pixels of 4 bytes (B, G, R, A)
// in Pixel, row by row, the layout of a WriteableBitmap's buffer. The member names are those the app
// reads (QrCodeUtil).
namespace ZXing.Rendering
{
    public sealed class PixelData
    {
        internal PixelData(int width, int height, byte[] pixels)
        {
            Width = width;
            Heigth = height;
            Pixel = pixels;
        }

        public int Width { get; private set; }

        public int Heigth { get; private set; }

        public byte[] Pixel { get; private set; }
    }
}
