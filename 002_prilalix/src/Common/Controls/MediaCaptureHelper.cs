/*
 * Helpers for camera capture on this platform: they pick a capture device by enclosure panel,
 * choose a stream format close to a target size, and turn display orientation and mirroring into
 * rotation values for photos, recorded video and preview. A typical flow is to find a device, ask
 * VideoPreviewCounterClockWiseRotation for the direction flag, and pass that flag to the matching
 * lookup. The photo path runs PhotoRotationLookup, then ReencodePhotoAsync, which uses
 * BitmapRotationLookup and GetEncoderIdWithDecoderId to write rotated pixels in the source format.
 * The class holds no state besides the two public Guid fields.
 */
using System;
using System.Linq;
using System.Runtime.InteropServices.WindowsRuntime;
using System.Threading.Tasks;
using Windows.Devices.Enumeration;
using Windows.Devices.Sensors;
using Windows.Graphics.Display;
using Windows.Graphics.Imaging;
using Windows.Media.Capture;
using Windows.Media.MediaProperties;
using Windows.Storage;
using Windows.Storage.FileProperties;
using Windows.Storage.Streams;
using Windows.UI.Core;
using Windows.UI.Xaml;
using prilalix.Service.Helpers;

namespace prilalix.Common.Controls
{
    public static class MediaCaptureHelper
    {
        public static Guid RotationGUID = new Guid("C380465D-2271-428C-9B83-ECEA3B4A85C1");
        /// 获取 ImageEncodingProperties 的帧宽-高的 System.Guid 对象。
        /// ！以 \"ms\" 开头的属性只存在於设备中！
        public static Guid FrameSizeGUID = new Guid("{1652c33d-d6b2-4012-b834-72030849a37d}");
        /// 使用指定 Panel 获取设备的摄像头对象。
        /// <param name="panel">指定的 Panel 对象。</param>
        public async static Task<DeviceInformation> GetVideoCapture(Panel panel)
        {
            var devices = await DeviceInformation.FindAllAsync(DeviceClass.VideoCapture);
            return devices.GetDeviceInformation(panel);
        }

        /// <summary>
        /// Returns the first device whose enclosure location reports the given panel. A null or
        /// empty collection, or a collection where no device has a known location on that panel,
        /// yields null rather than an exception.
        /// </summary>
        public static DeviceInformation GetDeviceInformation(this DeviceInformationCollection collection, Panel panel)
        {
            if (collection == null || collection.Count == 0)
            {
                return null;
            }
            return collection.FirstOrDefault(c => (c.EnclosureLocation != null && c.EnclosureLocation.Panel == panel));
        }
        /// <summary>
        /// Prefers the first back-panel camera; if none is on the back, the first enumerated device
        /// is used. Any enumeration failure is logged and swallowed, so callers get null both on
        /// error and when no camera exists.
        /// </summary>
        public async static Task<DeviceInformation> GetBackOrDefaulCameraIdAsync()
        {
            DeviceInformation result = null;
            try
            {
                //设备相机ID获取
                var devices = await DeviceInformation.FindAllAsync(DeviceClass.VideoCapture);
                foreach (var d in devices)
                {
                    if (d.EnclosureLocation != null && d.EnclosureLocation.Panel == Panel.Back)
                    {
                        result = d;
                        break;
                    }
                }
                // Fallback for devices without enclosure data or with only front cameras; the
                // Count check keeps an empty list from throwing on index 0.
                if (result == null && devices.Count > 0)
                {
                    result = devices[0];
                }
            }
            catch (Exception err)
            {
                LogHelper.LogApp("GetBackOrDefaulCameraIdAsync", err.Message);
            }
            return result;
        }

