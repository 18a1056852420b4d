/*
 * Collects the per-device and per-app values of a metrics record in settable properties and turns
 * them into one JSON text through Windows.Data.Json. Callers set the properties first and then
 * call Stringify, which reads every property at that moment, so later changes only appear in a
 * later call. The record type is fixed to "h" and cannot be changed from outside. Only appKey
 * checks its input; every other setter stores whatever it is given.
 */
using System;

using Windows.Data.Json;

namespace Com.ZenvaLor.WPDA
{
	/**
	 * Data class for common metrics.
	 */
	class CommonMetrics
	{
		//region Constants

		private string m_dataType = "h";


		/// <summary>
		/// JSON member names; Stringify pairs each with the property of the same stem, so renaming
		/// one changes the name of that member in the output.
		/// </summary>
		private const string dataTypeKey = "dataType";
		private const string uploadNumKey = "uploadNum";
		private const string uploadTimeKey = "uploadTime";
		private const string persistedTimeKey = "persistedTime";
		private const string appKeyKey = "appKey";
		private const string appVersionKey = "appVersion";
		private const string appChannelKey = "appChannel";
		private const string sdkVersionKey = "sdkVersion";
		private const string deviceUdidKey = "deviceUdid";
		private const string deviceAdidKey = "deviceAdid";
		private const string devicePlatformKey = "devicePlatform";
		private const string deviceOsKey = "deviceOs";
		private const string deviceOsVersionKey = "deviceOsVersion";
		private const string deviceModelKey = "deviceModel";
		private const string deviceMacAddrKey = "deviceMacAddr";
		private const string deviceResolutionKey = "deviceResolution";
		private const string deviceCarrierKey = "deviceCarrier";
		private const string deviceNetworkKey = "deviceNetwork";
		private const string localeLanguageKey = "localeLanguage";
		private const string localeCountryKey = "localeCountry";

	
		//endregion

		//region Fields

		private long m_uploadNum;
		/// <summary>
		/// Time values are stored as long and copied into JSON numbers unchanged; their unit is
		/// whatever the caller supplies.
		/// </summary>
		private long m_uploadTime;
		private long m_persistedTime;

		private string m_appKey;
		private string m_appVersion;
		private string m_appChannel;

		private string m_sdkVersion;

		private string m_deviceUdid;
		private string m_deviceAdid;
		private string m_devicePlatform;
		private string m_deviceOs;
		private string m_deviceOsVersion;
		private string m_deviceModel;
		private string m_deviceMacAddr;
		private string m_deviceResolution;
		private string m_deviceCarrier;
		private string m_deviceNetwork;

		private string m_localeLanguage;
		private string m_localeCountry;
		//endregion

		public string Stringify()
		{
			// Create jsondic
			JsonObject jsondic = new JsonObject();
			// A fresh JsonObject is built on every call, so the output reflects the properties as
			// they are now and nothing is cached between calls.
			jsondic[dataTypeKey] = JsonValue.CreateStringValue(dataType);
			// JsonValue.CreateNumberValue takes a double, so each long here is widened; values
			// past 2^53 lose precision, e.g. 9007199254740993 is written as 9007199254740992.
			jsondic[uploadNumKey] = JsonValue.CreateNumberValue(uploadNum);
			jsondic[uploadTimeKey] = JsonValue.CreateNumberValue(uploadTime);
			jsondic[persistedTimeKey] = JsonValue.CreateNumberValue(persistedTime);
			// appKey is the one string whose setter keeps it from being set to null; if it is
			// never set, the field still holds its default null when read here.
			jsondic[appKeyKey] = JsonValue.CreateStringValue(appKey);
			jsondic[appVersionKey] = JsonValue.CreateStringValue(appVersion);
			jsondic[appChannelKey] = JsonValue.CreateStringValue(appChannel);
			jsondic[sdkVersionKey] = JsonValue.CreateStringValue(sdkVersion);
			jsondic[deviceUdidKey] = JsonValue.CreateStringValue(deviceUdid);
			jsondic[deviceAdidKey] = JsonValue.CreateStringValue(deviceAdid);
			jsondic[devicePlatformKey] = JsonValue.CreateStringValue(devicePlatform);
			jsondic[deviceOsKey] = JsonValue.CreateStringValue(deviceOs);
			jsondic[deviceOsVersionKey] = JsonValue.CreateStringValue(deviceOsVersion);
			jsondic[deviceModelKey] = JsonValue.CreateStringValue(deviceModel);
			jsondic[deviceMacAddrKey] = JsonValue.CreateStringValue(deviceMacAddr);
			jsondic[deviceResolutionKey] = JsonValue.CreateStringValue(deviceResolution);
			jsondic[deviceCarrierKey] = JsonValue.CreateStringValue(deviceCarrier);
			jsondic[deviceNetworkKey] = JsonValue.CreateStringValue(deviceNetwork);
			jsondic[localeLanguageKey] = JsonValue.CreateStringValue(localeLanguage);
			jsondic[localeCountryKey] = JsonValue.CreateStringValue(localeCountry);
			// Create String
			return jsondic.Stringify();
		}

