// Stands in for the messaging engine's PushProvider (the maker's native component, which can't be
// had). It keeps the signed-in account's push settings (do-not-disturb and its hours, message text in
// pushes, pushes while another client is online) in the "push" document (tags: VoipProtocal.Protocol),
// the device's push channel and whether the app is in the background with how many unread messages.
using System;

namespace nbiz.provider
{
    public static class PushProvider
    {
        private static readonly object sync_ = new object();
        private static Action<UpdatePushParam> multi_spot_cb_;
        private static string registered_token_ = string.Empty;
        private static bool in_background_;
        private static int unread_;

        public static void SetUpdateMultiSpotNotifyCallbackCX(Action<UpdatePushParam> callback)
        {
            lock (sync_) multi_spot_cb_ = callback;
        }

        /// <summary>Registers the device's push channel (BizWPRTComponent.SetDeviceToken) for the signed-in account.</summary>
        public static void InvokeUpdateToken()
        {
            EngineAccount account = EngineServer.FindByUid(PrilalixCoreProvider.GetUid());
            if (account == null) return;
            RegisterToken();
        }

        /// <summary>Tells the servers the app went to the background (pushes wanted) or came back, with the unread count.</summary>
        public static void InvokeSwithAppStatus(bool in_background, int unread)
        {
            lock (sync_)
            {
                in_background_ = in_background;
                unread_ = Math.Max(0, unread);
            }
        }

        /// <summary>Turns pushes while another client is online on or off; answered through the multi-spot callback.</summary>
        public static void InvokeSetMultiSpotPush(bool notify)
        {
            uint code = Update(VoipProtocal.Protocol.UI_MULTISPOT, notify ? 1 : 0, null);
            EngineQueue.Answer(() => multi_spot_cb_, new UpdatePushParam { error_code_ = code });
        }

        /// <summary>Turns message text in pushes on or off.</summary>
        public static void InvokeSetShowPushDetail(bool show)
        {
            Update(VoipProtocal.Protocol.UI_SHOWDETAIL, show ? 1 : 0, null);
        }

        /// <summary>Sets do-not-disturb: key 1 on (1) or off (0, which drops the hours), key 2 its hours "HH:mm-HH:mm".</summary>
        public static void InvokeUpdateMetaData(Property meta)
        {
            if (meta == null) return;
            var p = new Property();
            if (meta.Has(VoipProtocal.Protocol.UI_DIT_LIST1)) p.put_int32(VoipProtocal.Protocol.UI_DIT_LIST1, meta.get_int32(VoipProtocal.Protocol.UI_DIT_LIST1) != 0 ? 1 : 0);
            if (meta.Has(VoipProtocal.Protocol.UI_DIT_LIST2)) p.put_string(VoipProtocal.Protocol.UI_DIT_LIST2, meta.get_string(VoipProtocal.Protocol.UI_DIT_LIST2));
            // switched off, the servers keep no hours: switching on again sends them anew
            if (p.Has(VoipProtocal.Protocol.UI_DIT_LIST1) && p.get_int32(VoipProtocal.Protocol.UI_DIT_LIST1) == 0) p.put_string(VoipProtocal.Protocol.UI_DIT_LIST2, string.Empty);
            Write(p);
        }

        public static PushDDConfig GetDDConfig()
        {
            Property p = Current();
            return new PushDDConfig
            {
                is_opend_ = p.get_int32(VoipProtocal.Protocol.UI_DIT_LIST1) != 0,
                time_span_ = p.get_string(VoipProtocal.Protocol.UI_DIT_LIST2),
            };
        }

        public static bool ShowPushDetail()
        {
            return Current().get_int32(VoipProtocal.Protocol.UI_SHOWDETAIL) != 0;
        }

        public static bool NotifyWhileMultiClientsOnline()
        {
            return Current().get_int32(VoipProtocal.Protocol.UI_MULTISPOT) != 0;
        }

        // ---- engine side ----

        internal static bool InBackground
        {
            get { lock (sync_) return in_background_; }
        }

        internal static int UnreadShown
        {
            get { lock (sync_) return unread_; }
        }

        internal static string RegisteredToken
        {
            get { lock (sync_) return registered_token_; }
        }

        /// <summary>Registers the device's push channel for the signed-in account (its own request, and at every sign-in).</summary>
        internal static void RegisterToken()
        {
            lock (sync_) registered_token_ = BizWPRTComponent.DeviceToken;
        }

        /// <summary>Puts the account's push settings into the push document (sign-in).</summary>
        internal static void LoadFor(EngineAccount account)
        {
            lock (EngineServer.Sync)
            {
                if (!account.Push.Has(VoipProtocal.Protocol.UI_SHOWDETAIL)) account.Push.put_int32(VoipProtocal.Protocol.UI_SHOWDETAIL, 1);
                if (!account.Push.Has(VoipProtocal.Protocol.UI_MULTISPOT)) account.Push.put_int32(VoipProtocal.Protocol.UI_MULTISPOT, 1);
                if (!account.Push.Has(VoipProtocal.Protocol.UI_DIT_LIST1)) account.Push.put_int32(VoipProtocal.Protocol.UI_DIT_LIST1, 0);
            }
            DocCenterProvider.Put(DocCenterProvider.PUSH, account.Uid, account.Push.Clone());
        }

        private static Property Current()
        {
            return DocCenterProvider.Get(DocCenterProvider.PUSH, PrilalixCoreProvider.GetUid()) ?? new Property();
        }

        private static uint Update(uint key, int value, string text)
        {
            var p = new Property();
            if (text == null) p.put_int32(key, value); else p.put_string(key, text);
            return Write(p);
        }

        private static uint Write(Property p)
        {
            EngineAccount account = EngineServer.FindByUid(PrilalixCoreProvider.GetUid());
            if (account == null) return (uint)ResponseCode.kResponseTimeout;
            lock (EngineServer.Sync) account.Push.Merge(p);
            DocCenterProvider.Put(DocCenterProvider.PUSH, account.Uid, p);
            return (uint)ResponseCode.kResponseCodeSuccess;
        }
    }
}
