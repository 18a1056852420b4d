/*
 * Collects one tracked event, with its session, timing, user, place and extra attributes, and
 * writes it as one JSON text through Stringify. Callers set the properties and then call
 * Stringify, which builds a fresh JsonObject from the current values each time. The data type tag
 * has a getter only, so every instance writes the same fixed tag; unlike the close record, this
 * tag cannot be changed.
 */
using System;

using Windows.Data.Json;

namespace Com.ZenvaLor.WPDA
{
	/**
	 * Data class for event metrics.
	 */
	class EventMetrics
	{
		//region Constants

		private string m_dataType = "e";

		/// <summary>
		/// These are the JSON member names; any reader of the text has to use the same spelling.
		/// </summary>
		private const string dataTypeKey = "dataType";
		private const string sessionUuidKey = "sessionUuid";
		private const string eventIdKey = "eventId";
		private const string categoryKey = "category";
		private const string labelKey = "label";
		private const string occurTimeKey = "occurTime";
		private const string costTimeKey = "costTime";
		private const string userIdKey = "userId";
		private const string latitudeKey = "latitude";
		private const string longitudeKey = "longitude";
		private const string attributesKey = "attributes";
		//endregion

		//region Fields
		private string m_sessionUuid = string.Empty;
		private string m_eventId = string.Empty;
		private string m_category = string.Empty;
		private string m_label = string.Empty;
		/// <summary>
		/// occurTime and costTime start at 0 and are written as JSON numbers in whatever unit the
		/// caller stored.
		/// </summary>
		private long m_occurTime;
		private long m_costTime;
		private string m_userId = string.Empty;
		private double m_latitude;
		private double m_longitude;
		/// <summary>
		/// attributes is held as a single string, so structured attribute data must already be
		/// serialized text; CreateStringValue quotes and escapes it like any other string.
		/// </summary>
		private string m_attributes = string.Empty;
		//endregion

		// public functions
		public string Stringify()
		{
			// Create jsondic
			JsonObject jsondic = new JsonObject();
			jsondic[dataTypeKey] = JsonValue.CreateStringValue(dataType);
			jsondic[sessionUuidKey] = JsonValue.CreateStringValue(sessionUuid);
			jsondic[eventIdKey] = JsonValue.CreateStringValue(eventId);
			jsondic[categoryKey] = JsonValue.CreateStringValue(category);
			jsondic[labelKey] = JsonValue.CreateStringValue(label);
			// Each long goes through CreateNumberValue as a double, so a value above 2^53 in size
			// loses exactness here.
			jsondic[occurTimeKey] = JsonValue.CreateNumberValue(occurTime);
			jsondic[costTimeKey] = JsonValue.CreateNumberValue(costTime);
			jsondic[userIdKey] = JsonValue.CreateStringValue(userId);
			jsondic[latitudeKey] = JsonValue.CreateNumberValue(latitude);
			jsondic[longitudeKey] = JsonValue.CreateNumberValue(longitude);
			// Written last: SessionData unquotes this value by its place before the final brace.
			jsondic[attributesKey] = JsonValue.CreateStringValue(attributes);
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

		public string eventId
		{
			get { return m_eventId; }
			set { m_eventId = value; }
		}

		public string category
		{
			get { return m_category; }
			set { m_category = value; }
		}

		public string label
		{
			get { return m_label; }
			set { m_label = value; }
		}

		public long occurTime
		{
			get { return m_occurTime; }
			set { m_occurTime = value; }
		}

		public long costTime
		{
			get { return m_costTime; }
			set { m_costTime = value; }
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

		public string attributes
		{
			get { return m_attributes; }
			set { m_attributes = value; }
		}

		//endregion
	}
}
