/*
 * Downloads a file from a URL into the user's local cache and reports the outcome as a
 * YxDownLoadResult. Download first checks the URL, the network and any already-saved copy. It then
 * asks CreateHttpTask for a download task, which DownloaderHelper shares among callers of the same
 * URL. YxDownloadTask fetches the content with gzip/deflate accepted, writes it to a temporary
 * file through SaveToFile and moves that file to its final path with MoveFile. The shared task
 * entry is removed once the response is handled, so a later request for the same URL starts a
 * fresh download.
 */
using System;
using System.Net;
using System.Collections.Generic;
using System.IO;
using Windows.Storage;
using System.Threading.Tasks;
using System.Runtime.InteropServices.WindowsRuntime;
using prilalix.Common.Utilities;
using prilalix.Service.Helpers;
using prilalix.Http;
using prilalix.Common;

namespace prilalix.Service.Sns.Protocol
{
    public static class SnsDownloader
    {
        public delegate void DownloadResult(SnsError error, string file_path);

        #region CommonDownload

        /// <summary>
        /// An empty path makes the overload below choose the default save location computed from
        /// the url.
        /// </summary>
        public static Task<YxDownLoadResult> Download(string url)
        {
            return Download(url, string.Empty);
        }

        /// <summary>
        /// Completes at once with kHttpFailed for a non-URL or when the network is down, and at
        /// once with kSuccess when the save file already exists; otherwise it forwards the shared
        /// download's result.
        /// </summary>
        public static Task<YxDownLoadResult> Download(string url, string file_path)
        {
            var tcs = new TaskCompletionSource<YxDownLoadResult>();

            if (!Utils.IsUrl(url) || !NetworkUtil.IsNetworkAvailable())
            {
                tcs.TrySetResult(new YxDownLoadResult(SnsError.kHttpFailed));
                return tcs.Task;
            }

            // The temporary file goes in a different cache directory from the final file; both
            // names are computed from the url.
            string path = FileUtil.CalcFilePath(nbiz.provider.UserCacheDirectoryType.kStudyApps, url);
            string file_save = string.IsNullOrWhiteSpace(file_path) ? FileUtil.CalcFilePath(nbiz.provider.UserCacheDirectoryType.kFriendPersonalImages, url) : file_path;

            if (FileUtil.IsFileExist(file_save, false))
            {
                tcs.TrySetResult(new YxDownLoadResult(SnsError.kSuccess, file_save));
                return tcs.Task;
            }

            var yx_task = CreateHttpTask(url, path, file_save);

            yx_task.ContinueWithStandard(t =>
            {
                var yx_result = t.Result;
                tcs.TrySetResult(yx_result);
            });
            return tcs.Task;
        }

        /// <summary>
        /// Tasks are keyed only on the url, so a caller arriving while a download runs receives
        /// that running task, which writes to the temp and save paths of the first caller, not its
        /// own.
        /// </summary>
        private static Task<YxDownLoadResult> CreateHttpTask(string url, string temp_path, string file_save)
        {
            string key = FileUtil.CalcKey(url);

            Task<YxDownLoadResult> task = null;
            if (!DownloaderHelper.Contains(key))
            {
                task = YxDownloadTask(url, temp_path, file_save);
                DownloaderHelper.AddTask(key, task);
            }
            else
            {
                task = DownloaderHelper.GetTask(key);
            }

            return task;
        }

        /// <summary>
        /// Returns false for a null stream or when any exception is thrown during the write; the
        /// source is rewound after copying so the same stream can be read again, and on a stream
        /// that cannot seek the Seek call throws, which also leaves the result false.
        /// </summary>
        private async static Task<bool> SaveToFileAsync(Stream stream, string temp_path, string file_path)
        {
            if (stream == null) return false;

            bool result = false;
            try
            {
                var savefile = await StoreFolderAccess.LocalUserFolder.CreateFileAsync(temp_path, CreationCollisionOption.ReplaceExisting);
                using (Stream outputStream = await StoreFileAccess.OpenStreamForWriteAsync(savefile))
                {
                    await stream.CopyToAsync(outputStream);
                    await outputStream.FlushAsync();
                    stream.Seek(0, SeekOrigin.Begin);
                    // An empty output is only logged and still counts as a successful write.
                    if (outputStream.Length == 0)
                    {
                        LogHelper.LogApp("SaveToFileAsync {0}", file_path);
                    }
                    result = true;
                }
            }
            catch (IOException)
            {
            }
            catch (Exception)
            {
            }

            if (result)
            {
                result = await MoveFileAsync(temp_path, file_path);
            }
            return result;
        }

