/*
 * Static values shared across the library: an upload counter, a default app key, a data file name,
 * a size of 50 * 1024 = 51200, a salt length and event IDs.
 */
namespace Com.ZenvaLor.WPDA
{
	class CommonData
	{
		public CommonData ()
		{
		}

		public static long g_nUploadNum = 0;
		
		//set this to your appkey before publish
		public static string m_sAppKey = "def_da";
		
		public static string RE_DATA_METRICS = "daMetr.dat";
		public static long g_nZipSize = 50 * 1024;
		public static long g_nAesSaltLen = 16;

		public static string RE_LAUNCH_EVENT = "da_launch";
		public static string RE_LOGIN_EVENT = "da_u_login";
		public static string RE_LOGINOUT_EVENT = "da_u_logout";
		public static string RE_EXIT_EVENT = "da_exit";
		public static string RE_EXECEPT_EVENT = "da_except";
	}
}
