// Stands in for the maker's product web server (the sticker shop, star coins, call pages and update
// check that 002's Resources/PrilalixProductUrl.xml names) and for the outside cloud music search,
// which can't be had: ServiceServers.Start starts them with the others, each a LoopbackHttpServer on
// 127.0.0.1 at a free port, and fills the settings the app reads their addresses from:
//   PRILALIX_PRODUCT_SERVER   the product server's "http://127.0.0.1:PORT/" (the product URL file's
//                             addresses begin with it; ServiceAddressReader expands it)
//   PRILALIX_MUSIC_SEARCH     the music search's "http://127.0.0.1:PORT/" (MusicSearchControl)
// The product server hands "/chartlet/..." to StickerShopServer, "/starcoin/..." to StarCoinServer,
// "/call/..." to CallPageServer and "/update/..." to UpdateServer; "/yixinpublic/..." (a sent sticker's
// public picture, StickerService.QueryStickerUrl) to StickerShopServer. Their made-up content (sticker
// packs, tracks) is read from the data files in stubs/Servers/Data, which ship beside the app.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.Json.Nodes;

namespace nbiz.provider
{
    internal static class ProductServers
    {
        internal const string kProductServerSetting = "PRILALIX_PRODUCT_SERVER";
        internal const string kMusicSearchSetting = "PRILALIX_MUSIC_SEARCH";

        private static LoopbackHttpServer product_server_;
        private static LoopbackHttpServer music_server_;

        /// <summary>Starts the two servers and fills the address settings (ServiceServers.Start calls it once).</summary>
        internal static void Start()
        {
            StickerShopServer.Load();
            MusicSearchServer.Load();
            product_server_ = new LoopbackHttpServer("product server", Handle);
            product_server_.Start();
            music_server_ = new LoopbackHttpServer("music search", MusicSearchServer.Handle);
            music_server_.Start();
            Environment.SetEnvironmentVariable(kProductServerSetting, product_server_.Address);
            Environment.SetEnvironmentVariable(kMusicSearchSetting, music_server_.Address);
        }

        /// <summary>The product server's address, "" before the engine starts.</summary>
        internal static string ProductAddress
        {
            get { return product_server_ == null ? string.Empty : product_server_.Address; }
        }

        /// <summary>The music search's address, "" before the engine starts.</summary>
        internal static string MusicAddress
        {
            get { return music_server_ == null ? string.Empty : music_server_.Address; }
        }

        private static LoopbackHttpServer.Reply Handle(HttpListenerRequest request, byte[] body)
        {
            string path = LoopbackHttpServer.PathOf(request);
            string[] parts = path.Trim('/').Split(new[] { '/' }, 2);
            string rest = parts.Length > 1 ? parts[1] : string.Empty;
            switch (parts[0])
            {
                case "chartlet": return StickerShopServer.Handle(request, body, rest);
                case "starcoin": return StarCoinServer.Handle(request, body, rest);
                case "call": return CallPageServer.Handle(rest);
                case "update": return UpdateServer.Handle(rest);
                case "yixinpublic": return StickerShopServer.PublicPicture(rest);
                default: return new LoopbackHttpServer.Reply { Status = 404 };
            }
        }

        // ---- shared by the product servers and the service's servers (FileServer, FeedServer, PublicAccountServer) ----

        /// <summary>A data file of stubs/Servers/Data as shipped beside the app.</summary>
        internal static string DataFile(string name)
        {
            return Path.Combine(AppContext.BaseDirectory, "stubs", "Servers", "Data", name);
        }

        /// <summary>The blank placeholder picture every served picture is.</summary>
        internal static byte[] Picture()
        {
            return File.ReadAllBytes(DataFile("blank.png"));
        }

        /// <summary>The key the client encrypts its requests with: the session key, "12345678" without one (SnsHelper.DesKey).</summary>
        private static string Key()
        {
            string key = PrilalixCoreProvider.GetSessionKey();
            return string.IsNullOrWhiteSpace(key) ? "12345678" : key;
        }

        /// <summary>
        /// The JSON object of a body the client DES-encrypted with its session key
        /// (YxWebClientHelper.YxWebRequest), or null when it is not the signed-in user's: it does not
        /// decrypt with the engine's session key, or its "uid" is not the signed-in user.
        /// </summary>
        internal static JsonObject SignedBody(byte[] body)
        {
            JsonObject json = Decrypted(body);
            string uid = PrilalixCoreProvider.GetUid();
            if (json == null || string.IsNullOrEmpty(uid)) return null;
            return json["uid"] == null || json["uid"].ToString() == uid ? json : null;
        }

        /// <summary>The JSON object of a body DES-encrypted with the session key (SnsProtocol, YxWebRequest), or null when it doesn't decrypt to one.</summary>
        internal static JsonObject Decrypted(byte[] body)
        {
            try
            {
                return JsonNode.Parse(ToolProvider.DESDecrypt(body.ToList(), Key())) as JsonObject;
            }
            catch (Exception)
            {
                return null;
            }
        }

        internal static LoopbackHttpServer.Reply Json(JsonObject answer, int status = 200)
        {
            return new LoopbackHttpServer.Reply { Status = status, Body = Encoding.UTF8.GetBytes(answer.ToJsonString()), ContentType = "application/json; charset=utf-8" };
        }

        /// <summary>limit items from offset on (the query's "limit" and "offset"; all when limit is 0).</summary>
        internal static List<T> Page<T>(IEnumerable<T> items, NameValueCollection query)
        {
            int limit, offset;
            int.TryParse(query["limit"], out limit);
            int.TryParse(query["offset"], out offset);
            IEnumerable<T> page = items.Skip(Math.Max(offset, 0));
            return (limit > 0 ? page.Take(limit) : page).ToList();
        }

        /// <summary>The answer DES-encrypted with the session key, as the client decrypts it.</summary>
        internal static LoopbackHttpServer.Reply Encrypted(JsonObject answer)
        {
            return new LoopbackHttpServer.Reply { Body = ToolProvider.DESEncrypt(answer.ToJsonString(), Key()).ToArray() };
        }

        internal static LoopbackHttpServer.Reply Html(int status, string title, string content)
        {
            string page = "<!DOCTYPE html><html><head><meta charset=\"utf-8\"/><meta name=\"viewport\" content=\"width=device-width\"/><title>"
                + WebUtility.HtmlEncode(title) + "</title></head><body><h1>" + WebUtility.HtmlEncode(title) + "</h1>" + content + "</body></html>";
            return new LoopbackHttpServer.Reply { Status = status, Body = Encoding.UTF8.GetBytes(page), ContentType = "text/html; charset=utf-8" };
        }
    }
}
