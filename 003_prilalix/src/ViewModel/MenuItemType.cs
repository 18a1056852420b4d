namespace prilalix.ViewModel
{
    /// <summary>
    /// None is last, so the default value is Friend, not None.
    /// </summary>
    public enum MenuItemType
    {
        //好友
        Friend,
        //好友在黑名单
        FriendInBlacklist,
        //陌生人
        Stranger,
        //陌生人在黑名单
        StrangerInBlacklist,
        //本机通信录好友
        FriendInPhoneBook,
        //自己
        Mine,
        //无
        None
    }
}
