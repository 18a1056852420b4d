/*
 * Downloads a URL to a local file, and uploads a local file in chunks. Each outcome is reported
 * through a delegate callback, not a return value. A download writes into a temp-cache file and,
 * when a partial copy from an earlier attempt exists, resumes it with an HTTP Range header before
 * moving it to the target path. An upload hashes the file, can ask the server how far an earlier
 * upload got, and then posts chunks; each reply supplies the next offset and keys, which are kept
 * in fields. Both paths share RetryTime and BreakContinue: a failed attempt re-enters HttpGet or
 * HttpPost with BreakContinue set, up to kMaxRetryTime retries, before the final callback runs.
 */
using System;
using System.Collections.Generic;

using System.IO;
using System.Net;

using Windows.Storage;
using prilalix.Common;

using Json;

using Windows.Storage.Streams;
using System.Threading.Tasks;

using nbiz.provider;
using prilalix.Service.Helpers;

using prilalix.Data;
using prilalix.Common.Utilities;

namespace prilalix.Http
{
    /// <summary>
    /// One instance carries one transfer, either a download (two-argument constructor) or an upload
    /// (one-argument constructor). Its fields hold state across retries and chunks, so the
    /// callbacks for that transfer come from this same object.
    /// </summary>
    public class yxHttpRequest
    {
        //----- Constant -----//

        private const int kMaxRetryTime = 3;

        //----- Variable -----//

        private long Offset;

        //----- Property -----//

        public string DownloadLocation { get; private set; }

        /// <summary>
        /// Receives the final download result once no more retries are attempted; when null, the
        /// result is dropped.
        /// </summary>
        public DownloadResponseCB DownloadResponseCallback { get; set; }
        /// <summary>
        /// Expected checksum of the finished download. When a partial temp file is found on a
        /// retry, it is compared against this value. When this value is empty, no resume or
        /// shortcut move is tried.
        /// </summary>
        public string DownloadFileMD5 { get; set; }

        //----- Download Method -----//

        // Constructor for download
        public yxHttpRequest(string requestUri, string downloadLocation) {
            // Only the download constructor sets RequestUri. Its MD5 becomes Tag, which identifies
            // this download.
            this.RequestUri = requestUri;
            this.Tag = ToolProvider.GetMD5(requestUri);
            this.DownloadLocation = downloadLocation;
        }

