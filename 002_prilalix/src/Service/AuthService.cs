/*
 * Connects the native login, sync, logout, kickout and multi-client callbacks to handlers that
 * update a shared AuthDataSet and raise the matching .NET events. Onload registers every handler
 * and OnUnload clears the same nine registrations. Every DataSet write in the class is posted to
 * the main view's dispatcher, while most events are raised on whichever thread delivered the
 * callback. A successful phone-book login step loads local data through LoadDataAsync, and
 * WaitForAuthCompleted lets callers await the end of that work.
 */
using System;
using Windows.ApplicationModel.Core;
using Windows.UI.Core;
using System.Threading.Tasks;
using prilalix.Service.Helpers;
using prilalix.Data;
using prilalix.Common;
using prilalix.Common.Utilities;
using nbiz.provider;
using prilalix.Da;
using System.Threading;

namespace prilalix.Service
{
    public class AuthService : Service.IService
    {
        /// <summary>
        /// Holds the connection state (IsDisconnected, AuthStatus, HasOtherClients and related
        /// flags) that callers read through DataSet. It is only written inside dispatcher lambdas.
        /// </summary>
        private AuthDataSet data_set_ = new AuthDataSet();
        public AuthDataSet DataSet
        {
            get { return data_set_; }
        }
        /// <summary>
        /// Once set, LoadDataAsync skips its one-time service and database loading. Nothing in this
        /// class resets it.
        /// </summary>
        private bool IsLoaded { get; set; }
        /// <summary>
        /// Once set, OnSyncEnd returns at once, so the phone book is loaded at most once per
        /// service instance through that path.
        /// </summary>
        private bool IsLoadedPhoneBooks { get; set; }

        /// <summary>
        /// Non-null only while a successful PHONE_BOOK login is still loading data. The dispatched
        /// lambda clears it only if it still holds that lambda's own source, so an older login
        /// cannot clear a newer one's source.
        /// </summary>
        private TaskCompletionSource<bool> authTaskSource;
        public event EventHandler<AuthEventArgs> LinkHandler;
        public event EventHandler<AuthEventArgs> AuthHandler;
        public event EventHandler<AuthEventArgs> LogoutHandler;
        public event EventHandler<KickoutEventArgs> KickoutHandler;
        public event EventHandler<KickoutOtherClientEventArgs> KickoutOtherClientHandler;
        public event EventHandler<BindDimenEventArgs> BindDimenHandler;


        /// <summary>
        /// Must run before the providers deliver anything, because a callback that is not
        /// registered is simply not received. It always returns true.
        /// </summary>
        public bool Onload()
        {
            AuthProvider.SetCallback(AuthCallBackHandler);
            AuthProvider.SetKickoutOtherClientCallback(KickoutOtherClientCallbackHandler);
            AuthProvider.SetBindDimenCallback(BindDimenCallBackHandler);
            AuthProvider.SetOtherLoginedChangedCallback(OtherLoginedChangedCallBackHandler);
            PushProvider.SetUpdateMultiSpotNotifyCallbackCX(UpdateMultiSpotNotifyCallbackHandler);
            PrilalixCoreProvider.SetDisConnectCallback(DisConnectHandler);
            LogoutProvider.SetKickoutCallbackCX(KickoutCallbackHandler);
            LogoutProvider.SetLogoutCallbackCX(LogoutCallbackHandler);
            SyncProvider.SetSyncCallback(SyncCallbackHandler);
            return true;
        }

        /// <summary>
        /// Passes null to each setter that Onload used, so no provider keeps calling into this
        /// instance.
        /// </summary>
        public bool OnUnload()
        {
            AuthProvider.SetCallback(null);
            AuthProvider.SetKickoutOtherClientCallback(null);
            AuthProvider.SetBindDimenCallback(null);
            AuthProvider.SetOtherLoginedChangedCallback(null);
            PushProvider.SetUpdateMultiSpotNotifyCallbackCX(null);
            PrilalixCoreProvider.SetDisConnectCallback(null);
            LogoutProvider.SetKickoutCallbackCX(null);
            LogoutProvider.SetLogoutCallbackCX(null);
            SyncProvider.SetSyncCallback(null);
            return true;
        }

        /// <summary>
        /// Returns at once when no login load is pending. Otherwise it completes when the
        /// PHONE_BOOK lambda calls TrySetResult(true).
        /// </summary>
        public async Task WaitForAuthCompleted()
        {
            if (authTaskSource != null)
                await authTaskSource.Task;
        }

