/*
 * Plugs into Newtonsoft.Json as a read-only converter for targets typed object. ReadJson hands off
 * to ReadValue, which recurses through ReadObject and ReadArray so that nested JSON becomes nested
 * dictionaries and lists, and comment tokens are skipped along the way. For example, {"a":[1,"x"]}
 * becomes a dictionary whose "a" entry is a list holding 1L and "x".
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Json
{
    /// <summary>
    /// Reads any JSON into plain containers: an object becomes Dictionary&lt;string, object&gt;, an
    /// array List&lt;object&gt;, and a value its CLR value (string, long, double, bool or null), so
    /// callers of JsonParser.FromJson can cast to IDictionary and IList.
    /// </summary>
    public class JsonConverter : Newtonsoft.Json.JsonConverter
    {
        public override bool CanConvert(Type objectType)
        {
            // Only the declared type object is claimed, so properties with concrete types still
            // deserialize the normal way.
            return objectType == typeof(object);
        }

        public override bool CanWrite
        {
            // Returning false tells the serializer not to use this converter for writing, so
            // normal serialization never reaches WriteJson.
            get { return false; }
        }

        public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
        {
            return ReadValue(reader);
        }

        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
        {
            throw new NotSupportedException();
        }

        private static object ReadValue(JsonReader reader)
        {
            // Comments before a value are skipped so that the switch sees the value's own token.
            while (reader.TokenType == JsonToken.Comment)
            {
                reader.Read();
            }

            switch (reader.TokenType)
            {
                case JsonToken.StartObject:
                    return ReadObject(reader);
                case JsonToken.StartArray:
                    return ReadArray(reader);
                default:
                    // Primitive tokens and null return reader.Value unchanged.
                    return reader.Value;
            }
        }

        private static Dictionary<string, object> ReadObject(JsonReader reader)
        {
            var dict = new Dictionary<string, object>();
            while (reader.Read())
            {
                switch (reader.TokenType)
                {
                    case JsonToken.PropertyName:
                        // A repeated property name overwrites the earlier value, so the last one
                        // wins.
                        string name = reader.Value.ToString();
                        // A value token must follow the name; if the input ends there, an
                        // exception is thrown.
                        if (!reader.Read())
                        {
                            throw new JsonSerializationException("Unexpected end of JSON object");
                        }
                        dict[name] = ReadValue(reader);
                        break;
                    case JsonToken.Comment:
                        break;
                    case JsonToken.EndObject:
                        // Returning on EndObject leaves the reader on the closing brace, and the
                        // caller's next Read moves past it.
                        return dict;
                }
            }
            // Reached only when the input ends before the object closes.
            throw new JsonSerializationException("Unexpected end of JSON object");
        }

        private static List<object> ReadArray(JsonReader reader)
        {
            var list = new List<object>();
            while (reader.Read())
            {
                switch (reader.TokenType)
                {
                    case JsonToken.Comment:
                        break;
                    case JsonToken.EndArray:
                        return list;
                    default:
                        // Nested objects and arrays recurse through ReadValue; scalars are added
                        // directly.
                        list.Add(ReadValue(reader));
                        break;
                }
            }
            throw new JsonSerializationException("Unexpected end of JSON array");
        }
    }
}
