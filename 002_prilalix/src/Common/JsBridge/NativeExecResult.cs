/*
 * Holds a JSON-RPC style reply whose properties are tagged with the JSON field names jsonrpc,
 * result, id and error, plus a class of shared key strings. The constructor presets the protocol
 * version, so a caller only fills in the id and either the result map or the error text.
 */
using prilalix.Common.Utilities;
using System.Collections.Generic;

namespace prilalix.Common.JsBridge
{
    public class NativeExecResult
    {
        /// <summary>
        /// jsonrpc version
        /// </summary>
        [Json(JsonTagField = "jsonrpc")]
        public string JsonrpcVer
        {
            get; set;
        }

        /// <summary>
        /// result values
        /// </summary>
        [Json(JsonTagField = "result")]
        public IDictionary<string, object> Result { get; set; }

        /// <summary>
        /// jsonrpc id
        /// </summary>
        [Json(JsonTagField = "id")]
        public int ID
        {
            get; set;
        }

        /// <summary>
        /// result error message
        /// </summary>
        [Json(JsonTagField = "error")]
        public string Error
        {
            get; set;
        }

        public NativeExecResult()
        {
            // Every new instance starts at version "2.0" taken from NativeResultParamKey, so no
            // reply needs to set it by hand.
            JsonrpcVer = NativeResultParamKey.JsonRPCVersion;
        }
    }

    /// <summary>
    /// Constant key names for result payloads; JsonRPCVersion also supplies the constructor default
    /// above.
    /// </summary>
    class NativeResultParamKey
    {
        public static readonly string JsonRPCVersion = "2.0";
        public static readonly string Code = "code";
        public static readonly string Message = "message";
        public static readonly string Data = "data";
        public static readonly string NetworkType = "network_type";
    }
}
