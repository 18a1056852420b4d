using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading.Tasks;

namespace prilalix.Http
{
    /// <summary>
    /// HTTP 客户端：按 Headers 发送 GET/POST，按 Content-Encoding 解压响应内容。
    /// Headers keys are HttpRequestHeader values or header names.
    /// </summary>
    public class PrilalixWebClient
    {
        private const string kDefaultContentType = "application/octet-stream; charset=UTF-8";

        private static readonly HttpClient _httpClient = new HttpClient(new HttpClientHandler
        {
            // Responses are decompressed by HttpResponseMessageEx.ReadStreamAsync from their
            // Content-Encoding header.
            AutomaticDecompression = DecompressionMethods.None
        });

        public IDictionary<object, string> Headers { get; set; }

        /// <summary>
        /// The response body, or null when the request fails or the status is not a success.
        /// </summary>
        public async Task<Stream> GetStreamAsync(string url)
        {
            HttpCustomResponse response = await GetContentAsync(url).ConfigureAwait(false);
            return response.IsSuccessStatusCode ? response.ContentStream : null;
        }

        /// <summary>
        /// The response body read as UTF-8 text, or null when the request fails or the status is
        /// not a success.
        /// </summary>
        public async Task<string> PostStringAsync(string url, Stream content)
        {
            HttpCustomResponse response = await PostContentAsync(url, content).ConfigureAwait(false);
            if (!response.IsSuccessStatusCode)
            {
                return null;
            }
            return await response.ContentStream.ReadAsync().ConfigureAwait(false);
        }

        public Task<HttpCustomResponse> GetContentAsync(string url)
        {
            return SendAsync(HttpMethod.Get, url, null);
        }

        public Task<HttpCustomResponse> PostContentAsync(string url, Stream content)
        {
            return SendAsync(HttpMethod.Post, url, content);
        }

        /// <summary>
        /// Never throws: a request that cannot be sent gives a response with IsSuccessStatusCode
        /// false, StatusCode NotFound and the error text as ReasonPhrase.
        /// </summary>
        private async Task<HttpCustomResponse> SendAsync(HttpMethod method, string url, Stream content)
        {
            try
            {
                using (HttpRequestMessage request = new HttpRequestMessage(method, url))
                {
                    if (content != null)
                    {
                        request.Content = new StreamContent(content);
                    }
                    ApplyHeaders(request);
                    if (request.Content != null && request.Content.Headers.ContentType == null)
                    {
                        request.Content.Headers.ContentType = MediaTypeHeaderValue.Parse(kDefaultContentType);
                    }

                    using (HttpResponseMessage message = await _httpClient.SendAsync(request).ConfigureAwait(false))
                    {
                        HttpCustomResponse response = new HttpCustomResponse(message.StatusCode);
                        response.IsSuccessStatusCode = message.IsSuccessStatusCode;
                        response.ReasonPhrase = message.ReasonPhrase;
                        response.ContentStream = await message.ReadStreamAsync().ConfigureAwait(false);
                        return response;
                    }
                }
            }
            catch (Exception ex)
            {
                HttpCustomResponse response = new HttpCustomResponse(HttpStatusCode.NotFound);
                response.IsSuccessStatusCode = false;
                response.ReasonPhrase = ex.Message;
                return response;
            }
        }

        /// <summary>
        /// HttpRequestHeader keys are turned into their header names through a
        /// WebHeaderCollection; a header that belongs to the content (Content-Type, Content-Range
        /// ...) goes on the content.
        /// </summary>
        private void ApplyHeaders(HttpRequestMessage request)
        {
            if (this.Headers == null)
            {
                return;
            }

            WebHeaderCollection names = new WebHeaderCollection();
            foreach (var kv in this.Headers)
            {
                if (kv.Key is HttpRequestHeader)
                {
                    names[(HttpRequestHeader)kv.Key] = kv.Value;
                }
                else
                {
                    names[kv.Key.ToString()] = kv.Value;
                }
            }

            foreach (string name in names.AllKeys)
            {
                string value = names[name];
                if (!request.Headers.TryAddWithoutValidation(name, value) && request.Content != null)
                {
                    request.Content.Headers.Remove(name);
                    request.Content.Headers.TryAddWithoutValidation(name, value);
                }
            }
        }
    }
}
