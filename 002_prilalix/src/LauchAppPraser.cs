using System;
using System.Threading.Tasks;
using Windows.System;
using prilalix.Common;
using prilalix.Common.Controls;

namespace prilalix
{
	public class LauchAppPraser : ProtocolPraser
	{
		/// <summary>
		/// Launches the app registered for the navigating uri.
		/// </summary>
		/// <returns>
		/// A Task representing the work PraseAsync is doing.
		/// </returns>
		public override async Task PraseAsync()
		{
			// Hands over the whole URI. The launch result is not checked.
			await Launcher.LaunchUriAsync(NavigatingUri);
		}
	}
}
