/*
 * Lists the network detail states: not connected, unknown, 2G to 4G cellular, or Wi-Fi.
 * NotConnected is zero.
 */
namespace prilalix.Common
{
    public enum NetDetailState
    {
        NotConnected,
        Unkonw,
        C2G,
        C3G,
        C4G,
        WIFI,
    }
}
