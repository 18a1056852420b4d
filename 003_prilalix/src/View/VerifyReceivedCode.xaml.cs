/*
 * Runs the password-reset step where the user enters a code sent to a mobile number. The number
 * arrives as the navigation parameter and is kept in Tag; a link connection is set up in the
 * background, and when AuthService reports a successful link the code request for that number is
 * sent. LoginProvider reports fetch and verify results through callbacks registered in the
 * constructor, which show errors or move on to UpdatePassword. A one-second DispatcherTimer counts
 * down on the resend button, which stays disabled until StopTimer runs.
 */
namespace prilalix.View
{
    using global::Windows.UI.Xaml;
    using global::System;
    using global::Windows.UI.Xaml.Navigation;
    using global::prilalix.Service;
    using global::System.Threading.Tasks;
    using global::Windows.UI.Xaml.Controls;
    using nbiz.provider;
    using global::prilalix.Common.Controls;
    using global::System.Runtime.InteropServices.WindowsRuntime;
    using global::Windows.UI.Core;
    using global::prilalix.Common.Utilities;
    using global::prilalix.Resources;


    public partial class VerifyReceivedCode : AwarePage
    {
        public VerifyReceivedCode()
        {
            this.InitializeComponent();
            this.Loaded += VerifyReceivedCode_Loaded;
            // Both callbacks are registered when the page is constructed, and the methods below
            // handle their results on the UI thread.
            LoginProvider.SetFetchCodeForResetPasswordCallback(new FetchCodeCallbackCX(FetchVerifyCodeCallbackFunc));
            LoginProvider.SetVerifyResetPasswordCodeCallback(VerifyCodeCallbackFunc);
        }

        private DispatcherTimer _refetchVerifyCodeTimer;
        /// <summary>
        /// Seconds left in the resend countdown; StopTimer resets it to 30, and each tick shows the
        /// value before decrementing it.
        /// </summary>
        private int _reFetchVerifyCodeSpan;
        private void VerifyReceivedCode_Loaded(object sender, RoutedEventArgs e)
        {
            this.ReSendRequestBtn.Content = string.Format(AppResources.Current["ReSendVerifyCode"]);
            this.CodeTexbox.SetCaretToEnd();
        }
        protected override void OnNavigatedTo(NavigationEventArgs e)
        {
            base.OnNavigatedTo(e);
            AuthService authService =  DataCenter.GetService<AuthService>();
            authService.LinkHandler += AuthCallbackHandler_OnSetUpLink;

            string mobile = e.Parameter as string;
            // Tag holds the number for the link, fetch, verify and navigation steps below; it is
            // set again on back navigation, but no new connection is started then.
            this.Tag = mobile;

            if (e.NavigationMode == NavigationMode.Back)
                return;

            Task.Factory.StartNew(() =>
                {
                    LoginProvider.SetupLinkConnect();
                });
        }

        protected override void OnNavigatedFrom(NavigationEventArgs e)
        {
            AuthService authService =  DataCenter.GetService<AuthService>();
            // Unsubscribing stops link results that arrive after leaving from starting another
            // code request for this page.
            authService.LinkHandler -= AuthCallbackHandler_OnSetUpLink;

            base.OnNavigatedFrom(e);
            StopTimer();
        }

        private void StopTimer()
        {
            if (this._refetchVerifyCodeTimer != null)
            {
                // Resetting here means the next countdown begins at 30 and the button returns to
                // its plain label and enabled state.
                _reFetchVerifyCodeSpan = 30;
                _refetchVerifyCodeTimer.Stop();
                this.ReSendRequestBtn.Content = string.Format(AppResources.Current["ReSendVerifyCode"]);
                this.ReSendRequestBtn.IsEnabled = true;
            }
        }

        private void ReSendRequestBtn_Click(object sender, RoutedEventArgs e)
        {
            // Reconnecting raises LinkHandler again while the page is shown, so a successful link
            // sends a new code request through AuthCallbackHandler_OnSetUpLink.
            LoginProvider.SetupLinkConnect();
            _refetchVerifyCodeTimer = new DispatcherTimer();
            _refetchVerifyCodeTimer.Interval = TimeSpan.FromSeconds(1);
            _refetchVerifyCodeTimer.Tick += ReFetchCodetimer_Tick;
            _refetchVerifyCodeTimer.Start();
            this.ReSendRequestBtn.IsEnabled = false;
        }

