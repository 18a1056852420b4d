namespace prilalix.Common
{
    /// <summary>
    /// Page suffixes for the call service; each value picks one of its web pages.
    /// </summary>
    public enum PrilalixCallUrlSuffix {
        //金币与礼品
        FrontPage,
        //产品介绍
        Introduce,
        //我的余额
        Balance,
        //金币明细
        Detail,
        //意信通讯入门
        BeginnerGuide,
        //私密线路礼品
        PrivateLineRemaining,
        //飞机专线
        MutiCallRemaining,
        //漫游通
        RoamingRemaining,
    }
}
