// Stands in for the messaging engine's BosNetCommunication (the maker's native component, which can't
// be had). ResCode: the servers' transport answer codes (timeout, busy, conflict).
namespace nbiz.provider
{
    public static class BosNetCommunication
    {
        public enum ResCode
        {
            SERVER_TIMEOUT = 504,
            SERVER_BUSY = 503,
            SERVER_CONFLICT = 409,
        }
    }
}
