/*
 * Converts a shared music message between its properties and a JSON body with seven keys: picUrl,
 * id, name, artists, albumId, audio and album. MakeRequestBodyString writes every property under
 * those keys, and ParseCloudMusicMsgInfo reads them back. The key strings in both methods and in
 * the Json attributes must therefore stay the same.
 */
using System;
using System.Collections.Generic;
using prilalix.Common.Utilities;
using Json;

namespace prilalix.Data
{
    public class CloudMusicMsgInfo
    {
        [Json(JsonTagField = "picUrl")]
        public string PicUrl { get; set; }

        [Json(JsonTagField = "id")]
        public int ID { get; set; }

        [Json(JsonTagField = "name")]
        public string Name { get; set; }

        [Json(JsonTagField = "artists")]
        public string Artists { get; set; }

        [Json(JsonTagField = "albumId")]
        public int AlbumID { get; set; }

        [Json(JsonTagField = "audio")]
        public string Audio { get; set; }

        [Json(JsonTagField = "album")]
        public string Album { get; set; }

        public string MakeRequestBodyString()
        {
            // Every key is put in the dictionary, even when its property is null.
            IDictionary<string, object> JsonBody = new Dictionary<string, object>();
            JsonBody["picUrl"] = PicUrl;
            JsonBody["id"] = ID;
            JsonBody["name"] = Name;
            JsonBody["artists"] = Artists;
            JsonBody["albumId"] = AlbumID;
            JsonBody["audio"] = Audio;
            JsonBody["album"] = Album;
            string result = Json.JsonParser.ToJson(JsonBody);
            return result;
        }

        public bool ParseCloudMusicMsgInfo(string body)
        {
            IDictionary<string, object> msgInfo
                = new Dictionary<string, object>();
            msgInfo = Json.JsonParser.FromJson(body);
            // Each key is optional: a missing key or a null value leaves its property as it was,
            // so parsing into a used instance can mix old and new values.
            object obj = null;
            if (msgInfo.TryGetValue("picUrl", out obj))
            {
                if (null != obj)
                {
                    PicUrl = Convert.ToString(obj);
                }
            }
            if (msgInfo.TryGetValue("id", out obj))
            {
                if (null != obj)
                {
                    // Convert.ToInt32 accepts numbers or numeric strings; a value outside the int
                    // range throws OverflowException, and a non-numeric string throws
                    // FormatException.
                    ID = Convert.ToInt32(obj);
                }
            }
            if (msgInfo.TryGetValue("name", out obj))
            {
                if (null != obj)
                {
                    Name = Convert.ToString(obj);
                }
            }
            if (msgInfo.TryGetValue("artists", out obj))
            {
                if (null != obj)
                {
                    Artists = Convert.ToString(obj);
                }
            }
            if (msgInfo.TryGetValue("albumId", out obj))
            {
                if (null != obj)
                {
                    AlbumID = Convert.ToInt32(obj);
                }
            }
            if (msgInfo.TryGetValue("audio", out obj))
            {
                if (null != obj)
                {
                    Audio = Convert.ToString(obj);
                }
            }
            if (msgInfo.TryGetValue("album", out obj))
            {
                if (null != obj)
                {
                    Album = Convert.ToString(obj);
                }
            }
            // The result is true whenever no conversion throws; nothing here returns false.
            return true;
        }
    }
}
