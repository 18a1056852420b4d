/*
 * Code-behind for a bubble that shows a team invitation message. The SessionMsgData is read from
 * DataContext once on Loaded and cached in _data, and the delete and view handlers do nothing
 * until it is set. Viewing navigates to TeamInvitationDetailInfo with a TeamInvitationPageParam
 * built from the message body and its time tag.
 */
using Windows.Foundation;
using Windows.Foundation.Collections;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Controls.Primitives;
using Windows.UI.Xaml.Data;
using Windows.UI.Xaml.Input;
using Windows.UI.Xaml.Media;
using Windows.UI.Xaml.Navigation;
using prilalix.Service;
using prilalix.ViewModel;
using prilalix.Data;
using prilalix.Common;
using prilalix.Common.Utilities;
using System.Runtime.InteropServices.WindowsRuntime;
using Windows.UI.Popups;

namespace prilalix.View.Bubbles
{
    public partial class TeamInvitationBubble : UserControl
    {
        public TeamInvitationBubble()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// 消息数据
        /// </summary>
        private SessionMsgData _data;

        private void TeamInvitationBubble_Loaded(object sender, RoutedEventArgs e)
        {
            // Read only on Loaded, so a DataContext change after loading is not picked up.
            _data = this.DataContext as SessionMsgData;
        }

        private void MenuDelItem_Click(object sender, RoutedEventArgs e)
        {
            SessionService _service = DataCenter.GetService<SessionService>();
            if (_service != null && _data != null)
            {
                // Deletes by session ID and uses the message's own content type.
                _service.DeleteSessionMsg(_data.SessionID, _data.ClientMsgID, _data.MsglogContentType);
            }
        }

        //查看邀请消息入口
        private void ViewInvitationDetailInfo(object sender, RoutedEventArgs e)
        {
            if (_data == null) return;

            TeamInvitationPageParam param = new TeamInvitationPageParam();
            // The body's JSON ID goes in as the team ID and its JSON URI as the inviter ID.
            param.TeamID = _data.MsgbodyJsonID;
            param.InvitorID = _data.MsgbodyJsonUri;
            param.TimeTag = _data.UInfoTimetag;
            NavigationUtil.Navigate(typeof(TeamInvitationDetailInfo), param);
        }
    }
}
