/*
 * Builds cache files for photos and videos and reports their size, path, cache key and, for
 * photos, pixel dimensions or, for videos, duration. GetPhotoFile derives a key from the source
 * path and thumbnail settings and looks for a file of that name in the photo cache folder. If one
 * exists it is read back; otherwise the original or a scaled thumbnail is written there first.
 * GetVideoFile copies the video into the video cache folder every time. Both photo paths end in
 * GetPhotoFileInfoAsync, which decodes the stream for width and height.
 */
using nbiz.provider;
using System;
using System.Threading.Tasks;
using Windows.Graphics.Imaging;
using Windows.Storage;
using Windows.Storage.FileProperties;
using Windows.Storage.Streams;
using prilalix.Common.Controls;
using prilalix.Common.Utilities;

namespace prilalix.Service.Helpers
{
    /// <summary>
    /// 文件异步获取助手类
    /// </summary>
    public static class PhotoHubHelper
    {
        /// <summary>
        /// 计算文件名
        /// </summary>
        /// <param name="path">图片存储路径</param>
        /// <param name="use_orignal">是否使用原始文件</param>
        /// <param name="mode">缩略模式</param>
        /// <param name="size">大小</param>
        /// <param name="options">选项</param>
        /// <returns>文件名</returns>
        public static string CalcDesiredFileName(string path, bool use_orignal, ThumbnailMode mode, uint size, ThumbnailOptions options)
        {
            // Each value is turned into text and joined with no separator, so path "C:\a.jpg",
            // false, PicturesView, 200 and None become "C:\a.jpgFalsePicturesView200None" before
            // being passed to GetMD5.
            return ThumbnailHelper.GetMD5(path + use_orignal + mode + size + options);
        }

        /// <summary>
        /// 获取期望文件路径
        /// </summary>
        /// <returns>获取期望文件路径</returns>
        public static string GetDesiredFilePath()
        {
            string desired_folder_path = null;
            // When the provider reports failure, whatever it wrote to the out value is discarded
            // and callers get null.
            if (!PrilalixCoreProvider.GetUserCacheDirectory(UserCacheDirectoryType.Photo, out desired_folder_path))
            {
                return null;
            }

            return desired_folder_path;
        }

        /// <summary>
        /// 获取照片文件
        /// </summary>
        /// <param name="absolute_path">照片绝对路径</param>
        /// <param name="mode">获取模式</param>
        /// <param name="size">大小</param>
        /// <param name="options">选项</param>
        /// <param name="use_riginal">是否使用原图</param>
        /// <returns>照片文件信息</returns>
        public static async Task<PhotoFileResult> GetPhotoFile(string absolute_path, ThumbnailMode mode, uint size, ThumbnailOptions options, bool use_riginal)
        {
            PhotoFileResult result = new PhotoFileResult();

            string thumbnail_file_name = ThumbnailHelper.CalcThumbnailFileName(absolute_path, mode, size, options);
            // Appending "1" for an original gives it a different cache name from a thumbnail made
            // with the same mode, size and options, so the two never overwrite each other.
            string index = use_riginal ? "1" : string.Empty;
            string md5 = thumbnail_file_name + index;
            string desired_folder_path = GetDesiredFilePath();
            // The key is appended directly to the folder string. This runs before the null check
            // below, but the result is not used when the folder is missing.
            string desired_file_path = desired_folder_path + md5;
            if (string.IsNullOrWhiteSpace(desired_folder_path))
            {
                return null;
            }

            result.MD5 = md5;
            result.FilePath = desired_file_path;
            // Cache hit: the stored file is read and the source photo is not opened.
            if (FileUtil.IsFileExist(desired_file_path, false))
            {
                using (IRandomAccessStream stream = await FileUtil.ReadRandomAccessStreamFromPath(desired_file_path))
                {
                    result.FileSize = stream.Size;
                    await GetPhotoFileInfoAsync(stream, result);
                }

                return result;
            }
            else
            {
                StorageFile file = await StorageFile.GetFileFromPathAsync(absolute_path);
                StorageFolder desired_folder = await StorageFolder.GetFolderFromPathAsync(desired_folder_path);
                if (use_riginal)
                {
                    // ReplaceExisting overwrites any file already stored under this key.
                    StorageFile original_saved_file = await file.CopyAsync(desired_folder, md5, NameCollisionOption.ReplaceExisting);
                    using (IRandomAccessStreamWithContentType stream = await original_saved_file.OpenReadAsync())
                    {
                        result.FileSize = stream.Size;
                        await GetPhotoFileInfoAsync(stream, result);
                    }

                    return result;
                }
                else
                {
                    using (StorageItemThumbnail item = await file.GetScaledImageAsThumbnailAsync(mode, size, options))
                    {
                        // The size reported here is the thumbnail stream's size, taken before the
                        // copy is saved.
                        result.FileSize = item.Size;
                        StorageFile saved_file = await desired_folder.CreateFileAsync(md5, CreationCollisionOption.ReplaceExisting);
                        // If the file cannot be created, nothing is saved, but dimensions are
                        // still read from the thumbnail and the result is returned.
                        if (saved_file != null)
                        {
                            await ThumbnailHelper.SaveToFileAsync(saved_file, item);
                        }

                        await GetPhotoFileInfoAsync(item, result);
                    }

                    return result;
                }
            }
        }

        /// <summary>
        /// Copies the video into the video cache and returns its size, path, key and duration, or
        /// null if the file or cache folder is missing.
        /// </summary>
        public static async Task<VideoFileResult> GetVideoFile(StorageFile file)
        {
            string path;
            if (file == null)
            {
                return null;
            }

            path = file.Path;
            // The cache name is the key from CalcKey followed by the file's type, so the same
            // source path always maps to the same cache file.
            string md5 = FileUtil.CalcKey(path) + file.FileType;
            string folder;
            // The provider's return value is ignored here; a failure is caught only if the folder
            // comes back null or blank.
            PrilalixCoreProvider.GetUserCacheDirectory(UserCacheDirectoryType.Video, out folder);
            if (string.IsNullOrWhiteSpace(folder))
            {
                return null;
            }

            StorageFolder desired_folder = await StorageFolder.GetFolderFromPathAsync(folder);
            if (desired_folder == null)
            {
                return null;
            }

            StorageFile original_saved_file = await file.CopyAsync(desired_folder, md5, NameCollisionOption.ReplaceExisting);
            VideoProperties properties = await original_saved_file.Properties.GetVideoPropertiesAsync();
            TimeSpan duration = properties.Duration;
            // A duration of 1 minute 30 seconds gives 90000 milliseconds.
            double duration_mili = duration.TotalMilliseconds;
            BasicProperties basic_properties = await original_saved_file.GetBasicPropertiesAsync();
            ulong fileSize = basic_properties.Size;
            VideoFileResult result = new VideoFileResult()
            {
                FileSize = fileSize,
                FilePath = original_saved_file.Path,
                MD5 = ThumbnailHelper.GetMD5(original_saved_file.Path),
                Duration = duration_mili
            };
            return result;
        }

        /// <summary>
        /// 获取图片文件信息
        /// </summary>
        /// <param name="stream">图片随机访问流</param>
        /// <param name="result">图片结果</param>
        private static async Task GetPhotoFileInfoAsync(IRandomAccessStream stream, PhotoFileResult result)
        {
            // The decoder reads the image from the stream only to fill in its pixel width and
            // height.
            BitmapDecoder decoder = await BitmapDecoder.CreateAsync(stream);
            result.PixelWidth = decoder.PixelWidth;
            result.PixelHeight = decoder.PixelHeight;
        }
    }
}
