/*
 * Reads the share settings a web page exposes as window.shareData. It runs a script in the WebView
 * that turns that object into JSON text and maps the JSON onto a WebShareData object.
 */
using System;using System.Collections.Generic;using System.Linq;using System.Text;using System.Threading.Tasks;using Windows.UI.Xaml.Controls;using prilalix.Common.Utilities;

namespace prilalix.Common.Controls
{
    public static class WebViewExtension
    {
        /// <summary>
        /// Returns null when the script gives back no text, so callers must check for null before
        /// using the result.
        /// </summary>
        public async static Task<WebShareData> GetWebPageShareData(this WebView webview)
        {
            string scriptText = "JSON.stringify(window.shareData)";
            string result = await JsUtil.EvalJaveScriptAsync(webview, scriptText);
            if (string.IsNullOrEmpty(result))
            {
                return null;
            }
            // The as cast yields null rather than throwing if the created object is not a
            // WebShareData.
            return JsonUtil.CreateObjectFromJson(result,typeof(WebShareData)) as WebShareData;
        }
    }

    /// <summary>
    /// Each property is filled from the JSON key named in its Json attribute rather than from the
    /// property name, so the key "imgUrl" fills ImageUrl and "timeLineLink" fills TimeLineLink.
    /// </summary>
    public class WebShareData
    {
        [Json(JsonTagField = "imgUrl")]
        public string ImageUrl { get; set; }
         [Json(JsonTagField = "tImgUrl")]
        public string TImageUrl { get; set; }
         [Json(JsonTagField = "fImgUrl")]
        public string FImageUrl { get; set; }
         [Json(JsonTagField = "wImgUrl")]
        public string WImageUrl { get; set; }
         [Json(JsonTagField = "timeLineLink")]
        public string TimeLineLink { get; set; }
         [Json(JsonTagField = "sendFriendLink")]
        public string SendFriendLink { get; set; }
         [Json(JsonTagField = "weiboLink")]
        public string WeiboLink { get; set; }
        [Json(JsonTagField = "tTitle")]
        public string TTitle { get; set; }
        [Json(JsonTagField = "tContent")]
        public string TContent { get; set; }
        [Json(JsonTagField = "fTitle")]
        public string FTitle { get; set; }
        [Json(JsonTagField = "fContent")]
        public string FContent { get; set; }
        [Json(JsonTagField = "wContent")]
        public string WContent { get; set; }
    }
}
