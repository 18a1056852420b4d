// Part of stubs/ZXing, the adapter that stands in for ZXing.Net's Windows Runtime build (the ZXing
// API the app was written against: WriteableBitmap in, PixelData out), which no package here serves
// for this target; the work is done by the ZXing.Net 0.16.11 package (alias ZXingNet).
// BarcodeFormat: the symbologies the app asks for.
namespace ZXing
{
    public enum BarcodeFormat
    {
        QR_CODE,
    }
}
