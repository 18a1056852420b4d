/*
 * Builds the shared request headers and decompresses response bodies. AssembleYXHeaders combines
 * the current user id, fixed protocol values, and a JSON block of client parameters that is
 * DES-encrypted and then Base64-encoded. That block uses the cached key from DesHeaderKey and the
 * network code from GetNetworkType. HttpRequestHelper merges the resulting headers into every GET
 * and POST. DecompressionAsync serves HttpResponseMessageEx.ReadStreamAsync by unpacking gzip or
 * deflate bodies inside a task started with Task.Factory.StartNew.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Text;
using System.Threading.Tasks;
using System.Linq;

using nbiz.provider;
using prilalix.Service.Helpers;
using prilalix.Common.Utilities;
using prilalix.Common;

namespace prilalix.Http
{
    internal static class HttpUtils
    {
        private static string des_header_key;

        /// <summary>
        /// Formats each byte of the table as two lowercase hex digits, so eight bytes give a
        /// 16-character string. The text is cached in des_header_key so later calls reuse it.
        /// </summary>
        public static string DesHeaderKey()
        {
            if (string.IsNullOrWhiteSpace(des_header_key))
            {
                //缓存！
                byte[] eightBytes = new byte[]
                {
                    0x00,
                     0x00,
                     0x00,
                     0x00,
                     0x00,
                     0x00,
                     0x00,
                     0x00
                };
                StringBuilder stringBuilder = new StringBuilder();
                foreach (var b in eightBytes)
                    stringBuilder.Append(string.Format("{0:x2}", b));
                des_header_key = stringBuilder.ToString();
            }
            return des_header_key;
        }

        public static System.Collections.Generic.IDictionary<object, string> AssembleYXHeaders()
        {
            Dictionary<object, String> headers = new Dictionary<object, string>();
            string uid_str = PrilalixCoreHelper.CurrentUserId();
            // An empty or blank user id is sent as "0" in the uid header, while the encrypted
            // block below carries uid_str unchanged.
            headers[Service.Sns.Protocol.SnsConstant.kRequestHeaderUid] = string.IsNullOrWhiteSpace(uid_str) ? "0" : PrilalixCoreHelper.CurrentUserId();
            headers[Service.Sns.Protocol.SnsConstant.kRequestHeaderVSN] = "1";  //SNS版本
            headers[Service.Sns.Protocol.SnsConstant.kRequestHeaderPN] = "yxmc";
            Dictionary<string, Object> param_data = new Dictionary<string, object>();
            // These values are serialised to JSON, encrypted with the DesHeaderKey text as the
            // key, and sent Base64-encoded in the CTT header. t is the current local time
            // converted by Utils.ToTicks.
            param_data["ct"] = 52u;
            param_data["nt"] = HttpUtils.GetNetworkType(NetworkUtil.NetDetailState);
            param_data["t"] = Utils.ToTicks(DateTime.Now);
            param_data["u"] = uid_str;
            string param_json = Json.JsonParser.ToJson(param_data);
            string des_key = HttpUtils.DesHeaderKey();
            byte[] data = ToolProvider.DESEncrypt(param_json, des_key).ToArray();
            string ctt = Convert.ToBase64String(data);
            headers[Service.Sns.Protocol.SnsConstant.kRequestHeaderCTT] = ctt;
            // The OpenID and cookie headers are added only for a non-empty user id. OpenID is the
            // Base64 of the UTF-8 id. The cookie is that Base64 text DES-encrypted with
            // SnsHelper.DesKey and then Base64-encoded again, and it is omitted if encryption
            // returns null.
            if (!string.IsNullOrEmpty(uid_str))
            {
                // OpenId base64 编码
                byte[] bytes = System.Text.Encoding.UTF8.GetBytes(uid_str);
                string openid_base64 = Convert.ToBase64String(bytes);
                headers[PrilalixWebViewHeaders.OpenID] = openid_base64;
                // 生成cookie信息
                var bytes_cookie = ToolProvider.DESEncrypt(openid_base64, SnsHelper.DesKey());
                if (bytes_cookie != null)
                {
                    string cookies = Convert.ToBase64String(bytes_cookie.ToArray());
                    headers[PrilalixWebViewHeaders.PrilaLixCookie] = cookies;
                }
            }
            return headers;
        }

        public static int GetNetworkType(NetDetailState type)
        {
            // Any state not listed maps to the WWAN value. For example, C3G gives kNetworkType3G
            // and WIFI gives kNetworkTypeWifi.
            int networkType = Service.Sns.Protocol.SnsConstant.kNetworkTypeWwan;
            switch (type)
            {
                case NetDetailState.C2G:
                    networkType = Service.Sns.Protocol.SnsConstant.kNetworkType2G;
                    break;

                case NetDetailState.C3G:
                    networkType = Service.Sns.Protocol.SnsConstant.kNetworkType3G;
                    break;

                case NetDetailState.C4G:
                    networkType = Service.Sns.Protocol.SnsConstant.kNetworkType4G;
                    break;

                case NetDetailState.WIFI:
                    networkType = Service.Sns.Protocol.SnsConstant.kNetworkTypeWifi;
                    break;

                default:
                    break;
            }
            return networkType;
        }

        public static System.Collections.Generic.IDictionary<object, string> AssembleYXPaHeaders(long cid = 0)
        {
            Dictionary<object, String> headers = new Dictionary<object, string>();

            // Only a positive cid adds the commentid header. The default 0, or any negative id,
            // returns an empty dictionary.
            if (cid > 0)
            {
                headers["commentid"] = cid.ToString();
            }

            return headers;
        }

        /// <summary>
        /// Never throws directly. A null content_encoding fails at ToLower, and that failure, like
        /// any decompression error, is caught and faults the returned task.
        /// </summary>
        public static Task<Stream> DecompressionAsync(Stream input_stream, string content_encoding)
        {
            var tcs = new TaskCompletionSource<Stream>();
            Task.Factory.StartNew(() =>
            {
                try
                {
                Stream stream_decompression = null;
                // Encoding names match case-insensitively. Any other name returns input_stream
                // itself rather than a copy, so its position and seekability are whatever the
                // caller passed in.
                switch (content_encoding.ToLower())
                {
                    case "gzip":
                        stream_decompression = new System.IO.Compression.GZipStream(input_stream, System.IO.Compression.CompressionMode.Decompress);
                        break;

                    case "deflate":
                        stream_decompression = new System.IO.Compression.DeflateStream(input_stream, System.IO.Compression.CompressionMode.Decompress);
                        break;
                }
                if (stream_decompression != null)
                {
                    // The whole body is decompressed into memory and rewound before the task
                    // completes, so readers start at the first byte.
                    var output_stream = new MemoryStream();
                    stream_decompression.CopyTo(output_stream);
                    output_stream.Seek(0, SeekOrigin.Begin);
                    tcs.TrySetResult(output_stream);
                }
                else
                {
                    tcs.TrySetResult(input_stream);
                }
                }
                catch (Exception ex)
                {
                    tcs.TrySetException(ex);
                }
            });
            return tcs.Task;
        }
    }
}