        /// <summary>
        /// SERVER marks the state as linking. FINAL reports the link result, and a code other than
        /// 200 marks the state as disconnected. PHONE_BOOK picks one of three paths: 200 is a full
        /// login with data loading, 5000 is a fake login, and any other code is a disconnect. Other
        /// steps are ignored.
        /// </summary>
        private async void AuthCallBackHandler(nbiz.provider.LoginResultParam param)
        {
            LogHelper.LogApp("AuthCallBackHandler:step {0} code:{1}", param.step, param.error_code);
            switch (param.step)
            {
                case nbiz.provider.LoginStep.SERVER:
                    await CoreApplication.MainView.CoreWindow.Dispatcher.RunAsync(CoreDispatcherPriority.Normal, () =>
                    {
                        DataSet.IsDisconnected = false;
                        DataSet.AuthStatus = AuthStatus.kLinking;
                    });
                    break;
                case nbiz.provider.LoginStep.FINAL:
                    if (param.error_code == 200)
                    {
                        // Only a 200 code marks the core as logged in. LinkHandler is raised below
                        // for every code, before the dispatcher work runs.
                        PrilalixCoreProvider.SetLogin(true);
                    }
                    if (LinkHandler != null)
                    {
                        LinkHandler(this, new AuthEventArgs(param.error_code));
                    }
                    await CoreApplication.MainView.CoreWindow.Dispatcher.RunAsync(CoreDispatcherPriority.Normal, () =>
                    {
                        if (param.error_code != 200)
                        {
                            DataSet.IsDisconnected = true;
                            DataSet.AuthStatus = AuthStatus.kDisconnected;
                        }
                    });

                    break;
                case nbiz.provider.LoginStep.PHONE_BOOK:
                    if (param.error_code == 200)
                    {
                        // These steps run on the callback thread, before any UI-state change. The
                        // contacts save is awaited first, and then the user ID is passed to
                        // DaSupport.
                        await ContactsManager.SavePrilalixCallPhoneContactsAsync();
                        DaSupport.Instance.AppSetUserID(PrilalixCoreProvider.GetUid());
                        StatProvider.SetAutoCommitLogCallback(AutoCommitLog);
                        UsersProvider.InvokeGetStarRatingInfo();


                        // Captured in a local so the lambda completes its own source even if a
                        // later PHONE_BOOK callback replaces authTaskSource.
                        TaskCompletionSource<bool> tcs = authTaskSource = new TaskCompletionSource<bool>();

                        // The dispatcher handler returns void, so this await ends when the async
                        // lambda reaches its first await, not when loading finishes.
                        // WaitForAuthCompleted is how callers wait for the whole load.
                        await CoreApplication.MainView.CoreWindow.Dispatcher.RunAsync(CoreDispatcherPriority.Normal, async () =>
                        {
                            DataSet.IsDisconnected = false;
                            DataSet.AuthStatus = AuthStatus.kConnected;
                            // Data is loaded before the helpers initialise and before AuthHandler
                            // fires, so subscribers see users, teams and sessions already loaded.
                            await LoadDataAsync();

                            SnsHelper.CheckSNS();
                            VoipHelper.InitData();
                            SessionHelper.InitData();
                            StarCoinHelper.InitData();

                            // Not awaited, so the update check runs on the thread pool and does
                            // not delay AuthHandler or the completion of tcs.
                            Task.Run(() =>
                            {
                                //检查版本更新
                                UpdateService us = DataCenter.GetService<UpdateService>();
                                if (us != null)
                                    us.CheckUpdateAfterLogin();
                            });

                            if (AuthHandler != null)
                                AuthHandler(this, new AuthEventArgs(param.error_code));

                            // Waiters are released only after AuthHandler has run.
                            tcs.TrySetResult(true);
                            if (authTaskSource == tcs)
                                authTaskSource = null;
                        });
                    }
                    else if (param.error_code == 5000)
                    {
                        await CoreApplication.MainView.CoreWindow.Dispatcher.RunAsync(CoreDispatcherPriority.Normal, async () =>
                        {
                            DataSet.IsDisconnected = false;
                            DataSet.AuthStatus = AuthStatus.kFakeLogin;
                            if (NetworkUtil.IsNetworkAvailable())
                            {
                                await OnSyncEnd();
                            }
                            if (AuthHandler != null)
                                AuthHandler(this, new AuthEventArgs(param.error_code));
                        });
                    }
                    else
                    {
                        // Any other PHONE_BOOK code marks the state as disconnected and passes
                        // that code to AuthHandler.
                        await CoreApplication.MainView.CoreWindow.Dispatcher.RunAsync(CoreDispatcherPriority.Normal, () =>
                        {
                            DataSet.IsDisconnected = true;
                            DataSet.AuthStatus = AuthStatus.kDisconnected;
                            if (AuthHandler != null)
                                AuthHandler(this, new AuthEventArgs(param.error_code));
                        });
                    }
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// On the first call it also initialises the SNS databases and loads users, teams, public
        /// accounts and emoticons. Sessions, local settings, likes and feed drafts reload on every
        /// call. A service that DataCenter does not return is skipped.
        /// </summary>
        public async Task LoadDataAsync()
        {
            LogHelper.LogApp("LoadData:{0}", IsLoaded);
            if (!IsLoaded)
            {
                // 数据库先初始化
                SnsService sns = DataCenter.GetService<SnsService>();
                if (sns != null) sns.InitDBs();
                UserService us = DataCenter.GetService<UserService>();
                if (us != null) us.LoadUsers();
                TeamService ts = DataCenter.GetService<TeamService>();
                if (ts != null)
                {
                    ts.LoadTeams();
                    ts.LoadTeamPhotoRecords();
                }
                PublicAccountService pas = DataCenter.GetService<PublicAccountService>();
                if (pas != null)
                {
                    pas.LoadPublicAccountsList();
                }
                await LoadEmoticonData();
            }

            SessionService ss = DataCenter.GetService<SessionService>();
            if (ss != null) ss.LoadSessions();

            SettingHelper.LoadLocalSettings();
            SnsHelper.LoadLocalLikes();
            SnsHelper.LoadFeedDrafts();

            // Set only after every step has finished, so the next call skips just the one-time
            // block.
            IsLoaded = true;
            LogHelper.LogApp("LoadData:{0} end", IsLoaded);
        }

        /// <summary>
        /// Does nothing without a StickerService. NotifyStickerNewFlag runs only after both loads
        /// have been awaited.
        /// </summary>
        private async Task LoadEmoticonData()
        {
            StickerService ss = DataCenter.GetService<StickerService>();
            if (ss != null)
            {
                // The kept newest time tag comes first, so the shop's packs parsed from now on are marked
                // new against it.
                await ss.LoadNewStickerTimetagData();
                await ss.EnumStickerData();
                ss.NotifyStickerNewFlag();
            }
        }

        /// <summary>
        /// Called by sync step 1 and by the fake-login path. It loads the phone books off the
        /// dispatcher, then assigns them on it. Without a UserService the flag stays unset, so a
        /// later call tries again.
        /// </summary>
        private async Task OnSyncEnd()
        {
            if (IsLoadedPhoneBooks)
                return;
            UserService us = DataCenter.GetService<UserService>();
            if (null != us)
            {
                // The do-while(false) body runs exactly once.
                do
                {
                    LogHelper.LogApp("OnSyncEnd");
                    // Fetched before the await so the dispatched lambda can reload call records
                    // after the phone book is assigned.
                    VoipService vs = DataCenter.GetService<VoipService>();

                    prilalix.Data.PhoneBookCollection result = await AddressBookHelper.LoadPhoneBooksAsync(CancellationToken.None);
                    await CoreApplication.MainView.CoreWindow.Dispatcher.RunAsync(CoreDispatcherPriority.Normal, () =>
                    {
                        // A null result becomes an empty collection, and RefreshAddressBook is
                        // called only when real data was returned.
                        if (result == null)
                        {
                            us.DataSet.PhoneBookCollection = new PhoneBookCollection();
                        }
                        else
                        {
                            us.DataSet.PhoneBookCollection = result;
                            AddressBookHelper.RefreshAddressBook();
                        }
                        if (vs != null)
                            vs.LoadCallRecords();
                    });

                    // Set after the dispatched assignment has been awaited.
                    IsLoadedPhoneBooks = true;
                } while (false);
            }
        }

        /// <summary>
        /// Registered with StatProvider on a successful PHONE_BOOK step. Each call sends feedback
        /// with a fixed message.
        /// </summary>
        void AutoCommitLog()
        {
            FeedBackUtil fu = new FeedBackUtil();
            fu.SendFeedback("auto commit log on receive server request");
        }

        /// <summary>
        /// The RunAsync call is not awaited, so the handler returns before the state changes. It
        /// also clears HasOtherClients.
        /// </summary>
        void DisConnectHandler()
        {
            CoreApplication.MainView.CoreWindow.Dispatcher.RunAsync(CoreDispatcherPriority.Normal, () =>
            {
                DataSet.IsDisconnected = true;
                DataSet.AuthStatus = AuthStatus.kDisconnected;
                DataSet.HasOtherClients = false;
            });
        }

        /// <summary>
        /// Only relays the error code to LogoutHandler, cast to int. DataSet is not changed here.
        /// </summary>
        void LogoutCallbackHandler(LogoutParam param)
        {
            if (LogoutHandler != null)
            {
                LogoutHandler(this, new AuthEventArgs((int)param.error_code_));
            }
        }

        /// <summary>
        /// Only relays the reason code to KickoutHandler.
        /// </summary>
        void KickoutCallbackHandler(KickoutParam param)
        {
            if (KickoutHandler != null)
            {
                KickoutHandler(this, new KickoutEventArgs(param.reason_code_));
            }
        }

        /// <summary>
        /// Raises the event first, then clears the other-client fields on the dispatcher whatever
        /// the error code is.
        /// </summary>
        void KickoutOtherClientCallbackHandler(KickOtherClientParam param)
        {
            if (KickoutOtherClientHandler != null)
            {
                KickoutOtherClientHandler(this, new KickoutOtherClientEventArgs(param.error_code_, param.session_id_));
            }
            CoreApplication.MainView.CoreWindow.Dispatcher.RunAsync(CoreDispatcherPriority.Normal, () =>
            {
                DataSet.HasOtherClients = false;
                DataSet.LoginOtherClient = null;
            });
        }

        /// <summary>
        /// The parameter is not read. The flag is re-read from PushProvider on the dispatcher.
        /// </summary>
        void UpdateMultiSpotNotifyCallbackHandler(nbiz.provider.UpdatePushParam param)
        {
            CoreApplication.MainView.CoreWindow.Dispatcher.RunAsync(CoreDispatcherPriority.Normal, () =>
            {
                DataSet.IsMultiClientNotifyEnabled = PushProvider.NotifyWhileMultiClientsOnline();
            });
        }

        /// <summary>
        /// Refreshes the logged-in client list on the dispatcher, without awaiting it.
        /// </summary>
        void OtherLoginedChangedCallBackHandler()
        {
            CoreApplication.MainView.CoreWindow.Dispatcher.RunAsync(CoreDispatcherPriority.Normal, () =>
            {
                AuthHelper.RefreshLoginedClient();
            });
        }
        /// <summary>
        /// Forwards the error code and dimen URL to BindDimenHandler, then refreshes the logged-in
        /// client list.
        /// </summary>
        void BindDimenCallBackHandler(BindDimenParam param)
        {
            if (BindDimenHandler != null)
            {
                BindDimenHandler(this, new BindDimenEventArgs(param.error_code_, param.dimen_url_));
            }
            CoreApplication.MainView.CoreWindow.Dispatcher.RunAsync(CoreDispatcherPriority.Normal, () =>
            {
                AuthHelper.RefreshLoginedClient();
            });
        }

        /// <summary>
        /// Step 0 sets kSyncStart. Step 1 awaits OnSyncEnd before setting kSyncEnd, so kSyncEnd
        /// appears only after the phone-book work. Other steps are ignored.
        /// </summary>
        async void SyncCallbackHandler(SyncParam param)
        {
            switch (param.step_)
            {
                case 0:
                    await CoreApplication.MainView.CoreWindow.Dispatcher.RunAsync(CoreDispatcherPriority.Normal, () =>
                    {
                        DataSet.AuthStatus = AuthStatus.kSyncStart;
                    });
                    break;
                case 1:
                    {
                        await OnSyncEnd();
                        await CoreApplication.MainView.CoreWindow.Dispatcher.RunAsync(CoreDispatcherPriority.Normal, () =>
                        {
                            DataSet.AuthStatus = AuthStatus.kSyncEnd;
                        });
                        break;
                    }
                default:
                    break;
            }
        }
    }
}
