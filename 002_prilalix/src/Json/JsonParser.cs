/*
 * Wraps Newtonsoft.Json serialization so that callers never see an exception. Each method catches
 * any failure, logs it through LogHelper.LogApp, and returns null or default(T). The typed
 * Deserialize uses default settings, while the untyped Deserialize adds Json.JsonConverter;
 * FromJson and ToJson are thin layers over the untyped Deserialize and Serialize.
 */
using System;
using System.Collections.Generic;
using JsonConverter = Newtonsoft.Json.JsonConverter;
using JsonConvert = Newtonsoft.Json.JsonConvert;
using prilalix.Service.Helpers;

namespace Json
{
    /// <summary>
    /// json解析
    /// </summary>
    public class JsonParser
    {
        /// <summary>
        /// 反序列化
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="json"></param>
        /// <returns></returns>
        public static T Deserialize<T>(string json)
        {
            try
            {
                // On failure the caller gets default(T), so for T of int a failed parse and the
                // text "0" both give 0.
                return JsonConvert.DeserializeObject<T>(json);
            }
            catch (Exception e)
            {
                // Logs the exception message together with the whole input text.
                LogHelper.LogApp("{0},{1}", e.Message, json);
                return default(T);
            }
        }
        /// <summary>
        /// 反序列化
        /// </summary>
        /// <param name="json"></param>
        /// <returns></returns>
        public static IDictionary<string, Object> FromJson(string json)
        {
            // Returns null whenever the untyped result is not an IDictionary<string, Object>,
            // including after a failed parse.
            return Deserialize(json) as IDictionary<string, Object>;
        }
        /// <summary>
        /// 反序列化
        /// </summary>
        /// <param name="json"></param>
        /// <returns></returns>
        public static Object Deserialize(string json)
        {
            try
            {
                // Json.JsonConverter is written with its namespace because the bare name
                // JsonConverter is aliased to Newtonsoft's base class, which is the array's
                // element type.
                JsonConverter[] jsonConverters = { new Json.JsonConverter() };
                Object result = JsonConvert.DeserializeObject<object>(json, jsonConverters);
                return result;
            }
            catch (Exception e)
            {
                LogHelper.LogApp("{0},{1}", e.Message, json);
                return null;
            }
        }
        /// <summary>
        /// 序列化
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public static string Serialize(Object obj)
        {
            try
            {
                return JsonConvert.SerializeObject(obj);
            }
            catch (Exception e)
            {
                // Serialization failures log only the message, not the object.
                LogHelper.LogApp("{0}", e.Message);
            }
            // Reached only after a caught exception; a successful call returns inside the try.
            return null;
        }
        public static string ToJson(IDictionary<string, Object> bag)
        {
            // Same result as Serialize, including null on failure.
            return Serialize(bag);
        }


    }
}
