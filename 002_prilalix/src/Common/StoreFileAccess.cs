/*
 * Wraps Windows Runtime storage calls in static helpers. Files can be resolved from the installed
 * package or app data by URI, opened for reading or writing, created in the local folder, filled
 * from a stream, and deleted or moved under StoreFolderAccess.LocalUserFolder. The two URI getters
 * both funnel into GetFileFromUriAsync. Callers own and dispose any stream returned.
 */
using System;
using System.Threading.Tasks;
using Windows.Storage;
using Windows.Storage.Streams;
using System.IO;


namespace prilalix.Common
{
    // http://msdn.microsoft.com/en-US/library/windows/hardware/jj554441%28v=vs.110%29.aspx 參考
    // 檔案操作閱：http://msdn.microsoft.com/zh-TW/library/windows/apps/dn185571.aspx
    public class StoreFileAccess
    {
        /// <summary>
        /// 取得檔案物件。
        /// </summary>
        private static async Task<StorageFile> GetFileFromUriAsync(Uri uri)
        {
            // GetFileFromApplicationUriAsync resolves app URIs such as ms-appx and ms-appdata, so
            // both public getters build their URI and delegate here.
            StorageFile file = await StorageFile.GetFileFromApplicationUriAsync(uri);
            return file;
        }

        /// <summary>
        /// 取得程式內建的檔案。
        /// </summary>
        public static async Task<StorageFile> GetFileFromInstallFolderAsync(string relativeUri)
        {
            // The relative path is resolved against this base through the Uri(Uri, string)
            // constructor, giving a URI into the installed package.
            var baseUri = new Uri("ms-appx://");
            StorageFile file = await GetFileFromUriAsync(new Uri(baseUri, relativeUri));
            return file;
        }

        /// <summary>
        /// 取得本機新增的檔案。
        /// </summary>
        public static async Task<StorageFile> GetFileFromLocalFolderAsync(string relativeUri)
        {
            // With this scheme, the relative part has to begin with the data folder, such as
            // local/ or roaming/, for the URI to resolve.
            var baseUri = new Uri("ms-appdata://");
            StorageFile file = await GetFileFromUriAsync(new Uri(baseUri, relativeUri));
            return file;
        }

        /// <summary>
        /// 取得檔案的 Stream 以進行讀取。
        /// </summary>
        public static async Task<Stream> OpenStreamForReadAsync(StorageFile file)
        {
            // A null file gives a null stream instead of an exception, so callers must check the
            // result; the write variant below has no such guard.
            if (file == null)
            {
                return null;
            }
            Stream stream = await file.OpenStreamForReadAsync();
            return stream;
        }

        /// <summary>
        /// 取得檔案的 Stream 以進行寫入。
        /// </summary>
        public static async Task<Stream> OpenStreamForWriteAsync(StorageFile file)
        {
            Stream stream = await file.OpenStreamForWriteAsync();
            return stream;
        }

        /// <summary>
        /// 建立本機檔案
        /// </summary>
        public static async Task<StorageFile> CreateLocalFileAsync(string filename, CreationCollisionOption option = CreationCollisionOption.FailIfExists)
        {
            // 取得本機路徑
            var localFolder = ApplicationData.Current.LocalFolder;
            // 建立新檔案
            StorageFile storageFile = await localFolder.CreateFileAsync(filename, option);
            // With the default FailIfExists, an existing name makes creation fail; pass
            // OpenIfExists or ReplaceExisting to reuse it.
            return storageFile;
        }

        /// <summary>
        /// 寫入串流至指定的檔案。
        /// </summary>
        public static async Task WriteStreamAsync(StorageFile file, Stream stream)
        {
            // 開啟並取得檔案的串流
            using (var fileStream = await file.OpenStreamForWriteAsync())
            {
                // 寫入檔案內容。
                await stream.CopyToAsync(fileStream);
                // The file stream starts at offset 0 without truncating. Writing 10 bytes over a
                // 100-byte file would leave 90 stale bytes, so the length is cut to the write
                // position. The copy starts at the source stream's current position.
                fileStream.SetLength(fileStream.Position);
            }
        }


        // 刪除檔案

        public static async Task DeleteFileAsync(string path)
        {
            // The path is relative to LocalUserFolder.
            var file = await StoreFolderAccess.LocalUserFolder.GetFileAsync(path);
            if (file != null)
            {
                await file.DeleteAsync();
            }
        }

        // 移動檔案到
        public static async Task MoveFileAsync(string source, string dest)
        {
            var file = await StoreFolderAccess.LocalUserFolder.GetFileAsync(source);
            if(file != null)
            {
                // Missing destination folders are created. ReplaceExisting then overwrites any
                // file already at dest.
                var folder = await StoreFolderAccess.LocalUserFolder.CreateFolderAsync(Path.GetDirectoryName(dest), CreationCollisionOption.OpenIfExists);
                await file.MoveAsync(folder, Path.GetFileName(dest), NameCollisionOption.ReplaceExisting);
            }
        }



        #region 在 StorageFile 中寫入 String(原生程式碼)

        // 採用 Windows 8.1 原生程式碼寫入檔案方法，
        // 轉換方法
        private Windows.Storage.Streams.IBuffer GetBufferFromString(String str)
        {
            using (var stream = new Windows.Storage.Streams.InMemoryRandomAccessStream())
            {
                using (var dataWriter = new Windows.Storage.Streams.DataWriter(stream))
                {
                    dataWriter.WriteString(str);
                    // DetachBuffer takes the written bytes out of the writer, so the buffer stays
                    // usable after both usings dispose the writer and stream.
                    return dataWriter.DetachBuffer();
                }
            }
        }

        #endregion
    }
}
