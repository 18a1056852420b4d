/*
 * Sends a text payload to an analytics endpoint as a compressed, encrypted POST, but only when
 * ConfigHelper reports a network. HttpAsyncSend stores the payload in m_strContent and starts
 * HttpClientSend, which reads it back. That method judges the reply against the three expected
 * values set in the constructor. On any mismatch or error it passes the payload to
 * SerialData.writeMetric. Afterwards it disposes the client and token source, so this instance
 * holds neither.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Text;
using Windows.Web.Http;
using Windows.Web.Http.Headers;
using Windows.Storage.Streams;
using System.Runtime.InteropServices.WindowsRuntime;
using Windows.Networking.Connectivity;

namespace Com.ZenvaLor.WPDA
{
    class HttpSend
    {
        /// <summary>
        /// Payload of the current send; also the text handed to writeMetric when the send fails.
        /// </summary>
        private string m_strContent;
        private string m_strResponseConType;
        private string m_strResponseContent;
        private string m_strResponseStatus;

        /// <summary>
        /// Created once in the constructor and set to null in HttpClientSend's finally block.
        /// </summary>
        private HttpClient httpClient;
        private CancellationTokenSource cts;
        private HttpRequestMessage requestMsg;
        private HttpResponseMessage responseMessage;
        private SerialData pSerial;
      
        public HttpSend()
        {
            // For this scenario we will only accept JSON responses from the server.
            m_strResponseConType = "application/json";

            // A reply counts as accepted only if its body, after "<br>" is replaced with a
            // newline, equals this exact string.
            m_strResponseContent = "{\"code\":200}";

            // Compared with the reply's ReasonPhrase, so a 200 with any other phrase is treated as
            // failure.
            m_strResponseStatus = "OK";

            httpClient = new HttpClient();
            cts = new CancellationTokenSource();

            // Taken from SerialData.getInstance(); it is null-checked before each use below.
            pSerial = SerialData.getInstance();
        }

        ~HttpSend()
        {
            
        }

        public void Close()
        {
            
        }

        #region Http
        /// <summary>
        /// Returns before the send finishes because HttpClientSend is async void.
        /// </summary>
        public void HttpAsyncSend(string content)
        {
            bool bNet = true;
            try
            {
                string strNetStat = ConfigHelper.GetDeviceNetwork();
                // A network name of "None" or an empty string means no connection, so nothing is
                // sent and nothing is stored.
                if (strNetStat.CompareTo("None") == 0 || strNetStat.Equals(""))
                {
                    bNet = false;
                }
                
                if (bNet)
                {
                    m_strContent = content;
                    HttpClientSend();
                }              
            }
            catch (Exception)
            {

            }
        }

        private bool TryGetUri(string uriString, out Uri uri)
        {
            // Whitespace is trimmed first; relative strings such as "receiver" fail here.
            if (!Uri.TryCreate(uriString.Trim(), UriKind.Absolute, out uri))
            {
                return false;
            }
            // Only support HTTP and HTTPS schemes
            if (uri.Scheme != "http" && uri.Scheme != "https")
            {
                return false;
            }
            return true;
        }      

        async private void HttpClientSend()
        {
            // The %...% part is replaced from the process environment by
            // ExpandEnvironmentVariables, then "receiver" is appended.
            string strUri = "%PRILALIX_ANALYTICS_SERVER%receiver";
            
            Uri resourceUri;
            TryGetUri(Environment.ExpandEnvironmentVariables(strUri), out resourceUri);

            // The payload is zipped first and the zipped bytes are then encrypted, so the server
            // must decrypt before decompressing.
            byte[] TempBuffer = CommonInfo.ZipData(m_strContent);
            byte[] DataBuffer = CommonInfo.AesEncrypt(TempBuffer);
            int BufferSize = DataBuffer.Length;

            // An empty encrypted buffer skips the request, the fallback write and the cleanup in
            // finally.
            if(BufferSize > 0 && DataBuffer != null)
            {
                HttpBufferContent content = new HttpBufferContent(DataBuffer.AsBuffer());
                content.Headers.ContentType = new HttpMediaTypeHeaderValue("application/x-gzip");
                content.Headers.ContentType.CharSet = "UTF-8";
                content.Headers.ContentLength = (ulong)DataBuffer.Length;

                // These are added to the client's default headers, so they go with every request
                // this client makes.
                httpClient.DefaultRequestHeaders.Add("x-upload-time", CommonInfo.GetUploadTime().ToString());
                httpClient.DefaultRequestHeaders.Add("SDK-Ver", CommonInfo.GetVersion());
                httpClient.DefaultRequestHeaders.Add("Hashed-APPKEY", CommonInfo.GetAppKeySha());

                try
                {
                    responseMessage = await httpClient.PostAsync(resourceUri, content).AsTask(cts.Token);

                    bool bOK = false;
                    // Example: 200 "OK" with Content-Type exactly "application/json" and body
                    // {"code":200} sets bOK; a header such as "application/json; charset=utf-8"
                    // does not match.
                    if((int)responseMessage.StatusCode == 200 && responseMessage.ReasonPhrase.Equals(m_strResponseStatus))
                    {
                        foreach(var headerEntry in responseMessage.Content.Headers)
                        {
                            if(headerEntry.Key.Equals("Content-Type") && headerEntry.Value.Equals(m_strResponseConType))
                            {
                                string strTemp = await responseMessage.Content.ReadAsStringAsync().AsTask(cts.Token);
                                cts.Token.ThrowIfCancellationRequested();

                                strTemp = strTemp.Replace("<br>", System.Environment.NewLine);

                                if (strTemp.Equals(m_strResponseContent))
                                {
                                    bOK = true;
                                }
                            }
                        }                       
                    }

                    // Any reply that is not accepted, including non-200 statuses, stores the
                    // payload through SerialData.
                    if(!bOK && pSerial != null)
                    {
                        pSerial.writeMetric(m_strContent);
                    }      
                }
                catch (TaskCanceledException)
                {
                }
                catch (Exception e)
                {
                    // Other exceptions both store the payload and report the exception; a
                    // cancellation does neither.
                    if(pSerial != null)
                    {
                        pSerial.writeMetric(m_strContent);
                    }

                    CommonInfo.SendExceptionInfo(e);
                }
                finally
                {
                    // requestMsg is never assigned in this class, so this branch only matters if
                    // other code sets it.
                    if (requestMsg != null)
                    {
                        requestMsg.Dispose();
                        requestMsg = null;
                    }

                    if (responseMessage != null)
                    {
                        responseMessage.Dispose();
                        responseMessage = null;
                    }

                    // Disposing here ends this instance's client, so a later HttpAsyncSend call
                    // would reach a null httpClient.
                    if (httpClient != null)
                    {
                        httpClient.Dispose();
                        httpClient = null;
                    }

                    if (cts != null)
                    {
                        cts.Dispose();
                        cts = null;
                    }
                }
            }            
        }

        // Serialize a HTTP response message - status code, headers - into a string.
        // Note that the response message content is serialized separately.
        internal static string SerializeHeaders(HttpResponseMessage response)
        {
            StringBuilder output = new StringBuilder();

            // The first line is the numeric status and reason, e.g. "200 OK\r\n", followed by
            // response headers and then content headers.
            output.Append((int)response.StatusCode + " " + response.ReasonPhrase + "\r\n");
            SerializeHeaderCollection(response.Headers, output);
            SerializeHeaderCollection(response.Content.Headers, output);

            return (output.ToString());
        }

        // Serialize a collection of HTTP headers into a string.
        internal static void SerializeHeaderCollection(IEnumerable<KeyValuePair<string, string>> headers, StringBuilder output)
        {
            foreach (var headerPair in headers)
            {
                // Each header is written as "Key: Value" followed by CRLF, e.g. "Content-Type:
                // application/json\r\n"; the output has no blank line at the end.
                output.Append(headerPair.Key + ": " + headerPair.Value + "\r\n");
            }
        }
        #endregion
    }
}
