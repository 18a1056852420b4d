using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using prilalix.Http;
using prilalix.Service.Helpers;
using Xunit;

namespace prilalix.Tests.Core
{
    // The services' HTTP requests (YxWebClientHelper over PrilalixWebClient) against a server on
    // the loopback interface.
    public class HttpRequestTests
    {
        /// <summary>
        /// Binding to port 0 lets the OS pick an unused loopback port; the probe is stopped before
        /// returning so the HttpListener can claim that number next.
        /// </summary>
        private static int FreePort()
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            return port;
        }

        [Fact]
        public async Task Post_SendsBodyAndHeadersAndUnzipsTheReply()
        {
            int port = FreePort();
            using (var listener = new HttpListener())
            {
                listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
                listener.Start();
                // The server task writes these, and the test reads them only after awaiting that
                // task.
                string body = null, cacheControl = null, uid = null, contentType = null, method = null;
                Task server = Task.Run(async () =>
                {
                    HttpListenerContext ctx = await listener.GetContextAsync();
                    method = ctx.Request.HttpMethod;
                    body = new StreamReader(ctx.Request.InputStream).ReadToEnd();
                    cacheControl = ctx.Request.Headers["Cache-Control"];
                    uid = ctx.Request.Headers["uid"];
                    contentType = ctx.Request.ContentType;
                    // The reply is gzip-compressed into memory; leaveOpen true keeps zipped usable
                    // after the GZipStream is disposed, and disposing it first writes out the gzip
                    // trailer.
                    var zipped = new MemoryStream();
                    using (var gz = new GZipStream(zipped, CompressionMode.Compress, true))
                    {
                        gz.Write(Encoding.UTF8.GetBytes("pong"), 0, 4);
                    }
                    ctx.Response.AddHeader("Content-Encoding", "gzip");
                    ctx.Response.OutputStream.Write(zipped.ToArray(), 0, (int)zipped.Length);
                    ctx.Response.Close();
                });

                // The keys mix an HttpRequestHeader value and a plain string name, and the asserts
                // expect both to arrive at the server under their header names.
                var headers = new Dictionary<object, string>
                {
                    { HttpRequestHeader.CacheControl, "max-age=3600" },
                    { "uid", "42" },
                };
                HttpCustomResponse response = await YxWebClientHelper.YxWebRequest(
                    "http://127.0.0.1:" + port + "/sticker", new MemoryStream(Encoding.UTF8.GetBytes("ping")), headers);
                // Awaiting the server makes its captured values visible here and rethrows anything
                // the handler threw.
                await server;

                Assert.True(response.IsSuccessStatusCode);
                Assert.Equal("pong", new StreamReader(response.ContentStream).ReadToEnd());
                Assert.Equal("POST", method);
                Assert.Equal("ping", body);
                Assert.Equal("max-age=3600", cacheControl);
                Assert.Equal("42", uid);
                // StartsWith lets a parameter such as a charset follow the media type.
                Assert.StartsWith("application/octet-stream", contentType);
            }
        }

        [Fact]
        public async Task Post_WithAReplyThatIsNotGzipFails()
        {
            int port = FreePort();
            using (var listener = new HttpListener())
            {
                listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
                listener.Start();
                Task server = Task.Run(async () =>
                {
                    HttpListenerContext ctx = await listener.GetContextAsync();
                    // The header says gzip, but the four plain bytes are not a gzip stream, so the
                    // reply cannot be decompressed.
                    ctx.Response.AddHeader("Content-Encoding", "gzip");
                    ctx.Response.OutputStream.Write(Encoding.UTF8.GetBytes("pong"), 0, 4);
                    ctx.Response.Close();
                });

                Task<HttpCustomResponse> request = YxWebClientHelper.YxWebRequest(
                    "http://127.0.0.1:" + port + "/sticker", new MemoryStream(Encoding.UTF8.GetBytes("ping")), null);
                // Racing the request against a 10 s delay turns a hang into a failed assertion
                // instead of a stuck run.
                Assert.Same(request, await Task.WhenAny(request, Task.Delay(10000)));
                await server;

                // The failed decompression has to come back as a non-success response: awaiting
                // request here must not throw.
                Assert.False((await request).IsSuccessStatusCode);
            }
        }

        [Fact]
        public async Task Post_ToANonUrlOrAClosedPortFails()
        {
            // Text that is not a URL yields a BadRequest response rather than an exception.
            HttpCustomResponse notUrl = await YxWebClientHelper.YxWebRequest("no url", new MemoryStream(), null);
            Assert.Equal(HttpStatusCode.BadRequest, notUrl.StatusCode);
            Assert.False(notUrl.IsSuccessStatusCode);

            // FreePort's port was released with nothing listening on it, so the connection is
            // refused and the response carries no content stream.
            HttpCustomResponse refused = await YxWebClientHelper.YxWebRequest("http://127.0.0.1:" + FreePort() + "/", new MemoryStream(), null);
            Assert.False(refused.IsSuccessStatusCode);
            Assert.Null(refused.ContentStream);
        }
    }
}
