// Part of stubs/ZXing, the adapter that stands in for ZXing.Net's Windows Runtime build (see
// ../BarcodeFormat.cs). BitMatrix: the encoded barcode as BarcodeWriter hands it to a renderer, one
// bit per output pixel (true = dark), read from the library's matrix.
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

        public int Width
        {
            get { return matrix_.Width; }
        }

        public int Height
        {
            get { return matrix_.Height; }
        }

        public bool this[int x, int y]
        {
            get { return matrix_[x, y]; }
        }
    }
}
