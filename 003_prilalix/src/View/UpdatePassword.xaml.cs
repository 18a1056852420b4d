/*
 * Sets a new password after the verification step. The mobile number and verification code arrive
 * as the navigation parameter. The click handler checks the password and starts the update request
 * on a background task. A waiting splash covers the request, and the registered callback closes
 * it, then navigates to MainPage on success or shows a failure tip.
 */
namespace prilalix.View
{
	using System;
	using System.Threading.Tasks;
	using Windows.UI;
	using Windows.UI.Core;
	using Windows.UI.Xaml;
	using Windows.UI.Xaml.Controls;
	using Windows.UI.Xaml.Media;
	using Windows.UI.Xaml.Navigation;
	using prilalix.Common.Controls;
	using prilalix.Common.Utilities;
	using prilalix.Resources;

	using nbiz.provider;

	public partial class UpdatePassword : AwarePage
	{
		public UpdatePassword()
		{
			this.InitializeComponent();
			this.Loaded += UpdatePassword_Loaded;
		}

		private string _mobileNumber = null;
		private string _password = null;
		private string _verifyCode = null;

		#region 事件处理

		private void UpdatePassword_Loaded(object sender, RoutedEventArgs e)
		{
			PasswordTexbox.Focus(FocusState.Pointer);
		}

		protected override void OnNavigatedTo(NavigationEventArgs e)
		{
			base.OnNavigatedTo(e);

			// The page must be navigated to with a Tuple of mobile number, then verification code;
			// any other parameter leaves paramTuple null.
			var paramTuple = e.Parameter as Tuple<string, string>;
			_mobileNumber = paramTuple.Item1;
			_verifyCode = paramTuple.Item2;
		}
		#endregion

		#region 自定义函数

		private async void UpdatePasswordCallbackFunc(UpdatePasswordParam param)
		{
			// The callback can arrive on the background task's thread, so closing the splash and
			// navigating go through the page Dispatcher.
			await Dispatcher.RunAsync(CoreDispatcherPriority.Normal, () =>
			{
				WaitingSplash.Close();
				if (200 != param.error_code_)
				{
                    YxMessageBox.ShowConfirmBox(AppResources.Current["ResetPasswordFailed"], "", null);
					return;
				}

				NavigationUtil.GoPage(typeof(MainPage));
			});
		}
		#endregion

		#region 事件处理
		private void OnUpdatePasswordClicked(object sender, RoutedEventArgs e)
		{
			_password = PasswordTexbox.Password;
			if (Utils.IsValidPassword(_password) == false)
			{
				YxMessageBox.ShowConfirmBox(AppResources.Current["UpdatePasswordTip"], "", null);
				return;
			}

            if (_mobileNumber.StartsWith(AppResources.Current["DefaultAreaCode"]))
            {
                // Removes the default area code and the one separator character after it, so with
                // code "cc", "cc-5551234" becomes "5551234".
                _mobileNumber = _mobileNumber.Substring(AppResources.Current["DefaultAreaCode"].Length + 1);
            }
            
			new Task(() =>
			{
				LoginProvider.SetCurrentLoginData(new RegisterData() { mobile_ = _mobileNumber, password_ = _password, code_ = "", nickname_ = _mobileNumber });
				// The callback is registered before the request starts, so the request's result
				// reaches this page.
				AuthProvider.SetUpdatePasswordCallback(UpdatePasswordCallbackFunc);
				LoginProvider.UpdatePassword(_mobileNumber, _verifyCode, _password);
			}).Start();

			WaitingSplash.Show(string.Empty);
		}
		#endregion
	}
}
