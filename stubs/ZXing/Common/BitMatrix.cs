// Part of stubs/ZXing, the adapter that stands in for ZXing.Net's Windows Runtime build (see
// ../BarcodeFormat.cs). BitMatrix: the encoded barcode as BarcodeWriter hands it to a renderer: the
// library's matrix, one bit per output pixel (true = dark).
extern alias ZXingNet;

using Lib = ZXingNet::ZXing;

namespace ZXing.Common
{
    public sealed class BitMatrix
    {
        private readonly Lib.Common.BitMatrix matrix_;

        internal BitMatrix(Lib.Common.BitMatrix matrix)
        {
            matrix_ = matrix;
        }

        /// <summary>The library's matrix, which the library's renderer paints.</summary>
        internal Lib.Common.BitMatrix Library
        {
            get { return matrix_; }
        }
    }
}
