/*
 * Holds the values recorded when a session starts and converts them to JSON through
 * Windows.Data.Json. Callers fill the properties, then Stringify copies them into a new JsonObject
 * along with the fixed type "s".
 */
using System;

using Windows.Data.Json;

namespace Com.ZenvaLor.WPDA
{
	/**
	 * Data class for session start metrics.
	 */
	class StartMetrics
	{
		//region Constants

		private string m_dataType = "s";


		private const string dataTypeKey = "dataType";
		private const string sessionUuidKey = "sessionUuid";
		private const string sessionStartTimeKey = "sessionStartTime";
		private const string persistedTimeKey = "persistedTime";
		private const string sessionNumKey = "sessionNum";
		private const string sessionIntervalKey = "sessionInterval";
		private const string latitudeKey = "latitude";
		private const string longitudeKey = "longitude";
		//endregion

		//region Fields
		private string m_sessionUuid;
		/// <summary>
		/// Numeric fields start at 0 and the coordinates at 0.0, so a record written before they
		/// are set reports those zeros rather than leaving the keys out.
		/// </summary>
		private long m_sessionStartTime;
		private long m_sessionNum;
		private long m_sessionInterval;
		private double m_latitude;
		private double m_longitude;
		//endregion

		// public functions
		public string Stringify()
		{
			// Create jsondic
			JsonObject jsondic = new JsonObject();
			jsondic[dataTypeKey] = JsonValue.CreateStringValue(dataType);
			// sessionUuid is not checked for null or format before it is written.
			jsondic[sessionUuidKey] = JsonValue.CreateStringValue(sessionUuid);
			// The long values are widened to double by CreateNumberValue; counts and times above
			// 2^53 would be rounded.
			jsondic[sessionStartTimeKey] = JsonValue.CreateNumberValue(sessionStartTime);
			jsondic[sessionNumKey] = JsonValue.CreateNumberValue(sessionNum);
			jsondic[sessionIntervalKey] = JsonValue.CreateNumberValue(sessionInterval);
			// Coordinates are written without range checks, so values outside -90..90 or -180..180
			// pass through unchanged.
			jsondic[latitudeKey] = JsonValue.CreateNumberValue(latitude);
			jsondic[longitudeKey] = JsonValue.CreateNumberValue(longitude);
			// Create String
			return jsondic.Stringify();
		}

		//region Properties

		public string dataType
		{
			get { return m_dataType; }
		}

		public string sessionUuid
		{
			get { return m_sessionUuid; }
			set { m_sessionUuid = value; }
		}


		public long sessionStartTime 
		{
			get { return m_sessionStartTime; }
			set { m_sessionStartTime = value; }
		}

		public long sessionNum
		{
			get { return m_sessionNum; }
			set { m_sessionNum = value; }
		}

		public long sessionInterval
		{
			get { return m_sessionInterval; }
			set { m_sessionInterval = value; }
		}

		public double latitude
		{
			get { return m_latitude; }
			set { m_latitude = value; }
		}

		public double longitude
		{
			get { return m_longitude; }
			set { m_longitude = value; }
		}

		//endregion
	}
}
