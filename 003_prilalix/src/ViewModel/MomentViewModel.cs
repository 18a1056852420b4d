/*
 * Declares five moment enums for the app bar, viewer state, viewer type, publish bar and moment
 * type, each counting up from zero.
 */
using System.Windows;
using prilalix.Common;
using nbiz;
using prilalix.View;
using Windows.Devices.Geolocation;

namespace prilalix.ViewModel
{
    public enum MomentAppBarState
    {
        kMomentNone,
        kMomentSelf,
        kMomentUser,
        kMomentPa,
        kMomentZero
    }

    /// <summary>
    /// 动态显示的组件
    /// </summary>
    public enum MomentViewerState
    {
        //缺省
        kMomentNone,
        //下赞
        kMomentLike,
        kMomentOther,
    }

    /// <summary>
    /// kMomentNone recurs in several enums here, but each is scoped to its own type, so the names
    /// don't clash.
    /// </summary>
    public enum MomentViewerType
    {
        //缺省
        kMomentNone,
        //自己上传的动态
        kMomentSelf,
    }

    public enum PublishAppBarState
    {
        kPublishNone,
        kPublish,
        kPublishEmot,
        kPublishKeyBoard,
        kPublishViewer
    }

    public enum MomentType
    {
        kMomentText,
        kMomentCamera,
        kMomentPhoto,
        kMomentShare,
        /// <summary>
        /// Unlike the other enums here, the none member is last, value 4, so an unassigned
        /// MomentType is kMomentText.
        /// </summary>
        kMomentNone
    }
}