        /// <summary>
        /// Uses the current window size as the target resolution, so it must run where
        /// Window.Current is available. Audio is rejected because the overload below casts every
        /// entry to VideoEncodingProperties.
        /// </summary>
        public static IMediaEncodingProperties GetPreferedVideoEncodingProperties(this MediaCapture capture, MediaStreamType mediaStreamType)
        {
            if (mediaStreamType == MediaStreamType.Audio) { throw new NotSupportedException("don't support MediaStreamType.Audio"); }
            var bounds = Window.Current.Bounds;
            double resolution_width = bounds.Width;
            double resolution_height = bounds.Height;
            var displayInformation = DisplayInformation.GetForCurrentView();

            // In either landscape orientation the window's height and width are swapped before the
            // target size is handed on.
            if (displayInformation.CurrentOrientation == DisplayOrientations.Landscape ||
                displayInformation.CurrentOrientation == DisplayOrientations.LandscapeFlipped)
            {
                resolution_width = Window.Current.Bounds.Height;
                resolution_height = Window.Current.Bounds.Width;
            }

            // The arguments go in the order height, then width, into the overload's
            // resolution_width and resolution_height parameters.
            return capture.GetPreferedVideoEncodingProperties(mediaStreamType, resolution_height, resolution_width);
        }
        /// 获取 MediaCapture 之于 resolution_width 和 resolution_height 的分辨率最匹配的流方式属性对象。
        /// <param name="capture">指定的 MediaCapture 对象。</param>
        /// <param name="mediaStreamType">指定的 MediaStreamType 。</param>
        /// <param name="resolution_width">指定的分辨率。</param>
        /// <param name="resolution_height">指定的分辨率。</param>
        public static IMediaEncodingProperties GetPreferedVideoEncodingProperties(this MediaCapture capture, MediaStreamType mediaStreamType
            , double resolution_width, double resolution_height)
        {
            // Candidates come from the device controller for the requested stream type; the query
            // below ranks them and takes the best one.
            var list = capture.VideoDeviceController.GetAvailableMediaStreamProperties(mediaStreamType);
            // Sort key one is the aspect-ratio gap, and key two is the summed pixel distance. For
            // a 1280x720 target, a 1920x1080 stream has a ratio gap near 0 and a size distance of
            // 640+360=1000, so it ranks ahead of a 1280x960 stream, whose ratio gap is about 0.44.
            // For VideoPreview the ratio gap is a constant 1, so only the size distance orders
            // previews.
            var y = from p in list
                    let videoProperties = p as VideoEncodingProperties
                    let ratioDelta = mediaStreamType == MediaStreamType.VideoPreview ? 1d : Math.Abs(resolution_width / resolution_height - (double)videoProperties.Width / videoProperties.Height)
                    let sizeDelta = Math.Abs(videoProperties.Width - resolution_width) + Math.Abs(videoProperties.Height - resolution_height)
                    orderby ratioDelta, sizeDelta
                    select p as VideoEncodingProperties;
            // First() throws InvalidOperationException when the device reports no properties for
            // this stream type.
            var result = y.First();
            return result;
        }
        /// 返回指定的显示方向信息所对应的 Windows.Storage.FileProperties.PhotoOrientation 对象。
        /// <param name="displayOrientation">指定的显示方向信息。</param>
        /// <param name="counterclockwise">指定照片是否为逆时针方向。</param>
        public static PhotoOrientation PhotoRotationLookup(DisplayOrientations displayOrientation, bool counterclockwise)
        {
            switch (displayOrientation)
            {
                case DisplayOrientations.Landscape:
                    return PhotoOrientation.Normal;
                case DisplayOrientations.Portrait:
                    return counterclockwise ? PhotoOrientation.Rotate90 : PhotoOrientation.Rotate270;
                case DisplayOrientations.LandscapeFlipped:
                    return PhotoOrientation.Rotate180;
                case DisplayOrientations.PortraitFlipped:
                    return counterclockwise ? PhotoOrientation.Rotate270 : PhotoOrientation.Rotate90;
                default:
                    return PhotoOrientation.Unspecified;
            }
        }
        /// <summary>返回指定的显示方向信息所对应的 Windows.Media.Capture.VideoRotation 对象。</summary>
        /// <param name="displayOrientation"> 指定的显示方向信息。</param>
        /// <param name="counterclockwise"> 指定视频是否为逆时针方向。</param>
        public static VideoRotation VideoRotationLookup(DisplayOrientations displayOrientation, bool counterclockwise)
        {
            switch (displayOrientation)
            {
                case DisplayOrientations.Landscape:
                    return VideoRotation.None;
                case DisplayOrientations.Portrait:
                    return counterclockwise ? VideoRotation.Clockwise270Degrees : VideoRotation.Clockwise90Degrees;
                case DisplayOrientations.LandscapeFlipped:
                    return VideoRotation.Clockwise180Degrees;
                case DisplayOrientations.PortraitFlipped:
                    return counterclockwise ? VideoRotation.Clockwise90Degrees : VideoRotation.Clockwise270Degrees;
                default:
                    return VideoRotation.None;
            }
        }
        /// <summary>返回指定的显示方向信息所对应的为顺时针方向旋转度数的 UInt32 对象。</summary>
        /// <param name="displayOrientation"> 指定的显示方向信息。</param>
        /// <param name="counterclockwise"> 指定预览是否为逆时针方向。</param>
        public static uint VideoPreviewRotationLookup(DisplayOrientations displayOrientation, bool counterclockwise)
        {
            switch (displayOrientation)
            {
                case DisplayOrientations.Landscape:
                    return 0;
                case DisplayOrientations.Portrait:
                    return counterclockwise ? 270u : 90u;
                case DisplayOrientations.LandscapeFlipped:
                    return 180u;
                case DisplayOrientations.PortraitFlipped:
                    return counterclockwise ? 90u : 270u;
                default:
                    return 0;
            }
        }

