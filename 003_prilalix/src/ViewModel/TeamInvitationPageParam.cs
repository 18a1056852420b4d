/*
 * A plain settable holder that carries the team ID, the inviting user's ID and a time tag to the
 * invitation popup page.
 */
using nbiz.provider;
using prilalix.Common;
using prilalix.Common.Controls;
using prilalix.Data;
using prilalix.Service;
using Windows.UI.Xaml.Controls;

namespace prilalix.ViewModel
{
    /// <summary>
    /// 点击邀请弹出页面包含的信息
    /// </summary>
    public class TeamInvitationPageParam
    {
        public string TeamID { get; set; }
        //邀请从中包含影响者的userID
        public string InvitorID { get; set; }
        public int TimeTag { get; set; }
    }
}
