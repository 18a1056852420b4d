/*
 * Handles the results of the three registration requests made through AuthProvider: fetching a
 * verification code, verifying it, and registering the account. The constructor installs the
 * callbacks. On success they move the view model's Step to Verify and then SetAccount, and on
 * failure they show a confirm box with a mapped error message. The fetch and verify callbacks
 * always clear the sending flag. A successful registration stores the login data and then waits
 * once on AuthService's AuthHandler before going home.
 */
using System;
using Windows.UI.Core;
using Windows.ApplicationModel.Core;

using prilalix.Data;
using prilalix.Common;
using prilalix.Common.Controls;
using prilalix.Service;
using prilalix.Resources;

using nbiz.provider;

namespace prilalix.ViewModel
{
    /// <summary>
    /// 注册登陆回调
    /// </summary>
    public class RegisterCallbackHelper
    {
        /// <summary>
        /// The view model whose Step and sending state the callbacks update; it is set once in the
        /// constructor.
        /// </summary>
        private UserRegisterVM _userRegisterVM = null;

        public RegisterCallbackHelper(UserRegisterVM vm)
        {
            _userRegisterVM = vm;

            // Each callback is wrapped in the delegate type AuthProvider expects, and those
            // delegates hold a reference to this instance.
            AuthProvider.SetFetchCodeCallbackCX(new FetchCodeCallbackCX(FetchVerifyCodeCallbackFunc));
            AuthProvider.SetVerifyCodeCallback(new VerifyCodeCallbackCX(VerifyCodeCallbackFunc));
            AuthProvider.SetRegisterAccountCallback(new RegisterAccountCallbackCX(RegisterAccountCallbackFunc));    
        }

        #region Call back
        private async void FetchVerifyCodeCallbackFunc(FetchCodeParam param)
        {
            // The work runs through the main view's dispatcher because it changes view-model state
            // and shows dialogs, and both belong to the UI thread.
            await CoreApplication.MainView.CoreWindow.Dispatcher.RunAsync(CoreDispatcherPriority.Normal, () =>
            {
                if (param.error_code_ != (uint)ErrorCode.Success)
                {
                    string message = AppResources.Current["FetchVerifyCodeFailed"];
                    // An already registered account gets its own message, and every other error
                    // code shows the generic fetch failure.
                    if (param.error_code_ == (uint)ErrorCode.AccountAlreadyRegistered)
                        message = AppResources.Current["AccountAlreadyRegistered"];

                    YxMessageBox.ShowConfirmBox(message, "", null);
                }
                else
                    _userRegisterVM.Step = LoginPageOperationStep.Verify;

                _userRegisterVM.SetIsSendingRequest(false);
            });
        }

        private async void VerifyCodeCallbackFunc(VerifyCodeParam param)
        {
            //UI线程
            await CoreApplication.MainView.CoreWindow.Dispatcher.RunAsync(CoreDispatcherPriority.Normal, () =>
            {
                if (param.error_code_ == (uint)ErrorCode.Success)
                {
                    _userRegisterVM.Step = LoginPageOperationStep.SetAccount;
                }
                else
                {
                    string message = null;
                    // The error code maps to a wrong-code message, a too-frequent-operation
                    // message, or a generic submit failure.
                    if (param.error_code_ == (uint)ErrorCode.ErrorVerifyCode)
                        message = AppResources.Current["ErrorRegisterVCode"];
                    else if (param.error_code_ == (uint)ErrorCode.OperatorOftenOverRange)
                        message = AppResources.Current["OperatorTooOffen"];
                    else
                        message = AppResources.Current["SubmitVCodeFailed"];

                    YxMessageBox.ShowConfirmBox(message, "", null);
                }

                _userRegisterVM.SetIsSendingRequest(false);
            });
        }
        #endregion //Call back

        private async void RegisterAccountCallbackFunc(RegisterParam param)
        {
            //禁止ui线程阻塞
            if (param.error_code_ == (uint)ErrorCode.Success)
            {
                await CoreApplication.MainView.CoreWindow.Dispatcher.RunAsync(CoreDispatcherPriority.Normal, () =>
                {
                    _userRegisterVM.SetIsSendingRequest(false);
                    WaitingSplash.Show(AppResources.Current["AccountRegistedSuccess"], 0);
                });

                // The login data is stored and the event reported outside the dispatcher, after
                // the splash has been requested.
                LoginProvider.SetCurrentLoginData(_userRegisterVM.UserRegisterData);
                prilalix.Da.EventStatistics.ReportEvent(prilalix.Da.InteractionEvent.Register.Complete, null);

                AuthService _authService = DataCenter.GetService<AuthService>();
                // The handler is added here and removes itself on its first call, so it runs once
                // for each successful registration.
                _authService.AuthHandler += ProcessOnRegisterSucess;
            }
            else
            {
                await CoreApplication.MainView.CoreWindow.Dispatcher.RunAsync(CoreDispatcherPriority.Normal, () =>
                {
                    _userRegisterVM.SetIsSendingRequest(false);
                    string message = AppResources.Current["RegisterFailed"];

                    if (param.error_code_ == (uint)ErrorCode.AccountAlreadyRegistered)
                        message = AppResources.Current["AccountAlreadyRegistered"];

                    YxMessageBox.ShowConfirmBox(message, "", null);
                });
            }
        }

        private void ProcessOnRegisterSucess(object sender, AuthEventArgs e)
        {
            AuthService _authService = DataCenter.GetService<AuthService>();
            _authService.AuthHandler -= ProcessOnRegisterSucess;

            WaitingSplash.Close();
            _userRegisterVM.SetIsSendingRequest(false);

            // The splash closes and the sending flag clears whatever the auth result is, and only
            // a success error code navigates home.
            if (e.Error == (long)ErrorCode.Success)
                HomePivotHelper.GoHome();
        }
    }
}
