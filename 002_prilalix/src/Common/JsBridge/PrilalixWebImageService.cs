/*
 * Serves JSON-RPC calls from web content: it opens a native viewer page for a list of image URLs,
 * accepts a request to pick a local album image, and handles image upload requests. Pick and
 * upload requests save their JSON-RPC id in `_jsCallID`. The asynchronous completion handlers
 * later send their result dictionaries back through `NotifyExecResult` under that saved id.
 * Because a single field is shared, a newer request replaces the id before an earlier one replies.
 */
using System;
using System.Collections.Generic;
using System.IO;
using prilalix.Common.Utilities;
using prilalix.Http;
using prilalix.Common.Controls;
using prilalix.View;
using Windows.ApplicationModel.Core;
using Windows.Foundation;
using Windows.UI.Core;
using Windows.UI.Notifications;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Navigation;
using Windows.Graphics.Imaging;
using Windows.Storage.Streams;

namespace prilalix.Common.JsBridge
{
    public class PrilalixWebImageService : BridgeService
    {
        string ImageIndexJsonKey = "index";
        string ImageUrlListJsonKey = "list";
        /// <summary>
        /// Expected values of the "type" parameter; `Album` also prefixes the id reported for a
        /// picked image.
        /// </summary>
        string Album = "album";
        string Camera = "camera";

        /// <summary>
        /// Id of the most recent pick or upload request; every completion handler replies under it.
        /// </summary>
        private int _jsCallID;

        /// <summary>
        /// Example: params {"index":2,"list":["a","b","c"]} give Index "2" and a three-entry URL
        /// list; a missing index stays "0".
        /// </summary>
        public async void ShowWebImage(JsonRPCInfo param)
        {
            IDictionary<string, object> paraDict = param.Params as IDictionary<string, object>;
            if (paraDict != null)
            {
                string index = "0";
                List<string> imageUrlList = new List<string>();

                object obj;
                if (paraDict.TryGetValue(ImageIndexJsonKey, out obj) && obj != null)
                {
                    index = obj.ToString();
                }

                if (paraDict.TryGetValue(ImageUrlListJsonKey, out obj) && obj != null)
                {
                    // Each list entry is turned into text with ToString, so non-string entries
                    // become their string form.
                    var list = obj as IList<object>;
                    foreach (var urlObj in list)
                    {
                        imageUrlList.Add(urlObj.ToString());
                    }
                }

                // Navigation uses the main window's Frame, so it is run on the main view's
                // dispatcher.
                await CoreApplication.MainView.CoreWindow.Dispatcher.RunAsync(CoreDispatcherPriority.Normal, () =>
                {
                    WebImageViewerParam webviewParam = new WebImageViewerParam();
                    webviewParam.Index = index;
                    webviewParam.ImageUrlList = imageUrlList;
                    Frame f = Window.Current.Content as Frame;
                    f.Navigate(typeof(WebImageViewer), webviewParam);
                });
            }
        }

        // 格式为：shared/plugin/cameraService/pickLocalImage?type=album&x:sys=xxx
        public void PickLocalImage(JsonRPCInfo param)
        {
            IDictionary<string, object> paraDict = param.Params as IDictionary<string, object>;
            if (paraDict == null)
            {
                return;
            }

            object _object;
            paraDict.TryGetValue("type", out _object);
            if (_object == null)
            {
                return;
            }

            // The id is saved before the type is checked, so a "camera" request also replaces it.
            _jsCallID = param.ID;
            string type = _object.ToString();
            // A "camera" request returns with no reply; any type other than "album" likewise does
            // nothing further.
            if (type == Camera)
            {
                return;
            }
            else if (type == Album)
            {
                PickImageFromMediaLibrary();
            }
        }

        private string _selectedImageName;
        private MemoryStream _imageStream;

        private void PickImageFromMediaLibrary()
        {
        }

