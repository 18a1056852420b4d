// Stands in for the messaging engine's LoginProvider (the maker's native component, which can't be
// had): sign-in, sign-up and password reset against the accounts the engine keeps (EngineServer).
// Sign-in reports its steps through AuthProvider's callback: SERVER, then FINAL (the link: 200, or
// the error) and PHONE_BOOK (the sign-in: 200 with the account's documents loaded, 302 wrong password,
// 404 no such account, 415 no network), then SyncProvider's steps. The last sign-in data is kept for
// the login page and for signing in again by itself, and kept across runs (EngineStore).
using System;
using System.Collections.Generic;

namespace nbiz.provider
{
    public static class LoginProvider
    {
        internal const int kNoNetwork = 415;

        private static readonly object sync_ = new object();
        private static LoginData login_data_ = new LoginData();
        private static FetchCodeCallbackCX reset_fetch_code_cb_;
        private static Action<VerifyCodeParamForFindPassword> reset_verify_code_cb_;

        public static void SetFetchCodeForResetPasswordCallback(FetchCodeCallbackCX callback)
        {
            lock (sync_) reset_fetch_code_cb_ = callback;
        }

        public static void SetVerifyResetPasswordCodeCallback(Action<VerifyCodeParamForFindPassword> callback)
        {
            lock (sync_) reset_verify_code_cb_ = callback;
        }

        public static LoginData GetCurrentLoginData()
        {
            lock (sync_)
                return new LoginData { user_id_ = login_data_.user_id_, user_name_ = login_data_.user_name_, user_password_ = login_data_.user_password_, auto_login_ = login_data_.auto_login_ };
        }

        /// <summary>Keeps the given mobile and password as the data of the next sign-in.</summary>
        public static void SetCurrentLoginData(RegisterData data)
        {
            if (data == null) return;
            EngineAccount account = EngineServer.FindByMobile(data.mobile_);
            lock (sync_)
            {
                login_data_ = new LoginData
                {
                    user_id_ = account != null ? account.Uid : string.Empty,
                    user_name_ = data.mobile_ ?? string.Empty,
                    user_password_ = data.password_ ?? string.Empty,
                    auto_login_ = login_data_.auto_login_,
                };
            }
            EngineStore.Save();
        }

        /// <summary>Turns signing in again by itself on or off for the user's kept sign-in data.</summary>
        public static void SetAutoLogin(string uid, bool auto_login)
        {
            lock (sync_)
            {
                if (!string.IsNullOrEmpty(uid) && login_data_.user_id_ == uid)
                    login_data_.auto_login_ = auto_login ? 1u : 0u;
            }
            EngineStore.Save();
        }

        /// <summary>Records a changed password in the kept sign-in data of that user; false when it isn't theirs.</summary>
        public static bool UpdateUserPassword(string uid, string password)
        {
            lock (sync_)
            {
                if (string.IsNullOrEmpty(uid) || login_data_.user_id_ != uid) return false;
                login_data_.user_password_ = password ?? string.Empty;
            }
            EngineStore.Save();
            return true;
        }

        /// <summary>Records the user's changed mobile (as the app gave it) as the name of their kept sign-in data.</summary>
        internal static void UpdateUserMobile(string uid, string mobile)
        {
            lock (sync_)
            {
                if (string.IsNullOrEmpty(uid) || login_data_.user_id_ != uid) return;
                login_data_.user_name_ = mobile ?? string.Empty;
            }
            EngineStore.Save();
        }

        /// <summary>Sets up the link to the servers: FINAL 200, or 415 without a network.</summary>
        public static void SetupLinkConnect()
        {
            AuthProvider.ReportStep(LoginStep.SERVER, NBizError.OK);
            AuthProvider.ReportStep(LoginStep.FINAL, ToolProvider.IsBizNetworkConnected() ? NBizError.OK : kNoNetwork);
        }

        public static void DoLogin(string user_name, string password)
        {
            SignIn(user_name, password);
        }

