/*
 * Routes a protocol activation to a parser chosen by URI scheme. The parser gets the URI, scheme
 * and splash screen, and then its parse is awaited.
 */
using System;
using Windows.ApplicationModel.Activation;
using prilalix.Service.Helpers;

namespace prilalix
{
	public class ProtocolManager
	{
		public async void PraseUriProtocol(ProtocolActivatedEventArgs args)
		{
			var schema = args.Uri.Scheme;
			var praser = GetPraser(schema);

			praser.NavigatingUri = args.Uri;
			praser.Schema = schema;
			praser.Splash = args.SplashScreen;

			await praser.PraseAsync();
		}

		private ProtocolPraser GetPraser(string protocol)
		{
			ProtocolPraser praser = null;
			// Scheme matching is exact, and any other scheme leaves the parser null.
			switch (protocol)
			{
				case "prilalix":
					praser = new PrilalixProtocolPraser();
					break;
				case "jsonrpc":
					praser = new JsonRPCPraser();
					break;
				// https://msdn.microsoft.com/zh-cn/library/windows/apps/jj655406.aspx#protocol_launching
				case "zune":
				// Both schemes go to LauchAppPraser, which hands the URI to the system launcher.
				case "zenvalorreaderuri":
					praser = new LauchAppPraser();
					break;
			}
			return praser;
		}
	}
}
