/*
 * Keeps four lower-case protocol names as compile-time constants, so each is spelled in one place.
 */
namespace prilalix
{
    public static class ProtocolDefines
    {
        public const string Prilalix = "prilalix";
        public const string JsonRPC = "jsonrpc";
        public const string ZenvalorReader = "zenvalorreaderuri";
        public const string Zune = "zune";
    }
}
