/*
 * Lists the connection and login stages. kNone is declared last, so the zero default is kLinking,
 * not kNone.
 */
namespace prilalix.Data
{
    public enum AuthStatus
    {
        kLinking,
        kConnected,
        kFakeLogin,
        kSyncStart,
        kSyncEnd,
        kDisconnected,
        kNone
    }
}