        /// <summary>Signs in again with the kept data when it allows that; 404 when there is none.</summary>
        public static void DoAutoReloginOnce()
        {
            LoginData data = GetCurrentLoginData();
            if (data.auto_login_ != 1 || string.IsNullOrEmpty(data.user_name_))
            {
                AuthProvider.ReportStep(LoginStep.SERVER, NBizError.OK);
                AuthProvider.ReportStep(LoginStep.FINAL, (int)EngineServer.kNotFound);
                AuthProvider.ReportStep(LoginStep.PHONE_BOOK, (int)EngineServer.kNotFound);
                return;
            }
            SignIn(data.user_name_, data.user_password_);
        }

        /// <summary>Signs in on a new device with the code sent to the account's mobile; the device becomes trusted.</summary>
        public static void DoLoginForTrustedDevice(string mobile, string password, string code)
        {
            EngineAccount account = EngineServer.FindByMobile(mobile);
            if (account == null || !EngineServer.ConsumeCode(EngineServer.CodePurpose.NewDevice, mobile, code))
            {
                int error = account == null ? (int)EngineServer.kNotFound : (int)EngineServer.kWrongCode;
                AuthProvider.ReportStep(LoginStep.SERVER, NBizError.OK);
                AuthProvider.ReportStep(LoginStep.FINAL, error);
                AuthProvider.ReportStep(LoginStep.PHONE_BOOK, error);
                return;
            }
            if (!account.CheckPassword(password))
            {
                AuthProvider.ReportStep(LoginStep.SERVER, NBizError.OK);
                AuthProvider.ReportStep(LoginStep.FINAL, (int)EngineServer.kWrongPassword);
                AuthProvider.ReportStep(LoginStep.PHONE_BOOK, (int)EngineServer.kWrongPassword);
                return;
            }
            AuthProvider.TrustThisDevice(account);
            SignIn(mobile, password);
        }

        /// <summary>Sends a sign-up code to the mobile (fetch-code callback); already registered numbers get 20100.</summary>
        public static void InvokeFetchCode(string mobile)
        {
            uint code = EngineServer.FindByMobile(mobile) != null ? (uint)ErrorCode.AccountAlreadyRegistered : EngineServer.IssueCode(EngineServer.CodePurpose.Register, mobile);
            AuthProvider.AnswerFetchCode(new FetchCodeParam { error_code_ = code, mobile_ = mobile });
        }

        /// <summary>Checks a sign-up code (verify-code callback).</summary>
        public static void InvokeVerifyCode(string mobile, string code, bool is_voice_code)
        {
            uint result = EngineServer.CheckCode(EngineServer.CodePurpose.Register, mobile, code);
            AuthProvider.AnswerVerifyCode(new VerifyCodeParam { error_code_ = result, mobile_ = mobile });
        }

        /// <summary>
        /// Creates the account when the mobile is free and the code right (register callback), then,
        /// once that answer is in, signs it in.
        /// </summary>
        public static void ResisterNewAccount(RegisterData data)
        {
            uint result;
            EngineAccount account = null;
            if (data == null || !EngineServer.IsValidMobile(data.mobile_)) result = EngineServer.kIllegalMobile;
            else if (EngineServer.FindByMobile(data.mobile_) != null) result = (uint)ErrorCode.AccountAlreadyRegistered;
            else if (string.IsNullOrEmpty(data.password_)) result = EngineServer.kWrongPassword;
            else if (!EngineServer.ConsumeCode(EngineServer.CodePurpose.Register, data.mobile_, data.code_)) result = (uint)ErrorCode.ErrorVerifyCode;
            else
            {
                account = EngineServer.Register(EngineServer.NormalizeMobile(data.mobile_), data.password_, string.IsNullOrWhiteSpace(data.nickname_) ? data.mobile_ : data.nickname_);
                result = (uint)ErrorCode.Success;
            }
            AuthProvider.AnswerRegister(new RegisterParam { error_code_ = result, uid_ = account != null ? account.Uid : string.Empty });
            if (account != null) EngineQueue.Post(() => SignIn(data.mobile_, data.password_));
        }

        /// <summary>Sends a password-reset code to a registered mobile (reset fetch-code callback); 20003 when none.</summary>
        public static void FetchCodeForResetPassword(string mobile)
        {
            uint code = EngineServer.FindByMobile(mobile) == null ? EngineServer.kMobileNotExist : EngineServer.IssueCode(EngineServer.CodePurpose.ResetPassword, mobile);
            AuthProvider.Call(() => reset_fetch_code_cb_, new FetchCodeParam { error_code_ = code, mobile_ = mobile });
        }

