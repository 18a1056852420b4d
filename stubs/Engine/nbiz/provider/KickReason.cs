// Stands in for the messaging engine's KickReason (the maker's native component, which can't be had).
// Why the servers signed this client out.

namespace nbiz.provider
{
    public enum KickReason
    {
        KICK_BY_OTHER_CLIENT = 1,
        KICK_BY_SERVER = 2,
    }
}