		//region Properties

		public string dataType
		{
			// Read-only with no setter, so every instance reports "h"; StartMetrics uses "s" for
			// its records.
			get { return m_dataType; }
		}

		/// <summary>
		/// Plain counter with no range check; zero or negative values are stored and serialized as
		/// given.
		/// </summary>
		public long uploadNum
		{
			get { return m_uploadNum; }
			set { m_uploadNum = value; }
		}

		public long uploadTime
		{
			get { return m_uploadTime; }
			set { m_uploadTime = value; }
		}

		public long persistedTime
		{
			get { return m_persistedTime; }
			set { m_persistedTime = value; }
		}

		// appKey
		public string appKey
		{
			get { return m_appKey; }
			set 
			{
				// Only null is rejected; an empty string passes and is stored as is.
				if (value == null)
					throw new ArgumentNullException("value");
				m_appKey = value; 
			}
		}

		public string appVersion
		{
			get { return m_appVersion; }
			set { m_appVersion = value; }
		}

		public string appChannel
		{
			get { return m_appChannel; }
			set { m_appChannel = value; }
		}

		public string sdkVersion
		{
			get { return m_sdkVersion; }
			set { m_sdkVersion = value; }
		}

		public string deviceUdid
		{
			get { return m_deviceUdid; }
			set { m_deviceUdid = value; }
		}

		public string deviceAdid
		{
			get { return m_deviceAdid; }
			set { m_deviceAdid = value; }
		}

		public string devicePlatform
		{
			get { return m_devicePlatform; }
			set { m_devicePlatform = value; }
		}

		public string deviceOs
		{
			get { return m_deviceOs; }
			set { m_deviceOs = value; }
		}

		public string deviceOsVersion
		{
			get { return m_deviceOsVersion; }
			set { m_deviceOsVersion = value; }
		}

		public string deviceModel
		{
			get { return m_deviceModel; }
			set { m_deviceModel = value; }
		}

		/// <summary>
		/// Stored and serialized as given, with no format check.
		/// </summary>
		public string deviceMacAddr
		{
			get { return m_deviceMacAddr; }
			set { m_deviceMacAddr = value; }
		}

		public string deviceResolution
		{
			get { return m_deviceResolution; }
			set { m_deviceResolution = value; }
		}

		public string deviceCarrier
		{
			get { return m_deviceCarrier; }
			set { m_deviceCarrier = value; }
		}

		public string deviceNetwork
		{
			get { return m_deviceNetwork; }
			set { m_deviceNetwork = value; }
		}

		public string localeLanguage
		{
			get { return m_localeLanguage; }
			set { m_localeLanguage = value; }
		}

		public string localeCountry
		{
			get { return m_localeCountry; }
			set { m_localeCountry = value; }
		}
		//endregion
	}
}
