/*
 * Collects the mobile number for a password reset. An empty number shows a tip and puts the caret
 * back in the textbox. Otherwise the number is shown in a confirmation dialog, and if the user
 * confirms, the page navigates to VerifyReceivedCode with the area code and number joined.
 */
namespace prilalix.View
{
	using System;
	using Windows.UI;
	using Windows.UI.Xaml;
	using Windows.UI.Xaml.Controls;
	using Windows.UI.Xaml.Media;
	using Windows.UI.Xaml.Navigation;
	using prilalix.Common.Controls;
	using prilalix.Common.Utilities;
	using prilalix.Resources;

	public partial class ResetPassword : AwarePage
	{
		public ResetPassword()
		{
			this.InitializeComponent();
			this.Loaded += ResetPassword_Loaded;
		}

		#region 事件处理

		private void ResetPassword_Loaded(object sender, RoutedEventArgs e)
		{
            MobileTextbox.SetCaretToEnd();
		}

		private void OnNextStepAppbarClicked(object sender, RoutedEventArgs e)
		{
			if (string.IsNullOrEmpty(MobileTextbox.Text))
			{
				YxMessageBox.ShowConfirmBox(AppResources.Current["EmptyMobileTip"], "", (confirm) =>
				{
                    MobileTextbox.SetCaretToEnd();
				});
				return;
			}

			string plainText = string.Format("{0}{1}{2}", AppResources.Current["SendVerifycodeTip2"], Environment.NewLine, MobileTextbox.Text);

			YxMessageBox.Show(plainText, AppResources.Current["AffirmMobile"], (confirm) =>
			{
				if (confirm)
				{
					// The dash joins area code and number into one navigation parameter, so area
					// code "cc" and text "5551234" give "cc-5551234".
					string finalMobile = string.Format("{0}-{1}", CountryButton.AreaCode, MobileTextbox.Text);
					var rootFrame = Window.Current.Content as Frame;
					rootFrame.Navigate(typeof(VerifyReceivedCode), finalMobile);
				}
			});
		}

		#endregion
	}
}
