/*
 * Runs a phone sign-up through three actions: asking for a verification code, submitting the
 * received code, and submitting a nickname and password. Each Do method first checks the shared
 * busy flag and shows a message box if its input is blank. It then marks itself busy and passes
 * the network call to LoginProvider on a background Task. Fetching a code happens in two phases: a
 * link handler is attached to AuthService and a link connection is opened, and the code is
 * requested only when that link event reports 200. A one-second DispatcherTimer counts down the
 * resend delay on the main view's dispatcher.
 */
using System;
using System.Dynamic;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using nbiz.provider;
using prilalix.Common;
using prilalix.Resources;
using prilalix.Service;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Input;
using Windows.UI.Xaml.Controls;
using prilalix.Da;
using prilalix.Common.Controls;

namespace prilalix.ViewModel
{
    public class UserRegisterVM : NotificationObject
    {
        private string _areaCode;
        /// <summary>
        /// Backing field for CountryName; it plays no part in building UserAccount or the mobile
        /// number.
        /// </summary>
        private string _coutry;

        private string _phoneNumber;
        private string _verifyCode;
        private string _nickname;
        private string _password;

        /// <summary>
        /// Seconds left before a resend; ReFetchVerifyCode sets it and each timer tick lowers it by
        /// one until it reaches zero.
        /// </summary>
        private int _countDownTime;

        /// <summary>
        /// Single busy flag shared by all three Do actions, so only one request can be in flight at
        /// a time.
        /// </summary>
        private bool _is_sending_request;
        private DispatcherTimer _countdownTimer;

        /// <summary>
        /// Starting value of the resend countdown; with the one-second timer interval, 30 means 30
        /// ticks.
        /// </summary>
        private readonly int FetchCodeTimeSpan = 30;
        /// <summary>
        /// Prefix checked by PraseMobileNumber; only accounts that start with it lose their area
        /// code before being sent.
        /// </summary>
        private readonly string ChinaAreaCode = "+86";

        #region key data
        /// <summary>
        /// Inverse view of _is_sending_request for binding, so a control can be enabled only while
        /// no request is pending.
        /// </summary>
        public bool CanSendRequest
        {
            get
            {
                return !_is_sending_request;
            }
            private set
            {
                // The stored flag is the opposite of CanSendRequest, so equal values mean the
                // requested state differs from the current one. In that case the field flips and a
                // notification is raised; otherwise nothing is raised.
                if (_is_sending_request == value)
                {
                    _is_sending_request = !value;
                    RaisePropertyChanged(() => CanSendRequest);
                }
            }
        }


        public delegate void RegisterStepChanged(LoginPageOperationStep step);
        public event RegisterStepChanged UserRegisterStepChanged;

        private LoginPageOperationStep _registerStep = LoginPageOperationStep.FetchCode;
        public LoginPageOperationStep Step
        {
            get
            {
                return _registerStep;
            }
            set
            {
                // Both the property notification and UserRegisterStepChanged fire only on a real
                // change, so setting the same step again is silent.
                if (_registerStep != value)
                {
                    _registerStep = value;
                    this.RaisePropertyChanged(() => this.Step);
                    if (UserRegisterStepChanged != null)
                        UserRegisterStepChanged(value);
                }
            }
        }

        public string PhoneNumber
        {
            get
            {
                return _phoneNumber;
            }
            set
            {
                if (_phoneNumber != value)
                {
                    _phoneNumber = value;
                    this.RaisePropertyChanged(() => this.PhoneNumber);
                }
            }
        }

        public string AreaCode
        {
            get
            {
                return _areaCode;
            }
            set
            {
                if (_areaCode != value)
                {
                    _areaCode = value;
                    this.RaisePropertyChanged(() => this.AreaCode);
                }
            }
        }

        public string CountryName
        {
            get
            {
                return _coutry;
            }
            set
            {
                if (_coutry != value)
                {
                    _coutry = value;
                    this.RaisePropertyChanged(() => this.CountryName);
                }
            }
        }

        public string VerifyCode
        {
            get
            {
                return _verifyCode;
            }
            set
            {
                if (_verifyCode != value)
                {
                    _verifyCode = value;
                    this.RaisePropertyChanged(() => this.VerifyCode);
                }
            }
        }

