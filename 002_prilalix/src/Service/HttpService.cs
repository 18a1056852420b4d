/*
 * Connects HttpProvider's download requests to SnsDownloader. Onload registers two handlers with
 * HttpProvider, and OnUnload clears them by passing null, so the handlers can only be invoked
 * between those two calls. Each handler downloads the URL taken from the DownloadData and fills a
 * result parameter with the success flag, request source, URL, message ID and session ID. It then
 * reports that parameter back through the matching Notify call and logs the case when the download
 * failed. The resource handler saves the content to a file path, while the stream handler returns
 * the content as a byte list.
 */
using Newtonsoft.Json.Linq;
using nbiz.provider;
using System.IO;
using System.Linq;
using prilalix.Common;
using prilalix.Common.Utilities;
using prilalix.Http;
using prilalix.Service.Helpers;
using prilalix.Service.Sns.Protocol;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace prilalix.Service
{
    public class HttpService : IService
    {
        public bool Onload()
        {
            HttpProvider.SetDownloadResourceCallback(DownloadResourceCallBackHandler);
            HttpProvider.SetDownloadStreamCallback(DownloadStreamCallBackHandler);
            return true;
        }

        public bool OnUnload()
        {
            HttpProvider.SetDownloadResourceCallback(null);
            HttpProvider.SetDownloadStreamCallback(null);
            return true;
        }

        /// <summary>
        /// Because this method is async void, HttpProvider gets no task back; the result reaches it
        /// only through NotifyDownloadResourceResult after the download finishes. The timeout_ms
        /// argument is not used.
        /// </summary>
        private async void DownloadResourceCallBackHandler(DownloadData download_data, HttpRequestSrc src, ulong timeout_ms)
        {

            var url = download_data.GetURL();
            var save_file_path = download_data.GetFilePath();

            YxDownLoadResult dl_result = await SnsDownloader.Download(url, save_file_path).ConfigureAwait(false);

            //monitor
            DownloadResourceResultCallbackParam param = new DownloadResourceResultCallbackParam();
            param.is_success_ = dl_result.SnsError == SnsError.kSuccess ? true : false;
            param.is_user_stop_download_ = false;
            // The HttpRequestSrc value is passed on as its underlying number.
            param.http_from_ = (UInt32)src;
            param.url_ = url;
            param.message_id_ = download_data.GetMsgID();
            param.session_id_ = download_data.GetSessionID();
            param.save_file_path_ = save_file_path;
            HttpProvider.NotifyDownloadResourceResult(param);

            if (!param.is_success_)
            {
                LogHelper.LogPro("DownloadResourceCallBackHandler messageid:{0},url:{1}", param.message_id_, param.url_);
            }
        }

        private async void DownloadStreamCallBackHandler(DownloadData download_data, HttpRequestSrc src, ulong timeout_ms)
        {
            var url = download_data.GetURL();

            YxDownLoadResult dl_result = await SnsDownloader.Download(url).ConfigureAwait(false);

            //monitor
            DownloadStreamResultCallbackParam param = new DownloadStreamResultCallbackParam();
            param.is_success_ = dl_result.SnsError == SnsError.kSuccess ? true : false;
            param.is_user_stop_download_ = false;
            param.http_from_ = (UInt32)src;
            param.url_ = url;
            param.message_id_ = download_data.GetMsgID();
            param.session_id_ = download_data.GetSessionID();

            Stream stream = null;
            // The content comes from the in-memory stream or, when the downloader wrote it to a
            // file instead, from reading that file. Deletion of that file is then attempted in
            // either case, and a failed delete is only logged, so the result is still reported.
            if (dl_result.SnsError == SnsError.kSuccess)
            {
                if (dl_result.ContentStream != null)
                    stream = dl_result.ContentStream;
                else
                    stream = await FileUtil.ReadFileAsync(dl_result.FilePath);
                try
                {
                    // 取缩略图会传进来的HostName上会带因此会导致文件删除失败
                    await StoreFileAccess.DeleteFileAsync(dl_result.FilePath);
                }
                catch (Exception)
                {
                    LogHelper.LogPro("Delete file is failed:{0},url:{1}", param.message_id_, param.url_);
                }
            }

            IList<byte> stream_bytes = null;
            // A failed download or a null or empty stream leaves stream_bytes null, and that null
            // is what NotifyDownloadStreamResult receives.
            if (stream != null && stream.Length > 0)
            {
                var bytes = new byte[stream.Length];
                if (stream.Read(bytes, 0, bytes.Length) > 0)
                    stream_bytes = bytes.ToList();
            }

            HttpProvider.NotifyDownloadStreamResult(param, stream_bytes);

            if (!param.is_success_)
            {
                LogHelper.LogPro("DownloadStreamCallBackHandler messageid:{0},url:{1}", param.message_id_, param.url_);
            }

        }
    }
}
