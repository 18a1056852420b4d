/*
 * Sends user feedback in two HTTP stages tied together by response callbacks. SendFeedback stores
 * the comment, builds a text log from the app log file, a separator, LittleWatson content and the
 * OS version, then zips it into a local file and posts it to the upload URL. PraseUploadResponse
 * fills the remaining FeedbackData fields, serialises them to JSON by reflection and posts them to
 * the feedback server, and ParaseResponse reports the outcome through FeebbackResultAction. The
 * combined log text is kept in _logFileContent so the second stage can embed it directly when the
 * upload response cannot be used.
 */
using nbiz.provider;
using System;
using System.Net;
using System.Text;
using System.Collections.Generic;
using System.Reflection;
using System.IO.Compression;
using System.IO;
using prilalix.Service.Helpers;
using prilalix.Http;
using Windows.Storage;
using Windows.Security.ExchangeActiveSyncProvisioning;
using System.Threading.Tasks;
using Json;

namespace prilalix.Common.Utilities
{
    /// <summary>
    /// 反馈工具类
    /// </summary>
    public class FeedBackUtil
    {
        #region private field
        
        /// <summary>
        /// The %PRILALIX_FEEDBACK_SERVER% token is replaced from the environment only at posting
        /// time; if that variable is undefined, Environment.ExpandEnvironmentVariables leaves the
        /// token as is.
        /// </summary>
        private readonly string FeedbackUrl = "%PRILALIX_FEEDBACK_SERVER%from_client";
        private readonly uint ClientTypeWindowsPhone = 520000u;
        private readonly string StatResponseOK = "stat ok";
        /// <summary>
        /// Sentinel uid used when no real user id is found; it also serves as the contact value and
        /// causes the user-info lookup to be skipped.
        /// </summary>
        private readonly string DefaultUidForFeedback = "123456";
        /// <summary>
        /// Set by CombineLogFileContent and read by PraseUploadResponse for the inline-log
        /// fallback; it stays null until a send has started.
        /// </summary>
        StringBuilder _logFileContent = null;
        Action<bool> _feedBackResultAction ;

        #endregion

        #region property

        public FeedbackDataInfo FeedbackData
        {
            get;
            set;
        }        

        /// <summary>
        /// The only way a caller learns the result, since SendFeedback is async void and cannot be
        /// awaited.
        /// </summary>
        public Action<bool> FeebbackResultAction
        {
            get
            {
                return _feedBackResultAction;
            }
            set
            {
                _feedBackResultAction = value;
            }
        }

        #endregion

        #region public method

        public FeedBackUtil()
        {
            FeedbackData = new FeedbackDataInfo();
        }

        #region 设置反馈相关字段

        private void SetUserInfo()
        {
            string uid = PrilalixCoreProvider.GetUid();
            LoginData ld = LoginProvider.GetCurrentLoginData();

            // The uid falls back in order: the core provider, then the current login data, then
            // the sentinel.
            if (string.IsNullOrEmpty(uid))
            {
                uid = ld.user_id_;
            }
            if (String.IsNullOrEmpty(uid))
            {
                uid = DefaultUidForFeedback;                
            }
            FeedbackData.Uid.Value = uid;

            if (uid != DefaultUidForFeedback)
            {
                //用户信息
                Property ppt = UsersProvider.GetUserInfo(uid);
                string userName = ppt.get_string(5);
                if (String.IsNullOrEmpty(userName))
                {
                    userName = ld.user_name_;
                }
                FeedbackData.Contact.Value = userName;
            }
            else
            {
                FeedbackData.Contact.Value = DefaultUidForFeedback;
            }
        }

        private void SetNetworkType ()
        {
            // Concatenating with "" turns the network state into its string form, whatever its
            // type.
            FeedbackData.NetworkType.Value = NetworkUtil.NetDetailState + "";
        }

        private void SetSystemInfo()
        {
            EasClientDeviceInformation oinfo = new EasClientDeviceInformation();
            string deviceModel = String.Format("{0} {1}", oinfo.SystemManufacturer, oinfo.SystemProductName);
            FeedbackData.OSVersion.Value = String.Format("{0} #{1}", oinfo.OperatingSystem, deviceModel);
            FeedbackData.OSBit.Value = "64";
            FeedbackData.MacAddress.Value = SystemInfoUtil.GetDeviceID();
            FeedbackData.Location.Value = "hangzhou";
        }

