// Stands in for the messaging engine's AuthProvider (the maker's native component, which can't be
// had): the account side of a session. It reports the sign-in steps, answers the code requests,
// password changes, mobile binding, trusted devices (account protection), the account's other online
// clients (a client signed in by scanning a QR code) and sign-out at the servers, each through the
// callback the app set, a round trip after the call (EngineQueue).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json;

namespace nbiz.provider
{
    public static class AuthProvider
    {
        // Client type of this device (Windows Phone) and of a client signed in by QR code (PC).
        internal const int kClientWindowsPhone = 52;
        internal const int kClientPc = 1;

        private sealed class OnlineClient
        {
            public string SessionId;
            public uint ClientType;
        }

        private static readonly object sync_ = new object();
        private static Action<LoginResultParam> login_cb_;
        private static Action<LoginTrustedDeviceErrorParam> untrusted_cb_;
        private static FetchCodeCallbackCX fetch_code_cb_;
        private static FetchCodeCallbackCX fetch_device_code_cb_;
        private static VerifyCodeCallbackCX verify_code_cb_;
        private static RegisterAccountCallbackCX register_cb_;
        private static Action<ModifyPasswordParam> modify_password_cb_;
        private static Action<UpdatePasswordParam> update_password_cb_;
        private static Action<QueryBindMobileCodeParam> query_bind_cb_;
        private static Action<VerifyBindMobileCodeParam> verify_bind_cb_;
        private static Action<TrustedDeviceInfoParam> device_list_cb_;
        private static Action<TrustedDeviceInfoParam> device_update_cb_;
        private static Action<TrustedDeviceInfoParam> device_delete_cb_;
        private static Action<KickOtherClientParam> kick_other_cb_;
        private static Action<BindDimenParam> bind_dimen_cb_;
        private static Action other_logined_cb_;
        private static Action logout_cb_;
        private static readonly Dictionary<string, List<OnlineClient>> other_clients_ = new Dictionary<string, List<OnlineClient>>();
        private static NetworkStatus network_at_sign_in_;

        public static void SetCallback(Action<LoginResultParam> callback) { lock (sync_) login_cb_ = callback; }
        public static void SetUntrustedDeviceLoginCallback(Action<LoginTrustedDeviceErrorParam> callback) { lock (sync_) untrusted_cb_ = callback; }
        public static void SetFetchCodeCallbackCX(FetchCodeCallbackCX callback) { lock (sync_) fetch_code_cb_ = callback; }
        public static void SetFetchVerifyDeviceCodeCallabck(FetchCodeCallbackCX callback) { lock (sync_) fetch_device_code_cb_ = callback; }
        public static void SetVerifyCodeCallback(VerifyCodeCallbackCX callback) { lock (sync_) verify_code_cb_ = callback; }
        public static void SetRegisterAccountCallback(RegisterAccountCallbackCX callback) { lock (sync_) register_cb_ = callback; }
        public static void SetModifyPasswordCallback(Action<ModifyPasswordParam> callback) { lock (sync_) modify_password_cb_ = callback; }
        public static void SetUpdatePasswordCallback(Action<UpdatePasswordParam> callback) { lock (sync_) update_password_cb_ = callback; }
        public static void SetQueryBindMobileCodeCallback(Action<QueryBindMobileCodeParam> callback) { lock (sync_) query_bind_cb_ = callback; }
        public static void SetVerifyBindMobileCodeCallback(Action<VerifyBindMobileCodeParam> callback) { lock (sync_) verify_bind_cb_ = callback; }
        public static void SetGetTrustedDeviceListCallback(Action<TrustedDeviceInfoParam> callback) { lock (sync_) device_list_cb_ = callback; }
        public static void SetUpdateTrustedDeviceCallback(Action<TrustedDeviceInfoParam> callback) { lock (sync_) device_update_cb_ = callback; }
        public static void SetDeleteTrustedDeviceCallback(Action<TrustedDeviceInfoParam> callback) { lock (sync_) device_delete_cb_ = callback; }
        public static void SetKickoutOtherClientCallback(Action<KickOtherClientParam> callback) { lock (sync_) kick_other_cb_ = callback; }
        public static void SetBindDimenCallback(Action<BindDimenParam> callback) { lock (sync_) bind_dimen_cb_ = callback; }
        public static void SetOtherLoginedChangedCallback(Action callback) { lock (sync_) other_logined_cb_ = callback; }
        public static void SetLogoutCallback(Action callback) { lock (sync_) logout_cb_ = callback; }

