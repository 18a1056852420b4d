// Stands in for the messaging engine's AddressBookProvider (the maker's native component, which can't
// be had). The device's phone book is uploaded and matched against the service's users: each number
// that belongs to a user who lets their phone be found is remembered, and the upload-done callback
// follows.
using System;
using System.Collections.Generic;
using System.Text.Json;

namespace nbiz.provider
{
    public static class AddressBookProvider
    {
        private static readonly object sync_ = new object();
        private static Action upload_cb_;
        private static readonly HashSet<string> uploaded_ = new HashSet<string>();

        public static void SetABUploadNotifyCallback(Action callback)
        {
            lock (sync_) upload_cb_ = callback;
        }

        /// <summary>Uploads the phone book's numbers for matching.</summary>
        public static void InvokeSyncAddressBook(IList<string> mobiles)
        {
            if (mobiles == null) return;
            lock (sync_)
            {
                uploaded_.Clear();
                foreach (string m in mobiles)
                {
                    string n = EngineServer.NormalizeMobile(m);
                    if (n.Length > 0) uploaded_.Add(n);
                }
            }
            EngineQueue.Answer(() => upload_cb_);
        }

        /// <summary>Whether the number belongs to a user who may be found by phone, and whose.</summary>
        public static MobileUserInfo IsMobileRegisteredPrilalix(string mobile)
        {
            var info = new MobileUserInfo();
            EngineAccount account = EngineServer.FindByMobile(mobile);
            if (account != null && (account.ConfigBits & (uint)ConfigBitsMask.PHONE_CAN_BE_SEARCHED) == 0)
            {
                info.is_prilalix_user_ = true;
                info.uid = account.Uid;
            }
            return info;
        }

        // ---- kept across runs (EngineStore): the phone book numbers uploaded ----

        internal static JsonElement Keep()
        {
            lock (sync_) return EngineStore.ToJson(uploaded_);
        }

        internal static void Restore(JsonElement kept)
        {
            HashSet<string> uploaded = EngineStore.FromJson<HashSet<string>>(kept);
            lock (sync_) uploaded_.UnionWith(uploaded);
        }
    }
}
