/*
 * Converts a user card message between its properties and a JSON body with the keys type, id, name
 * and photo; the writer and the reader must use the same key strings.
 */
using System;
using System.Collections.Generic;
using prilalix.Common.Utilities;
using Json;

namespace prilalix.Data
{
    public class UserCardMsgInfo
    {
        [Json(JsonTagField = "type")]
        public UserCardType CardType { get; set; }

        [Json(JsonTagField = "id")]
        public string ID { get; set; }

        [Json(JsonTagField = "name")]
        public string Name { get; set; }

        [Json(JsonTagField = "photo")]
        public string PhotoUrl { get; set; }

        public string MakeRequestBodyString()
        {
            Dictionary<string, object> JsonBody = new Dictionary<string, object>();
            // The card type is sent as its number, not its name.
            JsonBody["type"] = (int)CardType;
            JsonBody["id"] = ID;
            JsonBody["name"] = Name;
            JsonBody["photo"] = PhotoUrl;
            string result = Json.JsonParser.ToJson(JsonBody);
            return result;
        }

        public bool ParseUserCardMsgInfo(string body)
        {
            IDictionary<string, object> msgInfo
                = new Dictionary<string, object>();
            msgInfo = Json.JsonParser.FromJson(body);
            object obj = null;
            // A missing or null key keeps the old value, and the result is true unless a
            // conversion throws.
            if (msgInfo.TryGetValue("type", out obj))
            {
                if (null != obj)
                {
                    // The value is read back through an unsigned conversion, so a negative number
                    // throws OverflowException; a number with no matching UserCardType member is
                    // still cast and kept.
                    CardType = (UserCardType)Convert.ToUInt32(obj);
                }
            }
            if (msgInfo.TryGetValue("id", out obj))
            {
                if (null != obj)
                {
                    ID = Convert.ToString(obj);
                }
            }
            if (msgInfo.TryGetValue("name", out obj))
            {
                if (null != obj)
                {
                    Name = Convert.ToString(obj);
                }
            }
            if (msgInfo.TryGetValue("photo", out obj))
            {
                if (null != obj)
                {
                    PhotoUrl = Convert.ToString(obj);
                }
            }

            return true;
        }
    }
}