        /// <summary>Sends a code to the account's mobile for signing in on a new device; 20003 when no account has it.</summary>
        public static void InvokeFetchCodeForVerifyDevice(string mobile, bool is_voice_code, VerifyCodeType type)
        {
            uint code = EngineServer.FindByMobile(mobile) == null
                ? NBizError.USER_NOT_EXIST_CODE
                : EngineServer.IssueCode(EngineServer.CodePurpose.NewDevice, mobile);
            Call(() => fetch_device_code_cb_, new FetchCodeParam { error_code_ = code, mobile_ = mobile });
        }

        /// <summary>Changes the signed-in account's password when the old one is right (302 otherwise).</summary>
        public static void InvokeModifyPassword(string new_password, string old_password)
        {
            EngineAccount account = Current();
            uint result;
            if (account == null) result = EngineServer.kNotFound;
            else if (!account.CheckPassword(old_password)) result = EngineServer.kWrongPassword;
            else if (string.IsNullOrEmpty(new_password)) result = EngineServer.kWrongPassword;
            else
            {
                lock (EngineServer.Sync) account.SetPassword(new_password);
                result = EngineServer.kOk;
            }
            Call(() => modify_password_cb_, new ModifyPasswordParam { error_code_ = result });
        }

        /// <summary>Sends a code to a number to bind to the account; 303 when another account has it.</summary>
        public static void InvokeQueryBindMobileCode(MobileType type, string mobile)
        {
            EngineAccount account = Current();
            EngineAccount owner = EngineServer.FindByMobile(mobile);
            uint result;
            if (account == null) result = EngineServer.kNotFound;
            else if (type == MobileType.MOBILE_BIND && owner != null && owner != account) result = EngineServer.kMobileAlreadyBound;
            else result = EngineServer.IssueCode(EngineServer.CodePurpose.BindMobile, mobile);
            Call(() => query_bind_cb_, new QueryBindMobileCodeParam { type_ = type, error_code_ = result, mobile_ = mobile });
        }

        /// <summary>Binds the number (or removes it) with its code; the profile document and the kept sign-in data follow.</summary>
        public static void InvokeVerifyBindMobileCode(MobileType type, string mobile, string code)
        {
            EngineAccount account = Current();
            uint result;
            if (account == null) result = EngineServer.kNotFound;
            else
            {
                result = EngineServer.CheckCode(EngineServer.CodePurpose.BindMobile, mobile, code);
                if (result == EngineServer.kOk)
                {
                    EngineServer.ConsumeCode(EngineServer.CodePurpose.BindMobile, mobile, code);
                    string now = type == MobileType.MOBILE_BIND ? EngineServer.NormalizeMobile(mobile) : string.Empty;
                    lock (EngineServer.Sync)
                    {
                        account.Mobile = now;
                        account.Profile.put_string((uint)UserProfileTopic.Mobile, now);
                    }
                    var p = new Property();
                    p.put_string((uint)UserProfileTopic.Mobile, now);
                    DocCenterProvider.Put(DocCenterProvider.UINFO, account.Uid, p);
                    LoginProvider.UpdateUserMobile(account.Uid, now.Length == 0 ? now : mobile);
                }
            }
            Call(() => verify_bind_cb_, new VerifyBindMobileCodeParam { type_ = type, error_code_ = result, mobile_ = mobile });
        }

        public static void InvokeGetTrustDeviceList()
        {
            Call(() => device_list_cb_, new TrustedDeviceInfoParam { error_code_ = Current() == null ? EngineServer.kNotFound : NConst.ERR_SUCCESS });
        }

        /// <summary>The signed-in account's trusted devices (TrustProp keys).</summary>
        public static IList<Property> GetTrustedDeviceList()
        {
            EngineAccount account = Current();
            if (account == null) return new List<Property>();
            lock (EngineServer.Sync) return account.TrustedDevices.Values.Select(p => p.Clone()).ToList();
        }

        /// <summary>Renames a trusted device (404 when the account has no such device).</summary>
        public static void InvokeUpdateTrustDevice(string device_id, string name)
        {
            EngineAccount account = Current();
            uint result = EngineServer.kNotFound;
            if (account != null && !string.IsNullOrEmpty(device_id))
            {
                lock (EngineServer.Sync)
                {
                    Property device;
                    if (account.TrustedDevices.TryGetValue(device_id, out device))
                    {
                        device.put_string(TrustProp.name_, name ?? string.Empty);
                        result = NConst.ERR_SUCCESS;
                    }
                }
            }
            Call(() => device_update_cb_, new TrustedDeviceInfoParam { error_code_ = result, device_id_ = device_id });
        }

