/*
 * Names the chartlet service URLs, numbered zero to five in declaration order. ChartletShop is 4.
 */
namespace prilalix.Service
{
    public enum ChartletUrl
    {
        StickerList,

        NotifySeverDownloadStatus,

        MyChartletRecord,

        Banner,

        //request host prefix url
        ChartletShop,

        NewestStickerTime,
    }
}
