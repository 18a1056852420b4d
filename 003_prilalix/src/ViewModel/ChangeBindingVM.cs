/*
 * Runs a four-step flow for rebinding the user's mobile number, with CurrentChangeBindingStep
 * going from 0 to 3. DoNextWorkCommand calls DoWork, which acts on the current step: steps 0 and 1
 * advance locally, while steps 2 and 3 send requests through AuthProvider. Those results arrive in
 * the two callbacks registered in OnNavigatedTo and cleared in OnNavigatedFrom, and they run on
 * the main view's dispatcher. A lazily built one-second timer counts CountDownTime down from 30
 * for re-requesting a code. Pressing back past step 0 resets everything to step 0 and keeps the
 * page.
 */
using nbiz.provider;
using System.ComponentModel;
using System.Windows;
using System.Windows.Input;
using prilalix.Common;
using prilalix.Common.Controls;
using prilalix.Data;
using prilalix.Resources;
using prilalix.Service;
using prilalix.Service.Helpers;
using System;   

namespace prilalix.ViewModel
{
    public class ChangeBindingVM : BaseViewModel
    {
        /// <summary>
        /// Seconds the countdown restarts from; Reset, ReFetchVerifyCode and the step-2 success
        /// path all load this value.
        /// </summary>
        private static readonly int FetchCodeTimeSpan = 30;

        private Windows.UI.Xaml.DispatcherTimer _countdownTimer;
        /// <summary>
        /// Built on first access with a one-second interval; each tick lowers CountDownTime by one
        /// and stops the timer at zero, so a start from 30 runs 30 ticks. OnBackKeyPress and
        /// OnNavigatedFrom stop and null the field, so the next access builds a fresh timer.
        /// </summary>
        private Windows.UI.Xaml.DispatcherTimer CountDownTimer
        {
            get
            {
                if (_countdownTimer == null)
                {
                    _countdownTimer = new Windows.UI.Xaml.DispatcherTimer();
                    _countdownTimer.Interval = new TimeSpan(0, 0, 1);
                    _countdownTimer.Tick += (s, e) =>
                    {
                        var count_down_timer = s as Windows.UI.Xaml.DispatcherTimer;
                        this.CountDownTime -= 1;
                        if (CountDownTime == 0) {
                            count_down_timer.Stop();
                        }
                    };
                }
                return _countdownTimer;
            }
        }

        private string change_binding_phone_ = string.Empty;
        public string ChangeBindingPhone
        {
            get { return change_binding_phone_; }
            set {
                if (this.change_binding_phone_ == value) { return; }
                this.change_binding_phone_ = value;
                this.RaisePropertyChanged(() => ChangeBindingPhone);
            }
        }

        /// <summary>
        /// Setting the number also sets ChangeBindingStep by casting, which keeps the two
        /// properties in step; DoWork and CanDoNextWork act on values 0 to 3.
        /// </summary>
        private int current_change_binding_step_;
        public int CurrentChangeBindingStep
        {
            get { return this.current_change_binding_step_; }
            set {
                if (this.current_change_binding_step_ == value) { return; }
                this.current_change_binding_step_ = value;
                RaisePropertyChanged(() => CurrentChangeBindingStep);
                this.ChangeBindingStep = (ChangeBindingStep)value;
            }
        }

        private ChangeBindingStep change_binding_step_;
        public ChangeBindingStep ChangeBindingStep
        {
            get { return change_binding_step_; }
            set {
                if (this.change_binding_step_ == value) { return; }
                this.change_binding_step_ = value;
                RaisePropertyChanged(() => ChangeBindingStep);
            }
        }

        /// <summary>
        /// Has no change notification; CanDoNextWork reads it only when the command's CanExecute is
        /// queried.
        /// </summary>
        public string Password { get; set; }

        /// <summary>
        /// Recomputed on every read: it takes the mobile from UserService's data set when that
        /// service is available, and otherwise falls back to UsersHelper.
        /// </summary>
        public string CurrentPhoneNumber
        {
            get
            {
                var user_service = DataCenter.GetService<UserService>();
                if (null != user_service)
                {
                    return user_service.DataSet.Self.UserInfo.Mobile;
                }
                else
                {
                    return UsersHelper.GetMyMobile();
                }
            }
        }

        /// <summary>
        /// Starts from the resource default, and Reset restores it; FinalPhoneNumber compares
        /// against that same default.
        /// </summary>
        private string area_code_ = AppResources.Current["DefaultAreaCode"];
        public string AreaCode
        {
            get { return area_code_; }
            set {
                if (this.area_code_ == value) { return; }
                this.area_code_ = value;
                RaisePropertyChanged(() => AreaCode);
            }
        }

        private string country_name_ = AppResources.Current["DefaultCountryName"];
        public string CountryName
        {
            get { return country_name_; }
            set {
                if (this.country_name_ == value) { return; }
                this.country_name_ = value;
                RaisePropertyChanged(() => CountryName);
            }
        }

