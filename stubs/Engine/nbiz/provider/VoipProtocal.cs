// Stands in for the messaging engine's VoipProtocal (the maker's native component, which can't be
// had). Protocol.* are the tags of the push-settings document ("push"): 1 do-not-disturb on, 2 its
// time span (the keys NotificationSettingVM writes through PushProvider.InvokeUpdateMetaData),
// 3 show message text in pushes, 4 push while another client is online.
namespace nbiz.provider
{
    public static class VoipProtocal
    {
        public static class Protocol
        {
            public const uint UI_DIT_LIST1 = 1;
            public const uint UI_DIT_LIST2 = 2;
            public const uint UI_SHOWDETAIL = 3;
            internal const uint UI_MULTISPOT = 4;
        }
    }
}