        // Send HttpGet
        public async void HttpGet() {

            // The counter is raised before anything can fail, so InvokeCallback sees the attempt
            // number. The first call makes it 1, and failures at 1, 2 and 3 each retry, so at most
            // four attempts run.
            this.RetryTime++;
            this.Method = yxHttpMethod.Get;
            // Runs on every retry. A URI that already starts with http: is not prefixed again;
            // only the host swap is repeated.
            this.RequestUri = this.PreproccessRequestUri(this.RequestUri);

            string tempPath;
            if (!PrilalixCoreProvider.GetUserCacheDirectory(UserCacheDirectoryType.TEMP, out tempPath))
            { 
                LogHelper.LogErr("[GetUserCacheDirectory]HttpDownload Get Temp Path Null.");
                
                // A missing temp directory fails this attempt, which still goes through the retry
                // logic in InvokeCallback.
                this.InvokeCallback(false);

                return;
            }
            // The temp path is built by plain concatenation, so any separator has to come from
            // tempPath itself. The temp file keeps the target's file name.
            string tempDownloadLocation = tempPath + Path.GetFileName(this.DownloadLocation);
            bool tempFileExist = false;
            // Runs on a worker thread. It returns the partial file's MD5 only when resuming
            // (BreakContinue) and a temp file exists. Otherwise it deletes any stale temp file and
            // returns null.
            string tempFileMD5 = await Task.Run(async () => 
            {
                string directoryPath = Path.GetDirectoryName(this.DownloadLocation);
                try 
                {
                    await StoreFolderAccess.LocalUserFolder.CreateFolderAsync(directoryPath, CreationCollisionOption.OpenIfExists);
                }
                catch (Exception e) 
                {
                    LogHelper.LogErr("HttpDownload CreateDirectory Exception : {0}", e.Message);

                    // A null result here leaves tempFileExist false, so the download starts from
                    // offset 0.
                    return null;
                }

                StorageFile tempStorageFile = await StoreFolderAccess.LocalUserFolder.GetFileAsync(tempDownloadLocation);
                if (this.BreakContinue && tempStorageFile != null)
                {
                    tempFileExist = true;

                    string tempMD5 = null;
                    try
                    {
                        tempMD5 = ToolProvider.GetFileMD5(tempDownloadLocation);
                    }
                    catch (System.Exception exception)
                    {
                        LogHelper.LogWar("HttpDownload Get TempFile MD5 Exception : {0}", exception.Message);
                    }
                    return tempMD5;
                }

                try
                {
                    if (tempStorageFile != null)
                    {
                        await tempStorageFile.DeleteAsync();
                    }
                }
                catch (System.Exception e)
                {
                    LogHelper.LogWar("HttpDownload Delete TempFile Exception : {0}", e.Message);
                }

                return null;
            });

            // Offset stays 0 unless a resumable partial file exists, its MD5 could be read, and an
            // expected MD5 was given.
            long offset = 0;
            if (tempFileExist && !string.IsNullOrEmpty(tempFileMD5) && !string.IsNullOrEmpty(this.DownloadFileMD5))
            {
                // A temp file whose hash already matches the expected one is complete. It is moved
                // into place and reported as success with no network request.
                if (0 == string.Compare(tempFileMD5, this.DownloadFileMD5, StringComparison.OrdinalIgnoreCase))
                {
                    try
                    {
                        await prilalix.Common.StoreFileAccess.MoveFileAsync(tempDownloadLocation, this.DownloadLocation);
                    }
                    catch (System.Exception exception)
                    {
                        LogHelper.LogWar("HttpDownload Move TempFile Exception : {0}", exception.Message);

                        this.InvokeCallback(false);

                        return;
                    }

                    this.InvokeCallback(true);

                    return;
                }
                else
                {
                    try
                    {
                        // A mismatching temp file is treated as a partial download: its length is
                        // the resume point. For example, 1000 bytes already on disk gives the
                        // header "bytes=1000-".
                        StorageFile tempStorageFile = await StoreFolderAccess.LocalUserFolder.GetFileAsync(tempDownloadLocation);
                        using (Stream stream = await StoreFileAccess.OpenStreamForReadAsync(tempStorageFile))
                        {
                            offset = stream.Length;
                        }
                    }
                    catch (System.Exception exception)
                    {
                        LogHelper.LogWar("HttpDownload Check TempFile Offset Exception : {0}", exception.Message);
                    }
                }
            }

            IDictionary<object, string> headers = new Dictionary<object, string>();
            // With no offset, no Range header is sent, so the whole resource is requested.
            if (offset > 0) { headers[HttpRequestHeader.Range] = "bytes=" + offset.ToString() + "-"; }

            bool success = true;

            PrilalixWebClient client = new PrilalixWebClient();
            client.Headers = headers;

            // A null stream skips all file work and reaches the final callback with success set
            // to false, so the retry path is taken in that case.
            Stream streamRes = await client.GetStreamAsync(this.RequestUri);
            if (streamRes != null)
            {
                try
                {
                    // OpenIfExists keeps existing bytes, so resumed data can be appended after
                    // them.
                    StorageFile tempStorageFile = await StoreFolderAccess.LocalUserFolder.CreateFileAsync(tempDownloadLocation, CreationCollisionOption.OpenIfExists);

                    using (Stream tempStream = await StoreFileAccess.OpenStreamForWriteAsync(tempStorageFile))
                    {
                        if (offset > 0)
                        {
                            // Seeking to the end makes the ranged body land after the bytes
                            // already on disk.
                            tempStream.Seek(0, SeekOrigin.End);
                        }
                        streamRes.CopyTo(tempStream);
                    }
                }
                catch (System.Exception e)
                {
                    LogHelper.LogErr("HttpDownload Write Temp File Exception ! {0}", e.Message);

                    success = false;
                }

                // A write failure removes the temp file, so the next retry downloads from scratch
                // and does not resume from corrupt data.
                if (!success)
                {
                    try
                    {
                        await StoreFileAccess.DeleteFileAsync(tempDownloadLocation);
                    }
                    catch (System.Exception e)
                    {
                        LogHelper.LogErr("HttpDownload Del Temp File Exception ! {0}", e.Message);
                    }
                    this.InvokeCallback(success);

                    return;
                }

                if (success)
                {
                    try
                    {
                        // Any old file at the target is removed first, so the move does not
                        // collide with it. A failure here is only a warning.
                        await StoreFileAccess.DeleteFileAsync(this.DownloadLocation);
                    }
                    catch (System.Exception e)
                    {
                        LogHelper.LogWar("HttpDownload Move Temp File First Del Exception ! {0}", e.Message);
                    }

                    try
                    {
                        // The move only happens when the temp path and the target differ, ignoring
                        // case.
                        if (0 != string.Compare(tempDownloadLocation, this.DownloadLocation, StringComparison.OrdinalIgnoreCase))
                        {
                            await StoreFileAccess.MoveFileAsync(tempDownloadLocation, this.DownloadLocation);
                        }
                    }
                    catch (System.Exception e)
                    {
                        LogHelper.LogErr("HttpDownload Move Temp File Exception ! {0}", e.Message);

                        success = false;
                    }
                } // end of if()

                // When the move fails, whatever is at the target is deleted before the failure is
                // reported and retried.
                if (!success)
                {
                    try
                    {
                        await StoreFileAccess.DeleteFileAsync(this.DownloadLocation);
                    }
                    catch (System.Exception e)
                    {
                        LogHelper.LogErr("HttpDownload Del File And Restart Exception ! {0}", e.Message);
                    }
                } // end of if()
            } // end of if()
            else
            {
                success = false;
            }

            this.InvokeCallback(success);
        }