        /// <summary>
        /// Synchronous-copy counterpart of SaveToFileAsync, used by YxDownloadTask; the move runs
        /// inline through MoveFile rather than on the thread pool.
        /// </summary>
        private async static Task<bool> SaveToFile(Stream stream, string temp_path, string file_path)
        {
            if (stream == null) return false;

            bool result = false;
            try
            {
                var savefile = await StoreFolderAccess.LocalUserFolder.CreateFileAsync(temp_path, CreationCollisionOption.ReplaceExisting);
                using (Stream outputStream = await StoreFileAccess.OpenStreamForWriteAsync(savefile))
                {
                    stream.CopyTo(outputStream);
                    outputStream.Flush();
                    stream.Seek(0, SeekOrigin.Begin);

                    result = true;
                }
            }
            catch (IOException)
            {
            }
            catch (Exception)
            {
            }

            if (result)
            {
                result = await MoveFile(temp_path, file_path);
            }
            return result;
        }

        public static Task<bool> MoveFileAsync(string src_file, string dst_file)
        {
            TaskCompletionSource<bool> tcs = new TaskCompletionSource<bool>();
            // StartNew with an async lambda returns a task that finishes at the first await, so
            // tcs is what actually reports when the move is done.
            Task.Factory.StartNew(async () =>
            {
                var result = await MoveFile(src_file, dst_file);
                tcs.TrySetResult(result);
            });
            return tcs.Task;
        }

        /// <summary>
        /// Reports true when the destination already exists, in which case the source file is left
        /// where it is, or when the move completes; an IOException also counts as success, while
        /// any other exception gives false.
        /// </summary>
        public async static Task<bool> MoveFile(string src_file, string dst_file)
        {
            bool result = false;
            try
            {
                bool isExist = await StoreFolderAccess.LocalUserFolder.IsFileExistAsync(dst_file);
                if (!isExist)
                {
                    await StoreFileAccess.MoveFileAsync(src_file, dst_file);
                }
                result = true;
            }
            catch (IOException)
            {
                result = true;
            }
            catch (Exception)
            {
                result = false;
            }
            return result;
        }

        #endregion

        private static Task<YxDownLoadResult> YxDownloadTask(string url, string temp_path, string file_save)
        {
            var tcs = new TaskCompletionSource<YxDownLoadResult>();
            PrilalixWebClient client = new PrilalixWebClient();
            client.Headers = YxAssembleHeaders();
            // Every branch below removes the url key from DownloaderHelper before completing, so a
            // later request starts a new download instead of reusing this one.
            client.GetContentAsync(url).ContinueWithStandard(async t =>
            {
                var httpResponse = t.Result;
                string key = FileUtil.CalcKey(url);
                if (!httpResponse.IsSuccessStatusCode)
                {
                    DownloaderHelper.RemoveTask(key);
                    tcs.TrySetResult(new YxDownLoadResult(SnsError.kHttpFailed));
                    return;
                }

                // Another download may have saved the file meanwhile; it is then reported as
                // success without writing it again.
                if (FileUtil.IsFileExist(file_save, false))
                {
                    DownloaderHelper.RemoveTask(key);
                    tcs.TrySetResult(new YxDownLoadResult(SnsError.kSuccess, file_save, httpResponse.ContentStream));
                    return;
                }

                bool isDownload = await SaveToFile(httpResponse.ContentStream, temp_path, file_save);

                DownloaderHelper.RemoveTask(key);
                if(isDownload)
                {
                    tcs.TrySetResult(new YxDownLoadResult(SnsError.kSuccess, file_save, httpResponse.ContentStream));
                }
                // Once success is set, this call has no effect because only the first result
                // counts, so it yields failure only when saving failed.
                tcs.TrySetResult(new YxDownLoadResult(SnsError.kHttpFailed));
            });

            return tcs.Task;
        }

        /// <summary>
        /// Keyed by object so HttpRequestHeader enum values can serve as keys; only the
        /// accept-encoding header is set.
        /// </summary>
        public static IDictionary<object, string> YxAssembleHeaders()
        {
            IDictionary<object, string> headers = new Dictionary<object, string>();
            headers[HttpRequestHeader.AcceptEncoding] = "gzip,deflate";
            return headers;
        }
    }
}