        private int count_down_time_;
        public int CountDownTime
        {
            get { return count_down_time_; }
            set {
                if (this.count_down_time_ == value) { return; }
                this.count_down_time_ = value;
                RaisePropertyChanged(() => CountDownTime);
            }
        }

        /// <summary>
        /// Number sent to AuthProvider. With the default area code it is the bare phone; otherwise
        /// the two are joined with a dash, e.g. AreaCode "+44" and phone "7700" give "+44-7700".
        /// </summary>
        public string FinalPhoneNumber
        {
            get
            {
                if (AreaCode == AppResources.Current["DefaultAreaCode"])
                {
                    return ChangeBindingPhone;
                }
                else
                {
                    string final_mobile = string.Format("{0}-{1}", AreaCode, ChangeBindingPhone);
                    return final_mobile;
                }
            }
        }

        private string verify_code_ = string.Empty;
		public string VerifyCode
		{
			get { return verify_code_; }
			set {
                if (this.verify_code_ == value) { return; }
                this.verify_code_ = value;
                RaisePropertyChanged(() => VerifyCode);
		    }
		}

		public ChangeBindingVM()
            : base(true)
		{
		}

        /// <summary>
        /// Gate for the next command: step 1 needs a non-blank password, step 2 a phone and step 3
        /// a code, while step 0 and any other value pass unconditionally.
        /// </summary>
        public bool CanDoNextWork
        {
            get
            {
                bool bResult = true;
                switch (CurrentChangeBindingStep)
                {
                    case 1: 
                        bResult = (!string.IsNullOrWhiteSpace(Password)); 
                        break;
                    case 2: 
                        bResult = (!string.IsNullOrWhiteSpace(ChangeBindingPhone)); 
                        break;
                    case 3:
                        bResult = (!string.IsNullOrWhiteSpace(VerifyCode)); 
                        break;
                    default: break;
                }
                return bResult;
            }
        }

        /// <summary>
        /// Returns the flow to step 0 and clears all input. It sets CountDownTime back to 30 but
        /// does not start the timer.
        /// </summary>
        private void Reset()
        {
            CountDownTime = FetchCodeTimeSpan;
            CurrentChangeBindingStep = 0;
            Password = string.Empty;
            VerifyCode = string.Empty;
            ChangeBindingPhone = string.Empty;
            AreaCode = AppResources.Current["DefaultAreaCode"];
            CountryName = AppResources.Current["DefaultCountryName"];
        }

        /// <summary>
        /// A new DelegateCommand is returned on every get, and its CanExecute evaluates
        /// CanDoNextWork at the moment it is queried.
        /// </summary>
        public ICommand DoNextWorkCommand
        {
            get
            {
                return new DelegateCommand(() => {
                    this.DoWork();
                }, () => {
                    return CanDoNextWork;
                });
            }
        }

        /// <summary>
        /// Each execution opens a fresh CountrySelector and subscribes this view model to its
        /// selection event.
        /// </summary>
        public ICommand CountrySelectCommand
        {
            get
            {
                return new DelegateCommand(() => {
                    CountrySelector selector = new CountrySelector();
                    selector.OnCountrySelected += selector_OnCountrySelected;
                    selector.Show();
                });
            }
        }

        /// <summary>
        /// A null selection leaves both fields unchanged; otherwise the area code gets a "+" prefix
        /// and the country name comes from ChineseName.
        /// </summary>
        void selector_OnCountrySelected(object sender, CountrySelectedEventArgs e)
        {
            if (null == e.SelectedItem)
            {
                return;
            }

            AreaCode = "+" + e.SelectedItem.AreaCode;
            CountryName = e.SelectedItem.ChineseName;
        }

        /// <summary>
        /// Step 0 always advances. Step 1 advances only if the password check passes; otherwise it
        /// shows a 2000 toast and stays. Step 2 only requests a code, and the move to step 3
        /// happens in QueryBindMobileCodeCallback. Step 3 submits the code, and VerifyCodeCallback
        /// handles the outcome.
        /// </summary>
        private void DoWork()
        {          
			switch (CurrentChangeBindingStep)
			{
				case 0:
					CurrentChangeBindingStep += 1;
					break;
				case 1:
                    if (!PrilalixCoreHelper.CheckPassword(Password))
                    {
                        prilalix.Common.Controls.SlidePrompt.Toast(AppResources.Current["PasswordError"],2000);
                    }
                    else {
                        CurrentChangeBindingStep += 1;
                    }
					break;
				case 2:
                    AuthProvider.InvokeQueryBindMobileCode(MobileType.MOBILE_BIND, FinalPhoneNumber);
					break;
				case 3:
                    if (!string.IsNullOrWhiteSpace(VerifyCode))
                    {
                        AuthProvider.InvokeVerifyBindMobileCode(MobileType.MOBILE_BIND, FinalPhoneNumber, VerifyCode);
                    }
					break;
				default:
					break;
			}
        }