        /// <summary>判断视频预览是否为逆时针方向。</summary>
        /// <param name="mirroring"> 指定是否镜像。</param>
        /// <param name="panel"> 指定摄像头方向。</param>
        public static bool VideoPreviewCounterClockWiseRotation(bool mirroring, Windows.Devices.Enumeration.Panel panel)
        {
            // This is an exclusive-or of mirroring and being on the front panel. A mirrored back
            // camera gives true and a mirrored front camera gives false. An unmirrored front
            // camera gives true and an unmirrored back camera gives false.
            return (mirroring && panel != Panel.Front) ||
                            (panel == Panel.Front && !mirroring);
        }
        /// <summary>计算旋转编码的位图图像所需的 <bold>BitmapRotation</bold> 和 <bold>Windows.Graphics.Imaging.BitmapFlip</bold> 。</summary>
        /// <param name="photoRotation"> 指定的 Windows.Storage.FileProperties.PhotoOrientation 对象。</param>
        /// <param name="bmpRotation"> 指定的返回旋转值 Windows.Graphics.Imaging.BitmapRotation 对象。</param>
        /// <param name="bmpFlip"> 指定的返回翻转值 Windows.Graphics.Imaging.BitmapFlip 对象。</param>
        public static void BitmapRotationLookup(PhotoOrientation photoRotation, out BitmapRotation bmpRotation, out BitmapFlip bmpFlip)
        {
            bmpRotation = BitmapRotation.None;
            bmpFlip = BitmapFlip.None;

            switch (photoRotation)
            {
                case PhotoOrientation.Normal:
                case PhotoOrientation.Unspecified:
                    break;
                case PhotoOrientation.FlipHorizontal:
                    bmpFlip = BitmapFlip.Horizontal;
                    break;
                case PhotoOrientation.FlipVertical:
                    bmpFlip = BitmapFlip.Vertical;
                    break;
                case PhotoOrientation.Rotate90:
                    bmpRotation = BitmapRotation.Clockwise270Degrees;
                    break;
                case PhotoOrientation.Rotate180:
                    bmpRotation = BitmapRotation.Clockwise180Degrees;
                    break;
                case PhotoOrientation.Rotate270:
                    bmpRotation = BitmapRotation.Clockwise90Degrees;
                    break;
                case PhotoOrientation.Transpose:
                    bmpRotation = BitmapRotation.Clockwise270Degrees;
                    bmpFlip = BitmapFlip.Horizontal;
                    break;
                case PhotoOrientation.Transverse:
                    bmpRotation = BitmapRotation.Clockwise90Degrees;
                    bmpFlip = BitmapFlip.Vertical;
                    break;
            }
        }