        // Invoke download response callback
        private void InvokeCallback(bool success) {

            // A failure with retries left restarts the download in resume mode instead of
            // reporting. Only success, or a failure after the last retry, reaches the callback.
            if (!success && this.RetryTime <= kMaxRetryTime)
            {
                LogHelper.LogApp("HttpDownloadRequset Retry Time : {0}", this.RetryTime);

                this.BreakContinue = true;
                this.HttpGet();

                return;
            }

            if (this.DownloadResponseCallback == null) { return; }
            yxHttpDownloadResponse httpResponse = new yxHttpDownloadResponse();
            {
                // Without ResourceInfo, the IDs are null and the parent type is
                // kParentTypeNotDefined.
                httpResponse.ParentID = this.ResourceInfo == null ? null : this.ResourceInfo.ParentID;
                httpResponse.ParentType = this.ResourceInfo == null ? yxHttpResourceParentType.kParentTypeNotDefined : this.ResourceInfo.ParentType;
                httpResponse.ResourceID = this.ResourceInfo == null ? null : this.ResourceInfo.ResourceID;
                httpResponse.ParentID = this.ResourceInfo == null ? null : this.ResourceInfo.ParentID;

                // The response carries the target path, not file content, whether the download
                // succeeded or not.
                httpResponse.Response = this.DownloadLocation;
                httpResponse.Success = success;
            }

            this.DownloadResponseCallback(httpResponse);
        }

        // Preproccess request uri address
        private string PreproccessRequestUri(string requestUri) {
            if (requestUri.IndexOf("http:") != 0 && requestUri.IndexOf("https:") != 0) {
                requestUri = "http://" + requestUri;
            }

            string downloadAddress = LbsProvider.GetDownloadAddress();
            // With no download address from LbsProvider, the URI is used as is.
            if (string.IsNullOrEmpty(downloadAddress)) { return requestUri; }
            if (requestUri.IndexOf(Constant.kNosHostUrl) != -1)
            {
                // Only one host constant is replaced: kNosHostUrl when present, otherwise
                // kNosHostNewUrl.
                requestUri = requestUri.Replace(Constant.kNosHostUrl, downloadAddress);
            }
            else
            {
                requestUri = requestUri.Replace(Constant.kNosHostNewUrl, downloadAddress);
            }
            return requestUri;
        }

        //----- Upload Method -----//

        //Upload
        public bool BreakContinue { get; set; }
        /// <summary>
        /// Supplies the parent and resource IDs copied into both response types.
        /// </summary>
        public yxHttpResourceInfo ResourceInfo { get; set; }
        /// <summary>
        /// Receives the final upload result once no more retries are attempted; when null, the
        /// result is dropped.
        /// </summary>
        public UploadResponseCB UploadResponseCallback { get; set; }

        // Property
        public string Tag { get; private set; }
        /// <summary>
        /// For uploads, DoHttpPost overwrites this with the URL of each chunk request.
        /// </summary>
        public string RequestUri { get; private set; }
        public string UploadLocation { get; private set; }

        /// <summary>
        /// Shared by both paths and raised at the start of each HttpGet or HttpPost call.
        /// </summary>
        public int RetryTime { get; private set; }

        // Upload
        public string BucketKey { get; private set; }
        /// <summary>
        /// Filled from server replies in ParseHttpResponse, together with BucketKey and Offset.
        /// These keys are sent back with later chunks.
        /// </summary>
        public string ObjectKey { get; private set; }
        /// <summary>
        /// Set at the start of each HttpGet or HttpPost.
        /// </summary>
        public yxHttpMethod Method { get; private set; }

