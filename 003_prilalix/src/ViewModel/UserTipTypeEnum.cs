/*
 * Declares user tip types; Default is zero, the unassigned value.
 */
namespace prilalix.ViewModel
{
    public enum UserTipTypeEnum
    {
        Default,
        NotPrilalixUserTip,
        NotFriendTip
    }
}