        /// <summary>
        /// Detaches itself first, so each subscription builds and sends the pick result only once.
        /// </summary>
        private async void RootFrame_Navigated(object sender, NavigationEventArgs e)
        {
            Frame rootFrame = Window.Current.Content as Frame;
            rootFrame.Navigated -= RootFrame_Navigated;
            // 根据nos的标准制作一个json数据结构作为取图片的结果
            Dictionary<string, object> resultDict = new Dictionary<string, object>();

            // Example: "photo.jpg" gives ext ".jpg" and extName "jpg", so id is "album#photo.jpg"
            // and mime is "image/jpg".
            string ext = Path.GetExtension(_selectedImageName);
            string extName = ext.TrimStart(new char[] { '.' });

            resultDict["id"] = string.Format("{0}#{1}", Album, _selectedImageName);
            resultDict["mime"] = string.Format("image/{0}", extName);
            // The data field carries the four-letter text "null", not a null value.
            resultDict["data"] = @"null";

            // The stream is released before the reply is sent; the result holds only the name and
            // mime type.
            _imageStream.Dispose();

            resultDict[NativeResultParamKey.Code] = 200;
            await NotifyExecResult(_jsCallID, resultDict);
        }

        // 图片以Base64编码
        private string CreatePickedImage(Stream stream)
        {
            // Sizes the buffer from the stream's Length and returns the bytes read as one Base64
            // string.
            int len = (int)stream.Length;
            byte[] b = new byte[len];
            stream.Read(b, 0, len);
            return Convert.ToBase64String(b);
        }

        /// <summary>
        /// Unescapes the id and splits it at the first '#'. Example: "album%23a%23b.png" becomes
        /// "album#a#b.png" and yields ["album", "a#b.png"]. An id with no '#' yields null.
        /// </summary>
        private string[] SpliteUploadImageJsID(string id)
        {
            // 对传过来的id进行解码，然后用#进行分割，减到一维数组里
            int index = 0;
            string uploadingId = Uri.UnescapeDataString(id);
            for (index = 0; index < uploadingId.Length; index++)
            {
                if (uploadingId[index] == '#')
                {
                    break;
                }
            }

            if (index == uploadingId.Length)
            {
                return null;
            }

            string filetype = uploadingId.Substring(0, index);
            string localqueueid = uploadingId.Substring(index + 1);
            return new string[] { filetype, localqueueid };
        }

        public void UploadImage(JsonRPCInfo param)
        {
            IDictionary<string, object> paraDict = param.Params as IDictionary<string, object>;
            if (paraDict == null)
            {
                return;
            }

            _jsCallID = param.ID;

            object idsObj;
            paraDict.TryGetValue("ids", out idsObj);
            if (idsObj == null)
            {
                return;
            }

            IList<object> idsList = idsObj as IList<object>;
            // Each entry is converted with ToString before it is split; the split results are not
            // stored.
            foreach (var idObj in idsList)
            {
                SpliteUploadImageJsID(idObj.ToString());
            }
        }

        /// <summary>
        /// Posts the stream's bytes as octet-stream to the upload URL from `Utils` and passes the
        /// response text to `onUploadFinished`.
        /// </summary>
        private void DoUploadImage(Stream stream, Action<string> onUploadFinished)
        {
            HttpRequestHelper helper = new HttpRequestHelper();
            string url = Utils.GetNosUploadUrl();
            helper.ParseResponseStringMethod = delegate(string result)
            {
                onUploadFinished.Invoke(result);
            };
            helper.HttpPost(url, stream, null, "application/octet-stream; charset=UTF-8");
        }

        private async void OnUploadImageFinished(string result)
        {
            Dictionary<string, object> resultDict = new Dictionary<string, object>();
            List<object> urls = null;
            // On success the reply has code 200 and a one-entry "urls" list; on null it has "urls"
            // = null and no code key.
            if (result != null)
            {
                urls = new List<object>();
                string url = Utils.PraseUploadResponseString(result);
                urls.Add(url);

                resultDict[NativeResultParamKey.Code] = 200;
            }

            resultDict["urls"] = urls;
            await NotifyExecResult(_jsCallID, resultDict);
        }

        public void PickAndUploadImage()
        {
        }

        /// <summary>
        /// Replies with a single "url" key, which is null when the upload produced no response; no
        /// code key is set.
        /// </summary>
        private async void OnTakeImageFinished(string result)
        {
            Dictionary<string, object> resultDict = new Dictionary<string, object>();
            if (result != null)
            {
                string url = Utils.PraseUploadResponseString(result);
                resultDict["url"] = url;
            }
            else
            {
                resultDict["url"] = null;
            }

            await NotifyExecResult(_jsCallID, resultDict);
        }
    }
}
