// Stands in for the analytics service's receiver that the analytics kit uploads its reports to (001
// HttpSend.HttpClientSend; an outside service, which can't be had): a LoopbackHttpServer that
// ServiceServers starts with the others on 127.0.0.1 at a free port, whose address it puts in the
// setting PRILALIX_ANALYTICS_SERVER (HttpSend expands it in its address).
//   POST "/receiver"   one batch: the kit's report, gzipped above 50 KB and AES-encrypted under the app
//                      key (which the receiver does not know), with the kit's headers Hashed-APPKEY,
//                      SDK-Ver and x-upload-time (seconds). Kept as it arrived, one batch each
//                      (servers/analytics/N.bin, its headers in N.txt, beside the engine log), and
//                      answered as HttpSend takes a batch as delivered: 200 "OK", Content-Type exactly
//                      application/json, {"code":200}. A post without those headers (the app key's
//                      among them) or without a body is refused: 400 {"code":400}.
using System.IO;
using System.Linq;
using System.Net;
using System.Text.Json.Nodes;

namespace nbiz.provider
{
    internal static class AnalyticsReceiver
    {
        internal const string kSetting = "PRILALIX_ANALYTICS_SERVER";

        private static readonly object sync_ = new object();

        internal static LoopbackHttpServer.Reply Handle(HttpListenerRequest request, byte[] body)
        {
            if (LoopbackHttpServer.PathOf(request) != "/receiver") return new LoopbackHttpServer.Reply { Status = 404 };
            long time;
            bool whole = body.Length > 0 && !string.IsNullOrEmpty(request.Headers["Hashed-APPKEY"])
                && !string.IsNullOrEmpty(request.Headers["SDK-Ver"]) && long.TryParse(request.Headers["x-upload-time"], out time);
            if (whole)
            {
                lock (sync_)
                {
                    string dir = ServiceServers.DataFolder("analytics");
                    string name = Path.Combine(dir, (Directory.GetFiles(dir, "*.bin").Length + 1).ToString());
                    File.WriteAllLines(name + ".txt", request.Headers.AllKeys.Select(k => k + ": " + request.Headers[k]));
                    File.WriteAllBytes(name + ".bin", body);
                }
            }
            int code = whole ? 200 : 400;
            LoopbackHttpServer.Reply reply = ProductServers.Json(new JsonObject { ["code"] = code }, code);
            reply.ContentType = "application/json";
            return reply;
        }
    }
}
