/*
 * Drives login verification for a new device. RequestVerifyingCode registers a fetch-code callback
 * and a one-shot link handler, then sets up the link. After a successful link the new-device code
 * is fetched on a background task, and failures are shown on the UI thread. NavigateToVerifyPage
 * passes mobile and password to the verify page, and OnNavigatedTo reads them back.
 * LoginOnNewDevice sends the entered code. ReFetchVerifyCode requests again and disables the
 * resend button through a one-second, 30-tick countdown.
 */
using nbiz;
using nbiz.provider;
using System;
using System.Threading.Tasks;
using Windows.UI.Core;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Navigation;
using prilalix.Common;
using prilalix.Common.Controls;
using prilalix.Common.Utilities;
using prilalix.Data;
using prilalix.Resources;
using prilalix.Service;
using Windows.UI.Popups;
using prilalix.View;

namespace prilalix.ViewModel
{
    public class VerifyingDeviceVM : BaseViewModel
    {
        private bool _refetchButtonEnabled = true;
        public string Mobile { get; set; }
        public string Password { get; set; }
        public string VerifyCode { get; set; }

        private string _refetchButtonContent = AppResources.Current["ReSendVerifyCode"];
        /// <summary>
        /// Seconds left in the resend countdown; StopTimer resets it to 30.
        /// </summary>
        private int _reFetchVerifyCodeSpan = 30;
        /// <summary>
        /// Created by each ReFetchVerifyCode call and set back to null by StopTimer.
        /// </summary>
        private DispatcherTimer _refetchVerifyCodeTimer;

        public bool RefetchButtonEnabled
        {
            get
            {
                return _refetchButtonEnabled;
            }

            set
            {
                SetProperty(ref _refetchButtonEnabled, value);
            }
        }

        public string RefetchButtonContent
        {
            get
            {
                return _refetchButtonContent;
            }

            set
            {
                SetProperty(ref _refetchButtonContent, value);
            }
        }

        public void RequestVerifyingCode()
        {
            // Registers the callback that reports fetch results; the code itself is requested only
            // once the link handler sees a successful link.
            AuthProvider.SetFetchVerifyDeviceCodeCallabck(new FetchCodeCallbackCX(this.OnFetchCodeCompleted));

            var authSrv = DataCenter.GetService<AuthService>();
            // Subscribed before SetupLinkConnect so the link result reaches
            // AuthCallbackHandler_OnSetUpLink, which then removes itself.
            authSrv.LinkHandler += AuthCallbackHandler_OnSetUpLink;
            LoginProvider.SetupLinkConnect();
        }

        public void NavigateToVerifyPage()
        {
            RequestVerifyingCode();

            // OnNavigatedTo expects this shape: Item1 is the mobile number, Item2 the password.
            var param = new Tuple<string, string>(this.Mobile, this.Password);
            NavigationUtil.Navigate(typeof(CheckVerificationCode), param);
        }

        private async void OnFetchCodeCompleted(FetchCodeParam param)
        {
            // Marshalled to the main view's dispatcher so the message box is shown on the UI
            // thread; an OK result shows nothing.
            await Windows.ApplicationModel.Core.CoreApplication.MainView.CoreWindow.Dispatcher.RunAsync(CoreDispatcherPriority.Normal, () =>
            {
                if (param.error_code_ != nbiz.NBizError.OK)
                {
                    var errorMsg = AppResources.Current["FetchVerifyCodeFailed"];
                    // The generic failure text is replaced for the unknown-user and invalid-mobile
                    // codes; other errors keep it.
                    switch (param.error_code_)
                    {
                        case NBizError.USER_NOT_EXIST_CODE:
                            errorMsg = AppResources.Current["MobileNotExist"];
                            break;
                        case NBizError.INVALID_MOBILE_CODE:
                            errorMsg = AppResources.Current["PleaseInputCorrectMobile"];
                            break;

                    }
                    YxMessageBox.ShowConfirmBox(errorMsg, "");
                }
            });
        }

        public async void LoginOnNewDevice()
        {
            // A null or empty code does nothing; otherwise a waiting splash is shown, and the
            // login result goes to UserLoginVM.HandleLoginResult.
            if (!string.IsNullOrEmpty(this.VerifyCode))
            {
                await WaitingSplash.ShowAsync(AppResources.Current["BeingLogining"], 0);
                var authSrv = DataCenter.GetService<AuthService>();

                authSrv.AuthHandler += UserLoginVM.HandleLoginResult;

                string deviceName = SystemInfoUtil.GetDeviceName();
                // The device name is handed to the provider before the trusted-device login call.
                ToolProvider.SetDeviceName(deviceName);
                LoginProvider.DoLoginForTrustedDevice(this.Mobile, this.Password, this.VerifyCode);
            }
        }

        public void ReFetchVerifyCode()
        {
            this.RequestVerifyingCode();

            // Ticks every second; the button stays disabled until StopTimer re-enables it.
            _refetchVerifyCodeTimer = new DispatcherTimer();
            _refetchVerifyCodeTimer.Interval = TimeSpan.FromSeconds(1);
            _refetchVerifyCodeTimer.Tick += this.ReFetchCodetimer_Tick;
            _refetchVerifyCodeTimer.Start();
            this.RefetchButtonEnabled = false;
        }

        void ReFetchCodetimer_Tick(object sender, object e)
        {
            string s = AppResources.Current["ReSendVerifyCode"] + "({0})";
            // Post-decrement shows the value before counting down: the first tick shows (30) and
            // leaves 29, and the tick showing (1) brings it to 0, so the countdown lasts 30 ticks.
            this.RefetchButtonContent = string.Format(s, _reFetchVerifyCodeSpan--);

            if (this._reFetchVerifyCodeSpan == 0)
            {
                this.StopTimer();
            }
        }

        private void StopTimer()
        {
            if (this._refetchVerifyCodeTimer != null)
            {
                // Resetting the span makes the next resend start again at 30, and the button gets
                // its plain text back.
                this._reFetchVerifyCodeSpan = 30;
                this._refetchVerifyCodeTimer.Stop();
                this._refetchVerifyCodeTimer = null;

                this.RefetchButtonContent = string.Format(AppResources.Current["ReSendVerifyCode"]);
                this.RefetchButtonEnabled = true;
            }
        }

        void AuthCallbackHandler_OnSetUpLink(object sender, AuthEventArgs e)
        {
            int err = e.Error;
            var authSrv = DataCenter.GetService<AuthService>();
            authSrv.LinkHandler -= AuthCallbackHandler_OnSetUpLink;
            // Only a successful link starts the code fetch, which runs on a separate task; a
            // failed link ends here after unsubscribing.
            if (err == NBizError.OK)
            {
                Action action = () =>
                {
                    //fetch the verifying code
                    AuthProvider.InvokeFetchCodeForVerifyDevice(this.Mobile, false, VerifyCodeType.NewDeviceLoginCode);
                };
                (new Task(action)).Start();
            }
        }

        public override void OnNavigatedTo(NavigationEventArgs e)
        {
            base.OnNavigatedTo(e);
            // Reads the Tuple<string, string> built by NavigateToVerifyPage.
            var param = e.Parameter as Tuple<string, string>;
            this.Mobile = param.Item1;
            this.Password = param.Item2;
            // The page bound Mobile before the parameter arrived.
            RaisePropertyChanged("Mobile");
        }
    }
}