        /// <summary>
        /// Removes a trusted device. Removing this device while account protection is on signs this
        /// client out (kicked by the servers).
        /// </summary>
        public static void InvokeDeleteTrustDevice(string device_id)
        {
            EngineAccount account = Current();
            bool removed = false;
            if (account != null && !string.IsNullOrEmpty(device_id))
                lock (EngineServer.Sync) removed = account.TrustedDevices.Remove(device_id);
            Call(() => device_delete_cb_, new TrustedDeviceInfoParam { error_code_ = removed ? NConst.ERR_SUCCESS : EngineServer.kNotFound, device_id_ = device_id });
            if (removed && device_id == ToolProvider.DeviceId && ConfigProvider.IsOpenTrustDevice())
                LogoutProvider.KickedOut(KickReason.KICK_BY_SERVER);
        }

        /// <summary>Signs out the account's other client with that session id.</summary>
        public static void InvokeKickOtherClient(string session_id)
        {
            string uid = PrilalixCoreProvider.GetUid();
            bool removed = false;
            lock (sync_)
            {
                List<OnlineClient> list;
                if (!string.IsNullOrEmpty(uid) && other_clients_.TryGetValue(uid, out list))
                    removed = list.RemoveAll(c => c.SessionId == session_id) > 0;
            }
            Call(() => kick_other_cb_, new KickOtherClientParam { error_code_ = removed ? EngineServer.kOk : EngineServer.kNotFound, session_id_ = session_id });
            if (removed) CallOtherLoginedChanged();
        }

        /// <summary>
        /// Answers a QR-code sign-in of another client (confirm true: let it in, false: refuse).
        /// The address must be a sign-in code the servers issued (DimenProvider); 404 otherwise.
        /// </summary>
        public static void InvokeBindDimen(string dimen_url, bool confirm)
        {
            EngineAccount account = Current();
            uint result;
            if (account == null || !DimenProvider.TakeWebLogin(dimen_url)) result = EngineServer.kNotFound;
            else
            {
                result = EngineServer.kOk;
                if (confirm)
                {
                    lock (sync_)
                    {
                        List<OnlineClient> list;
                        if (!other_clients_.TryGetValue(account.Uid, out list))
                        {
                            list = new List<OnlineClient>();
                            other_clients_[account.Uid] = list;
                        }
                        list.Add(new OnlineClient { SessionId = Guid.NewGuid().ToString("N"), ClientType = kClientPc });
                    }
                }
            }
            Call(() => bind_dimen_cb_, new BindDimenParam { error_code_ = (int)result, dimen_url_ = dimen_url });
            if (result == EngineServer.kOk && confirm) CallOtherLoginedChanged();
        }

        public static bool HasOtherOnlineClients()
        {
            string uid = PrilalixCoreProvider.GetUid();
            lock (sync_)
            {
                List<OnlineClient> list;
                return !string.IsNullOrEmpty(uid) && other_clients_.TryGetValue(uid, out list) && list.Count > 0;
            }
        }

        /// <summary>Adds one Property (CmdAuthParam keys) per other online client; returns how many.</summary>
        public static int GetOtherOnlineClients(IList<Property> clients)
        {
            string uid = PrilalixCoreProvider.GetUid();
            List<OnlineClient> list;
            lock (sync_)
            {
                if (string.IsNullOrEmpty(uid) || !other_clients_.TryGetValue(uid, out list)) return 0;
                list = list.ToList();
            }
            foreach (var c in list)
            {
                var p = new Property();
                p.put_string((uint)nbiz.CmdAuthParam.SESSION_ID, c.SessionId);
                p.put_uint32((uint)nbiz.CmdAuthParam.CLIENTTYE, c.ClientType);
                if (clients != null) clients.Add(p);
            }
            return list.Count;
        }

        /// <summary>True when the device's network changed since the sign-in.</summary>
        public static bool HasSwitchedIP()
        {
            NetworkStatus now = ToolProvider.IsBizNetworkConnected() ? CurrentNetwork() : NetworkStatus.NONET;
            lock (sync_) return PrilalixCoreProvider.IsLogin() && now != network_at_sign_in_;
        }

