/*
 * Drives the login screen through a bindable view model and two XAML value converters. DoLogin
 * builds the account name and, on a worker thread, attaches result and link handlers to
 * AuthService before it starts the provider login. Each handler detaches itself and closes the
 * waiting splash. It then either navigates to MainPage or shows a mapped error message through the
 * UI dispatcher. The untrusted-device callback logs out and opens a verification page.
 * LoadLoginData refills the fields from stored login data, splitting accounts of the form
 * "+area-name".
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Windows.ApplicationModel.Core;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Data;
using Windows.UI.Xaml.Navigation;
using nbiz.provider;
using prilalix.Common;
using prilalix.Common.Controls;
using prilalix.Common.Utilities;
using prilalix.Service;
using prilalix.Service.Helpers;
using prilalix.Resources;
using prilalix.View;
using System.Runtime.InteropServices.WindowsRuntime;
using Windows.ApplicationModel.Calls;
using Windows.UI.Core;
using System.Windows.Input;

namespace prilalix.ViewModel
{
    /// <summary>
    /// Shows an element only when the bound step equals the number given as ConverterParameter. For
    /// example, parameter "2" is visible only for the step whose value is 2, and a missing
    /// parameter always collapses.
    /// </summary>
    public class RegisterItemVisibilityConverter : Windows.UI.Xaml.Data.IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, string language)
        {
            // The bound value must be a boxed LoginPageOperationStep, or this cast throws.
            LoginPageOperationStep s = (LoginPageOperationStep)value;
            if (parameter == null)
            {
                return Visibility.Collapsed;
            }

            int i = 0;
            // int.Parse throws on a non-numeric parameter, and the parsed number is then compared
            // as an enum value.
            i = int.Parse(parameter.ToString());
            if (s == (LoginPageOperationStep)i)
            {
                return Visibility.Visible;
            }
            else {
                return Visibility.Collapsed;
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, string language)
        {
            // Only one-way bindings can use this converter.
            throw new NotSupportedException();
        }
    }
    /// <summary>
    /// Property setters raise change notifications only when the value really changes, so bindings
    /// get no redundant updates.
    /// </summary>
    public class UserLoginVM : NotificationObject
    {
        #region 属性
        private string _userName;
        /// <summary>
        /// Raises no notification. It starts true from the constructor and decides in LoadLoginData
        /// whether the stored password is restored.
        /// </summary>
        public bool RememberPwd
        {
            get;
            set;
        }
        public string UserName
        {
            get { return _userName; }
            set
            {
                if (_userName != value)
                {
                    _userName = value;
                    RaisePropertyChanged(() => UserName);
                }
            }
        }

        private string _password;
        public string Password
        {
            get { return _password; }
            set
            {
                if (_password != value)
                {
                    _password = value;
                    RaisePropertyChanged(() => Password);
                }
            }
        }

        private bool _isForignAccount;
        public bool IsForignAccount
        {
            get { return _isForignAccount; }
            set
            {
                if (_isForignAccount != value)
                {
                    _isForignAccount = value;
                    RaisePropertyChanged(() => IsForignAccount);
                }
            }
        }
        private string _areaCode;
        public string AreaCode
        {
            get { return _areaCode; }
            set
            {
                if (_areaCode != value)
                {
                    _areaCode = value;
                    RaisePropertyChanged(() => AreaCode);
                }
            }
        }
        private string _coutry;
        public string CountryName
        {
            get { return _coutry; }
            set
            {
                if (_coutry != value)
                {
                    _coutry = value;
                    RaisePropertyChanged(() => CountryName);
                }
            }
        }
        #endregion
        public UserLoginVM()
        {
            RememberPwd = true;
            InitTipStringDic();
        }

        /// <summary>
        /// Because this is async void, callers cannot await it or catch its exceptions. The splash
        /// shown here is closed by whichever handler receives the outcome. Foreign accounts are
        /// sent as "area-user", so AreaCode "+44" and UserName "7700" become "+44-7700".
        /// </summary>
        public async void DoLogin()
        {
            WaitingSplash.Show(AppResources.Current["BeingLogining"],0);         
            string userName = this._userName;
            if (this._isForignAccount)
            {
                userName = string.Format("{0}-{1}",_areaCode,_userName);
            }
            
            // The handlers are attached before LoginProvider.DoLogin is called, so a result raised
            // during that call already reaches them.
            await System.Threading.Tasks.Task.Run(() =>
                   {
                       nbiz.provider.AuthProvider.SetUntrustedDeviceLoginCallback //设置在不信任设备上登录后回调
                           (HandleLoginOnUnTrusetedDevice);    
                       AuthService authService = DataCenter.GetService<AuthService>(); 
                       // Each call adds the handler again. It is removed by HandleLoginResult, the
                       // untrusted-device callback, or a link result of 415.
                       authService.AuthHandler += HandleLoginResult;
                       RegisterLinkEventHandler();
                       LogHelper.LogApp("DoLogin()");
                       LoginProvider.DoLogin(userName, this._password);
                   }
                );
        }

        /// <summary>
        /// Static so that every path can remove the same delegate. It detaches itself first, so
        /// later auth events no longer reach it. A value of 200 navigates the root Frame to
        /// MainPage, and any other value shows a message and performs a client-side logout.
        /// </summary>
        public static void HandleLoginResult(object sender, AuthEventArgs e)
        {
            int error = e.Error;
            AuthService authService = DataCenter.GetService<AuthService>();
            authService.AuthHandler -= HandleLoginResult;
            WaitingSplash.Close();
            if (error == 200)//登录成功
            {
                LogHelper.LogApp("Login success,begin to navigate to HomePivot.xaml");
                Windows.UI.Xaml.Controls.Frame frame = Window.Current.Content as Frame;
                frame.Navigate(typeof(MainPage));
            }
            else
            {
                LogHelper.LogApp("Login failed");

                ProcessLoginError(error);
                LogoutProvider.DoLogout(LogoutType.LOGOUT_TYPE_CLIENT);
            }
        }

        /// <summary>
        /// Runs when the provider reports a login on an untrusted device. It detaches the result
        /// handler, so the pending login result is ignored, and logs out. Then, on the UI thread,
        /// it passes a (mobile, password) tuple to NewDeviceVerification.
        /// </summary>
        private async void HandleLoginOnUnTrusetedDevice(LoginTrustedDeviceErrorParam param)
        {
            AuthService authService = DataCenter.GetService<AuthService>();
            authService.AuthHandler -= HandleLoginResult;
            nbiz.provider.LogoutProvider.DoLogout(nbiz.provider.LogoutType.LOGOUT_TYPE_CLIENT);
            await CoreApplication.MainView.CoreWindow.Dispatcher.RunAsync
                (CoreDispatcherPriority.Normal,
                 () =>
                 {
                     WaitingSplash.Close();
                     Tuple<string,string> info = 
                         new Tuple<string,string>(param.mobile_,this.Password);
                     NavigationUtil.Navigate(typeof(NewDeviceVerification), info);
                 }
                );

        }

        /// <summary>
        /// Must be called before the login starts. The handler removes itself on the first link
        /// event, so each attempt needs a fresh registration.
        /// </summary>
        public void RegisterLinkEventHandler()
        {
            AuthService authService = DataCenter.GetService<AuthService>();
            authService.LinkHandler += this.AuthCallbackHandler_OnSetUpLink;
        }

        public void UnRegisterLinkEventHandler()
        {
            AuthService authService = DataCenter.GetService<AuthService>();
            authService.LinkHandler -= this.AuthCallbackHandler_OnSetUpLink;
        }


        /// <summary>
        /// The first link event always unregisters this handler, whatever its code. Only 415 is
        /// acted on: the login result handler is detached, the splash is closed on the UI thread,
        /// and the message for 415 is shown.
        /// </summary>
        private async void AuthCallbackHandler_OnSetUpLink(object sender, AuthEventArgs e)
        {

            this.UnRegisterLinkEventHandler();
            if (e.Error == 415)
            {
                AuthService authService = DataCenter.GetService<AuthService>();
                authService.AuthHandler -= HandleLoginResult;
                await CoreApplication.MainView.CoreWindow.Dispatcher.RunAsync
                    (CoreDispatcherPriority.Normal,
                     () =>
                     {
                         WaitingSplash.Close();
                     }
                    );

                ProcessLoginError(e.Error);
            }
        }



        /// <summary>
        /// Marshals to the UI dispatcher because it is called from worker-thread callbacks. Codes
        /// not in the map fall back to the LoginFailed text, so 404 shows LoginAccountNotExist and
        /// 500 shows LoginFailed.
        /// </summary>
        public static async void ProcessLoginError(int error_code)
        {
            await CoreApplication.MainView.CoreWindow.Dispatcher.RunAsync(CoreDispatcherPriority.Normal,
            () =>
            {
                string message = AppResources.Current["LoginFailed"];
                if (errorcode2stringDic.ContainsKey(error_code))
                {
                    message = errorcode2stringDic[error_code];
                }
                CustomMessageBox customMessageBox = new CustomMessageBox(CustomMessageBoxButton.Ok);
                customMessageBox.Show("", "", message);
            });
            
        }
        /// <summary>
        /// Performs the same toggle as AccountTypeChangedCommand.
        /// </summary>
        public void OnAccountTypeChanged()
        {
            this.IsForignAccount = !this.IsForignAccount;
        }

        /// <summary>
        /// Restores the last saved account. The password is kept only when RememberPwd is true and
        /// auto_login_ equals 1; otherwise it is cleared.
        /// </summary>
        public async void LoadLoginData()
        {
            LoginData loginData = LoginProvider.GetCurrentLoginData();
            string userName = loginData.user_name_;
            if(this.RememberPwd &&(loginData.auto_login_ == 1))
            {
                this.Password = loginData.user_password_;
            }else
            {
                this.Password = string.Empty;
            }

            // A name starting with "+" is split on '-'. For example, "+86-123" gives AreaCode
            // "+86" and UserName "123", and the country is looked up with "86". If the split does
            // not give exactly two parts, only IsForignAccount is set and the name fields keep
            // their earlier values.
            if (userName.StartsWith("+"))
            {
                string[] fileds = userName.Split(new char[]{'-'});
                this.IsForignAccount = true;
                if (fileds.Length == 2)
                {
                    string strAreaCode = fileds[0].Substring(1);
                    CountryListItem countryItem = await CountriesSourceBuilder.FindCountryByAreacode(strAreaCode);
                    this.AreaCode = fileds[0];
                    this.UserName = fileds[1];

                    // CountryName keeps its previous value when no country matches the area code.
                    if (countryItem!=null)
                    {
                        this.CountryName = countryItem.ChineseName;
                    }

                }
            }else
            {
                UserName = userName;
                this.IsForignAccount = false;
            }
        }

        #region Login Tip

        /// <summary>
        /// Static and shared by all instances, and each constructor replaces it with a fresh
        /// dictionary. Codes 302 and 414 map to the same password text.
        /// </summary>
        static Dictionary<int, string> errorcode2stringDic;
        void InitTipStringDic()
        {
            errorcode2stringDic = new Dictionary<int, string>();
            errorcode2stringDic.Add(302, AppResources.Current["LoginPwdError"]);
            errorcode2stringDic.Add(408, AppResources.Current["LoginTimeOut"]);
            errorcode2stringDic.Add(404, AppResources.Current["LoginAccountNotExist"]);
            errorcode2stringDic.Add(414, AppResources.Current["LoginPwdError"]);
            errorcode2stringDic.Add(415, AppResources.Current["LoginNetError"]);
        }  
        #endregion



        #region Commands

        /// <summary>
        /// Every read of this getter returns a new command instance.
        /// </summary>
        public ICommand LoginCommand
        {
            get
            {
                return new DelegateCommand(() => 
                               {
                                   DoLogin();
                               });
            }
        }

        public ICommand AccountTypeChangedCommand
        {
            get
            {
                return new DelegateCommand(() => 
                            { 
                                IsForignAccount = !IsForignAccount;
                            });
            }
        }

        #endregion
    }

    // 供LoginPage Navigate时使用
    class LoginPageNavigationParam
    {
        /// <summary>
        /// Tells the login page, when it is navigated to, whether the password field should be
        /// cleared.
        /// </summary>
        public bool ClearPassword { get; set; }
    }



    /// <summary>
    /// Negates a bool binding. The bound value must be a boxed bool, and ConvertBack throws, so
    /// only one-way bindings can use it.
    /// </summary>
    public class Inverter : Windows.UI.Xaml.Data.IValueConverter
    {

        public object Convert(object value, Type targetType, object parameter, string language)
        {
            bool state = (bool)value;
            return !state;
        }

        public object ConvertBack(object value, Type targetType, object parameter, string language)
        {
            throw new Exception("The method or operation is not implemented.");
        }
    }


}
