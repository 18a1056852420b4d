// Part of the stand-ins for the service's and the product's servers (the maker's servers, which can't be
// had): a small HTTP server on this machine's loopback at a free port, which hands each request to
// the server's handler and writes the answer back. Each of them (ServiceServers, ProductServers) runs one.
// A server takes its port of the last start again when it is free (kept in servers/ports/ beside the
// engine's log), so the addresses kept with the data (feeds, icons, stickers) still answer.
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;

namespace nbiz.provider
{
    internal sealed class LoopbackHttpServer
    {
        /// <summary>One answer: the HTTP status, the body and, when set, its content type and extra headers.</summary>
        internal sealed class Reply
        {
            public int Status = 200;
            public byte[] Body = new byte[0];
            public string ContentType = "application/octet-stream";
            public string ContentRange;
        }

        private readonly string name_;
        private readonly Func<HttpListenerRequest, byte[], Reply> handler_;
        private HttpListener listener_;

        internal LoopbackHttpServer(string name, Func<HttpListenerRequest, byte[], Reply> handler)
        {
            name_ = name;
            handler_ = handler;
        }

        /// <summary>"http://127.0.0.1:PORT/" once started, "" before.</summary>
        internal string Address { get; private set; } = string.Empty;

        /// <summary>
        /// Listens on its port of the last start when free, else on a free loopback port (a port taken
        /// between probe and start is tried again).
        /// </summary>
        internal void Start()
        {
            string kept = Path.Combine(ServiceServers.DataFolder("ports"), name_);
            for (int tries = 0; listener_ == null; tries++)
            {
                int port = tries == 0 && File.Exists(kept) ? int.Parse(File.ReadAllText(kept)) : FreePort();
                var listener = new HttpListener();
                listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
                try
                {
                    listener.Start();
                }
                catch (HttpListenerException)
                {
                    listener.Close();
                    if (tries >= 5) throw;
                    continue;
                }
                listener_ = listener;
                Address = "http://127.0.0.1:" + port + "/";
                File.WriteAllText(kept, port.ToString());
            }
            LogProvider.LogKer(name_ + " listening at " + Address);
            Task.Run(AcceptLoop);
        }

        private static int FreePort()
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            return port;
        }

        private async Task AcceptLoop()
        {
            while (true)
            {
                HttpListenerContext context;
                try
                {
                    context = await listener_.GetContextAsync().ConfigureAwait(false);
                }
                catch (ObjectDisposedException) { return; }
                catch (HttpListenerException) { return; }
                var _ = Task.Run(() => Serve(context));
            }
        }

        private void Serve(HttpListenerContext context)
        {
            try
            {
                byte[] body;
                using (var ms = new MemoryStream())
                {
                    context.Request.InputStream.CopyTo(ms);
                    body = ms.ToArray();
                }
                Reply reply;
                try
                {
                    reply = handler_(context.Request, body);
                }
                catch (Exception e)
                {
                    LogProvider.LogErr(name_ + " failed on " + context.Request.RawUrl + ": " + e.Message);
                    reply = new Reply { Status = 500 };
                }
                context.Response.StatusCode = reply.Status;
                context.Response.ContentType = reply.ContentType;
                if (reply.ContentRange != null) context.Response.AddHeader("Content-Range", reply.ContentRange);
                context.Response.ContentLength64 = reply.Body.Length;
                context.Response.OutputStream.Write(reply.Body, 0, reply.Body.Length);
                context.Response.Close();
            }
            catch (HttpListenerException)
            {
                // The client went away; nothing to answer.
            }
            catch (IOException)
            {
            }
        }

        /// <summary>The request's path without repeated or trailing slashes ("//nos/upload/" is "/nos/upload").</summary>
        internal static string PathOf(HttpListenerRequest request)
        {
            string path = request.Url.AbsolutePath;
            while (path.Contains("//")) path = path.Replace("//", "/");
            if (path.Length > 1 && path.EndsWith("/")) path = path.TrimEnd('/');
            return Uri.UnescapeDataString(path);
        }
    }
}
