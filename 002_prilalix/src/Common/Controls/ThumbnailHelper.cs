/*
 * Supplies thumbnail streams for file paths and keeps two caches. One is an in-memory dictionary
 * of weak references keyed by string. The other is a disk cache in the app's temporary folder,
 * with file names taken from the MD5 of path, mode, size and options. GetThumbnailAsync reads the
 * disk file first; otherwise it asks Windows.Storage for a scaled thumbnail, returns it, and
 * starts writing a copy to disk without awaiting that write. RefreshImage pushes the result into a
 * BitmapSource and swallows any failure.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;
using Windows.Storage;
using Windows.Storage.FileProperties;
using Windows.Storage.Streams;
using Windows.UI.Xaml.Media.Imaging;
using prilalix.Common.Utilities;

namespace prilalix.Common.Controls
{
    public static class ThumbnailHelper
    {
        /// <summary>
        /// Weak references let cached images be collected, but the keys stay in the dictionary
        /// after their targets are gone.
        /// </summary>
        private static Dictionary<string, WeakReference<object>> CachedThumbnailDictionary = new Dictionary<string, WeakReference<object>>();

        public static object GetCachedImageInMemory(string key)
        {
            WeakReference<object> weakReference;
            // Returns null both for an unknown key and for a key whose image has already been
            // collected.
            if (!CachedThumbnailDictionary.TryGetValue(key, out weakReference)) return null;

            object target;
            if (weakReference.TryGetTarget(out target))
            {
                return target;
            }

            return null;
        }

        public static void SetCachedImageInMemory(string key, object source)
        {
            WeakReference<object> weakReference;
            if (!CachedThumbnailDictionary.TryGetValue(key, out weakReference))
            {
                weakReference = new WeakReference<object>(source);
                CachedThumbnailDictionary[key] = weakReference;
            }
            else 
            {
                // An existing entry is reused and simply pointed at the new object.
                weakReference.SetTarget(source);
            }
        }

        public static string GetMD5(string path)
        {
            if (string.IsNullOrWhiteSpace(path)) return null;
            var hashProvider = Windows.Security.Cryptography.Core.HashAlgorithmProvider.OpenAlgorithm(Windows.Security.Cryptography.Core.HashAlgorithmNames.Md5);
            var buffer = Windows.Security.Cryptography.CryptographicBuffer.ConvertStringToBinary(path, Windows.Security.Cryptography.BinaryStringEncoding.Utf8);
            // MD5 gives 16 bytes, so the name is 32 hex characters.
            var hashArray = Windows.Security.Cryptography.CryptographicBuffer.EncodeToHexString(hashProvider.HashData(buffer));
            return hashArray;
        }

        public static string CalcThumbnailFileName(string path, ThumbnailMode mode, uint size, ThumbnailOptions options)
        {
            // Enum names and the decimal size are joined to the path. For example, "C:\a.jpg" with
            // PicturesView, 200 and UseCurrentScale hashes
            // "C:\a.jpgPicturesView200UseCurrentScale", so changing any argument selects a
            // different cache file.
            return GetMD5(path + mode + size + options);
        }

        public static string CalcThumbnailFilePath(string path, ThumbnailMode mode, uint size, ThumbnailOptions options)
        {
            var md5 = CalcThumbnailFileName(path, mode, size, options);
            return CalcThumbnailFilePath(md5);
        }

        public static string CalcThumbnailFilePath(string desiredName)
        {
            var thumbFolderPath = CalcThumbnailFolderPath();
            return thumbFolderPath + "\\" + desiredName;
        }

        public static string CalcThumbnailFolderPath()
        {
            return ApplicationData.Current.TemporaryFolder.Path;
        }

        public static async void RefreshImage(BitmapSource img, string path, ThumbnailMode mode, uint size, ThumbnailOptions options)
        {
            try
            {
                // A blank path leaves the image unchanged.
                if (string.IsNullOrWhiteSpace(path)) return;

                try
                {
                    var stream = await GetThumbnailAsync(path, mode, size, options);
                    // A null stream also leaves the image's current source in place.
                    if (stream == null) return;

                    await img.SetSourceAsync(stream);
                }
                catch (Exception)
                {
                }
            }
            catch (Exception)
            {

            }
        }

        public static async Task<IRandomAccessStream> GetThumbnailAsync(string path, ThumbnailMode mode, uint size, ThumbnailOptions options)
        {
            // A null result from the disk cache counts as a miss.
            var stream = await GetCachedThumbnailAsync(path, mode, size, options);
            if (stream != null)
                return stream;

            var file = await StorageFile.GetFileFromPathAsync(path);
            var thumbfile = await file.GetScaledImageAsThumbnailAsync(mode, size, options);
            // This call is not awaited, so the disk write runs alongside the caller's use of the
            // same thumbnail; its errors are swallowed inside.
            CachedThumbnailAsync(thumbfile, path, mode, size, options).ConfigureAwait(false);

            return thumbfile;
        }

        public static Task<IRandomAccessStream> GetCachedThumbnailAsync(string path, ThumbnailMode mode, uint size, ThumbnailOptions options)
        {
            var thumbFilePath = CalcThumbnailFilePath(path, mode, size, options);
            return FileUtil.ReadRandomAccessStreamFromPath(thumbFilePath);
        }

        public async static Task CachedThumbnailAsync(IRandomAccessStream stream, string path, ThumbnailMode mode, uint size, ThumbnailOptions options)
        {
            try
            {
                var desiredName = CalcThumbnailFileName(path, mode, size, options);
                // The data is written under a .tmp name and renamed at the end, so the final name
                // appears only after the write succeeds.
                var tmpDesiredName = desiredName + ".tmp";
                var thumbFolderPath = CalcThumbnailFolderPath();
                StorageFolder folder = await StorageFolder.GetFolderFromPathAsync(thumbFolderPath);
                StorageFile file = await folder.CreateFileAsync(tmpDesiredName, CreationCollisionOption.ReplaceExisting);

                // The clone has its own position, so reading it here does not move the stream
                // handed back to the caller.
                using (var compressStream = stream.CloneStream())
                {
                    await file.SaveToFileAsync(compressStream);
                    await file.RenameAsync(desiredName);
                }

            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Reads the whole stream into one buffer and writes it through a transacted write that
        /// commits only after the store.
        /// </summary>
        public async static Task<bool> SaveToFileAsync(this StorageFile file, IRandomAccessStream stream)
        {
            bool success = false;
            using (StorageStreamTransaction transaction = await file.OpenTransactedWriteAsync())
            using (DataWriter writer = new DataWriter(transaction.Stream))
            using (DataReader reader = new DataReader(stream))
            {
                // Loads stream.Size bytes from the current position; the cast to uint keeps only
                // the low 32 bits of the size.
                await reader.LoadAsync((uint)stream.Size);
                IBuffer buffer = reader.DetachBuffer();
                writer.WriteBuffer(buffer);
                uint bytesStored = await writer.StoreAsync();
                // Setting the size cuts off leftover bytes when an existing, longer file is
                // overwritten.
                transaction.Stream.Size = bytesStored;
                await transaction.CommitAsync();
                // Detaching keeps the reader's disposal from closing the stream that was passed
                // in.
                reader.DetachStream();
                success = true;
            }
            // Any failure throws instead of returning false, so a returned value is always true.
            return success;
        }
    }
}
