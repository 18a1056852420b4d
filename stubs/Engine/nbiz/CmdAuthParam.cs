// Stands in for the messaging engine's CmdAuthParam (the maker's native component, which can't be
// had). Keys of an online-client Property (AuthProvider.GetOtherOnlineClients).
namespace nbiz
{
    public enum CmdAuthParam : uint
    {
        SESSION_ID = 1,
        CLIENTTYE = 2,
    }
}
