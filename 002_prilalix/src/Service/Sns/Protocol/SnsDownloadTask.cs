/*
 * Uploads a feed draft's pending local media files one at a time and writes each returned URL back
 * into its media object. Upload gets the pending items from CheckNeedUpload and sends each through
 * DoUploadSnsMedia. It stops at the first failure, or when the draft's state turns cancelled or
 * failed. DoUploadSnsMedia builds the request URL from the NOS address, the current user id and
 * the session id, and sets a content type from the file extension. It posts the file stream and
 * parses the JSON reply for the bucket and object names that form the media URL.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Runtime.InteropServices.WindowsRuntime;
using System.Threading.Tasks;
using prilalix.Common.Utilities;
using prilalix.Service.Helpers;

namespace prilalix.Service.Sns.Protocol
{
    public class UploadResult : SnsBaseResult
    {
        public UploadResult(SnsError error) : base(error) { }
        public UploadResult(SnsError error,string url) : base(error) { Url = url; }
        public string Url { get; private set; }
    }

    
    public static class SnsUpLoader
    {
        /// <summary>
        /// The returned result carries only the error code, never a URL, so callers read the URLs
        /// from the media objects. Items finished before a failure keep their new Url and have a
        /// null local path, so a later call re-sends only the rest.
        /// </summary>
        public static async Task<UploadResult> Upload(Data.SnsFeedDraft draft)
        {
            var need_uploads = CheckNeedUpload(draft);
            var error_code = SnsError.kSuccess;
            foreach (var u in need_uploads)
            {
                // The state is checked before each item, so a draft cancelled between uploads
                // stops the loop and reports kUploadFailed.
                if (draft.State == Data.FeedDraftState.kCancelled || draft.State == Data.FeedDraftState.kFailed)
                {
                    error_code = SnsError.kUploadFailed;
                    break;
                }
                var ret = await DoUploadSnsMedia(u);
                if (ret.SnsError != SnsError.kSuccess)
                {
                    error_code = ret.SnsError;
                    break;
                }
                u.Url = ret.Url;
                // Clearing the path marks the item as done, because CheckNeedUpload keeps only
                // media with a non-blank LocalUploadFilePath.
                u.LocalUploadFilePath = null;
            }
            return new UploadResult(error_code);
        }

        /// <summary>
        /// Builds the upload order: the audio first, then the share image, then the images in list
        /// order. An item is included only if its local path is not blank.
        /// </summary>
        static List<Data.SnsFeedMedia> CheckNeedUpload(Data.SnsFeedDraft draft)
        {
            var list = new List<Data.SnsFeedMedia>();
            if (draft.FeedContent.Audio != null && !String.IsNullOrWhiteSpace(draft.FeedContent.Audio.LocalUploadFilePath))
            {
                list.Add(draft.FeedContent.Audio);
            }
            if (draft.FeedContent.Share != null && draft.FeedContent.Share.ShareData.FeedImage != null
                && !String.IsNullOrWhiteSpace(draft.FeedContent.Share.ShareData.FeedImage.LocalUploadFilePath))
            {
                list.Add(draft.FeedContent.Share.ShareData.FeedImage);
            }
			if(draft.FeedContent.Images != null)
			{
				foreach (var i in draft.FeedContent.Images)
				{
					if (!String.IsNullOrWhiteSpace(i.LocalUploadFilePath))
						list.Add(i);
				}
			}
			
            return list;
        }
        
        /// <summary>
        /// 上传已知类型的媒体资源：音频，图片
        /// </summary>
        /// <param name="media"></param>
        /// <returns></returns>
        public static async Task<UploadResult> DoUploadSnsMedia(Data.SnsFeedMedia media)
        {
            var url = AssembelUrl();

            Dictionary<object, String> headers = new Dictionary<object, string>();
            string content_type = GetMimeType(media.LocalUploadFilePath);
            // The charset suffix is appended to every type, including image and octet-stream
            // types.
            content_type += "; charset=UTF-8";
            headers[HttpRequestHeader.ContentType] = content_type;
            
            var randomAccessStream = await FileUtil.ReadRandomAccessStreamFromPath(media.LocalUploadFilePath);
            // If the file cannot be opened as a stream, the method returns kParamInvalid without
            // sending any request.
            if (randomAccessStream == null)
            {
                return new UploadResult(SnsError.kParamInvalid);
            }

            var response = await SnsProtocol.YxWebRequest(url, randomAccessStream.AsStream(), headers);
            using (response)
            {
                // Stays kHttpFailed when the response has no content stream; otherwise it takes
                // the parse result.
                var error_code = SnsError.kHttpFailed;
                IDictionary<string, Object> dict = null;
                if (response.ContentStream != null)
                {
                    error_code = ParseFromJson(response.ContentStream, out dict);
                }
                var media_url = String.Empty;
                if (error_code == SnsError.kSuccess)
                {
                    var bucket = String.Empty;
                    var obj = String.Empty;
                    Object tmp = null;
                    if (dict.TryGetValue(Data.Constant.kNosUploadTagBucket, out tmp))
                    {
                        if (tmp != null)
                        {
                            bucket = tmp.ToString();
                        }
                    }
                    if (dict.TryGetValue(Data.Constant.kNosUploadTagObject, out tmp))
                    {
                        if (tmp != null)
                        {
                            obj = tmp.ToString();
                        }
                    }
                    // Both names are required. If either is blank, the result is still kSuccess
                    // but with an empty URL, and Upload stores that empty URL.
                    if (!String.IsNullOrWhiteSpace(bucket) && !String.IsNullOrWhiteSpace(obj))
                    {
                        // Environment variables in the host constant are expanded first. For
                        // example, bucket "b1" and object "x.png" give the expanded host followed
                        // by "/b1/x.png".
                        media_url = Environment.ExpandEnvironmentVariables(Data.Constant.kNosHostUrl) + '/' + bucket + '/' + obj;
                    }
                }
                return new UploadResult(error_code, media_url);
            }
        }
        
        

		
        static String AssembelUrl()
        {
			// The user id and session id are inserted into the query string as they are, without
			// any escaping.
			String url = String.Format("{0}/nos/upload?uid={1}&sid={2}", nbiz.provider.LbsProvider.GetNOSAddress(),
				PrilalixCoreHelper.CurrentUserId(), PrilalixCoreHelper.SessionId());
			return url;
        }


        /// <summary>
        /// The comparison is case-sensitive, so ".JPG" falls through to application/octet-stream. A
        /// missing or unlisted extension also gives application/octet-stream.
        /// </summary>
        static String GetMimeType(String file_path)
        {
            var ext_name = Path.GetExtension(file_path);
            var mime = "application/octet-stream";
            if (!String.IsNullOrWhiteSpace(ext_name))
            {
                if (ext_name == ".jpg" || ext_name == ".jpeg")
                {
                    mime = "image/jpeg";
                }
                else if (ext_name == ".gif")
                {
                    mime = "image/gif";
                }
                else if (ext_name == ".png")
                {
                    mime = "image/png";
                }
                else if (ext_name == ".bmp")
                {
                    mime = "image/bmp";
                }
                else if (ext_name == ".aac")
                {
					mime = "audio/x-hx-aac-adts";
                }
            }
            return mime;
        }
        

        /// <summary>
        /// Reads the stream with a single Read sized by stream.Length, so the stream must support
        /// Length. An empty read, a parse exception or a null dictionary gives kParseFailed; only a
        /// non-null dictionary gives kSuccess.
        /// </summary>
        static SnsError ParseFromJson(Stream stream, out IDictionary<String, Object> dict)
        {
            var error_code = SnsError.kParseFailed;
            dict = null;
            byte[] data_array = null;
            if (stream != null)
            {
                data_array = new byte[stream.Length];
                var read = stream.Read(data_array, 0, (int)stream.Length);
                if (read <= 0)
                {
                    data_array = null;
                }
            }

            if (data_array == null || data_array.Length == 0)
            {
                return error_code;
            }
            try
            {
                var result = System.Text.Encoding.UTF8.GetString(data_array, 0, data_array.Length);
                dict = Json.JsonParser.FromJson(result);
            }
            catch (Exception e)
            {
                // The exception is caught here, and the method reports kParseFailed because dict
                // stays null.
                var msg = e.Message;
                dict = null;
            }
            if (dict != null)
            {
                error_code = SnsError.kSuccess;
            }
            return error_code;
        }

    }
}