        private void SetAppInfo()
        {
            FeedbackData.Product.Value = "prilalix";
            FeedbackData.Action.Value = "feedback";
            // If GetAppVersion returns a string, + appends the digits 520000 rather than adding
            // numerically.
            FeedbackData.Version.Value = ToolProvider.GetAppVersion() + ClientTypeWindowsPhone;
            
        }

        /// <summary>
        /// 对反馈的字段采用Json方式进行序列化成字段串
        /// </summary>
        /// <returns>json 字段串</returns>
        private string MakeRequestJsonParam()
        {
            // The setters run on every call, so fields are refreshed each time the JSON is built,
            // including the second build in the fallback path.
            SetUserInfo();
            SetSystemInfo();
            SetAppInfo();
            SetNetworkType();

            Dictionary<string, object> feedbackDictData = new Dictionary<string, object>();
            Type type = FeedbackData.GetType();
            // Reads declared fields, not properties, so only FeedbackDataInfo members declared as
            // fields are sent. Each item's JsonTagName is the key, and items whose Value is null
            // (for example DumpFile, never set here) are skipped. If two items share a tag, the
            // later one's value wins.
            IEnumerable<FieldInfo> fieldInfos = type.GetTypeInfo().DeclaredFields;
            foreach (var f in fieldInfos)
            {
                object value = f.GetValue(FeedbackData);
                FeedbackDataItem item = value as FeedbackDataItem;
                //未赋值的属性不上传
                if (item != null && item.Value != null)
                {
                    feedbackDictData[item.JsonTagName] = item.Value;
                }
            }
            return Json.JsonParser.ToJson(feedbackDictData);
        }

        #endregion

        /// <summary>
        /// 反馈消息
        /// 1.客户端发送diagnose信息
        /// 2.收集客户端日志，压缩后上传
        /// </summary>
        public async void SendFeedback(string comment)
        {
            // Any failure in building, zipping or starting the upload is logged and reported as
            // false through the callback; later stages report through ParaseResponse.
            try
            {
                FeedbackData.Problem.Value = comment;

                Stream fileStream = await CompressLogFile();
                HttpRequestHelper helper = new HttpRequestHelper();
                string url = Utils.GetNosUploadUrl();

                // The upload's response continues the flow in PraseUploadResponse.
                helper.ParseResponseStringMethod = PraseUploadResponse;
                Dictionary<object, string> requestHeads = new Dictionary<object, string>();
                requestHeads[HttpRequestHeader.ContentEncoding] = "deflate";
                helper.HttpPost(url, fileStream, requestHeads, "application/octet-stream; charset=UTF-8");

            }
            catch (Exception e)
            {
                string msg = String.Format("SendFeedback failed:{0}", e);
                LogHelper.LogErr(msg);
                this.FeedbackResultCallback(false);
            }            
        }

        public void  SendFeebbackForTest()
        {
        }
        #endregion

        #region private method

        /// <summary>
        /// 收集用户日志文件
        /// </summary>
        /// <returns>日志字符串</returns>
        async private Task<StringBuilder> CombineLogFileContent()
        {
                //收集系统日志内容
            _logFileContent = new StringBuilder();
            string fn = ToolProvider.GetLogFilePath();
            string stmInfo = string.Empty;
            try
            {
                // A read failure stores the exception message instead, so the log section is never
                // empty and the separator still follows.
                StorageFile logFile = await StoreFolderAccess.AppLocalDataFolder.GetFileAsync(fn);
                if (logFile != null)
                {
                    stmInfo  = await Windows.Storage.FileIO.ReadTextAsync(logFile);
                }
            }
            catch (Exception ex)
            {
                stmInfo = ex.Message;
            }
            _logFileContent.Append(stmInfo);
            _logFileContent.Append(System.Environment.NewLine);
            _logFileContent.Append(new string('=', 60));
            _logFileContent.Append(System.Environment.NewLine);

            //收集lw日志内容
            try
            {
                string lwContent = await LittleWatsonUtil.GetFileContent();
                if (lwContent != null)
                {
                    _logFileContent.Append(lwContent);
                }
            }
            catch (Exception ex)
            {
                _logFileContent.Append(ex.Message);
            }

            await AppendExtraInfoAsync(_logFileContent);
            return _logFileContent;
        }


