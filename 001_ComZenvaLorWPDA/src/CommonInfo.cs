using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using Windows.Security.ExchangeActiveSyncProvisioning;

namespace Com.ZenvaLor.WPDA
{
	/// <summary>
	/// The report header (app, SDK and device facts) and the helpers every part of the kit shares:
	/// time stamps, session UUIDs, compression and encryption of an upload.
	/// </summary>
	class CommonInfo
	{
		private static WPDA m_pOwner;
		private static string m_sAppKey = CommonData.m_sAppKey;
		private static object lockInfoObj = new object();

		private string m_sAppVersion = string.Empty;
		private string m_sAppChannel = string.Empty;
		private string m_sDeviceUdid = string.Empty;
		private string m_sDeviceModel = string.Empty;
		private long m_lPersistedTime;

		public CommonInfo (WPDA pOwner)
		{
			m_pOwner = pOwner;
		}

		/// <summary>
		/// Reads the stored device ID and upload count, making and storing a new ID on first run.
		/// </summary>
		public void LoadInfo ()
		{
			SerialData pSerData = SerialData.getInstance ();
			da_io_evc_data pEvc = new da_io_evc_data ();
			if (pSerData != null)
				pSerData.readEvc (pEvc);

			lock (lockInfoObj)
			{
				m_lPersistedTime = pEvc.persistedTime;
				CommonData.g_nUploadNum = pEvc.uploadNum;
				if (string.IsNullOrEmpty (pEvc.devID))
				{
					m_sDeviceUdid = Guid.NewGuid ().ToString ("N");
					if (pSerData != null)
						pSerData.writeEvc_devid (m_sDeviceUdid);
				}
				else
				{
					m_sDeviceUdid = pEvc.devID;
				}
			}

			try
			{
				m_sDeviceModel = new EasClientDeviceInformation ().SystemProductName;
			}
			catch (Exception)
			{
			}
		}

		public void SetAppInfo (string sAppKey, string sAppVersion, string sAppChannel)
		{
			lock (lockInfoObj)
			{
				m_sAppKey = sAppKey;
				m_sAppVersion = sAppVersion;
				m_sAppChannel = sAppChannel;
				if (m_lPersistedTime == 0)
				{
					m_lPersistedTime = getLocalTime ();
					SerialData pSerData = SerialData.getInstance ();
					if (pSerData != null)
						pSerData.writeEvc_pt (m_lPersistedTime);
				}
			}
		}

		/// <summary>
		/// The header block of a report; each call counts one more upload.
		/// </summary>
		public int GetJsonDataH (out string sHeader)
		{
			CommonMetrics commonMetrics = new CommonMetrics ();
			lock (lockInfoObj)
			{
				CommonData.g_nUploadNum++;
				SerialData pSerData = SerialData.getInstance ();
				if (pSerData != null)
					pSerData.writeEvc_up (CommonData.g_nUploadNum);

				commonMetrics.uploadNum = CommonData.g_nUploadNum;
				commonMetrics.uploadTime = GetUploadTime ();
				commonMetrics.persistedTime = m_lPersistedTime;
				commonMetrics.appKey = m_sAppKey;
				commonMetrics.appVersion = m_sAppVersion;
				commonMetrics.appChannel = m_sAppChannel;
				commonMetrics.sdkVersion = GetVersion ();
				commonMetrics.deviceUdid = m_sDeviceUdid;
				commonMetrics.deviceAdid = m_sDeviceUdid;
				commonMetrics.devicePlatform = "WindowsPhone";
				commonMetrics.deviceOs = "Windows Phone";
				commonMetrics.deviceOsVersion = ConfigHelper.GetOSVersion ();
				commonMetrics.deviceModel = m_sDeviceModel;
				commonMetrics.deviceMacAddr = string.Empty;
				commonMetrics.deviceResolution = string.Empty;
				commonMetrics.deviceCarrier = string.Empty;
				commonMetrics.deviceNetwork = ConfigHelper.GetDeviceNetwork ();
				commonMetrics.localeLanguage = CultureInfo.CurrentUICulture.TwoLetterISOLanguageName;
				commonMetrics.localeCountry = RegionInfo.CurrentRegion.TwoLetterISORegionName;
			}

			sHeader = commonMetrics.Stringify ();
			return 0;
		}

		public static void genSessUUID (out string sUUID)
		{
			sUUID = Guid.NewGuid ().ToString ();
		}

		/// <summary>
		/// Seconds since 1970-01-01 UTC.
		/// </summary>
		public static long getLocalTime ()
		{
			return DateTimeOffset.UtcNow.ToUnixTimeSeconds ();
		}

		public static long GetUploadTime ()
		{
			return getLocalTime ();
		}

		public static string GetVersion ()
		{
			return typeof (CommonInfo).GetTypeInfo ().Assembly.GetName ().Version.ToString ();
		}

		/// <summary>
		/// SHA-1 of the app key as 40 hex digits.
		/// </summary>
		public static string GetAppKeySha ()
		{
			byte[] key = Encoding.UTF8.GetBytes (m_sAppKey);
			using (MemoryStream ms = new MemoryStream (key))
			{
				return SHA1.Compute (ms, 0, key.Length);
			}
		}

		/// <summary>
		/// The text as UTF-8, gzipped when it is longer than CommonData.g_nZipSize bytes.
		/// </summary>
		public static byte[] ZipData (string sContent)
		{
			byte[] raw = Encoding.UTF8.GetBytes (sContent);
			if (raw.Length <= CommonData.g_nZipSize)
				return raw;

			using (MemoryStream ms = new MemoryStream ())
			{
				using (GZipStream gz = new GZipStream (ms, CompressionMode.Compress))
				{
					gz.Write (raw, 0, raw.Length);
				}
				return ms.ToArray ();
			}
		}

		/// <summary>
		/// AES-128 (CBC, PKCS7) under a key derived from the app key and a fresh salt of
		/// CommonData.g_nAesSaltLen bytes; the salt leads the output.
		/// </summary>
		public static byte[] AesEncrypt (byte[] data)
		{
			byte[] salt = RandomNumberGenerator.GetBytes ((int)CommonData.g_nAesSaltLen);
			int keyLen = (int)AesEncryptionBits._BITS_128 / 8;
			byte[] derived = Rfc2898DeriveBytes.Pbkdf2 (m_sAppKey, salt, 1000, HashAlgorithmName.SHA1, keyLen + 16);
			byte[] key = new byte[keyLen];
			byte[] iv = new byte[16];
			Array.Copy (derived, 0, key, 0, keyLen);
			Array.Copy (derived, keyLen, iv, 0, 16);

			using (Aes aes = Aes.Create ())
			{
				aes.KeySize = (int)AesEncryptionBits._BITS_128;
				aes.Key = key;
				byte[] cipher = aes.EncryptCbc (data, iv, PaddingMode.PKCS7);
				byte[] result = new byte[salt.Length + cipher.Length];
				Array.Copy (salt, 0, result, 0, salt.Length);
				Array.Copy (cipher, 0, result, salt.Length, cipher.Length);
				return result;
			}
		}

		/// <summary>
		/// Records the exception as a da_except event; SessionMg does not send on that event.
		/// </summary>
		public static void SendExceptionInfo (Exception e)
		{
			if (m_pOwner == null || e == null)
				return;

			Dictionary<string, string> dicAttr = new Dictionary<string, string> ();
			dicAttr.Add ("type", e.GetType ().FullName);
			dicAttr.Add ("message", e.Message);
			m_pOwner.AppEvent (CommonData.RE_EXECEPT_EVENT, dicAttr);
		}
	}
}