        // Constructor for upload
        public yxHttpRequest(string uploadLocation) {
            this.UploadLocation = uploadLocation;
            // The first upload attempt starts from offset 0. Retries set BreakContinue to true so
            // the server is queried for progress.
            this.BreakContinue = false;
        }

        // Send HttPPost
        public async void HttpPost() {
            this.Method = yxHttpMethod.Post;
            this.RetryTime++;

            // The file is hashed on a worker thread. The hash becomes Tag and is sent with every
            // request for this upload.
            string fileMD5 = await Task.Run(() => this.GetUploadFileMD5());

            if (!string.IsNullOrEmpty(fileMD5))
            {
                this.Tag = fileMD5;
                if (this.BreakContinue)
                {
                    HttpRequestHelper client = new HttpRequestHelper();
                    // The progress query's reply goes through ParseHttpResponse, which stores
                    // Offset, BucketKey and ObjectKey. Posting then resumes from those values.
                    client.ParseResponseStringMethod += res =>
                    {
                        if (!string.IsNullOrEmpty(res) && this.ParseHttpResponse(res))
                        {
                            // These arguments read the fields that ParseHttpResponse has just set.
                            this.DoHttpPost(fileMD5, Offset, BucketKey, ObjectKey);
                        }
                        else
                        {
                            LogHelper.LogErr("NosHttpUploadRequest HttpPost BreakQuery Null");

                            this.InvokeCallback(false, null);
                        }
                    };

                    string breakContinueUrl = string.Format(Constant.kNosBreakQueryUrl,
                        LbsProvider.GetNOSAddress(), PrilalixCoreProvider.GetUid(), PrilalixCoreProvider.GetSessionID(), fileMD5);

                    client.HttpGet(breakContinueUrl, null);
                }
                else
                {
                    // A fresh upload sends no bucket or object key, so the first chunk URL has no
                    // extra parameters.
                    this.DoHttpPost(fileMD5, 0, null, null);
                }
            }
            else
            {
                // An empty checksum fails this attempt and goes through the retry path.
                LogHelper.LogErr("NosHttpUploadRequest HttpPost File MD5 Null!");

                this.InvokeCallback(false, null);
            }
        }

        // Do send http post request
        private async void DoHttpPost(string md5, long offset, string bucketKey, string objectKey) {
            try 
            {
                // The chunk size is 4 KB, times 32 (128 KB) when the net state compares at or
                // above C2G, or times 48 (192 KB) on WIFI.
                long chunk = 4 * 1024;
                if (DeviceUtil.GetDeviceNetDetailState() >= NetDetailState.C2G)
                {
                    chunk *= 32;
                }
                else if (DeviceUtil.GetDeviceNetDetailState() == NetDetailState.WIFI)
                {
                    chunk *= 48;
                }

                // Marks the chunk that reaches the end of the file. The server is told about it
                // through the URL flag.
                bool completeChunk = false;

                MemoryStream memoryStream = new MemoryStream();

                StorageFile file = await StoreFolderAccess.LocalUserFolder.GetFileAsync(this.UploadLocation);
                using (Stream stream = await file.OpenStreamForReadAsync())
                {
                    // Bytes left from the offset. If fewer than a full chunk remain, this chunk is
                    // the last one and is shrunk to fit. For example, with a 300 KB file and 128
                    // KB chunks, offsets 0 and 128 KB send full chunks and offset 256 KB sends the
                    // last 44 KB. When the bytes left exactly equal the chunk size, completeChunk
                    // stays false, and the next call sends 0 bytes marked complete.
                    var lastChunk = stream.Length - offset;
                    if (lastChunk < chunk) { completeChunk = true; chunk = lastChunk; }

                    var binaryReader = new BinaryReader(stream);
                    binaryReader.BaseStream.Seek(offset, SeekOrigin.Begin);
                    byte[] tempBytes = binaryReader.ReadBytes((int)chunk);

                    // The buffer is rewound after writing so HttpPost reads it from the start.
                    memoryStream.Write(tempBytes, 0, (int)chunk);
                    memoryStream.Seek(0, SeekOrigin.Begin);
                }

                HttpRequestHelper httpRequestHelper = new HttpRequestHelper();
                httpRequestHelper.ParseResponseStringMethod += (res) =>
                {
                    bool success = false;
                    string reply = null;
                    if (!string.IsNullOrEmpty(res) && this.ParseHttpResponse(res)) {
                        success = true;
                        reply = res;
                    }

                    // The next chunk starts at the Offset the server just returned, not at offset
                    // plus chunk size. Progress therefore depends on each reply carrying the
                    // offset.
                    if (success && !completeChunk)
                    {
                        // continue upload rest file data
                        this.DoHttpPost(md5, this.Offset, this.BucketKey, this.ObjectKey);
                    }
                    else
                    {
                        // end of successful upload or upload failed
                        this.InvokeCallback(success, reply);
                    } // end of if( success && !completeChunk )
                };

                // The complete flag is sent as lowercase "true" or "false".
                this.RequestUri = string.Format(Constant.kNosCacheUploadUrl,
                    LbsProvider.GetNOSAddress(), PrilalixCoreProvider.GetUid(), PrilalixCoreProvider.GetSessionID(), offset, completeChunk.ToString().ToLower(), md5);

                // Bucket and object keys are appended only when both are non-empty.
                if (!string.IsNullOrEmpty(bucketKey) && !string.IsNullOrEmpty(objectKey))
                {
                    string extraParameters = string.Format(Constant.kNosUrlParameterBucketObjectKey, bucketKey, objectKey);
                    this.RequestUri += extraParameters;
                }

                httpRequestHelper.HttpPost(this.RequestUri, memoryStream, null, FileUtil.GetFileHttpContentType(this.UploadLocation));
            }
            catch (System.Exception e) {
                LogHelper.LogErr("NosHttpUploadRequest DoHttpPost Exception : {0}", e.Message);

                // Any exception while reading the file or building the request fails this attempt
                // and goes through retry.
                this.InvokeCallback(false, null);
            }
        }

