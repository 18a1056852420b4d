/*
 * Lets the user change their account password. The app bar button stays disabled until both
 * password boxes hold text. A click checks the inputs, registers a callback with AuthProvider and
 * starts the request. The callback runs on the UI dispatcher: on success it stores the new
 * password through LoginProvider and navigates back, with a toast once the frame has navigated; on
 * failure it shows a message picked by the returned code. The passwords captured at click time are
 * kept in fields, and the callback reads _newPassword from there when saving.
 */
using nbiz.provider;
using System;
using System.Diagnostics;
using Windows.ApplicationModel.Core;
using Windows.UI.Core;
using Windows.UI.Popups;
using Windows.UI.ViewManagement;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using prilalix.Common.Controls;
using prilalix.Common.Utilities;
using prilalix.Resources;
using prilalix.Service.Helpers;
using prilalix.ViewModel;
using Utils = prilalix.Common.Utilities.Utils;

namespace prilalix.View
{
    public partial class ModifyPassword : AwarePage
    {
        /// <summary>
        /// Codes compared with error_code_ in the callback; 302 swaps the generic failure text for
        /// the original-password message.
        /// </summary>
        const uint AUTH_SUCCESS = 200;
        const uint AUTH_ACCT_PWD_ERR = 302;

        /// <summary>
        /// Filled on each click, so the callback saves the password that was submitted rather than
        /// whatever the box holds when the reply arrives.
        /// </summary>
        string _newPassword;
        string _oldPassword;

        public ModifyPassword()
        {
            this.InitializeComponent();

            // PasswordChanged handlers are attached only after each box has loaded; the
            // old-password box also takes focus then.
            OldPasswordTextbox.Loaded += OldPasswordTextbox_Loaded;
            NewPasswordTextbox.Loaded += NewPasswordTextbox_Loaded;
        }

        void NewPasswordTextbox_Loaded(object sender, RoutedEventArgs e)
        {
            NewPasswordTextbox.PasswordChanged += new RoutedEventHandler(NewPasswordChanged);
        }

        void OldPasswordTextbox_Loaded(object sender, RoutedEventArgs e)
        {
            OldPasswordTextbox.PasswordChanged += new RoutedEventHandler(OldPasswordChanged);
            OldPasswordTextbox.Focus(FocusState.Pointer);
        }

        /// <summary>
        /// For example, old "abc" and new "" leaves the bar disabled. Whitespace-only text counts
        /// as filled here; the click handler rejects it.
        /// </summary>
        void CheckBarButtonSatte()
        {
            if (string.IsNullOrEmpty(OldPasswordTextbox.Password) || string.IsNullOrEmpty(NewPasswordTextbox.Password))
            {
                BottomAppBar.IsEnabled = false;
            }
            else
            {
                BottomAppBar.IsEnabled = true;
            }
        }

        void OldPasswordChanged(object sender, RoutedEventArgs e)
        {
            this.CheckBarButtonSatte();
        }

        void NewPasswordChanged(object sender, RoutedEventArgs e)
        {
            this.CheckBarButtonSatte();
        }
        async void ModifyPasswordCallbackFunc(ModifyPasswordParam param)
        {
            // The work is moved onto the main view's dispatcher because it touches controls and
            // the root frame.
            await Windows.ApplicationModel.Core.CoreApplication.MainView.CoreWindow.Dispatcher.RunAsync(global::Windows.UI.Core.CoreDispatcherPriority.Normal, () =>
            {
                // Undoes the disabling done at click time, whatever the result.
                this.BottomAppBar.IsEnabled = true;
                if (param.error_code_ == AUTH_SUCCESS)//修改成功
                {
                    //设置数据库
                    var ret = LoginProvider.UpdateUserPassword(PrilalixCoreProvider.GetUid(), this._newPassword);
                    Debug.WriteLine("modify password success,save to db :" + ret.ToString());
                    var rootFrame = Windows.UI.Xaml.Window.Current.Content as Windows.UI.Xaml.Controls.Frame;
                    // Subscribing before GoBack lets the toast appear after the previous page is
                    // shown.
                    rootFrame.Navigated += this.OnNavigateBack;
                    rootFrame.GoBack();
                }
                else
                {
                    string promptMsg = AppResources.Current["ModifyPasswordFailed"];
                    //input old password is error
                    if (param.error_code_ == AUTH_ACCT_PWD_ERR)
                    {
                        promptMsg = AppResources.Current["OriginalPasswordError"];
                    }
                    YxMessageBox.ShowConfirmBox(promptMsg, "", null);

                }
            });
        }

        /// <summary>
        /// Removes itself so that later navigations of the frame show no toast.
        /// </summary>
        void OnNavigateBack(object sender, Windows.UI.Xaml.Navigation.NavigationEventArgs e)
        {
            (Windows.UI.Xaml.Window.Current.Content as Windows.UI.Xaml.Controls.Frame).Navigated -= this.OnNavigateBack;
            SlidePrompt.Toast(AppResources.Current["ModifyPasswordSuccess"], 1000);
        }

        void OnAppBarButtonClick(object sender, RoutedEventArgs e)
        {
            LogHelper.LogApp("modify password");
            this._oldPassword = OldPasswordTextbox.Password;
            this._newPassword = NewPasswordTextbox.Password;

            //检查老密码是否输入正确
            if (string.IsNullOrWhiteSpace(this._oldPassword) || Utils.IsValidPassword(_newPassword) == false)
            {
                // Reached when the old password is blank or whitespace, or Utils.IsValidPassword
                // rejects the new one; no request is made.
                YxMessageBox.ShowConfirmBox(AppResources.Current["UpdatePasswordTip"], "", null);
                return;
            }
            // The callback is set before the request starts. The bar stays disabled until the
            // callback re-enables it, which blocks a second submit while waiting.
            AuthProvider.SetModifyPasswordCallback(this.ModifyPasswordCallbackFunc);
            AuthProvider.InvokeModifyPassword(_newPassword, _oldPassword);
            BottomAppBar.IsEnabled = false;
        }
    }
}
