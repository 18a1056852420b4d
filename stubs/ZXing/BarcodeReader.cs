// Part of stubs/ZXing, the adapter that stands in for ZXing.Net's Windows Runtime build (see
// BarcodeFormat.cs). BarcodeReader: reads a barcode from a WriteableBitmap or from raw pixel bytes,
// with the hints of Options, through the ZXing.Net package's reader.
extern alias ZXingNet;

using System.Linq;
using System.Runtime.InteropServices.WindowsRuntime;
using Windows.UI.Xaml.Media.Imaging;
using ZXing.Common;
using Lib = ZXingNet::ZXing;

namespace ZXing
{
    public sealed class BarcodeReader
    {
        public BarcodeReader()
        {
            Options = new DecodingOptions();
        }

        public DecodingOptions Options { get; set; }

        /// <summary>
        /// Reads the bitmap's pixels (BGRA, as a WriteableBitmap holds them). Null when no barcode
        /// is found.
        /// </summary>
        public Result Decode(WriteableBitmap bitmap)
        {
            var pixels = bitmap.PixelBuffer.ToArray();
            return Decode(pixels, bitmap.PixelWidth, bitmap.PixelHeight, BitmapFormat.BGRA32);
        }

        /// <summary>
        /// Null when no barcode is found.
        /// </summary>
        public Result Decode(byte[] rawPixels, int width, int height, BitmapFormat format)
        {
            var reader = new Lib.BarcodeReaderGeneric();
            var options = Options ?? new DecodingOptions();
            reader.Options.TryHarder = options.TryHarder;
            if (options.PossibleFormats != null)
            {
                reader.Options.PossibleFormats = options.PossibleFormats.Select(ToLibrary).ToList();
            }
            var result = reader.Decode(rawPixels, width, height, ToLibrary(format));
            return result == null ? null : new Result(result.Text);
        }

        internal static Lib.BarcodeFormat ToLibrary(BarcodeFormat format)
        {
            // QR_CODE is the only member.
            return Lib.BarcodeFormat.QR_CODE;
        }

        private static Lib.RGBLuminanceSource.BitmapFormat ToLibrary(BitmapFormat format)
        {
            switch (format)
            {
                case BitmapFormat.Gray8:
                    return Lib.RGBLuminanceSource.BitmapFormat.Gray8;
                case BitmapFormat.BGRA32:
                    return Lib.RGBLuminanceSource.BitmapFormat.BGRA32;
                case BitmapFormat.RGBA32:
                    return Lib.RGBLuminanceSource.BitmapFormat.RGBA32;
                default:
                    // The library then guesses the layout from the bytes per pixel.
                    return Lib.RGBLuminanceSource.BitmapFormat.Unknown;
            }
        }
    }
}
