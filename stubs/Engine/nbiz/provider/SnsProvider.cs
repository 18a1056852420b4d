// Stands in for the messaging engine's SnsProvider (the maker's native component, which can't be
// had). The feed service's notices of news for the signed-in user (comments and likes by others)
// reach the callback the client registered; feeds themselves go over the feed protocol of the app.
using System;

namespace nbiz.provider
{
    public static class SnsProvider
    {
        private static Action<SNSNotifyNewMsgParam> notify_cb_;

        public static void SetNotifyCallback(Action<SNSNotifyNewMsgParam> cb)
        {
            notify_cb_ = cb;
        }
    }
}
