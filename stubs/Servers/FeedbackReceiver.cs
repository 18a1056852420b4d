// Stands in for the maker's feedback receiver that FeedBackUtil posts to (its FeedbackUrl, the maker's
// server, which can't be had): a LoopbackHttpServer that ServiceServers starts with the others on
// 127.0.0.1 at a free port, whose address it puts in the setting PRILALIX_FEEDBACK_SERVER (FeedBackUtil
// expands it in its address).
//   POST "/from_client"   the feedback JSON FeedBackUtil.MakeRequestJsonParam writes ("action" feedback,
//                         uid, contact, problem, ver, log_url, ...): kept as sent, one file each
//                         (servers/feedback/N.json beside the engine log), and answered "stat ok", what
//                         ParaseResponse counts as sent. A body that is not that JSON is refused (400).
using System.IO;
using System.Net;
using System.Text;
using System.Text.Json;
using System.Text.Json.Nodes;

namespace nbiz.provider
{
    internal static class FeedbackReceiver
    {
        internal const string kSetting = "PRILALIX_FEEDBACK_SERVER";

        private static readonly object sync_ = new object();

        internal static LoopbackHttpServer.Reply Handle(HttpListenerRequest request, byte[] body)
        {
            if (LoopbackHttpServer.PathOf(request) != "/from_client") return new LoopbackHttpServer.Reply { Status = 404 };
            JsonObject feedback;
            try
            {
                feedback = JsonNode.Parse(body) as JsonObject;
            }
            catch (JsonException)
            {
                feedback = null;
            }
            if (feedback == null || feedback["action"]?.ToString() != "feedback" || string.IsNullOrEmpty(feedback["uid"]?.ToString()))
                return new LoopbackHttpServer.Reply { Status = 400 };
            lock (sync_)
            {
                string dir = ServiceServers.DataFolder("feedback");
                File.WriteAllBytes(Path.Combine(dir, (Directory.GetFiles(dir, "*.json").Length + 1) + ".json"), body);
            }
            return new LoopbackHttpServer.Reply { Body = Encoding.UTF8.GetBytes("stat ok"), ContentType = "text/plain; charset=utf-8" };
        }
    }
}