        public static void InvokeUpdateSessionKey()
        {
            PrilalixCoreProvider.RenewSessionKey();
        }

        /// <summary>Ends the session at the servers; the logout callback follows.</summary>
        public static void InvokeLogout()
        {
            PrilalixCoreProvider.SetLogin(false);
            EngineQueue.Answer(() => logout_cb_);
        }

        // ---- engine side ----

        internal static void ReportStep(LoginStep step, int error_code)
        {
            EngineQueue.Answer(() => login_cb_, new LoginResultParam { step = step, error_code = error_code });
        }

        internal static void ReportUntrustedDevice(EngineAccount account)
        {
            Call(() => untrusted_cb_, new LoginTrustedDeviceErrorParam { mobile_ = account.Mobile, uid_ = account.Uid });
        }

        internal static void AnswerFetchCode(FetchCodeParam param)
        {
            Call(() => fetch_code_cb_, param);
        }

        internal static void AnswerVerifyCode(VerifyCodeParam param)
        {
            EngineQueue.Post(() =>
            {
                VerifyCodeCallbackCX cb = verify_code_cb_;
                if (cb != null) cb(param);
            });
        }

        internal static void AnswerRegister(RegisterParam param)
        {
            EngineQueue.Post(() =>
            {
                RegisterAccountCallbackCX cb = register_cb_;
                if (cb != null) cb(param);
            });
        }

        internal static void AnswerUpdatePassword(UpdatePasswordParam param)
        {
            Call(() => update_password_cb_, param);
        }

        /// <summary>With account protection on, only trusted devices may sign in.</summary>
        internal static bool MayUseThisDevice(EngineAccount account)
        {
            lock (EngineServer.Sync)
            {
                if ((account.ConfigBits & (uint)ConfigBitsMask.account_protection_bits) == 0) return true;
                return account.TrustedDevices.ContainsKey(ToolProvider.DeviceId);
            }
        }

        /// <summary>Makes this device (ToolProvider's id and name) a trusted device of the account.</summary>
        internal static void TrustThisDevice(EngineAccount account)
        {
            string device_id = ToolProvider.DeviceId;
            if (string.IsNullOrEmpty(device_id)) return;
            var device = new Property();
            device.put_string(TrustProp.userid_, account.Uid);
            device.put_string(TrustProp.device_id_, device_id);
            device.put_string(TrustProp.name_, ToolProvider.DeviceName);
            device.put_string(TrustProp.os_desc_, BizWPRTComponent.OSVersion);
            device.put_int32(TrustProp.client_type_, kClientWindowsPhone);
            lock (EngineServer.Sync)
            {
                Property known;
                if (account.TrustedDevices.TryGetValue(device_id, out known) && ToolProvider.DeviceName.Length == 0)
                    device.put_string(TrustProp.name_, known.get_string(TrustProp.name_));
                account.TrustedDevices[device_id] = device;
            }
        }

        internal static void SessionStarted(EngineAccount account)
        {
            NetworkStatus now = CurrentNetwork();
            lock (sync_) network_at_sign_in_ = now;
        }

        private static NetworkStatus CurrentNetwork()
        {
            return ToolProvider.Network;
        }

        private static EngineAccount Current()
        {
            return EngineServer.FindByUid(PrilalixCoreProvider.GetUid());
        }

        private static void CallOtherLoginedChanged()
        {
            EngineQueue.Answer(() => other_logined_cb_);
        }

        private static void Call<T>(Func<Action<T>> callback, T param)
        {
            EngineQueue.Answer(callback, param);
        }

        /// <summary>Answers a code request through the fetch-code callback registered at delivery time (EngineQueue).</summary>
        internal static void Call(Func<FetchCodeCallbackCX> callback, FetchCodeParam param)
        {
            EngineQueue.Post(() =>
            {
                FetchCodeCallbackCX cb = callback();
                if (cb != null) cb(param);
            });
        }

        // ---- kept across runs (EngineStore): the account's other online clients ----

        internal static JsonElement Keep()
        {
            lock (sync_) return EngineStore.ToJson(other_clients_);
        }

        internal static void Restore(JsonElement kept)
        {
            Dictionary<string, List<OnlineClient>> other_clients = EngineStore.FromJson<Dictionary<string, List<OnlineClient>>>(kept);
            lock (sync_)
            {
                foreach (var kv in other_clients) other_clients_[kv.Key] = kv.Value;
            }
        }
    }
}
