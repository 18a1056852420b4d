/*
 * Holds the figures for one closed session and turns them into JSON text through Stringify.
 * Callers set the public properties in any order and then call Stringify, which builds a new
 * JsonObject from the current values on each call, so nothing is cached between calls. The data
 * type tag has a setter here, so a caller can replace it before serializing.
 */
using System;

using Windows.Data.Json;

namespace Com.ZenvaLor.WPDA
{
	/**
	 * Data class for session close metrics.
	 */
	class CloseMetrics
	{
		//region Constants

		private string m_dataType = "c";

		/// <summary>
		/// These strings are the JSON member names, so renaming one changes the text that every
		/// reader of it must match.
		/// </summary>
		private const string dataTypeKey = "dataType";
		private const string sessionUuidKey = "sessionUuid";
		private const string sessionStartTimeKey = "sessionStartTime";
		private const string sessionCloseTimeKey = "sessionCloseTime";
		private const string sessionTotalLengthKey = "sessionTotalLength";
		private const string userIdKey = "userId";
		private const string latitudeKey = "latitude";
		private const string longitudeKey = "longitude";
		//endregion

		//region Fields
		private string m_sessionUuid = string.Empty;
		/// <summary>
		/// Numbers start at 0 and strings at string.Empty, so an object serialized before any
		/// property is set still writes every member.
		/// </summary>
		private long m_sessionStartTime;
		private long m_sessionCloseTime;
		private long m_sessionTotalLength;
		private string m_userId = string.Empty;
		private double m_latitude;
		private double m_longitude;
		//endregion

		// public functions
		public string Stringify()
		{
			// Create jsondic
			JsonObject jsondic = new JsonObject();
			jsondic[dataTypeKey] = JsonValue.CreateStringValue(dataType);
			jsondic[sessionUuidKey] = JsonValue.CreateStringValue(sessionUuid);
			// CreateNumberValue takes a double, so each long is widened to a double; a value above
			// 2^53 in size is not kept exactly in the output.
			jsondic[sessionStartTimeKey] = JsonValue.CreateNumberValue(sessionStartTime);
			jsondic[sessionCloseTimeKey] = JsonValue.CreateNumberValue(sessionCloseTime);
			jsondic[sessionTotalLengthKey] = JsonValue.CreateNumberValue(sessionTotalLength);
			jsondic[userIdKey] = JsonValue.CreateStringValue(userId);
			jsondic[latitudeKey] = JsonValue.CreateNumberValue(latitude);
			jsondic[longitudeKey] = JsonValue.CreateNumberValue(longitude);
			// Create String
			return jsondic.Stringify();
		}

		//region Properties

		public string dataType
		{
			get { return m_dataType; }
			set { m_dataType = value; }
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

		public long sessionCloseTime
		{
			get { return m_sessionCloseTime; }
			set { m_sessionCloseTime = value; }
		}

		public long sessionTotalLength
		{
			get { return m_sessionTotalLength; }
			set { m_sessionTotalLength = value; }
		}

		public string userId
		{
			get { return m_userId; }
			set { m_userId = value; }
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
