/*
 * This view model drives a login page whose pivot holds a login item and a register item. It owns
 * one child view model for each item and turns the register flow's step, or plain Login, into the
 * AppbarState string that the bound app bar reads. PivotSelectionChanged finds the page's pivot,
 * records the selected index and locks the register item. OnBackKeyPress uses that index, the
 * register step and the lock to decide whether back is consumed locally.
 */
using System;
using System.ComponentModel;
using Windows.UI.Xaml.Navigation;
using prilalix.View;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml;
using Windows.ApplicationModel.Core;
using Windows.UI.Core;

namespace prilalix.ViewModel
{
    public class LoginVM : Data.BaseViewModel
    {
        #region Pivot

        /// <summary>
        /// 当前Pivot索引
        /// </summary>
        int _currentContentIndex = 0;
        /// <summary>
        /// 第一个Item是否锁定(不可切换，避免产生页面跳转)
        /// </summary>
        bool _registerItemLocked = false;
        /// <summary>
        /// The FetchCode step leaves AppbarState unchanged, so the app bar keeps the state it
        /// already showed.
        /// </summary>
        void UserRegisterPivotVM_UserRegisterStepChanged(LoginPageOperationStep step)
        {
            if (step != LoginPageOperationStep.FetchCode)
            {
                AppbarState = step.ToString();
            }
        }


        /// <summary>
        /// Pivot选择后处理函数
        /// </summary>
        public async void PivotSelectionChanged()
        {
            Frame frame = Window.Current.Content as Frame;
            LoginPage page = frame.Content as prilalix.View.LoginPage;
            if (page == null)
                return;
            Pivot pivot = page.FindName("LoginPagePivot") as Pivot;
            if (pivot == null)
                return;
            // Index 0 is the login item. Any other index is treated as the register item and shows
            // the current register step.
            _currentContentIndex = pivot.SelectedIndex;
            if (_currentContentIndex == 0)
            {
                AppbarState = LoginPageOperationStep.Login.ToString();
                return;
            }
            AppbarState = this.UserRegisterPivotVM.Step.ToString();
            Da.EventStatistics.ReportEvent(Da.InteractionEvent.Register.ClickRegister, null);

            // The lock is queued on the pivot's dispatcher, so it is set after this handler
            // returns rather than during the selection change.
            await pivot.Dispatcher.RunAsync(CoreDispatcherPriority.Normal, () =>
            {
                RegisterItemLocked = true;
            });
        }

        /// <summary>
        /// BackKeyPress
        /// </summary>
        /// <param name="e"></param>
        public override void OnBackKeyPress(CancelEventArgs e)
        {
            // On the register item, back first walks the register steps backwards and then
            // releases the lock. Only when neither applies does the back navigation go ahead.
            if (_currentContentIndex == 1)
            {
                if (UserRegisterPivotVM.Step != LoginPageOperationStep.FetchCode)
                {
                    // Decrementing the enum moves to the previous numeric value, so this relies on
                    // the steps' declared order.
                    UserRegisterPivotVM.Step--;
                    e.Cancel = true;
                }
                else
                {
                    if (RegisterItemLocked == true)
                    {
                        RegisterItemLocked = false;
                        e.Cancel = true;
                    }
                }
            }
        }
        #endregion

        public UserLoginVM LoginPivotVM { get; private set; }



        public UserRegisterVM UserRegisterPivotVM { get; private set; }
        /// <summary>
        /// 第一个Item是否锁定(不可切换，避免产生页面跳转)
        /// </summary>
        public bool RegisterItemLocked
        {
            get
            {
                return _registerItemLocked;
            }
            set
            {
                // Raises change notification only when the value actually changes, which keeps the
                // set in PivotSelectionChanged from re-notifying when already locked.
                if (_registerItemLocked != value)
                {
                    _registerItemLocked = value;
                    RaisePropertyChanged(() => RegisterItemLocked);
                }
            }
        }

        private string _appbarState;
        public string AppbarState
        {
            get { return _appbarState; }
            set
            {
                if (_appbarState != value)
                {
                    _appbarState = value;
                    RaisePropertyChanged(() => AppbarState);
                }
            }
        }

        #region Life Cycle

        /// <summary>
        /// The step-change subscription is made before the initial state, and AppbarState starts as
        /// Login to match the pivot's first item.
        /// </summary>
        public LoginVM()
        {
            this.LoginPivotVM = new UserLoginVM();
            this.UserRegisterPivotVM = new UserRegisterVM();
            this.UserRegisterPivotVM.UserRegisterStepChanged += UserRegisterPivotVM_UserRegisterStepChanged;
            AppbarState = LoginPageOperationStep.Login.ToString();
        }
        #endregion
    }
}
