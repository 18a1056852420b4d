/*
 * Builds one stacked image from several picture files. Each picture is decoded, scaled to a common
 * size and copied into a shared Bgra8 byte buffer. Each one is shifted one step down and one step
 * left per index and framed by a transparent border. Merge returns the result as a
 * WriteableBitmap; CreateMergedFileAsync encodes it as PNG into a temporary file and then moves
 * that file to the destination; MergeFilesAsync runs the latter on the thread pool.
 * RenderImageBuffer must run for indexes in increasing order over one buffer, because each later
 * picture and its frame overwrite whatever they cover of earlier ones.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Windows.Graphics.Imaging;
using Windows.Storage;
using Windows.Storage.Streams;
using Windows.UI.Xaml.Media.Imaging;
using prilalix.Service.Helpers;
using Windows.Graphics.Display;
namespace prilalix.Common.Utilities
{
    /// <summary>
    /// Has only static members; both merge paths share the canvas size formula, the render loop and
    /// the PNG encoding steps.
    /// </summary>
    class ImageMergeUtil
    {
        /// <summary>
        /// Thickness in pixels of the transparent frame drawn around each picture.
        /// </summary>
        private static readonly int BoarderWidth = 3;
        /// <summary>
        /// Bytes per Bgra8 pixel: blue, green, red, alpha.
        /// </summary>
        private static readonly int ColorSize = 4;
        /// <summary>
        /// Smallest step between stacked pictures; smaller requested offsets are raised to this.
        /// </summary>
        private static readonly int MinDefaultImageOffest = 16;

        /// <summary>
        /// 按照指定的展示参数生成图片，返回拼接后的整图
        /// </summary>
        /// <param name="files">文件路径列表</param>
        /// <param name="offset">堆叠单位偏移量，最小为16像素</param>
        /// <param name="width">展示区域宽度，默认为文件的宽度</param>
        /// <param name="height">展示区域高度，默认为文件的高度</param>
        static async Task<WriteableBitmap> Merge(List<string> files, int offset, int width = 0, int height = 0)
        {
            if (offset < MinDefaultImageOffest)  // <16px offset.
            {
                offset = MinDefaultImageOffest;
            }

            // When either size is missing, both come from the first file, and every file is then
            // scaled to that size.
            if (width == 0 || height == 0)
            {
                var firstDecoder = await GetBitmapDecoder(files[0]);
                width = (int)firstDecoder.PixelWidth;
                height = (int)firstDecoder.PixelHeight;
            }

            // Each extra picture adds one step plus one border width, with at least two border
            // widths in all, e.g. width 100, 3 files, offset 16: 100 + 2 * 19 = 138.
            var total_width = width + (files.Count - 1) * offset + Math.Max(files.Count - 1, 2) * BoarderWidth;
            var total_height = height + (files.Count - 1) * offset + Math.Max(files.Count - 1, 2) * BoarderWidth;
            // The new array is all zeros, so any area no picture covers stays fully transparent
            // under straight alpha.
            var output = new byte[total_width * total_height * ColorSize];
            //调用系统API从底部往上修改图片
            for (int i = 0; i < files.Count; i++)
            {
                await RenderImageBuffer(files[i], output, i, offset, total_width, files.Count, width, height);
            }

            var stream = new InMemoryRandomAccessStream();
            // Merge takes its DPI from the current view, while CreateMergedFileAsync receives it
            // from the caller.
            float dpi = DisplayInformation.GetForCurrentView().LogicalDpi;
            BitmapEncoder encoder = await BitmapEncoder.CreateAsync(BitmapEncoder.PngEncoderId, stream);
            encoder.SetPixelData(
                    Windows.Graphics.Imaging.BitmapPixelFormat.Bgra8,
                     Windows.Graphics.Imaging.BitmapAlphaMode.Straight,
                     (uint)total_width, (uint)total_height, dpi, dpi, output);
            await encoder.FlushAsync();
            var mergedfile = new WriteableBitmap(total_width, total_height);
            // After FlushAsync the stream position is at the end, so it is rewound for SetSource
            // to read the PNG from its first byte.
            stream.Seek(0);
            mergedfile.SetSource(stream);
            return mergedfile;
        }

        public static async Task<bool> MergeFilesAsync(List<string> files, int offset, int width, int height,
                                                 string temp_path, string destFile, float dpi)
        {

            // Task.Run moves the decoding, pixel loops and file writing off the calling thread.
            return await Task.Run(async () =>
            {
                return await CreateMergedFileAsync(files, offset, width, height, temp_path, destFile, dpi);
            });

        }

        public static async Task<bool> CreateMergedFileAsync(List<string> files, int offset, int width, int height,
                                                            string temp_path, string destFile, float dpi)
        {
            // Both paths are required, so blank ones fail before any work is done.
            if (string.IsNullOrWhiteSpace(temp_path) || string.IsNullOrWhiteSpace(destFile))
            {
                return false;
            }

            bool ret = false;
            try
            {
                // An existing destination is never overwritten; the call returns false instead.
                if (await StoreFolderAccess.LocalUserFolder.IsFileExistAsync(destFile))
                {
                    return false;
                }

                if (offset < MinDefaultImageOffest)  // <16px offset.
                {
                    offset = MinDefaultImageOffest;
                }

                // Same layout as Merge: each extra file adds offset + BoarderWidth in both
                // directions, with at least two border widths in all.
                var total_width = width + (files.Count - 1) * offset + Math.Max(files.Count - 1, 2) * BoarderWidth;
                // Unlike Merge, width and height are not read from the first file here.
                var total_height = height + (files.Count - 1) * offset + Math.Max(files.Count - 1, 2) * BoarderWidth;
                var output = new byte[total_width * total_height * ColorSize];
                //调用系统API从底部往上修改图片
                for (int i = 0; i < files.Count; i++)
                {
                    await RenderImageBuffer(files[i], output, i, offset, total_width, files.Count, width, height);
                }
                {
                    // The PNG is written to the temporary path first, replacing any file already
                    // there.
                    var tmpFile = await StoreFolderAccess.LocalUserFolder.CreateFileAsync(temp_path, CreationCollisionOption.ReplaceExisting);
                    using (IRandomAccessStream stream = await tmpFile.OpenAsync(FileAccessMode.ReadWrite))
                    {
                        BitmapEncoder encoder = await BitmapEncoder.CreateAsync(BitmapEncoder.PngEncoderId, stream);
                        encoder.SetPixelData(
                                Windows.Graphics.Imaging.BitmapPixelFormat.Bgra8,
                                 Windows.Graphics.Imaging.BitmapAlphaMode.Straight,
                                 (uint)total_width, (uint)total_height, (double)dpi, (double)dpi, output);
                        await encoder.FlushAsync();
                    }
                    // The move runs only after the using block has disposed the stream, so the
                    // encoded file is complete and no longer open.
                    await StoreFileAccess.MoveFileAsync(temp_path, destFile);
                }
                ret = true;
            }
            catch (Exception ex)
            {
                // Any exception from decoding, writing or moving is logged with the destination
                // and reported as false.
                LogHelper.LogApp("CreateMergedFile failed,Message:{0},{1}", ex.Message, destFile);
            }
            return ret;
        }

        #region helperclass

        private static async Task<BitmapDecoder> GetBitmapDecoder(string filePath)
        {
            var storageFile = await StorageFile.GetFileFromPathAsync(filePath);
            IRandomAccessStream stream = await storageFile.OpenAsync(FileAccessMode.Read);
            // The decoder detects the image format from the stream contents.
            return await BitmapDecoder.CreateAsync(stream);
        }

        private static async Task<byte[]> GetImagePixelBuffer(string path, int width, int height)
        {
            var decoder = await GetBitmapDecoder(path);
            // Scaling to the requested size makes every returned buffer exactly width * height *
            // ColorSize bytes, matching the copy arithmetic in RenderImageBuffer.
            var transform = new BitmapTransform()
            {
                ScaledWidth = (uint)width,
                ScaledHeight = (uint)height,
            };
            var pixelProvider = await decoder.GetPixelDataAsync(
                        BitmapPixelFormat.Bgra8,
                        BitmapAlphaMode.Straight,
                        transform,
                        ExifOrientationMode.IgnoreExifOrientation,
                        ColorManagementMode.DoNotColorManage);
            // The returned bytes are row-major, unpadded Bgra8 with straight alpha, the same
            // layout as the output buffer.
            return pixelProvider.DetachPixelData();
        }

        /// <summary>
        /// Draws one picture into output at its stacked position and returns the byte size of its
        /// source pixels.
        /// </summary>
        private static async Task<int> RenderImageBuffer(string filePath, byte[] output, int index, int spacing,
            int targetWidth, int totalCount, int sourceImageWidth = 0, int sourceImageHeight = 0)
        {
            if (sourceImageHeight == 0 || sourceImageWidth == 0)
            {
                var decoder = await GetBitmapDecoder(filePath);
                sourceImageWidth = (int)decoder.PixelWidth;
                sourceImageHeight = (int)decoder.PixelHeight;
            }

            var srcBuffer = await GetImagePixelBuffer(filePath, sourceImageWidth, sourceImageHeight);

            //设置使用的数据放到什么地方，高度上偏移
            var base_h = index * spacing;
            // The first picture sits top-right and the last bottom-left; e.g. 3 files, spacing 16:
            // index 0 gets base_h 0, base_w 32, and index 2 gets base_h 32, base_w 0.
            var base_w = (totalCount - index - 1) * spacing;

            //输出结果的高度，比输入结果多了2个边框宽度
            for (int h = base_h; h < base_h + sourceImageHeight + BoarderWidth * 2; h++)
            {
                //每一件一个字节，4个字节组成一个像素,shiftWidth为宽度方向上的像素偏移量
                for (int shiftWidth = base_w * ColorSize; shiftWidth < (sourceImageWidth + base_w + BoarderWidth * 2) * ColorSize; shiftWidth = shiftWidth + ColorSize)
                {
                    // Only pixels in the BoarderWidth frame around the picture are cleared. This
                    // also erases earlier pictures under the frame, so a transparent gap separates
                    // each picture from the ones before it; interior pixels are filled by the copy
                    // loop below.
                    if (h < base_h + BoarderWidth || h >= sourceImageHeight + base_h + BoarderWidth || shiftWidth < (base_w + BoarderWidth) * ColorSize || shiftWidth >= (sourceImageWidth + base_w + BoarderWidth) * ColorSize)
                    {
                        output[h * targetWidth * ColorSize + shiftWidth] = 0;
                        output[h * targetWidth * ColorSize + shiftWidth + 1] = 0;
                        output[h * targetWidth * ColorSize + shiftWidth + 2] = 0;
                        output[h * targetWidth * ColorSize + shiftWidth + 3] = 0;
                    }

                }
            }
            for (int height = 0; height < sourceImageHeight; height = height + 1)
            {
                var output_height = height + BoarderWidth + base_h;
                var left_copy_data_count = 0;
                var in_shift_width = base_w;//字次开始copy的数据偏移量
                // Rows in the top band of height spacing, and every row of the last picture, are
                // copied whole. Other rows copy only their rightmost spacing pixels, because the
                // next picture, drawn later and lying one step lower and further left, covers the
                // rest. Example: width 100, spacing 16, base_w 32: row 20 copies 16 pixels from
                // source column 84 to output column 32 + 84 + 3 = 119.
                if (height < spacing || index == totalCount - 1)   //左上方重叠区域应该保留，而右下方需要覆盖
                {
                    left_copy_data_count = sourceImageWidth * ColorSize;
                }
                else
                {
                    left_copy_data_count = spacing * ColorSize;
                    in_shift_width = base_w + sourceImageWidth - spacing;
                }
                //复制src像素到输出的像素块 
                Array.Copy(srcBuffer, height * sourceImageWidth * ColorSize + (in_shift_width - base_w) * ColorSize, output,
                            (output_height) * targetWidth * ColorSize + (in_shift_width + BoarderWidth) * ColorSize, left_copy_data_count);
            };
            // The result is the source buffer's size, e.g. 100 × 80 pixels gives 32000 bytes.
            return sourceImageWidth * sourceImageHeight * ColorSize;
        }
        #endregion

    }

}
