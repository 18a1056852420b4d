/*
 * Lists the per-message log statuses: send and receive errors, sending, read receipt, and the
 * stages of an audio message from not played through played and answered to expired.
 */
using nbiz.provider;
using Windows.ApplicationModel;
using Windows.ApplicationModel.Core;
using Windows.UI.Popups;
using Windows.UI.ViewManagement;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Data;
using prilalix.Common;using prilalix.Common.Controls;using prilalix.Common.Utilities;using prilalix.Data;using prilalix.Http;

namespace prilalix.Data
{
    /// <summary>
    /// Members are numbered from zero in declaration order; for example, Receipt is 4 and
    /// AudioExpired is 8.
    /// </summary>
    public enum MsgDataCustomLogStatus
    {
        //日志显示的标识 如果为Default 日志就不需要显示
        Default,

        //发送失
        SendError,

        //接受错误
        ReceiveError,

        //传送中
        Sending,

        //已读回执
        Receipt,

        //i消息音频未播放
        AudioNotPlaying,

        //I消息音频已播放
        AudioPlayed,

        //I消息音频已应答
        AudioAnswered,

        //I消息音频已提示音频过期
        AudioExpired,
    }
}