        // Prase http response
        private bool ParseHttpResponse(string reply) {
            string result = null;
            IDictionary<string, object> tempDict = new Dictionary<string, object>();
            {
                // The reply must parse as a JSON object. The same dictionary is then read for the
                // error field and the progress fields.
                tempDict = JsonParser.FromJson(reply);

                object resultTemp = null;
                if (tempDict.TryGetValue(Constant.kNosUploadTagError, out resultTemp)) {
                    if (resultTemp != null) {
                        result = Convert.ToString(resultTemp);
                    }
                }
            }

            // Any non-empty error value rejects the reply before any field is changed.
            if (!string.IsNullOrEmpty(result)) { return false; }

            object temp = null;
            if (tempDict.TryGetValue(Constant.kNosBreakQueryTagOffset, out temp)) {
                if (temp != null) {
                    // Each field is overwritten only when its key is present and non-null.
                    // Otherwise the value from an earlier reply stays in place.
                    this.Offset = Convert.ToInt64(temp);
                }
            }
            if (tempDict.TryGetValue(Constant.kNosBreakQueryTagBucket, out temp)) {
                if (temp != null) {
                    this.BucketKey = Convert.ToString(temp);
                }
            }
            if (tempDict.TryGetValue(Constant.kNosBreakQueryTagObject, out temp)) {
                if (temp != null) {
                    this.ObjectKey = Convert.ToString(temp);
                }
            }

            return true;
        }

        // Invoke upload response callback
        private void InvokeCallback(bool success, string reply) {

            // This mirrors the download overload. A failure with retries left re-runs HttpPost in
            // resume mode, which queries the server for its saved offset.
            if (!success && this.RetryTime <= kMaxRetryTime)
            {
                LogHelper.LogApp("HttpUploadRequset Retry Time : {0}", this.RetryTime);

                this.BreakContinue = true;
                this.HttpPost();

                return;
            }

            if (this.UploadResponseCallback == null)
            {
                return;
            }

            yxHttpUploadResponse response = new yxHttpUploadResponse();
            {
                // Here a missing ResourceInfo gives empty strings, whereas the download response
                // uses null.
                response.ParentID = this.ResourceInfo == null ? "" : this.ResourceInfo.ParentID;
                response.ResourceID = this.ResourceInfo == null ? "" : this.ResourceInfo.ResourceID;
                response.ParentType = this.ResourceInfo == null ? yxHttpResourceParentType.kParentTypeNotDefined : this.ResourceInfo.ParentType;

                response.Success = success;
                // Reply is the raw JSON of the last successful chunk, or null on failure.
                response.Response = reply;
            }

            this.UploadResponseCallback(response);
        }

        private string GetUploadFileMD5()
        {
            // The same hash is used as the upload's identity in the progress-query and chunk URLs.
            return ToolProvider.GetFileMD5(this.UploadLocation);
        }

        /// <summary>
        /// Callback shape for finished downloads. It is invoked on whatever thread the last awaited
        /// step resumed on.
        /// </summary>
        public delegate void DownloadResponseCB(yxHttpDownloadResponse response);
        public delegate void UploadResponseCB(yxHttpUploadResponse response);
    }
}