        /// <summary>
        /// Picks the encoder that matches the source codec, so the re-encoded file keeps its
        /// format. ICO and any unrecognised codec fall back to PNG.
        /// </summary>
        private static Guid GetEncoderIdWithDecoderId(Guid decoder_id)
        {
            Guid encoder_id = BitmapEncoder.PngEncoderId;
            if (decoder_id == BitmapDecoder.BmpDecoderId)
            {
                encoder_id = BitmapEncoder.BmpEncoderId;
            }
            else if (decoder_id == BitmapDecoder.GifDecoderId)
            {
                encoder_id = BitmapEncoder.GifEncoderId;
            }
            else if (decoder_id == BitmapDecoder.JpegDecoderId)
            {
                encoder_id = BitmapEncoder.JpegEncoderId;
            }
            else if (decoder_id == BitmapDecoder.JpegXRDecoderId)
            {
                encoder_id = BitmapEncoder.JpegXREncoderId;
            }
            else if (decoder_id == BitmapDecoder.PngDecoderId)
            {
                encoder_id = BitmapEncoder.PngEncoderId;
            }
            else if (decoder_id == BitmapDecoder.IcoDecoderId)
            {
                encoder_id = BitmapEncoder.PngEncoderId;
            }
            else if (decoder_id == BitmapDecoder.TiffDecoderId)
            {
                encoder_id = BitmapEncoder.TiffEncoderId;
            }
            return encoder_id;
        }
        /// <summary>旋转输入图片并保存到指定的数据流。</summary>
        /// <param name="input_stream"> 输入文件数据流。</param>
        /// <param name="output_stream"> 输出文件数据流。</param>
        /// <param name="photoRotation"> 旋转度数。</param>

        public async static Task ReencodePhotoAsync(IRandomAccessStream input_stream, IRandomAccessStream output_stream, PhotoOrientation photoRotation)
        {
            // The decoder detects the input format. Its codec id chooses the encoder, so both
            // streams must be open, with input readable and output writable, before the call.
            var decoder = await BitmapDecoder.CreateAsync(input_stream);
            var encoder = await BitmapEncoder.CreateAsync(GetEncoderIdWithDecoderId(decoder.DecoderInformation.CodecId), output_stream);

            BitmapRotation bmpRotation; BitmapFlip bmpFlip;

            MediaCaptureHelper.BitmapRotationLookup(photoRotation, out bmpRotation, out bmpFlip);

            BitmapTransform transform = new BitmapTransform();
            transform.Rotation = bmpRotation;
            transform.Flip = bmpFlip;

            // A quarter turn swaps the image axes. Width, height and DPI must therefore be swapped
            // when the rotated pixels are handed to the encoder.
            bool rotate4590 = bmpRotation == BitmapRotation.Clockwise90Degrees || bmpRotation == BitmapRotation.Clockwise270Degrees;
            // The EXIF orientation is ignored while decoding, so only the explicit transform is
            // applied to the pixels.
            var pixelData = await decoder.GetPixelDataAsync(decoder.BitmapPixelFormat, decoder.BitmapAlphaMode, transform, ExifOrientationMode.IgnoreExifOrientation, ColorManagementMode.DoNotColorManage);

            // The detached buffer is already rotated and flipped by the transform, so the encoder
            // receives final pixels and no transform of its own.
            byte[] sourcePixels = pixelData.DetachPixelData();

            // Example: a 4000x3000 source rotated Clockwise90Degrees is written as 3000x4000, and
            // its horizontal and vertical DPI trade places. With a 180° rotation or a flip only,
            // the sizes stay as decoded.
            encoder.SetPixelData(decoder.BitmapPixelFormat, decoder.BitmapAlphaMode, rotate4590 ? decoder.PixelHeight : decoder.PixelWidth, rotate4590 ? decoder.PixelWidth : decoder.PixelHeight,
                rotate4590 ? decoder.DpiY : decoder.DpiX, rotate4590 ? decoder.DpiX : decoder.DpiY, sourcePixels);
            // Nothing reaches output_stream until the flush completes, so callers must await this
            // method before reading or closing the output.
            await encoder.FlushAsync();
        }
    }
}
