/*
 * Closes the app's push notification channel by getting it from the platform and calling Close;
 * any exception is logged instead of thrown.
 */
using System;

using Windows.Data.Xml.Dom;
using Windows.Networking.PushNotifications;

namespace prilalix.PushChanel
{
    public static class PushChannelSupport
    {
        /// <summary>
        /// Async void, so callers cannot await the close or see a failure except through the log.
        /// </summary>
        public static async void CloseChannel() {
            try
            {
                PushNotificationChannel channel = null;

                channel = await PushNotificationChannelManager.CreatePushNotificationChannelForApplicationAsync();

                channel.Close();
            }
            catch(Exception e)
            {
                Service.Helpers.LogHelper.LogErr("CloaseChannel Exception! {0}",e.Message);
            }
        }
    }
}
