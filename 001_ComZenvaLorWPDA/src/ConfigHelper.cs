using System;
using System.Threading.Tasks;
using Windows.Devices.Geolocation;
using Windows.Networking.Connectivity;

namespace Com.ZenvaLor.WPDA
{
	/// <summary>
	/// Device facts the reports carry: OS version, network type and the last known location.
	/// The location is fetched in the background and read back by GetDeviceLocation.
	/// </summary>
	class ConfigHelper
	{
		private static ConfigHelper m_pInstance = null;
		private static object lockSingleton = new object();
		private static object lockLocationObj = new object();

		private static string m_sOSVersion = string.Empty;
		private static double m_dLatitude = 0;
		private static double m_dLongitude = 0;
		private bool m_bFetching = false;

		private ConfigHelper ()
		{
		}

		public static ConfigHelper sharedInstance ()
		{
			if (m_pInstance == null)
			{
				lock (lockSingleton)
				{
					if (m_pInstance == null)
					{
						m_pInstance = new ConfigHelper ();
					}
				}
			}
			return m_pInstance;
		}

		/// <summary>
		/// Reads the OS version once, for the report header.
		/// </summary>
		public static void handleOSVer ()
		{
			if (m_sOSVersion.Length == 0)
			{
				m_sOSVersion = Environment.OSVersion.Version.ToString ();
			}
		}

		public static string GetOSVersion ()
		{
			handleOSVer ();
			return m_sOSVersion;
		}

		/// <summary>
		/// "None" without an internet connection, else "WWAN", "WIFI" or "LAN".
		/// </summary>
		public static string GetDeviceNetwork ()
		{
			ConnectionProfile profile = NetworkInformation.GetInternetConnectionProfile ();
			if (profile == null)
				return "None";
			if (profile.IsWwanConnectionProfile)
				return "WWAN";
			if (profile.IsWlanConnectionProfile)
				return "WIFI";
			return "LAN";
		}

		public static void GetDeviceLocation (out double latitude, out double longitude)
		{
			lock (lockLocationObj)
			{
				latitude = m_dLatitude;
				longitude = m_dLongitude;
			}
		}

		/// <summary>
		/// Starts one background fetch of the position; a call while one runs does nothing.
		/// </summary>
		public async void fetchLocationInfo ()
		{
			lock (lockLocationObj)
			{
				if (m_bFetching)
					return;
				m_bFetching = true;
			}

			try
			{
				Geolocator locator = new Geolocator ();
				Geoposition pos = await locator.GetGeopositionAsync ();
				lock (lockLocationObj)
				{
					m_dLatitude = pos.Coordinate.Point.Position.Latitude;
					m_dLongitude = pos.Coordinate.Point.Position.Longitude;
				}
			}
			catch (Exception)
			{
			}
			finally
			{
				lock (lockLocationObj)
				{
					m_bFetching = false;
				}
			}
		}
	}
}