        /// <summary>
        /// Built on each read as area code, hyphen, phone number. For example, "+86" and "12345"
        /// give "+86-12345", and two null fields give "-".
        /// </summary>
        public string UserAccount
        {
            get
            {
                return string.Format("{0}-{1}", _areaCode, _phoneNumber);
            }
        }

        public string NickName
        {
            get
            {
                return _nickname;
            }
            set
            {
                if (_nickname != value)
                {
                    _nickname = value;
                    this.RaisePropertyChanged(() => this.NickName);
                }
            }
        }

        public string Password
        {
            get
            {
                return _password;
            }
            set
            {
                if (_password != value)
                {
                    _password = value;
                    this.RaisePropertyChanged(() => this.Password);
                }
            }
        }
        #endregion


        public int CountDownTime
        {
            get
            {
                return _countDownTime;
            }
            set
            {
                if (_countDownTime != value)
                {
                    _countDownTime = value;
                    this.RaisePropertyChanged(() => this.CountDownTime);
                }
            }
        }

        public UserRegisterVM()
        {
            _countdownTimer = new DispatcherTimer();

            // The result is not stored; the helper is only given this view model.
            new RegisterCallbackHelper(this);

            _countdownTimer.Tick += _countdownTimer_Tick;
            _countdownTimer.Interval = TimeSpan.FromSeconds(1);

            CountDownTime = 0;
        }

        /// <summary>
        /// Guards the busy flag because the flag is read and written from UI handlers and from
        /// background tasks. The property notification is also raised while the lock is held.
        /// </summary>
        private object _lockObj = new object();
        public void SetIsSendingRequest(bool value)
        {
            lock (_lockObj)
            {
                // Sets the flag through the property so bindings to CanSendRequest are notified;
                // passing false is the way to mark the model idle again.
                CanSendRequest = !value;
            }
        }

        public bool GetIsSendingRequest()
        {
            lock (_lockObj)
            {
                return _is_sending_request;
            }
        }

        public void DoFetchRegisterVCode()
        {
            if (GetIsSendingRequest())
                return;

            if (String.IsNullOrWhiteSpace(_phoneNumber))
            {
                YxMessageBox.ShowConfirmBox(AppResources.Current["EmptyMobileTip"], "", null);
                return;
            }

            // Nothing is sent until the user confirms the number in the dialog, and the busy flag
            // is set only then, so cancelling leaves the model idle.
            YxMessageBox.Show(AppResources.Current["SendVerifycodeTip2"] + Environment.NewLine + _phoneNumber, AppResources.Current["AffirmMobile"], (bool confirm) =>
            {
                if (confirm)
                {
                    SetIsSendingRequest(true);
                    EventStatistics.ReportEvent(InteractionEvent.Register.ClickNextAfterInputMobile, null);
                    Task task = new Task(() =>
                    {
                        // The handler is attached before the connection is opened, so the link
                        // event cannot fire before anything is listening for it.
                        RegisterLinkEventHandler();
                        LoginProvider.SetupLinkConnect();
                    });
                    task.Start();
                }
            });
        }

        public void DoVerifyTheRecievedCode()
        {
            if (GetIsSendingRequest())
                return;

            if (String.IsNullOrWhiteSpace(_verifyCode))
            {
                YxMessageBox.ShowConfirmBox(AppResources.Current["EmptyVerifyCodeTip"], "", null);
                return;
            }

            SetIsSendingRequest(true);
            EventStatistics.ReportEvent(InteractionEvent.Register.ClickNextAfterInputVerify, null);

            Task task = new Task(() =>
            {
                // _verifyCode is read when the task runs, not when the button is pressed.
                string pureMobile = PraseMobileNumber(UserAccount);
                LoginProvider.InvokeVerifyCode(pureMobile, _verifyCode, false);
            });
            task.Start();
        }

        private RegisterData _registerData;
        public RegisterData UserRegisterData
        {
            get
            {
                return _registerData;
            }
        }