        private async Task AppendExtraInfoAsync(StringBuilder strBuilder)
        {
            string winVersion = await OSVersion.GetWindowsVersionAsync();
            strBuilder.AppendFormat("OS Version:{0}", winVersion);
        }

        /// <summary>
        /// 将文件进行压缩
        /// </summary>
        /// <returns></returns>
        async private Task<Stream> CompressLogFile()
        {
            StringBuilder strBuie = await CombineLogFileContent();
            // ReplaceExisting overwrites the zip left by a previous send.
            StorageFile storeFile = await StoreFileAccess.CreateLocalFileAsync("zippedLog.zip", CreationCollisionOption.ReplaceExisting);
            Stream zipFileStream = await StoreFileAccess.OpenStreamForWriteAsync(storeFile);
            // Disposing the archive finishes writing the entry and closes zipFileStream, which is
            // why the file is reopened for reading afterwards.
            using (ZipArchive archive = new ZipArchive(zipFileStream, ZipArchiveMode.Update))
            {
                ZipArchiveEntry entry = archive.CreateEntry("log.txt");

                using (StreamWriter writer = new StreamWriter(entry.Open()))
                {
                    writer.Write(strBuie.ToString());
                }
            }
            // Returns a fresh read stream over the finished zip, which SendFeedback posts as the
            // request body.
            zipFileStream = await StoreFileAccess.OpenStreamForReadAsync(storeFile);
            return zipFileStream;
        }

        /// <summary>
        /// 解析事件信息，并发送事件
        /// </summary>
        /// <param name="response">NOS返回的结果</param>
        private void PraseUploadResponse(string response) 
        {
            
            string jsonString = null;
            bool uploadZipFileFailed = true;
            //成功
            if (!String.IsNullOrEmpty(response))
            {
                try
                {
                    uploadZipFileFailed = false;
                    string logExternalUrl = Utils.PraseUploadResponseString(response);
                    FeedbackData.LogExternUrl.Value = logExternalUrl;
                    jsonString = MakeRequestJsonParam();
                }
                catch (Exception ex)
                {
                    uploadZipFileFailed = true;
                    LogHelper.LogErr("prase feedback response error:{0},json:{1}", ex.Message, response);
                }
            }

            //失败
            if (uploadZipFileFailed && _logFileContent != null && _logFileContent.Length > 0)
            {
                FeedbackData.LogFile.Value = ToolProvider.CompressDataToHex(_logFileContent.ToString());
                jsonString = MakeRequestJsonParam();
            }

            HttpRequestHelper helper = new HttpRequestHelper();
            byte[] requestDataArray = ToolProvider.UnicodeToMBCS(jsonString);
            MemoryStream memoryStream = new MemoryStream(requestDataArray);
            helper.ParseResponseStringMethod = ParaseResponse;
            // The feedback JSON is converted by UnicodeToMBCS and posted as the request body.
            helper.HttpPost(System.Environment.ExpandEnvironmentVariables(FeedbackUrl), memoryStream, null, "application/json");
        }

        /// <summary>
        /// 收到日志反馈响应
        /// </summary>
        /// <param name="res">正常返回"stat ok"</param>
        private void ParaseResponse(string res)
        {
            // Success means the body contains "stat ok" anywhere; a null, empty or other body
            // gives false.
            if (!string.IsNullOrEmpty(res) && res.Contains(StatResponseOK))
            {
                FeedbackResultCallback(true);
                return;
            }
            FeedbackResultCallback(false);
        }

        /// <summary>
        /// 执行反馈消息的回调
        /// </summary>
        /// <param name="result">true 成功，false 失败</param>
        private void FeedbackResultCallback(Boolean result)
        {
            // With no registered action, the result is dropped.
            if (_feedBackResultAction != null)
            {
                _feedBackResultAction(result);
            }
        }

        #endregion
    }
}
