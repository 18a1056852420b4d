// Part of stubs/ZXing, the adapter that stands in for ZXing.Net's Windows Runtime build (see
// BarcodeFormat.cs). BarcodeWriter: encodes a text as a barcode of Format, sized by Options, with
// the ZXing.Net package's encoder, and has Renderer turn the modules into pixels.
extern alias ZXingNet;

using System;
using ZXing.Common;
using ZXing.Rendering;
using Lib = ZXingNet::ZXing;

namespace ZXing
{
    public sealed class BarcodeWriter
    {
        public BarcodeWriter()
        {
            Options = new EncodingOptions();
            Renderer = new PixelDataRenderer();
        }

        public BarcodeFormat Format { get; set; }

        public EncodingOptions Options { get; set; }

        public IBarcodeRenderer Renderer { get; set; }

        public PixelData Write(string contents)
        {
            if (Renderer == null)
            {
                throw new InvalidOperationException("You have to set a renderer instance.");
            }
            var options = Options ?? new EncodingOptions();
            var encoder = new Lib.BarcodeWriterGeneric
            {
                Format = BarcodeReader.ToLibrary(Format),
                Options = new Lib.Common.EncodingOptions
                {
                    Width = options.Width,
                    Height = options.Height,
                    Margin = options.Margin,
                },
            };
            var matrix = encoder.Encode(contents);
            return Renderer.Render(new BitMatrix(matrix), Format, contents, options);
        }
    }
}