        /// <summary>Checks a password-reset code (reset verify-code callback); a right one is kept verified for UpdatePassword.</summary>
        public static void VerifyResetPasswordCode(string mobile, string code)
        {
            uint result = EngineServer.CheckCode(EngineServer.CodePurpose.ResetPassword, mobile, code);
            EngineQueue.Answer(() => reset_verify_code_cb_, new VerifyCodeParamForFindPassword { error_code_ = result, mobile_ = mobile, code_ = code });
        }

        /// <summary>Sets a new password with the reset code (update-password callback), then signs in with it.</summary>
        public static void UpdatePassword(string mobile, string code, string password)
        {
            EngineAccount account = EngineServer.FindByMobile(mobile);
            uint result;
            if (account == null) result = EngineServer.kMobileNotExist;
            else if (string.IsNullOrEmpty(password)) result = EngineServer.kWrongPassword;
            else if (!EngineServer.ConsumeCode(EngineServer.CodePurpose.ResetPassword, mobile, code)) result = EngineServer.kWrongCode;
            else
            {
                lock (EngineServer.Sync) account.SetPassword(password);
                result = EngineServer.kOk;
            }
            AuthProvider.AnswerUpdatePassword(new UpdatePasswordParam { error_code_ = result });
            if (result == EngineServer.kOk) SignIn(mobile, password);
        }

        // ---- engine side ----

        /// <summary>Takes back the sign-in data kept from an earlier run (EngineStore), unless this run has its own.</summary>
        internal static void Restore(LoginData data)
        {
            lock (sync_)
            {
                if (data != null && string.IsNullOrEmpty(login_data_.user_name_)) login_data_ = data;
            }
        }

        private static void SignIn(string user_name, string password)
        {
            AuthProvider.ReportStep(LoginStep.SERVER, NBizError.OK);
            if (!ToolProvider.IsBizNetworkConnected())
            {
                AuthProvider.ReportStep(LoginStep.FINAL, kNoNetwork);
                AuthProvider.ReportStep(LoginStep.PHONE_BOOK, kNoNetwork);
                return;
            }
            EngineAccount account = EngineServer.FindByLoginName(StripArea(user_name));
            int error = account == null ? (int)EngineServer.kNotFound
                : !account.CheckPassword(password) ? (int)EngineServer.kWrongPassword
                : NBizError.OK;
            if (error != NBizError.OK)
            {
                AuthProvider.ReportStep(LoginStep.FINAL, error);
                AuthProvider.ReportStep(LoginStep.PHONE_BOOK, error);
                return;
            }
            if (!AuthProvider.MayUseThisDevice(account))
            {
                AuthProvider.ReportUntrustedDevice(account);
                return;
            }

            PrilalixCoreProvider.BeginSession(account.Uid);
            PrilalixCoreProvider.SetLogin(true);
            AuthProvider.SessionStarted(account);
            PushProvider.RegisterToken();
            VoipProvider.SignedIn(account.Uid);
            lock (EngineServer.Sync) account.SignInCount++;
            lock (sync_)
            {
                login_data_ = new LoginData { user_id_ = account.Uid, user_name_ = user_name ?? string.Empty, user_password_ = password ?? string.Empty, auto_login_ = 1 };
            }
            EngineStore.Save();
            AuthProvider.ReportStep(LoginStep.FINAL, NBizError.OK);
            LoadDocuments(account);
            AuthProvider.ReportStep(LoginStep.PHONE_BOOK, NBizError.OK);
            SyncProvider.RunSync(() => UsersProvider.LoadDocuments(account));
        }

        /// <summary>Fills the signed-in account's documents: friends, profiles, push settings, QR code, star coins.</summary>
        private static void LoadDocuments(EngineAccount account)
        {
            DocCenterProvider.Clear();
            UsersProvider.LoadDocuments(account);
            PushProvider.LoadFor(account);
            DimenProvider.LoadFor(account);
        }

        /// <summary>"+86-138..." signs in as "138..."; other names stay.</summary>
        private static string StripArea(string user_name)
        {
            return EngineServer.NormalizeMobile(user_name);
        }
    }
}
