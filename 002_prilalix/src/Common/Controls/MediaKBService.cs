/*
 * Keeps one shared, lazily created list of the media functions a keyboard can offer.
 * EnumMediaFunction fills it once with seven entries, and view models read CachedMediaFunctions
 * afterward.
 */
using System;
using System.Collections.Generic;

namespace prilalix.Common.Controls
{
    public static class MediaKBService
    {
        public static readonly int kFunctionShowCountPerPage = 8;
        /// <summary>
        /// Lazy with its default constructor creates an empty List on the first access to Value.
        /// </summary>
        public static Lazy<List<MediaFunctionData>> CachedMediaFunctions = new Lazy<List<MediaFunctionData>>();

        /// <summary>
        /// 枚举功能项目
        /// </summary>
        public static void EnumMediaFunction()
        {
            // A non-empty list means enumeration already ran, so the call from each new
            // MediaKeyboardVM adds no duplicates.
            if (CachedMediaFunctions.Value.Count > 0)
            {
                return;
            }

            // InitFunctionEnum copies these entries in this same order.
            CachedMediaFunctions.Value.Add(new MediaFunctionData() { FunctionID = FunctionEnum.kPhotoAlbum, FunctionShowName = "相册" });
            CachedMediaFunctions.Value.Add(new MediaFunctionData() { FunctionID = FunctionEnum.kPhoto, FunctionShowName = "拍摄" });
            CachedMediaFunctions.Value.Add(new MediaFunctionData() { FunctionID = FunctionEnum.kLocation, FunctionShowName = "位置" });
            CachedMediaFunctions.Value.Add(new MediaFunctionData() { FunctionID = FunctionEnum.kSMS, FunctionShowName = "免费短信" });
            CachedMediaFunctions.Value.Add(new MediaFunctionData() { FunctionID = FunctionEnum.kTel, FunctionShowName = "电话留言" });
            CachedMediaFunctions.Value.Add(new MediaFunctionData() { FunctionID = FunctionEnum.kMusic, FunctionShowName = "音乐" });
            CachedMediaFunctions.Value.Add(new MediaFunctionData() { FunctionID = FunctionEnum.kNameCard, FunctionShowName = "名片" });
        }
    }
}
