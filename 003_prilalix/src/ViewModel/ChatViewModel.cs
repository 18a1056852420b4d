/*
 * Declares four enums: the bit-valued ChatViewElementEnum, plus LoadState, ScrollPosTypeEnum and
 * SessionPageInputType, which count up from zero.
 */
using System.Windows;
using nbiz.provider;
using nbiz;
using Windows.UI.Core;

namespace prilalix.ViewModel
{
    public enum ChatViewElementEnum
    {
        /// <summary>
        /// Each later member is a distinct power of two, so members combine with | and test with
        /// &amp;; for example kLeftAudio | kRightEmot is 65, and kDefault, 0, is the empty set.
        /// </summary>
        kDefault = 0,
        kLeftAudio = 1,
        kLeftTel = 2,
        kLeftKB = 4,
        kLeftSms = 8,
        kLeftCancelSms = 16,
        kLeftPAMenu = 32,
        kRightEmot = 64,
        kRightKB = 128,
        kRightMedia = 256,
        kRightNone = 512,
        kPAMenu = 1024,
        kEmotPanel = 2048,
        kAudioPanel = 4096,
        kMediaPanel = 8192
    }

    /// <summary>
    /// Loading状态切换枚举
    /// </summary>
    public enum LoadState
    {
        kLoading,
        kCompleted,
        /// <summary>
        /// kNone is 2 here, so an unassigned LoadState is kLoading.
        /// </summary>
        kNone
    }

    public enum ScrollPosTypeEnum
    {
        kTop,
        kBottom,
        kAny,
        kSense
    }

    /// <summary>
    /// 区分输入框显示样式的类型
    /// </summary>
    public enum SessionPageInputType
    {
        InputTypeNormal,
        InputTypeAudio,
        InputTypeVoice,
        InputTypeSMS,
        InputTypeEmot,
        InputTypeMedia,
        InputTypeUnPrilalixSMS,
        InputTypeUnPrilalixVoice,
        InputTypePAmenu
    }
}