        public void DoSetAccountInfoAferVerified()
        {
            if (GetIsSendingRequest())
                return;

            if (String.IsNullOrWhiteSpace(_nickname))
            {
                YxMessageBox.ShowConfirmBox(AppResources.Current["EmptyNickTip"], "", null);
                return;
            }

            if (String.IsNullOrWhiteSpace(_password))
            {
                YxMessageBox.ShowConfirmBox(AppResources.Current["EmptyPasswordTip"], "", null);
                return;
            }

            SetIsSendingRequest(true);

            // The request object is filled on the calling thread before the task starts. It stays
            // available through UserRegisterData after the call.
            _registerData = new RegisterData();
            string pureMobile = PraseMobileNumber(UserAccount);
            _registerData.mobile_ = pureMobile;
            _registerData.nickname_ = _nickname;
            _registerData.password_ = _password;
            _registerData.code_ = _verifyCode;

            EventStatistics.ReportEvent(InteractionEvent.Register.ClickNextAfterUserInfo, null);
            Task task = new Task(() =>
            {
                LoginProvider.ResisterNewAccount(_registerData);
            });
            task.Start();
        }


        private void AuthCallbackHandler_OnSetUpLink(object sender, AuthEventArgs e)
        {
            // The error code is copied out of the event arguments before the task starts, so the
            // task does not need the arguments object itself.
            int erroeCode = e.Error;

            Task task = new Task(() =>
            {
                // The handler detaches itself first, so each SetupLinkConnect call leads to at
                // most one code request. Removal works with a new delegate because C# compares
                // delegates by target and method. Any error code other than 200 ends the flow
                // without requesting a code.
                UnRegisterLinkEventHandler();
                if (erroeCode == 200)
                {
                    string pureMobile = PraseMobileNumber(UserAccount);
                    LoginProvider.InvokeFetchCode(pureMobile);
                }
            });
            task.Start();
        }

        private string PraseMobileNumber(string raw)
        {
            string pureMobile = raw;
            // Only the area code is removed. "+86-12345" splits into two parts and returns
            // "12345", while "+1-12345" comes back unchanged. A number that itself contains a
            // hyphen splits into more than two parts, so the raw string is kept.
            if (raw.StartsWith(ChinaAreaCode))
            {
                string[] splits = raw.Split('-');
                if (splits.Length == 2)
                {
                    pureMobile = splits[1];
                }
            }
            return pureMobile;
        }

        /// <summary>
        /// Register authentication event handler
        /// </summary>
        public void RegisterLinkEventHandler()
        {
            AuthService authService = DataCenter.GetService<AuthService>();
            if (authService != null)
            {
                // Each call adds another subscription, so two calls before a link event would
                // request the code twice.
                authService.LinkHandler += new EventHandler<AuthEventArgs>(AuthCallbackHandler_OnSetUpLink);
            }
        }

        /// <summary>
        /// clear link event
        /// </summary>
        public void UnRegisterLinkEventHandler()
        {
            AuthService authService = DataCenter.GetService<AuthService>();
            authService.LinkHandler -= new EventHandler<AuthEventArgs>(AuthCallbackHandler_OnSetUpLink);
        }


        /// <summary>
        /// Signature matches a RoutedEvent handler, so it can be wired directly to a button. It
        /// starts the same link-then-fetch sequence as DoFetchRegisterVCode and restarts the
        /// countdown at FetchCodeTimeSpan.
        /// </summary>
        public void ReFetchVerifyCode(object sender, RoutedEventArgs e)
        {
            RegisterLinkEventHandler();
            EventStatistics.ReportEvent(InteractionEvent.Register.ResendVerify, null);
            LoginProvider.SetupLinkConnect();
            CountDownTime = FetchCodeTimeSpan;
            _countdownTimer.Start();
        }

        private async void _countdownTimer_Tick(object sender, object e)
        {
            // The tick is passed to the main view's dispatcher so that CountDownTime changes are
            // raised on that UI thread.
            await Windows.ApplicationModel.Core.CoreApplication.MainView.CoreWindow.Dispatcher.RunAsync(Windows.UI.Core.CoreDispatcherPriority.Normal, OnCountdownTick);
        }

        private void OnCountdownTick()
        {
            // The tick that finds zero stops the timer, so a countdown from 30 reaches 0 on the
            // 30th tick and stops on the 31st.
            if (CountDownTime == 0)
            {
                _countdownTimer.Stop();
                return;
            }

            this.CountDownTime = this.CountDownTime - 1;
        }
    }
}
