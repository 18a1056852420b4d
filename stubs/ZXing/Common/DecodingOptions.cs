// Part of stubs/ZXing, the adapter that stands in for ZXing.Net's Windows Runtime build (see
// ../BarcodeFormat.cs). DecodingOptions: the hints BarcodeReader passes to the library's reader.
using System.Collections.Generic;

namespace ZXing.Common
{
    public sealed class DecodingOptions
    {
        /// <summary>
        /// Null lets the reader look for every symbology.
        /// </summary>
        public IList<BarcodeFormat> PossibleFormats { get; set; }

        /// <summary>
        /// Spend more time for a better chance of reading a poor image.
        /// </summary>
        public bool TryHarder { get; set; }
    }
}
