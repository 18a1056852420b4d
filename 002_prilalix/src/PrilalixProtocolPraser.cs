/*
 * Handles prilalix-scheme activations by parsing the URI on the main view's dispatcher. A PACard
 * link with a pid parameter opens the public account card page. The pid is decoded from Base64
 * into _pid, which ShowPaCard reads, so it must be set first.
 */
using System;
using System.Threading.Tasks;
using Windows.ApplicationModel.Core;
using Windows.UI.Core;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using nbiz.provider;
using prilalix.Common;
using prilalix.Common.Controls;
using prilalix.Common.Utilities;
using prilalix.Data;

namespace prilalix
{
	public class PrilalixProtocolPraser : ProtocolPraser
	{
		private const string PidKey = "pid";
		private string _pid;

		public override async Task PraseAsync()
		{
			// Parsing and navigation change window content, so they run through the main view's
			// dispatcher.
			await
				CoreApplication.MainView.CoreWindow.Dispatcher.RunAsync(
					CoreDispatcherPriority.Normal, PrasePrilalixUri);
		}

		private void PrasePrilalixUri()
		{
			var info = PAUriUtil.PraseUri(NavigatingUri);
			switch (info.Type)
			{
				case NavigationType.PACard:
					// Other link types, and PACard links without pid, are ignored.
					if (info.UriParams != null && info.UriParams.ContainsKey(PidKey))
					{
						var pid = info.UriParams[PidKey];
						_pid = PublicAccountUtil.GetPidFromBase64(pid);
						ShowPaCard();
					}
					break;
				default:
					break;
			}
		}

		public void ShowPaCard()
		{
			var nvParam = new PaCardNavigationParam();
			nvParam.Pid = _pid;
			nvParam.Source = PACardPageNavigateSource.WebView;
			var rootFrame = Window.Current.Content as Frame;
			// With no frame yet, the target page is stored for RedirectionManager to hand out
			// later, and an extended splash takes over the window.
			if (rootFrame == null)
			{
				// 注册跳转信息
				RedirectionManager.Register(new RedirectionInfo { ClassType = TypeExtensions.GetType("prilalix.View.PublicAccountCard"), Parameter = nvParam });

				var accountSplash = new ExtendedSplash(Splash, false);
				Window.Current.Content = accountSplash;
				return;
			}

			// If the user is not logged in, no navigation happens.
			if (PrilalixCoreProvider.IsLogin())
			{
				rootFrame.Navigate(TypeExtensions.GetType("prilalix.View.PublicAccountCard"), nvParam);
			}
		}
	}
}
