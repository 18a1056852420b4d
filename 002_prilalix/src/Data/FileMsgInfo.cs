/*
 * Converts a file message between its properties and a JSON body with the keys name, size, url and
 * md5; the writer and the reader must use the same key strings.
 */
using System;
using System.Collections.Generic;
using prilalix.Common.Utilities;
using Json;

namespace prilalix.Data
{
    public class FileMsgInfo
    {
        [Json(JsonTagField = "name")]
        public string Name { get; set; }

        [Json(JsonTagField = "size")]
        public UInt64 Size { get; set; }

        [Json(JsonTagField = "url")]
        public string Url { get; set; }

        [Json(JsonTagField = "md5")]
        public string MD5 { get; set; }

        public string MakeRequestBodyString()
        {
            Dictionary<string, object> JsonBody = new Dictionary<string, object>();
            JsonBody["name"] = Name;
            // Size is an unsigned 64-bit number, so sizes above 4 GB fit.
            JsonBody["size"] = Size;
            JsonBody["url"] = Url;
            JsonBody["md5"] = MD5;
            string result = Json.JsonParser.ToJson(JsonBody);
            return result;
        }

        public bool ParseFileMsgInfo(string body)
        {
            IDictionary<string, object> msgInfo
                = new Dictionary<string, object>();
            msgInfo = Json.JsonParser.FromJson(body);
            // A missing or null key keeps the old property value, and the method returns true
            // unless a conversion throws.
            object obj = null;
            if (msgInfo.TryGetValue("name", out obj))
            {
                if (null != obj)
                {
                    Name = Convert.ToString(obj);
                }
            }
            if (msgInfo.TryGetValue("size", out obj))
            {
                if (null != obj)
                {
                    // Convert.ToUInt64 throws OverflowException for a negative size such as -1 and
                    // FormatException for a non-numeric string.
                    Size = Convert.ToUInt64(obj);
                }
            }
            if (msgInfo.TryGetValue("url", out obj))
            {
                if (null != obj)
                {
                    Url = Convert.ToString(obj);
                }
            }
            if (msgInfo.TryGetValue("md5", out obj))
            {
                if (null != obj)
                {
                    MD5 = Convert.ToString(obj);
                }
            }
            return true;
        }
    }
}
