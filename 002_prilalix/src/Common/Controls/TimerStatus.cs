/*
 * Lists three timer statuses. Default is zero, so a new status field starts there until it is set.
 */
using Windows.Foundation;
using Windows.UI;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Media;

namespace prilalix.Common.Controls
{
    public enum TimerStatus
    {
        //被创建的
        Default,

        //已经启动的
        Start,

        //停止或者是结束的
        Stop
    }
}
