// Stands in for the messaging engine's ConfigProvider (the maker's native component, which can't be
// had). The signed-in account's privacy bits (ConfigBitsMask), kept in its profile under
// UserProfileTopic.Bits; a change is written to the profile document, whose watchers are told tag 13.
using System.Collections.Generic;

namespace nbiz.provider
{
    public static class ConfigProvider
    {
        public static bool SendReceipt() { return !IsSet(ConfigBitsMask.SEND_RECEIPT); }
        public static bool IDCanBeSearched() { return !IsSet(ConfigBitsMask.ID_CAN_BE_SEARCHED); }
        public static bool PhoneCanBeSearched() { return !IsSet(ConfigBitsMask.PHONE_CAN_BE_SEARCHED); }
        public static bool RecommandPhoneFriend() { return !IsSet(ConfigBitsMask.RECOMMAND_PHONE_FRIEND); }
        public static bool NeedConfirmInviteTeam() { return IsSet(ConfigBitsMask.NO_JOIN_TEAM_ALONE); }
        public static bool IsOpenTrustDevice() { return IsSet(ConfigBitsMask.account_protection_bits); }

        /// <summary>
        /// Sets (value 1) or clears (0) each bit. Turning account protection on makes this device a
        /// trusted one, so the account is not locked out of the device it was switched on from.
        /// </summary>
        public static void InvokeUpdateConfig(IDictionary<ConfigBitsMask, uint> changes)
        {
            EngineAccount account = EngineServer.FindByUid(PrilalixCoreProvider.GetUid());
            if (account == null || changes == null || changes.Count == 0) return;
            uint bits;
            lock (EngineServer.Sync)
            {
                bits = account.ConfigBits;
                foreach (var change in changes)
                {
                    if (change.Value != 0) bits |= (uint)change.Key;
                    else bits &= ~(uint)change.Key;
                }
                account.ConfigBits = bits;
            }
            if ((bits & (uint)ConfigBitsMask.account_protection_bits) != 0)
                AuthProvider.TrustThisDevice(account);
            var p = new Property();
            p.put_uint32((uint)UserProfileTopic.Bits, bits);
            DocCenterProvider.Put(DocCenterProvider.UINFO, account.Uid, p);
        }

        private static bool IsSet(ConfigBitsMask mask)
        {
            EngineAccount account = EngineServer.FindByUid(PrilalixCoreProvider.GetUid());
            if (account == null) return false;
            lock (EngineServer.Sync) return (account.ConfigBits & (uint)mask) != 0;
        }
    }
}
