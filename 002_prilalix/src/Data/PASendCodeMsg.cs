/*
 * Data model for a service notice that carries an exchange code. PASubMessageFactory creates it
 * through JsonUtil.CreateObjectFromJson, and each property is tied to the JSON key named in its
 * Json attribute. Times and the activity id are kept as raw doubles with no conversion here.
 * NeedShowMaskImage is a plain field without a Json attribute, unlike the other members.
 */
using Windows.ApplicationModel.Resources;
using Windows.Foundation;
using Windows.UI.Xaml.Data;
using prilalix.Common.Utilities;

namespace prilalix.Data
{
    /*
     * 每日签到账号发来的服务通知
     */
    public class PASendCodeMsg : PASubMessageBase
    {
        [Json(JsonTagField = "content")]
        public string Content { get; set; }

        //exchange code.
        [Json(JsonTagField = "code")]
        public string Code { get; set; }

        [Json(JsonTagField = "title")]
        public string Title { get; set; }

        [Json(JsonTagField = "headUrl")]
        public string HeadUrl { get; set; }

        [Json(JsonTagField = "activityDesc")]
        public string ActivityDesc { get; set; } //比如“易信服务通知”

        /// <summary>
        /// startTime, endTime and createTime stay raw numbers; nothing here converts them to dates
        /// or checks their order.
        /// </summary>
        [Json(JsonTagField = "startTime")]
        public double StartTime { get; set; }

        [Json(JsonTagField = "endTime")]
        public double EndTime { get; set; }

        [Json(JsonTagField = "createTime")]
        public double CreateTime { get; set; }

        [Json(JsonTagField = "activityId")]
        public double ActivityID { get; set; }

        public bool NeedShowMaskImage; //是否需要使用服务通知中的MASK图片来提示到领取兑换码的界面去
    }

}
