/*
 * Routes taps on public-account messages to one of two actions: sending a command string in the
 * background through PublicAccountProvider.InvokeSay, or opening a URL in the web viewer. Button
 * commands choose between an HTTP GET and the viewer by the cmd: prefix.
 */
#region Using Namespace

using System;
using prilalix.Common;
using prilalix.Common.Controls;
using prilalix.Http;
using nbiz.provider;

#endregion

namespace prilalix.Data
{

    /// <summary>
    /// 提供给列表项以及按钮上响应点击的统一调用
    /// </summary>
    public static class PAMessageCommandHelper
    {

        /// <summary>
        /// 发送后天命令
        /// </summary>
        public static void SendCommandOnBackground(string cmd, string pid)
        {
            // The same generated id is stored in the message and passed to InvokeSay, which ties
            // the request to its identifier.
            var uuid = ToolProvider.GetGuid();
            Property msg = new Property();
            msg.put_string((uint)PARegFields.CommandString, cmd);
            msg.put_string((uint)PARegFields.Pid, pid);
            msg.put_int32((uint)PARegFields.Menu, 0);
            msg.put_string((uint)PARegFields.Uid, PrilalixCoreProvider.GetUid());
            msg.put_string((uint)PARegFields.Uuid, uuid);
            PublicAccountProvider.InvokeSay(msg, uuid);
        }

        /// <summary>
        /// 查看详细信息
        /// </summary>
        public static void ViewDetailMsgInBrowser(string url, PASubMessageBase msg)
        {
            var control = new WebViewerController();
            var parambase = new WebViewerNavigationParam();

            parambase.NavigationSource = NavigateSourceType.PublicAccount;
            parambase.TargetUrl = url;
            parambase.SourceID = msg.Pid;

            control.Navigate(parambase);

            // Recorded after navigation starts; msg must not be null, because its Pid is read
            // above.
            PASubMessageBase.CurrentSelectedMessage = msg;
        }

        /// <summary>
        /// 处理按钮事件
        /// </summary>
        public static void PraseButtonCommand(PAButtonInMsg msg)
        {
            if (msg.Command.StartsWith(PAButtonInMsg.CommandPrefix))
            {
                // 具体命令
                string cmd = msg.Command.Substring(PAButtonInMsg.CommandPrefix.Length);
                HttpRequestHelper helper = new HttpRequestHelper();
                helper.HttpGet(cmd, null);
            }
            else
            {
                ViewDetailMsgInBrowser(msg.Command, msg);
            }
        }
    }
}
