/*
 * Sends HTTP GET and POST requests through the begin/end asynchronous pattern and hands each
 * outcome to callbacks set on the helper instance rather than returning it. HttpGet goes straight
 * to ResponseCallback; HttpPost first passes through GetRequestStreamCallback to write the body.
 * ResponseCallback buffers the whole body, decompressing gzip or deflate, and feeds the status,
 * text and stream to whichever delegates are set. Every request made on one instance reports to
 * the same delegates. A separate static method uploads a local file with HttpClient and returns
 * the parsed reply.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Net;
using System.Threading.Tasks;
using prilalix.Common;
using prilalix.Common.Utilities;
using prilalix.Http;
using prilalix.Service.Helpers;

namespace prilalix.Http
{
    public class HttpRequestHelper
    {
        /// <summary>
        /// The whole header value must match one name, ignoring case, so "GZIP" gives kGZip, while
        /// null, blank, "br" or a list such as "gzip, deflate" all give kNone.
        /// </summary>
        private ContentEncodingType ParseContentEncodingType(String content_encoding)
        {
            if (String.IsNullOrWhiteSpace(content_encoding))
            {
                return ContentEncodingType.kNone;
            }
            ContentEncodingType type = ContentEncodingType.kNone;
            if (String.Compare(content_encoding, "gzip", StringComparison.CurrentCultureIgnoreCase) == 0)
            {
                type = ContentEncodingType.kGZip;
            }
            if (String.Compare(content_encoding, "deflate", StringComparison.CurrentCultureIgnoreCase) == 0)
            {
                type = ContentEncodingType.kDeflate;
            }
            return type;
        }

        /// <summary>
        /// 根据相应服务器的解压类型，自动解压数据，注意取决于STREAM调用方决定DISPOSE该客户端发送对象。
        /// </summary>
        private Stream AutoDecompression(Stream response_stream, ContentEncodingType type)
        {
            // Returns null for any other type, so the caller calls it only after checking for gzip
            // or deflate.
            Stream stream = null;
            switch (type)
            {
                case ContentEncodingType.kGZip:
                    stream = new GZipStream(response_stream, CompressionMode.Decompress);
                    break;
                case ContentEncodingType.kDeflate:
                    stream = new DeflateStream(response_stream, CompressionMode.Decompress);
                    break;
                default:
                    break;
            }
            return stream;
        }

        public delegate void ParseResponseStreamDelegate(Stream responseStream);
        public delegate void ParseResponseStringDelegate(String responseString);
        public delegate void ResponseDelegate(HttpStatusCode error_code, Stream responseStream);

        /// <summary>
        /// The setters hold one handler per instance, not per request, so a handler set before one
        /// call also receives the results of later calls.
        /// </summary>
        public ParseResponseStringDelegate ParseResponseStringMethod { get; set; }
        /// <summary>
        /// This and Response can only be set from outside, because their getters are private.
        /// </summary>
        public ParseResponseStreamDelegate ParseResponseStreamMethod { private get; set; }
        public ResponseDelegate Response { private get; set; }

        /// <summary>
        /// 默认方式读取Http Response的字符串或者流
        /// </summary>
        public void HttpGet(String url, System.Collections.Generic.IDictionary<object, String> headers = null)
        {
            // Unlike HttpPost, nothing here catches exceptions, so a malformed url throws straight
            // to the caller.
            HttpWebRequest request = WebRequest.CreateHttp(url);
            request.Method = "GET";
            // The default headers are merged into the caller's dictionary, which is changed in
            // place, and on any key both contain the default value replaces the caller's.
            System.Collections.Generic.IDictionary<object, string> default_headers = HttpUtils.AssembleYXHeaders();
            if (headers == null)
            {
                headers = default_headers;
            }
            else
            {
                foreach (var kv in default_headers)
                {
                    headers[kv.Key] = kv.Value;
                }
            }
            if (headers != null)
            {
                foreach (var kv in headers)
                {
                    // Enum keys go through the typed header indexer; any other key is written
                    // under its ToString() name, so a string key such as "X-Foo" is sent as given.
                    if (kv.Key is HttpRequestHeader)
                    {
                        request.Headers[(HttpRequestHeader)kv.Key] = kv.Value;
                    }
                    else
                    {
                        request.Headers[kv.Key.ToString()] = kv.Value;
                    }
                }
            }

            // The state object carries the request into ResponseCallback, which stores the
            // response and its stream on it so the finally block can dispose them.
            RequestState requestState = new RequestState();
            requestState.Request = request;
            request.BeginGetResponse(new AsyncCallback(ResponseCallback), requestState);
        }

        /// <summary>
        /// Runs when the response arrives, on the thread that completes the asynchronous call, and
        /// never rethrows: every failure is turned into a status code plus null parse results.
        /// </summary>
        private void ResponseCallback(IAsyncResult asynchronousResult)
        {
            bool domain_error = false;
            HttpStatusCode error_code = HttpStatusCode.BadRequest;
            RequestState requestState = (RequestState)asynchronousResult.AsyncState;
            // The whole body is read into memory here, so each delegate below can get its own
            // rewound copy.
            MemoryStream response_buffer_stream = new MemoryStream();
            try
            {
                // An error status from the server usually arrives as a WebException, handled in
                // the first catch, rather than as a response here.
                requestState.Response = (HttpWebResponse)requestState.Request.EndGetResponse(asynchronousResult);
                requestState.ResponseStream = requestState.Response.GetResponseStream();
                WebHeaderCollection headers = requestState.Response.Headers;
                string content_encoding = null;
                if (headers != null)
                {
                    content_encoding = headers[HttpRequestHeader.ContentEncoding];
                }
                ContentEncodingType ett = this.ParseContentEncodingType(content_encoding);
                // Only the decompressed bytes reach the buffer, so the delegates never see the
                // compressed form.
                if (ett == ContentEncodingType.kGZip || ett == ContentEncodingType.kDeflate)
                {
                    var compress_stream = AutoDecompression(requestState.ResponseStream, ett);
                    if (compress_stream != null)
                    {
                        compress_stream.CopyTo(response_buffer_stream);
                        compress_stream.Dispose();
                    }
                }
                else
                {
                    requestState.ResponseStream.CopyTo(response_buffer_stream);
                }
                // The buffer is rewound here, and again after each delegate reads it, because
                // every copy below reads from the current position.
                response_buffer_stream.Seek(0, SeekOrigin.Begin);
                error_code = requestState.Response.StatusCode;
            }
            catch (WebException webEx)
            {
                // A WebException with a response keeps the server's status and error body for the
                // Response delegate; without one, for example on a failed DNS lookup, the status
                // stays BadRequest and the buffer stays empty.
                HttpWebResponse response = (HttpWebResponse)webEx.Response;
                if (response != null)
                {
                    error_code = response.StatusCode;
                    using (Stream stream = response.GetResponseStream())
                    {
                        if (stream != null)
                        {
                            stream.CopyTo(response_buffer_stream);
                        }
                        response_buffer_stream.Seek(0, SeekOrigin.Begin);
                    }
                }
                domain_error = true;
            }
            catch (Exception)
            {
                // Any other failure, such as an I/O error while decompressing, is reported as
                // NotFound.
                error_code = HttpStatusCode.NotFound;
                domain_error = true;
            }
            finally
            {
                if (this.Response != null)
                {
                    // Response gets a copy that is disposed as soon as it returns, so it must read
                    // the stream before returning and must not keep it.
                    using (MemoryStream stream2 = new MemoryStream())
                    {
                        response_buffer_stream.CopyTo(stream2);
                        stream2.Seek(0, SeekOrigin.Begin);
                        Response(error_code, stream2);
                    }
                    response_buffer_stream.Seek(0, SeekOrigin.Begin);
                }
                // After any failure the parse delegates receive null, even when an error body was
                // buffered; that body reaches only Response.
                if (domain_error)
                {
                    if (this.ParseResponseStringMethod != null)
                    {
                        this.ParseResponseStringMethod(null);
                    }
                    if (this.ParseResponseStreamMethod != null)
                    {
                        this.ParseResponseStreamMethod(null);
                    }
                    response_buffer_stream.Dispose();
                }
                else
                {
                    if (this.ParseResponseStringMethod != null)
                    {
                        // The reader decodes as UTF-8 but may switch on a byte order mark, and
                        // leaveOpen is true so the buffer survives for the stream delegate.
                        using (StreamReader sr = new StreamReader(response_buffer_stream, System.Text.Encoding.UTF8, true, 1024, true))
                        {
                            String stringResult = sr.ReadToEnd();
                            this.ParseResponseStringMethod(stringResult);
                        }
                        response_buffer_stream.Seek(0, SeekOrigin.Begin);
                    }
                    if (this.ParseResponseStreamMethod != null)
                    {
                        // The stream delegate also gets a copy disposed on return, so it too must
                        // finish reading before returning.
                        using (MemoryStream stream = new MemoryStream())
                        {
                            response_buffer_stream.CopyTo(stream);
                            stream.Seek(0, SeekOrigin.Begin);
                            this.ParseResponseStreamMethod(stream);
                            response_buffer_stream.Dispose();
                        }
                    }
                }
                if (requestState.ResponseStream != null)
                {
                    requestState.ResponseStream.Dispose();
                }
                if (requestState.Response != null)
                {
                    requestState.Response.Dispose();
                }
            }
            // A WebException carrying status 510 leads here; failures with no response keep
            // BadRequest or NotFound and never update the key.
            if (error_code == (HttpStatusCode)510)
            {
                //需要先得到再设置重发信息，不然先处理信息，然后第二条信息处理用最新session key重发，此时第一个510错误先处理，就重复发送最新session key重发了。
                AuthHelper.UpdateSessionKey();
            }
        }

        /// <summary>
        /// The data stream passes to the helper once the request is started;
        /// GetRequestStreamCallback disposes it whether or not the upload succeeds.
        /// </summary>
        public void HttpPost(String url, Stream data, System.Collections.Generic.IDictionary<object, String> headers = null, String content_type = "application/octet-stream; charset=UTF-8")
        {
            try
            {
                HttpWebRequest request = WebRequest.CreateHttp(url);
                request.Method = "POST";
                RequestState requestState = new RequestState();
                requestState.Request = request;
                requestState.RequestStream = data;
                request.ContentType = content_type;
                // The fixed user agent is set before the header merge, so a UserAgent entry in the
                // merged headers replaces it.
                request.Headers[HttpRequestHeader.UserAgent] = "Mozilla/5.0 (compatible; MSIE 10.0; Windows Phone 8.0; Trident/6.0; IEMobile/10.0; ARM; Touch; Microsoft; Virtual)";
                System.Collections.Generic.IDictionary<object, string> default_headers = HttpUtils.AssembleYXHeaders();
                if (headers == null)
                {
                    headers = default_headers;
                }
                else
                {
                    foreach (var kv in default_headers)
                    {
                        headers[kv.Key] = kv.Value;
                    }
                }
                if (headers != null)
                {
                    foreach (var kv in headers)
                    {
                        if (kv.Key is HttpRequestHeader)
                        {
                            request.Headers[(HttpRequestHeader)kv.Key] = kv.Value;
                        }
                        else
                        {
                            request.Headers[kv.Key.ToString()] = kv.Value;
                        }
                    }
                }

                // If anything before this throws, the error is only logged: no delegate is called
                // and the data stream is not disposed.
                request.BeginGetRequestStream(new AsyncCallback(GetRequestStreamCallback), requestState);
            }
            catch (Exception ex)
            {
                LogHelper.LogErr("HttpRequestHelper.HttpPost falied:{0}", ex);
            }
        }

        /// <summary>
        /// The second step of a POST: writes the body, then hands the same state on to
        /// ResponseCallback for the reply.
        /// </summary>
        private void GetRequestStreamCallback(IAsyncResult asynchronousResult)
        {
            RequestState requestState = (RequestState)asynchronousResult.AsyncState;
            try
            {
                var cs = requestState.Request.EndGetRequestStream(asynchronousResult);
                // The copy starts at the stream's current position, so a caller that has just
                // written the data must rewind it first or the body is sent empty.
                requestState.RequestStream.CopyTo(cs);
                cs.Dispose();
                requestState.Request.BeginGetResponse(new AsyncCallback(ResponseCallback), requestState);
            }
            catch (Exception ex)
            {
                // The request never went out: the callers hear of it as of a failed response.
                LogHelper.LogErr("HttpRequestHelper.GetRequestStreamCallback failed:{0}", ex);
                // Response gets NotFound with an empty stream, matching what ResponseCallback
                // reports for a failure that is not a WebException.
                if (this.Response != null)
                {
                    Response(HttpStatusCode.NotFound, new MemoryStream());
                }
                if (this.ParseResponseStringMethod != null)
                {
                    this.ParseResponseStringMethod(null);
                }
                if (this.ParseResponseStreamMethod != null)
                {
                    this.ParseResponseStreamMethod(null);
                }
            }
            finally
            {
                // This runs on success too, after the body has been written and the response
                // requested.
                requestState.RequestStream.Dispose();
            }
        }

        /// <summary>
        /// Uses neither the instance nor its delegates: the result comes back through the task, and
        /// any failure to open the file or reach the server surfaces there as an exception.
        /// </summary>
        public async static Task<string> UploadFileToNOS(string fullpath)
        {
            var httpClient = new System.Net.Http.HttpClient();
            var url = Utils.GetNosUploadUrl();

            var fileNameForSending = await Windows.Storage.StorageFile.GetFileFromPathAsync(fullpath);
            var stream = await fileNameForSending.OpenReadAsync();
            var streamContent = new System.Net.Http.StreamContent(prilalix.Common.StreamExtension.ConvertIRandomAccessStreamToStream(stream));
            // The file's bytes are posted as the raw body with no content type set on the content.
            var res = await httpClient.PostAsync(url, streamContent);
            if (res.IsSuccessStatusCode)
            {
                var content = res.Content;
                var val = await content.ReadAsStringAsync();
                var result = Utils.PraseUploadResponseString(val);
                return result;
            }
            else
            {
                // Only a non-success status gives null; a success reply is passed to
                // Utils.PraseUploadResponseString and its result returned as is.
                return null;
            }
        }
    }
}
