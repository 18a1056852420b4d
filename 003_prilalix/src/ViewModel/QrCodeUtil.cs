/*
 * Reads QR codes from bitmaps or raw pixel buffers and renders text into a WriteableBitmap, both
 * through ZXing. Each decode overload builds a reader limited to QR_CODE with TryHarder set,
 * catches any exception, and returns null when nothing is read. The two-bitmap overload tries the
 * second image only when the first yields blank text. The BitmapPixelFormat overload maps the
 * platform format to ZXing's and then calls the byte-array overload. The encode overloads reject
 * blank content or a zero size, render with zero margin, and copy the rendered pixels into a new
 * WriteableBitmap.
 */
using System;
using System.Runtime.InteropServices.WindowsRuntime;
using Windows.Graphics.Imaging;
using Windows.UI.Xaml.Media.Imaging;
using ZXing;
using ZXing.Common;
using ZXing.Rendering;

namespace prilalix.ViewModel
{
    /// <summary>
    /// 二维码工具
    /// </summary>
    public static class QrCodeUtil
    {
        /// <summary>
        /// 解码二维码图像
        /// </summary>
        /// <param name="wb">二维码图像数据</param>
        public static string Decode(WriteableBitmap wb)
        {
            // A null bitmap returns null before any reader is built.
            if (wb == null)
            {
                return null;
            }
            Result result = null;
            try
            {
                // Only QR codes are searched for, and TryHarder makes ZXing spend more effort
                // locating the code.
                var reader = new BarcodeReader
                {
                    Options = new DecodingOptions
                    {
                        PossibleFormats = new[] { ZXing.BarcodeFormat.QR_CODE },
                        TryHarder = true
                    }
                };
                // Decode gives null when no code is found, and thrown errors are caught below, so
                // callers see null in both cases.
                result = reader.Decode(wb);
            }
            catch (Exception)
            {
            }

            return result != null ? result.Text : null;
        }

        /// <summary>
        /// 解析二维码图片数据, 兼容测试版本的二维码处理.
        /// </summary>
        /// <param name="wb">二维码图片数据</param>
        /// <param name="wbx">测试版兼容二维码图片数据</param>
        public static string Decode(WriteableBitmap wb, WriteableBitmap wbx)
        {
            var result = Decode(wb);
            // For example, if wb decodes to null or whitespace and wbx is given, wbx is decoded
            // and its result returned, even if that is null too.
            if (string.IsNullOrWhiteSpace(result) && wbx != null)
            {
                result = Decode(wbx);
            }
            return result;
        }
        
        /// <summary>
        /// 解码二维码图像
        /// </summary>
        /// <param name="bytes">图像像素数据</param>
        /// <param name="width">宽度</param>
        /// <param name="height">高度</param>
        /// <param name="format">像素格式</param>
        public static string Decode(byte[] bytes, int width, int height, BitmapPixelFormat format)
        {
            // Formats other than Bgra8 and Rgba8 become Unknown and are still passed on to the
            // reader.
            var barFormat = ConvertBitmapFormat(format);
            return Decode(bytes, width, height, barFormat);
        }

        /// <summary>
        /// 解码二维码图像
        /// </summary>
        /// <param name="bytes">图像像素数据</param>
        /// <param name="width">宽度</param>
        /// <param name="height">高度</param>
        /// <param name="format">像素格式</param>
        public static string Decode(byte[] bytes, int width, int height, ZXing.BitmapFormat format)
        {
            Result result = null;
            try
            {
                var reader = new BarcodeReader
                {
                    Options = new DecodingOptions
                    {
                        PossibleFormats = new[] { ZXing.BarcodeFormat.QR_CODE },
                        TryHarder = true
                    }
                };
                // The bytes are read as width by height pixels in the stated layout, e.g. four
                // bytes per pixel for BGRA32.
                result = reader.Decode(bytes, width, height, format);
            }
            catch (Exception)
            {
            }
            return result != null ? result.Text : null;
        }

        /// <summary>
        /// 编码
        /// </summary>
        /// <param name="with">二维码宽度</param>
        /// <param name="height">二维码高度</param>
        public static WriteableBitmap Encode(string content, ZXing.BarcodeFormat format, int @with, int height)
        {
            // Only zero sizes are rejected here, so negative values go on to ZXing.
            if (string .IsNullOrWhiteSpace(content) || @with == 0 || height == 0)
            {
                return null;
            }
            // Margin 0 keeps ZXing from adding its own border around the code.
            var coding = new EncodingOptions
            {
                Width = @with,
                Height = height,
                Margin = 0
            };
            var writer = new BarcodeWriter();
            writer.Options = coding;
            writer.Format = format;
            var data = writer.Write(content);
            // The bitmap size comes from the rendered data, not from the requested arguments.
            var wb = new WriteableBitmap(data.Width, data.Heigth);
            // CopyTo is the WindowsRuntime buffer extension, writing the pixel array into the
            // bitmap's buffer.
            data.Pixel.CopyTo(wb.PixelBuffer);
            return wb;
        }

        /// <summary>
        /// 编码
        /// </summary>
        /// <param name="with">二维码宽度</param>
        /// <param name="height">二维码高度</param>
        public static WriteableBitmap Encode(string content, int @with, int height, IBarcodeRenderer render)
        {
            if (string .IsNullOrWhiteSpace(content) || @with ==0 || height == 0)
            {
                return null;
            }
            var coding = new EncodingOptions
            {
                Width = @with,
                Height = height,
                Margin = 0
            };
            var writer = new BarcodeWriter();
            writer.Options = coding;
            // The given renderer produces the pixel data that is copied into the bitmap below, so
            // its output layout must suit a WriteableBitmap.
            writer.Renderer = render;
            writer.Format = ZXing.BarcodeFormat.QR_CODE;
            var data = writer.Write(content);
            var wb = new WriteableBitmap(data.Width, data.Heigth);
            data.Pixel.CopyTo(wb.PixelBuffer);
            return wb;
        }

        
        static readonly BitmapImage image = new BitmapImage();
        

        /// <summary>
        /// 转换二维码像素格式
        /// </summary>
        /// <param name="format">像素格式</param>
        private static ZXing.BitmapFormat ConvertBitmapFormat(BitmapPixelFormat format)
        {
            // Unknown stays the result for any format without a case below.
            var newFormat = ZXing.BitmapFormat.Unknown;
            switch (format)
            {
                case BitmapPixelFormat.Bgra8:
                    newFormat = ZXing.BitmapFormat.BGRA32;
                    break;
                case BitmapPixelFormat.Rgba8:
                    newFormat = ZXing.BitmapFormat.RGBA32;
                    break;
            }
            return newFormat;
        }
    }
}
