// Stands in for the messaging engine's NetworkStatus (the maker's native component, which can't be had).
// The kind of network the device is on.

namespace nbiz.provider
{
    public enum NetworkStatus
    {
        NONET = 0,
        NONET_WIFI = 1,
        NONET_WAP_CMWAP = 2,
        NONET_WAP_3GWAP = 3,
        NONET_WAP_3GNET = 4,
        NONET_4G = 5,
    }
}
