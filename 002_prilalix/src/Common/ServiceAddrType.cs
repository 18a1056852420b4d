namespace prilalix.Common
{
    /// <summary>
    /// Keys for looking up service base addresses; the first group belongs to the async cloud
    /// services.
    /// </summary>
    public enum ServiceAddrType
    {
        //******AsyncCloud*******
        //Star Coin
        StarCoin,
        //PrilalixCall
        PrilalixCall,
        //Star Level System
        StarLevelSys,
        //Update
        Update,

        //***ChartletShop*******
        //Chartlet Shop address
        ChartletShop,
    }
}
