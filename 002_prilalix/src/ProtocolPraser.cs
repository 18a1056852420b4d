/*
 * Base for scheme handlers. ProtocolManager sets the splash screen, scheme and URI, then calls
 * PraseAsync, which subclasses override.
 */
using System;
using System.Threading.Tasks;
using Windows.ApplicationModel.Activation;

namespace prilalix
{
	public abstract class ProtocolPraser
	{
		public SplashScreen Splash { get; set; }
		public string Schema { get; set; }
		public Uri NavigatingUri { get; set; }

		/// <summary>
		/// Handles the navigating uri.
		/// </summary>
		/// <returns></returns>
		public virtual Task PraseAsync()
		{
			return null;
		}
	}
}
