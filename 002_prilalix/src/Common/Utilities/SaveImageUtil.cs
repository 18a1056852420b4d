/*
 * Saves images as PNG files, either to a file the caller supplies or to a fixed subfolder of the
 * Saved Pictures library. Encoded image data in a buffer or stream is decoded to raw pixels and
 * re-encoded as PNG by SaveStreamToFile. The captured pixels of a RenderTargetBitmap go straight
 * to a PNG encoder in SaveRenderTargetBitmapToFile. Both savers report failure by returning false
 * rather than throwing. The async void SavePngImageToMobile overloads resolve the target file
 * through GetImageSavedFile, call one of these savers and show a toast with a localized success or
 * failure message.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices.WindowsRuntime;
using System.Threading.Tasks;
using Windows.Storage.Streams;
using Windows.UI.Xaml.Media.Imaging;
using Windows.Storage;
using Windows.Storage.Pickers;
using prilalix.Common.Controls;
using prilalix.Resources;
using Windows.Graphics.Imaging;
using Windows.Graphics.Display;

namespace prilalix.Common.Utilities
{
    public class SaveImageUtil
    {
        public static void ShowFileSavePicker(string suggestedFileName)
        {
            FileSavePicker savePicker = new Windows.Storage.Pickers.FileSavePicker();
            savePicker.DefaultFileExtension = ".png";
            savePicker.FileTypeChoices.Add("Image", new List<string>() { ".png", ".jpg", ".bmp", ".jpeg" });
            savePicker.SuggestedStartLocation = PickerLocationId.PicturesLibrary;
            savePicker.SuggestedFileName = suggestedFileName;
            // The chosen file is not returned here; with this continuation-style picker the result
            // arrives later through app activation, so saving must be started from that handler.
            savePicker.PickSaveFileAndContinue();
        }
        public static async Task<bool> SavePngImageToMobile(StorageFile file, IBuffer buffer)
        {
            IRandomAccessStream stream = await buffer.ConvertIBufferToIRandomAccessStream();
            bool retVal;
            try
            {
                retVal = await SaveStreamToFile(file, stream);
            }
            finally
            {
                // This method created the stream from the buffer, so it releases it here whatever
                // SaveStreamToFile returns.
                if (stream != null)
                {
                    stream.Dispose();
                }
            }
            return retVal;
        }
        public static async Task<bool> SaveStreamToFile(StorageFile file, IRandomAccessStream inputStream)
        {
            bool saveStatus;
            try
            {
                using (IRandomAccessStream fileStream = await file.OpenAsync(FileAccessMode.ReadWrite))
                {
                    // Create a decoder for the original image:
                    BitmapDecoder decoder;
                    PixelDataProvider pixelDataProvider;
                    byte[] pixels;

                    // Read the pixel data:
                    decoder = await BitmapDecoder.CreateAsync(inputStream);
                    pixelDataProvider = await decoder.GetPixelDataAsync();
                    pixels = pixelDataProvider.DetachPixelData();
                    BitmapEncoder encoder = await BitmapEncoder.CreateAsync(BitmapEncoder.PngEncoderId, fileStream);
                    encoder.SetPixelData(decoder.BitmapPixelFormat, decoder.BitmapAlphaMode,
                    decoder.PixelWidth, decoder.PixelHeight,
                    decoder.DpiX, decoder.DpiY,
                    pixels);
                    await encoder.FlushAsync();
                }
                saveStatus = true;
            }
            catch
            {
                // Any exception, such as undecodable input or a file that cannot be opened,
                // becomes false, so callers only need to check the result.
                saveStatus = false;
            }
            return saveStatus;
        }
        /// <summary>
        /// Returns void, so callers cannot await completion; the outcome is reported only through
        /// the toast.
        /// </summary>
        public static async void SavePngImageToMobile(IRandomAccessStream inputStream, string fileName)
        {
            // Starts with the failure text so the toast in finally shows it unless the save
            // returns true; exceptions from resolving the file are swallowed and also end in the
            // failure message.
            string message = AppResources.Current["SaveToMobileFailed"];
            try
            {
                StorageFile file = await GetImageSavedFile(fileName);
                if (await SaveStreamToFile(file, inputStream))
                {
                    message = AppResources.Current["SaveToMobileSucceed"];
                }
            }
            catch { }
            finally
            {
                SlidePrompt.Toast(message);
            }
        }

        public static async Task<bool> SaveRenderTargetBitmapToFile(StorageFile file, RenderTargetBitmap targetBitmap)
        {
            try
            {
                // GetPixelsAsync yields BGRA8 pixels, which is why Bgra8 is passed below; with
                // alpha ignored the PNG is written as opaque.
                var pixelBuffer = await targetBitmap.GetPixelsAsync();

                using (IRandomAccessStream stream = await file.OpenAsync(FileAccessMode.ReadWrite))
                {
                    var encoder = await BitmapEncoder.CreateAsync(BitmapEncoder.PngEncoderId, stream);

                    encoder.SetPixelData(
                        BitmapPixelFormat.Bgra8,
                        BitmapAlphaMode.Ignore
                        , (uint)targetBitmap.PixelWidth
                        , (uint)targetBitmap.PixelHeight
                        , DisplayInformation.GetForCurrentView().LogicalDpi
                        , DisplayInformation.GetForCurrentView().LogicalDpi
                        , pixelBuffer.ToArray()
                        );

                    await encoder.FlushAsync();
                }
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Works like the stream overload, but takes the pixels from a rendered bitmap instead of
        /// encoded data.
        /// </summary>
        public static async void SavePngImageToMobile(RenderTargetBitmap targetBitmap, string fileName)
        {
            string message = AppResources.Current["SaveToMobileFailed"];
            try
            {
                StorageFile file = await GetImageSavedFile(fileName);
                if (await SaveRenderTargetBitmapToFile(file, targetBitmap))
                {
                    message = AppResources.Current["SaveToMobileSucceed"];
                }
            }
            catch { }
            finally
            {
                SlidePrompt.Toast(message);
            }
        }

        /// <summary>
        /// 取得保存图片的媒体库,一定的格式
        /// </summary>
        private static async Task<StorageFile> GetImageSavedFile(string fileName)
        {
            // Creates the subfolder on first use and reuses it afterwards; ReplaceExisting means
            // saving again under the same name overwrites the earlier image.
            var folder = await KnownFolders.SavedPictures.CreateFolderAsync("Lumio", CreationCollisionOption.OpenIfExists);
            var file = await folder.CreateFileAsync(fileName, CreationCollisionOption.ReplaceExisting);
            return file;
        }
    }
}