        /// <summary>
        /// Routed-event handler that restarts the countdown from 30, stopping a running timer
        /// first, and then requests a new code for the current FinalPhoneNumber.
        /// </summary>
        public void ReFetchVerifyCode(object sender, Windows.UI.Xaml.RoutedEventArgs e)
		{
			CountDownTime = FetchCodeTimeSpan;
			if (CountDownTimer.IsEnabled)
			{
				CountDownTimer.Stop();
			}
			CountDownTimer.Start();
			AuthProvider.InvokeQueryBindMobileCode(MobileType.MOBILE_BIND, FinalPhoneNumber);
		}

        /// <summary>
        /// Unbind results are ignored. The rest runs on the main view dispatcher because it changes
        /// bound properties and shows toasts. On a non-200 code it shows a toast, using a specific
        /// message for 303 and a generic one otherwise, and leaves the step unchanged.
        /// </summary>
        private void QueryBindMobileCodeCallback(QueryBindMobileCodeParam param)
        {
            if (param.type_ == MobileType.MOBILE_UNBIND)
            {
                return;
            }
            Windows.ApplicationModel.Core.CoreApplication.MainView.CoreWindow.Dispatcher.RunAsync(Windows.UI.Core.CoreDispatcherPriority.Normal, () =>
            {
                if (param.error_code_ != 200)
                {
                    string error_message = AppResources.Current["FetchVerifyCodeFailed"];
                    if (param.error_code_ == 303)
                    {
                        error_message = AppResources.Current["ChangeBindingError"];
                    }
                    SlidePrompt.Toast(error_message, 2000);
                    return;
                }
                // The countdown is started here only when leaving step 2; at step 3 a re-fetch
                // through ReFetchVerifyCode has already restarted it before sending the request.
                if (CurrentChangeBindingStep == 2)
                {
                    CountDownTime = FetchCodeTimeSpan;
                    if (CountDownTimer.IsEnabled)
                    {
                        CountDownTimer.Stop();
                    }
                    CountDownTimer.Start();
                }
                CurrentChangeBindingStep = 3;
            });
        }

        /// <summary>
        /// Unbind results are ignored. On 200 it navigates back and queues the success toast as a
        /// separate dispatcher item, which runs after the navigation call. Codes 20001 and 20209
        /// get their own messages, and any other code gets the generic submit failure message.
        /// </summary>
        private void VerifyCodeCallback(VerifyBindMobileCodeParam param)
        {
			if (param.type_ == MobileType.MOBILE_UNBIND)
			{
				return;
			}
            Windows.ApplicationModel.Core.CoreApplication.MainView.CoreWindow.Dispatcher.RunAsync(Windows.UI.Core.CoreDispatcherPriority.Normal, () =>
            {
                if (param.error_code_ == 200)
                {
                    prilalix.Common.Utilities.NavigationUtil.GoBack();
                    Windows.ApplicationModel.Core.CoreApplication.MainView.CoreWindow.Dispatcher.RunAsync(Windows.UI.Core.CoreDispatcherPriority.Normal, () =>
                    {
                        SlidePrompt.Toast(AppResources.Current["ChangeBindingSucceed"],2000);
                    });
                    return;
                }
                string error_message;
                if (param.error_code_ == 20001)
                {
                    error_message = AppResources.Current["ErrorRegisterVCode"];
                }
                else if (param.error_code_ == 20209)
                {
                    error_message = AppResources.Current["OperatorTooOffen"];
                }
                else {
                    error_message = AppResources.Current["SubmitVCodeFailed"];
                }
                prilalix.Common.Controls.SlidePrompt.Toast(error_message,2000);
            });
        }

        public override void OnNavigatedTo(Windows.UI.Xaml.Navigation.NavigationEventArgs e)
        {            
            base.OnNavigatedTo(e);
            // Registered on every arrival, back navigation included, as OnNavigatedFrom clears
            // them.
            AuthProvider.SetQueryBindMobileCodeCallback(QueryBindMobileCodeCallback);
            AuthProvider.SetVerifyBindMobileCodeCallback(VerifyCodeCallback);
        }

        /// <summary>
        /// Past step 0, it stops and discards the timer, resets to step 0 and cancels the back
        /// navigation so the page stays; at step 0 the back press proceeds normally.
        /// </summary>
        public override void OnBackKeyPress(CancelEventArgs e)
        {            
            base.OnBackKeyPress(e);
			if (CurrentChangeBindingStep > 0)
			{
				if (_countdownTimer != null)
				{
					if (_countdownTimer.IsEnabled)
					{
						_countdownTimer.Stop();
					}
					_countdownTimer = null;
				}
				Reset();				
				e.Cancel = true;
			}
        }

        /// <summary>
        /// Stops and discards the timer, then unregisters both callbacks so that results arriving
        /// after leaving no longer reach this view model.
        /// </summary>
        public override void OnNavigatedFrom(Windows.UI.Xaml.Navigation.NavigationEventArgs e)
        {          
            base.OnNavigatedFrom(e);
			if (_countdownTimer != null)
			{
				if (_countdownTimer.IsEnabled)
				{
					_countdownTimer.Stop();
				}
				_countdownTimer = null;
			}
			AuthProvider.SetQueryBindMobileCodeCallback(null);
            AuthProvider.SetVerifyBindMobileCodeCallback(null);
        }

    }
}