        private void ReFetchCodetimer_Tick(object sender, object e)
        {
            this.ReSendRequestBtn.Content = string.Format(AppResources.Current["ReSendVerifyCode"] + "({0})", _reFetchVerifyCodeSpan--);
            // After a reset, ticks show 30, 29, ... down to 1; decrementing from 1 gives 0, which
            // stops the timer and re-enables the button.
            if (_reFetchVerifyCodeSpan == 0)
            {
                StopTimer();
            }
        }

        private async void AuthCallbackHandler_OnSetUpLink(object sender, AuthEventArgs e)
        {
            var erroeCode = e.Error;
            // The error code is read before dispatching; the Tag read and the success check run on
            // the UI thread, and the fetch itself goes to a background task.
            await this.Dispatcher.RunAsync(Windows.UI.Core.CoreDispatcherPriority.Normal, () =>
            {
                if (erroeCode == (int)LinkErrorCode.Success)
                {
                    string mobile = this.Tag.ToString();

                    Task.Factory.StartNew(() =>
                        {
                            LoginProvider.FetchCodeForResetPassword(mobile);
                        });
                }
            });
        }

        private async void FetchVerifyCodeCallbackFunc(FetchCodeParam param)
        {
            await this.Dispatcher.RunAsync(Windows.UI.Core.CoreDispatcherPriority.Normal, () =>
            {
                if (param.error_code_ != (int)AccountErrorCode.Ok)
                {
                    string words = AppResources.Current["FetchVerifyCodeFailed"];
                    switch (param.error_code_)
                    {
                        case (int)AccountErrorCode.FetchVerifyCodeIllegalMobile:
                            words = AppResources.Current["PleaseInputCorrectMobile"];
                            break;
                        case (int)AccountErrorCode.FetchVerifyCodeWhenMobileNotExisted:
                            words = AppResources.Current["MobileNotExist"];
                            break;
                    }

                    // Only the mobile-not-existed case navigates back, so another number can be
                    // entered; other failures leave the page as it is.
                    YxMessageBox.ShowConfirmBox(words, "", confirm =>
                    {
                        if(param.error_code_ == (int)AccountErrorCode.FetchVerifyCodeWhenMobileNotExisted)
                        {
                            Frame rootFrame = Window.Current.Content as Frame;
                            rootFrame.GoBack();
                        }
                    });
                }
            });

        }

        private async void VerifyCodeCallbackFunc(VerifyCodeParamForFindPassword param)
        {
            await this.Dispatcher.RunAsync(CoreDispatcherPriority.Normal, () =>
                {
                    // The splash shown by OnNextStepAppbarClicked is closed before either outcome
                    // is handled.
                    WaitingSplash.Close();
                    if (param.error_code_ == (int)AccountErrorCode.Ok)
                    {
                        Frame rootFrame = Window.Current.Content as Frame;
                        // The parameter carries the number as stored in Tag, including any +86
                        // prefix that was stripped only for verification, together with the typed
                        // code.
                        Tuple<string, string> parameter = new Tuple<string, string>(this.Tag.ToString(), this.CodeTexbox.Text);
                        rootFrame.Navigate(typeof(UpdatePassword), parameter);
                    }
                    else
                    {
                        string words = AppResources.Current["VerifyTheCodeFailed"];
                        YxMessageBox.ShowConfirmBox(words, "", confirm =>
                        {
                            this.CodeTexbox.SetCaretToEnd();
                        });
                    }
                });
        }

        private void OnNextStepAppbarClicked(object sender, RoutedEventArgs e)
        {
            var texbox = CodeTexbox;
            if (string.IsNullOrWhiteSpace(texbox.Text))
            {
                string words = AppResources.Current["InputCodeTip"];
                YxMessageBox.ShowConfirmBox(words, "", confirm => 
                    {
                        this.CodeTexbox.SetCaretToEnd();
                    });
                return;
            }

            WaitingSplash.Show(AppResources.Current["Verifying"]);

            string mobile = this.Tag.ToString();
            // Substring(4) drops the first four characters, so "+86-12345" becomes "12345"; the
            // value in Tag itself is unchanged.
            if (mobile.StartsWith("+86"))
            {
                mobile = mobile.Substring(4);
            }

            string code = texbox.Text;
            // Verification runs off the UI thread; its result comes back through
            // VerifyCodeCallbackFunc, which closes the splash.
            Task.Factory.StartNew(() =>
                {
                    LoginProvider.VerifyResetPasswordCode(mobile, code);
                });
        }
    }
}
