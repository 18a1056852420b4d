// Stands in for the messaging engine's ServerConfigProvider (the maker's native component, which
// can't be had). Settings the servers hand the client at sign-in.
namespace nbiz.provider
{
    public static class ServerConfigProvider
    {
        // The servers' setting: the remaining phone voice messages of the day are shown once at
        // most this many are left.
        private const uint kTelephoneThresholdTip = 3;

        public static uint GetTelephoneThresholdTip()
        {
            return kTelephoneThresholdTip;
        }
    }
}
