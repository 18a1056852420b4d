/*
 * Code-behind for a chat bubble that shows a public-account image-and-text message. It caches the
 * SessionMsgData from DataContextChanged in _msgData, and the forward, copy, delete and hyperlink
 * handlers read that field. The tap handler instead reads the tapped element's own DataContext,
 * which may be a wrapping PublicAccountMessage. Links open through PAMessageCommandHelper,
 * non-navigation hyperlinks go to the sender as background commands, and forwarding and link
 * clicks are reported to event statistics.
 */
using System;
using nbiz.provider;
using prilalix.Common;
using prilalix.Common.Controls;
using prilalix.Data;
using prilalix.Service;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Input;
using Windows.UI.Xaml.Media.Animation;
using System.Runtime.InteropServices.WindowsRuntime;
using Windows.UI.Popups;

namespace prilalix.View.Bubbles
{
    public partial class PAImgTextBubble : UserControl
    {
        public PAImgTextBubble()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Fetched once from DataCenter when the control is constructed.
        /// </summary>
        private SessionService _sessionSrv = DataCenter.GetService<SessionService>();
        private SessionMsgData _msgData = null; // 消息数据

        private void PAImgTextBubble_DataContextChanged(FrameworkElement sender, DataContextChangedEventArgs args)
        {
            // A null new context is ignored, so _msgData keeps the previous message instead of
            // being cleared.
            if (args.NewValue != null)
            {
                _msgData = args.NewValue as SessionMsgData;
            }
        }
        private void ForwardMessage(object sender, RoutedEventArgs e)
        {
            if (_msgData != null)
            {                
                // The sub-message is converted to URL share content, which SendUrlShareUtil then
                // sends.
                UrlShareContent content = PAMessageShareUtil.ConvertPAMsgAsShareContent(_msgData.PAMessage.SubMessage);
                SendUrlShareUtil controler = new SendUrlShareUtil(content);
                controler.SendShareContent();
                //统计 
                Da.EventStatistics.ReportEvent(Da.InteractionEvent.PublicAccount.ForWardType, null);
            }
        }

        private void CopyMessage(object sender, RoutedEventArgs e)
        {
            PASendCodeMsg code = _msgData.PAMessage.SubMessage as PASendCodeMsg;
            if (code != null)
            {
                string subCode = code.Code;
            }
        }

        private void DeleteMessage(object sender, RoutedEventArgs e)
        {
            // Deletes by sender ID and client message ID with a fixed content type, and reads
            // _msgData without a null check.
            _sessionSrv.DeleteSessionMsg(_msgData.SenderID, _msgData.ClientMsgID, MsgLogContentType.DrowTime);
        }

        private void OnMessageItemTapped(object sender, TappedRoutedEventArgs e)
        {
            FrameworkElement _ui = sender as FrameworkElement;

            if (_ui == null || _ui.DataContext == null) return;

            string linkUrl = null;
            object subMsg = _ui.DataContext;

            // Unwrapping the outer message lets both binding shapes go through the same type
            // checks below.
            if (subMsg is PublicAccountMessage)//搜索结果界面
            {
                subMsg = (subMsg as PublicAccountMessage).SubMessage;
            }

            if (subMsg is PASingleActivityMsg)//活动续报单图文
            {
                linkUrl = (subMsg as PASingleActivityMsg).LinkUrl;
                Da.EventStatistics.ReportEvent(Da.InteractionEvent.PublicAccount.ActivityUrlClick, null);
            }
            else if (subMsg is PASingleImageTextMsg)//普通单图文
            {
                linkUrl = (subMsg as PASingleImageTextMsg).LinkUrl;
                Da.EventStatistics.ReportEvent(Da.InteractionEvent.PublicAccount.CommonUrlClick, null);
            }

            // Sub-messages of any other type, or with an empty link, open nothing.
            if (string.IsNullOrEmpty(linkUrl))
                return;

            PAMessageCommandHelper.ViewDetailMsgInBrowser(linkUrl, subMsg as PASubMessageBase);
        }

        public System.Windows.Input.ICommand HyperlinkClickCommand
        {
            get
            {
                // Each get builds a new command, and its parameter pairs a link string with its
                // LinkCommandType.
                return new DelegateCommand<Tuple<string, LinkCommandType>>(
                    (p) =>
                    {
                        if (!string.IsNullOrEmpty(p.Item1))
                        {
                            // Navigation links open in the browser along with the current
                            // sub-message. Any other type is sent in the background as a command
                            // to the message's sender.
                            if (p.Item2 == LinkCommandType.Navigation)
                            {
                                PAMessageCommandHelper.ViewDetailMsgInBrowser(p.Item1, _msgData.PAMessage.SubMessage);
                            }
                            else
                            {
                                PAMessageCommandHelper.SendCommandOnBackground(p.Item1, _msgData.SenderID);
                            }
                        }
                    }
                    );
            }
        }

        //按钮响应事件
        private void OnMessageButtonClicked(object sender, RoutedEventArgs e)
        {
            Button _btnItem = sender as Button;
            // Only buttons whose DataContext is a PAButtonInMsg are acted on; others are ignored.
            PAButtonInMsg butItem = _btnItem.DataContext as PAButtonInMsg;
            if (butItem != null)
            {
                PAMessageCommandHelper.PraseButtonCommand(butItem);
            }
        }

        /// <summary>
        /// 消息体是否有效
        /// </summary>
        /// <returns></returns>
        private bool IsValidMessage()
        {
            // isvalid is true when any link in the chain is missing, so the negation returns true
            // only when the message, its PAMessage and its sub-message all exist.
            bool isvalid = _msgData == null ||
                _msgData.PAMessage == null ||
                _msgData.PAMessage.SubMessage == null;

            return !isvalid;
        }
    }
}
