/*
 * Sends POST requests whose body is DES-encrypted JSON, and decrypts DES response streams, using
 * the key from SnsHelper.DesKey. The overloads form a chain: a parameter dictionary is serialized
 * to JSON, the JSON is encrypted into a memory stream, and that stream is posted through a new
 * PrilalixWebClient with the given headers. An invalid URL returns a BadRequest response without
 * sending anything, both at the dictionary entry point and at the final posting step.
 */
using prilalix.Common.Utilities;
using prilalix.Http;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading.Tasks;

namespace prilalix.Service.Helpers
{
    public static class YxWebClientHelper
    {
        public static async Task<HttpCustomResponse> YxWebRequest(IDictionary<String, Object> url_params, String url, IDictionary<Object, String> header = null)
        {
            if (!Utils.IsUrl(url))
                return new HttpCustomResponse(HttpStatusCode.BadRequest);
            var jsonParam = Json.JsonParser.ToJson(url_params);
            var response = await YxWebRequest(jsonParam, url, header);
            return response;
        }

        public static async Task<HttpCustomResponse> YxWebRequest(String jsonParam, String url, IDictionary<Object, String> header = null)
        {
            var encryptParams = nbiz.provider.ToolProvider.DESEncrypt(jsonParam, SnsHelper.DesKey());
            //要加密数据的字节流，加密处理
            var enParams = new MemoryStream(encryptParams.ToArray());
            // ConfigureAwait(false) lets the continuation run without returning to the caller's
            // synchronization context.
            var response = await YxWebRequest(url, enParams, header).ConfigureAwait(false);
            return response;
        }

        public static String DecryptStreamDES(System.IO.Stream encryptedStream)
        {
            var streamLength = (int)encryptedStream.Length;
            var bytes = new byte[streamLength];
            encryptedStream.Read(bytes, 0, streamLength);
            var plainStr = nbiz.provider.ToolProvider.DESDecrypt(bytes, SnsHelper.DesKey());
            return plainStr;
        }

        public static async Task<HttpCustomResponse> YxWebRequest(string url, Stream post_stream, IDictionary<Object, String> headers)
        {
            if (!Utils.IsUrl(url))
                return new HttpCustomResponse(HttpStatusCode.BadRequest);
            // A new client is created for every request, so the headers assigned here apply only
            // to this call.
            var client = new PrilalixWebClient();

            client.Headers = headers;
            var response = await client.PostContentAsync(url, post_stream).ConfigureAwait(false);
            return response;
        }
    }
}
