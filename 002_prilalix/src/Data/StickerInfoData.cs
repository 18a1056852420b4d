/*
 * Holds one sticker package's metadata as read from JSON-tagged properties, plus a few fields
 * filled locally, and turns the raw values into usable links. PrepareData runs its steps once per
 * object. SetPreviewUrlList first calls ParsePrefix, which normalizes Prefix and prepends it to
 * the cover, preview, big icon and install URLs. It then builds one thumbnail URL and one
 * full-size URL per sticker from Prefix, Name and Count. SetRelatedAppInfo splits the packed
 * RelatedAppInfo string into four fields. StickerPreviewData carries each URL pair, and
 * PrivilegeChartlet holds the starinfo block that IsPrivilegeChartlet checks.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using prilalix.Common.Utilities;

namespace prilalix.Data
{
    public class StickerInfoData
    {
        /// <summary>
        /// Guards PrepareData so the URL rewriting runs at most once; a second ParsePrefix pass
        /// would prepend Prefix to the already prefixed URLs again.
        /// </summary>
        private bool _dataPrepared;

        #region 贴图名， 标题， 描述， 作者
        /// <summary>
        /// 英文名称，例如ali, baozou
        /// </summary>
        [prilalix.Common.Utilities.Json(JsonTagField = "name")]
        public string Name { get; set; }
        /// <summary>
        /// 标题
        /// </summary>
        [prilalix.Common.Utilities.Json(JsonTagField = "title")]
        public string Title { get; set; }
        /// <summary>
        /// 描述
        /// </summary>
        [prilalix.Common.Utilities.Json(JsonTagField = "description")]
        public string Desc { get; set; }
        /// <summary>
        /// 作者
        /// </summary>
        [prilalix.Common.Utilities.Json(JsonTagField = "author")]
        public string Author { get; set; }
        #endregion

        #region 时间戳， 文件大小， 图片地址
        /// <summary>
        /// 时间戳
        /// </summary>
        [prilalix.Common.Utilities.Json(JsonTagField = "timetag")]
        public ulong Timetag { get; set; }
        /// <summary>
        /// ios文件大小，不同客户端大小有差异，采用优先选择
        /// </summary>
        [prilalix.Common.Utilities.Json(JsonTagField = "size")]
        public ulong Size { get; set; }
        /// <summary>
        /// 贴图封面图片
        /// </summary>
        [prilalix.Common.Utilities.Json(JsonTagField = "coverUrl")]
        public string CoverUrl { get; set; }
        /// <summary>
        /// 预览url
        /// </summary>
        [prilalix.Common.Utilities.Json(JsonTagField = "preview")]
        public string Preview { get; set; }
        /// <summary>
        /// 贴图预览大图的Url
        /// </summary>
        [prilalix.Common.Utilities.Json(JsonTagField = "bigIcon")]
        public string BigIcon { get; set; }
        #endregion

        #region 安装包
        /// <summary>
        /// ios 备用安装包Url
        /// </summary>
        [prilalix.Common.Utilities.Json(JsonTagField = "iosUrl")]
        public string IosUrl { get; set; }
        /// <summary>
        /// android 备用安装包Url
        /// </summary>
        [prilalix.Common.Utilities.Json(JsonTagField = "androidUrl")]
        public string AndroidUrl { get; set; }
        #endregion

        #region 下载次数，上下架，前缀，
        /// <summary>
        /// 下载次数
        /// </summary>
        [prilalix.Common.Utilities.Json(JsonTagField = "dlCount")]
        public uint DlCount { get; set; }
        /// <summary>
        /// 端上使用
        /// </summary>
        [prilalix.Common.Utilities.Json(JsonTagField = "state")]
        public ushort State { get; set; }
        /// <summary>
        /// 前缀
        /// </summary>
        [prilalix.Common.Utilities.Json(JsonTagField = "prefix")]
        public string Prefix { get; set; }
        /// <summary>
        /// Android安装包容量大小
        /// </summary>
        [prilalix.Common.Utilities.Json(JsonTagField = "androidSize")]
        public uint AndroidSize { get; set; }
        /// <summary>
        /// 贴图是否在有效期内
        /// </summary>
        [prilalix.Common.Utilities.Json(JsonTagField = "timeLimit")]
        public bool TimeLimit { get; set; }
        /// <summary>
        /// 贴图类型
        /// EMOJI(小图贴图)=0，图片gif贴图=1，高清大图贴图=2，文字GIF贴图=3，文字普通贴图=4
        /// </summary>
        [prilalix.Common.Utilities.Json(JsonTagField = "stickerType")]
        public ushort StickerType { get; set; }
        /// <summary>
        /// 贴图权重
        /// </summary>
        [prilalix.Common.Utilities.Json(JsonTagField = "weight")]
        public uint Weight { get; set; }
        /// <summary>
        /// 贴图分类 0：热门 1 明星, 2搞笑，3心情， 4特权贴图 5会员
        /// </summary>
        [prilalix.Common.Utilities.Json(JsonTagField = "type")]
        public ushort Type { get; set; }
        /// <summary>
        /// 贴图个数
        /// </summary>
        [prilalix.Common.Utilities.Json(JsonTagField = "count")]
        public ushort Count { get; set; }

        #region 万能贴图，关联公众号相关结构体
        /// <summary>
        /// 万能贴图关联公众号id
        /// </summary>
        [prilalix.Common.Utilities.Json(JsonTagField = "relatedPublicAccountPId")]
        public uint RelatedPAID { get; set; }
        /// <summary>
        /// 关联公众号昵称
        /// </summary>
        [prilalix.Common.Utilities.Json(JsonTagField = "relatedPublicAccountNick")]
        public string RelatedPANick { get; set; }
        /// <summary>
        /// 关联公众号头像
        /// </summary>
        public string RelatedPAIcon { get; set; }
        /// <summary>
        /// 关联公众号易信号
        /// </summary>
        public string RelatedPAYID { get; set; }

        /// <summary>
        /// 关联推广Url，ios定义
        /// </summary>
        [prilalix.Common.Utilities.Json(JsonTagField = "relatedAppInfo")]
        public string RelatedAppInfo { get; set; }
        /// <summary>
        /// The four RelatedApp fields have no JSON tag; they stay unset until SetRelatedAppInfo
        /// fills them, in order, from the first four ##-separated parts of RelatedAppInfo.
        /// </summary>
        public string RelatedAppIOSUrlScheme { get; set; }
        public string RelatedAppAndroidUrlScheme { get; set; }
        public string RelatedAppName { get; set; }
        public string RelatedAppInstallUrl { get; set; }
        #endregion
        #endregion

        #region 其他属性
        /// <summary>
        /// 标记，最新
        /// </summary>
        public bool NewChartlet { get; set; }
        /// <summary>
        /// 是否是本地预制贴图
        /// </summary>
        public bool LocalChartlet { get; set; }
        #endregion

        #region 语音贴图
        /// <summary>
        /// 语音贴图标记
        /// </summary>
        [prilalix.Common.Utilities.Json(JsonTagField = "voice")]
        public bool SoundChartlet { get; set; }
        /// <summary>
        /// 语音类型
        /// </summary>
        [prilalix.Common.Utilities.Json(JsonTagField = "aue")]
        public StickerSoundType SoundType { get; set; }
        #endregion

        #region 动态滤镜
        /// <summary>
        /// 是否有滤镜
        /// </summary>
        [prilalix.Common.Utilities.Json(JsonTagField = "hasFilter")]
        public bool HasFilter { get; set; }
        /// <summary>
        /// 滤镜文件路径
        /// </summary>
        [prilalix.Common.Utilities.Json(JsonTagField = "filter")]
        public string FilterUrl { get; set; }
        #endregion

        /// <summary>
        /// 贴图URL
        /// </summary>
        public ObservableCollection<StickerPreviewData> PreviewsUrl { get; set; }

        #region 特权贴图
        /// <summary>
        /// 特权信息
        /// </summary>
        [prilalix.Common.Utilities.Json(JsonTagField = "starinfo")]
        public PrivilegeChartlet PrivilegeInfo { get; set; }
        /// <summary>
        /// 后台根据order信息排序
        /// </summary>
        [prilalix.Common.Utilities.Json(JsonTagField = "order")]
        public bool Order { get; set; }
        #endregion

        /// <summary>
        /// 判断是否是特权贴图
        /// </summary>
        public bool IsPrivilegeChartlet
        {
            // Both conditions must hold: a package with Type 4 but no starinfo block, or with
            // starinfo but another Type, is not treated as privileged.
            get { return PrivilegeInfo != null && Type == 4; }
        }

        /// <summary>
        /// 设置预览图url列表
        /// </summary>
        void SetPreviewUrlList()
        {
            // Must run before the loop, because it adds the http scheme to Prefix, and every URL
            // built below starts with Prefix.
            ParsePrefix();
            // A new collection replaces any previous one; with Count 0 the loop does nothing and
            // the list stays empty.
            PreviewsUrl = new ObservableCollection<StickerPreviewData>();

            for (int nIndex = 1; nIndex <= Count; ++nIndex)
            {
                // Indices are 1-based and zero-padded to three digits, so 1 gives 001 and 12 gives
                // 012; values above 999 simply grow to four digits.
                string sIndex = string.Format("{0:000}", nIndex);
                string previewUrl = Prefix + "thumb_" + Name + sIndex + "@2x.png";
                string normalUrl = Prefix + Name + sIndex + (StickerType == 1 ? ".gif" : ".png");
                PreviewsUrl.Add(new StickerPreviewData()
                {
                    PreviewUrl = previewUrl,
                    NormalUrl = normalUrl,
                });
            }
        }

        /// <summary>
        /// 解析前缀的http前缀
        /// </summary>
        void ParsePrefix()
        {
            // Only a non-empty Prefix that lacks the http text at its start gets the scheme; a
            // prefix starting with https is also left alone, since it begins with http.
            if (!string.IsNullOrEmpty(Prefix) && !Prefix.StartsWith("http"))
            {
                Prefix = "http://" + Prefix;
            }

            //解析其他相关url 
            Preview = Prefix + Preview;
            // These fields, like Preview just above, are rewritten in place; a null Prefix adds
            // nothing, but a field that was null still becomes an empty string through
            // concatenation.
            CoverUrl = Prefix + CoverUrl;
            BigIcon = Prefix + BigIcon;
            AndroidUrl = Prefix + AndroidUrl;
            IosUrl = Prefix + IosUrl;
        }

        /// <summary>
        /// 设置相关链接信息
        /// </summary>
        void SetRelatedAppInfo()
        {
            // With no packed string, the four RelatedApp fields keep whatever values they had.
            if(string.IsNullOrEmpty(RelatedAppInfo))
            {
                return;
            }
            string separator = "##";
            // StringSplitOptions.None keeps empty parts, so positions stay fixed: a##b####d gives
            // four parts with an empty third one.
            string[] details = RelatedAppInfo.Split(new string[] { separator }, StringSplitOptions.None);
            // Fewer than four parts, for example a##b##c, leaves all four fields untouched rather
            // than filling some of them; parts after the fourth are ignored.
            if (details.ToList().Count < 4)
            {
                return;
            }

            RelatedAppIOSUrlScheme = details[0];
            RelatedAppAndroidUrlScheme = details[1];
            RelatedAppName = details[2];
            RelatedAppInstallUrl = details[3];
        }

        /// <summary>
        /// Call this after the JSON values are in place, since both steps read them; later calls
        /// are no-ops because of _dataPrepared.
        /// </summary>
        public void PrepareData()
        {
            if(!_dataPrepared)
            {
                // The flag is set before the work, so if either step throws, the object is still
                // marked prepared and the step is not retried.
                _dataPrepared = true;
                SetPreviewUrlList();
                SetRelatedAppInfo();
            } 
        }
    }
    /// <summary>
    /// Plain holder for one thumbnail and full-size URL pair built by SetPreviewUrlList.
    /// </summary>
    public class StickerPreviewData
    {
        public string PreviewUrl { get; set; }
        public string NormalUrl { get; set; }
    }

    #region starinfo中描述的贴图信息
    /// <summary>
    /// Filled from the starinfo JSON object; IsPrivilegeChartlet only checks that it is present,
    /// and none of these fields is read in this class.
    /// </summary>
    public class PrivilegeChartlet
    {
        /// <summary>
        /// 是否已经购买
        /// </summary>
        [prilalix.Common.Utilities.Json(JsonTagField = "buy")]
        public bool Purchased { get; set; }

        /// <summary>
        /// starinfo的ID
        /// </summary>
        [prilalix.Common.Utilities.Json(JsonTagField = "id")]
        public long ID { get; set; }

        /// <summary>
        /// 星级权限数
        /// </summary>
        [prilalix.Common.Utilities.Json(JsonTagField = "limitStarLevel")]
        public int RequiredLevel { get; set; }

        /// <summary>
        /// 有效开始时间戳
        /// </summary>
        [prilalix.Common.Utilities.Json(JsonTagField = "stime")]
        public long StartTimestamp { get; set; }

        /// <summary>
        /// 有效终止时间戳
        /// </summary>
        [prilalix.Common.Utilities.Json(JsonTagField = "etime")]
        public long EndTimestamp { get; set; }

        /// <summary>
        /// 购买价格
        /// </summary>
        [prilalix.Common.Utilities.Json(JsonTagField = "price")]
        public int Price { get; set; }

        /// <summary>
        /// 开启标志
        /// </summary>
        [prilalix.Common.Utilities.Json(JsonTagField = "enable")]
        public bool Enabled { get; set; }
    }
    #endregion
}
