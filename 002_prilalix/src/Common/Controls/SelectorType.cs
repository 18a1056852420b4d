/*
 * Holds the contact selector's mode, single or multi, and the contact kinds: friend, team,
 * stranger or moment share. The first member of each is zero.
 */
namespace prilalix.Common.Controls
{
    public enum ContactSelectorMode
    {
        Single,

        Multi,
    }

    public enum ContactType
    {
        //好友
        Friend,

        //讨论组
        Team,

        //陌生人
        Stranger,

        //分享朋友圈
        ShareMoment
    }
}
