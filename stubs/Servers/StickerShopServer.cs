// Stands in for the maker's sticker shop server (the ChartletShop addresses of the product URL file;
// the maker's server, which can't be had). It offers the made-up packs of stubs/Servers/Data/
// stickers.json, every picture the blank placeholder, and keeps which packs each user downloaded
// (servers/chartlet.json beside the engine log, read back at the start). Under "/chartlet":
//   POST ""                             one pack by the "name" of the encrypted body (StickerService.
//                                       RequestChartletInfoFromServer): {code, category}, encrypted
//   stickerlist?uid=&sid=&version=      every pack (StickerService.RequestChartletListFromServer):
//                                       {code, categorys}
//   banner?uid=&sid=&version=           {code, banners:[{link, stickerId, stickerDesc}]} for the packs
//                                       with a banner (StickerService.RemoteGetBanners)
//   neweststickertime?uid=&sid=&version= {code, timeTag}: the newest pack's timetag
//   notifyseverdownloadstatus?uid=&sid=&name=&version=   records that the user got the pack
//                                       (StickerService.NotifyDownloadSticker): {code}
//   POST mychartletrecord               the packs the user got (PurchaseRecordsVM): {code, categorys},
//                                       encrypted
//   GET packs/NAME/FILE                 the pack's pictures, and NAME.zip, its download in the form
//                                       StickerDetailControl unpacks (ZipUtil) and StickerService.
//                                       EnumRoamingStickerData reads: the stickers at the top,
//                                       thumbnail/NAME001@2x.png..., SmallIcon/NAME_s_{normal,pressed}@2x.png
// and, outside "/chartlet", "/yixinpublic/pr_6_NAME_FILE": the pack's picture FILE, the public address
// a sticker sent in chat or a Moment's emoticon carries (StickerService.QueryStickerUrl of "NAME/FILE").
// A pack's entry has the fields StickerInfoData reads. Star-coin packs (starinfo) are only had by
// redeeming star coins, which the star-coin stand-in refuses (nothing is bought here): their download
// is refused (403) and a download notice for one is answered 403; codes: 200, 401 not the signed-in
// session, 403, 404 no such pack.
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Text.Json;
using System.Text.Json.Nodes;

namespace nbiz.provider
{
    internal static class StickerShopServer
    {
        private const int kSuccess = 200;
        private const int kNotSignedIn = 401;
        private const int kForbidden = 403;
        private const int kNotExist = 404;

        internal sealed class StarInfo
        {
            public long Id;
            public int Price;
            public int LimitStarLevel;
        }

        internal sealed class Pack
        {
            public string Name, Title, Description, Author, Banner;
            public long Timetag;
            public int Count, StickerType, Type;
            public StarInfo Starinfo;
        }

        private sealed class Catalogue
        {
            public List<Pack> Packs;
        }

        private static readonly JsonSerializerOptions options_ = new JsonSerializerOptions { IncludeFields = true, PropertyNameCaseInsensitive = true };
        private static readonly object sync_ = new object();
        private static List<Pack> packs_ = new List<Pack>();
        // the packs each user got, in the order they got them
        private static Dictionary<string, List<string>> downloads_ = new Dictionary<string, List<string>>();

        private static string FilePath
        {
            get { return Path.Combine(ToolProvider.GetAppDataPath(), "servers", "chartlet.json"); }
        }

        /// <summary>Reads the packs offered and the downloads an earlier run kept.</summary>
        internal static void Load()
        {
            try
            {
                Catalogue catalogue = JsonSerializer.Deserialize<Catalogue>(File.ReadAllText(ProductServers.DataFile("stickers.json")), options_);
                lock (sync_) packs_ = catalogue?.Packs ?? new List<Pack>();
            }
            catch (Exception e) when (e is IOException || e is JsonException || e is UnauthorizedAccessException)
            {
                LogProvider.LogErr("sticker shop: no packs: " + e.Message);
            }
            try
            {
                if (!File.Exists(FilePath)) return;
                var kept = JsonSerializer.Deserialize<Dictionary<string, List<string>>>(File.ReadAllText(FilePath));
                if (kept != null) lock (sync_) downloads_ = kept;
            }
            catch (Exception e) when (e is IOException || e is JsonException || e is UnauthorizedAccessException)
            {
                LogProvider.LogErr("sticker shop: kept downloads not read: " + e.Message);
            }
        }

        /// <summary>Caller holds sync_.</summary>
        private static void Save()
        {
            try
            {
                Directory.CreateDirectory(Path.GetDirectoryName(FilePath));
                File.WriteAllText(FilePath + ".tmp", JsonSerializer.Serialize(downloads_));
                File.Move(FilePath + ".tmp", FilePath, true);
            }
            catch (Exception e) when (e is IOException || e is UnauthorizedAccessException)
            {
                LogProvider.LogErr("sticker shop: downloads not written: " + e.Message);
            }
        }

        /// <summary>The star-coin pack whose starinfo id is id (goods of the star-coin stand-in), or null.</summary>
        internal static Pack Goods(long id)
        {
            lock (sync_) return packs_.FirstOrDefault(p => p.Starinfo != null && p.Starinfo.Id == id);
        }

        /// <summary>Whether the user got the pack.</summary>
        internal static bool Has(string uid, Pack pack)
        {
            lock (sync_) return Got(uid).Contains(pack.Name);
        }

        /// <summary>The star-coin packs, for the star-coin page.</summary>
        internal static List<Pack> AllGoods()
        {
            lock (sync_) return packs_.Where(p => p.Starinfo != null).ToList();
        }

        internal static LoopbackHttpServer.Reply Handle(HttpListenerRequest request, byte[] body, string path)
        {
            var query = request.QueryString;
            if (path.StartsWith("packs/")) return PackFile(path.Substring("packs/".Length));
            if (path == string.Empty || path == "mychartletrecord")
            {
                JsonObject asked = ProductServers.SignedBody(body);
                if (asked == null) return new LoopbackHttpServer.Reply { Status = 401 };
                string uid = PrilalixCoreProvider.GetUid();
                if (path == "mychartletrecord")
                {
                    var got = new JsonArray();
                    lock (sync_)
                    {
                        foreach (Pack pack in Got(uid).Select(Find).Where(p => p != null)) got.Add(Describe(pack, uid));
                    }
                    return ProductServers.Encrypted(new JsonObject { ["code"] = kSuccess, ["categorys"] = got });
                }
                lock (sync_)
                {
                    Pack pack = Find(asked["name"]?.ToString());
                    return ProductServers.Encrypted(pack == null ? Code(kNotExist) : new JsonObject { ["code"] = kSuccess, ["category"] = Describe(pack, uid) });
                }
            }
            if (!ServiceServers.IsSession(query["uid"], query["sid"])) return ProductServers.Json(Code(kNotSignedIn));
            lock (sync_)
            {
                switch (path)
                {
                    case "stickerlist":
                        return ProductServers.Json(new JsonObject { ["code"] = kSuccess, ["categorys"] = new JsonArray(packs_.Select(p => (JsonNode)Describe(p, query["uid"])).ToArray()) });
                    case "banner":
                        var banners = packs_.Where(p => !string.IsNullOrEmpty(p.Banner)).Select(p => (JsonNode)new JsonObject
                        {
                            ["link"] = Prefix(p) + "banner.png",
                            ["stickerId"] = p.Name,
                            ["stickerDesc"] = p.Banner,
                        });
                        return ProductServers.Json(new JsonObject { ["code"] = kSuccess, ["banners"] = new JsonArray(banners.ToArray()) });
                    case "neweststickertime":
                        return ProductServers.Json(new JsonObject { ["code"] = kSuccess, ["timeTag"] = packs_.Count == 0 ? 0 : packs_.Max(p => p.Timetag) });
                    case "notifyseverdownloadstatus":
                        return ProductServers.Json(Code(Downloaded(query["uid"], query["name"])));
                }
            }
            return new LoopbackHttpServer.Reply { Status = 404 };
        }

        /// <summary>Caller holds sync_. Records that the user got a free pack.</summary>
        private static int Downloaded(string uid, string name)
        {
            Pack pack = Find(name);
            if (pack == null) return kNotExist;
            if (!Free(pack, uid)) return kForbidden;
            List<string> got;
            if (!downloads_.TryGetValue(uid, out got)) downloads_[uid] = got = new List<string>();
            if (!got.Contains(name))
            {
                got.Add(name);
                Save();
            }
            return kSuccess;
        }

        /// <summary>A pack the user may download: not a star-coin pack, or one they got.</summary>
        private static bool Free(Pack pack, string uid)
        {
            return pack.Starinfo == null || Got(uid).Contains(pack.Name);
        }

        /// <summary>Caller holds sync_.</summary>
        private static List<string> Got(string uid)
        {
            List<string> got;
            return uid != null && downloads_.TryGetValue(uid, out got) ? got : new List<string>();
        }

        /// <summary>Caller holds sync_.</summary>
        private static Pack Find(string name)
        {
            return packs_.FirstOrDefault(p => p.Name == name);
        }

        private static string Prefix(Pack p)
        {
            return ProductServers.ProductAddress + "chartlet/packs/" + p.Name + "/";
        }

        /// <summary>Caller holds sync_. The pack's entry as StickerInfoData reads it; its links are relative to "prefix".</summary>
        private static JsonObject Describe(Pack p, string uid)
        {
            var item = new JsonObject
            {
                ["name"] = p.Name,
                ["title"] = p.Title,
                ["description"] = p.Description,
                ["author"] = p.Author,
                ["timetag"] = p.Timetag,
                ["size"] = Zip(p).Length,
                ["count"] = p.Count,
                ["stickerType"] = p.StickerType,
                ["type"] = p.Type,
                ["state"] = (int)StickerShelfStatus.Online,
                ["dlCount"] = downloads_.Values.Count(got => got.Contains(p.Name)),
                ["prefix"] = Prefix(p),
                ["coverUrl"] = "cover.png",
                ["preview"] = "preview.png",
                ["bigIcon"] = "icon.png",
                ["iosUrl"] = p.Name + ".zip",
                ["androidUrl"] = p.Name + ".zip",
            };
            if (p.Starinfo != null)
            {
                item["starinfo"] = new JsonObject
                {
                    ["id"] = p.Starinfo.Id,
                    ["price"] = p.Starinfo.Price,
                    ["limitStarLevel"] = p.Starinfo.LimitStarLevel,
                    ["enable"] = true,
                    ["buy"] = Got(uid).Contains(p.Name),
                };
            }
            return item;
        }

        /// <summary>"NAME/FILE": one of the pack's pictures, or NAME.zip.</summary>
        private static LoopbackHttpServer.Reply PackFile(string path)
        {
            string[] parts = path.Split('/');
            Pack pack;
            lock (sync_) pack = parts.Length == 2 ? Find(parts[0]) : null;
            if (pack == null) return new LoopbackHttpServer.Reply { Status = 404 };
            string file = parts[1];
            if (file == pack.Name + ".zip")
            {
                bool free;
                lock (sync_) free = Free(pack, PrilalixCoreProvider.GetUid());
                return free ? new LoopbackHttpServer.Reply { Body = Zip(pack), ContentType = "application/zip" } : new LoopbackHttpServer.Reply { Status = 403 };
            }
            var pictures = new List<string> { "cover.png", "preview.png", "icon.png", "banner.png" };
            pictures.AddRange(Stickers(pack));
            pictures.AddRange(Stickers(pack).Select(s => "thumb_" + Path.GetFileNameWithoutExtension(s) + "@2x.png"));
            if (!pictures.Contains(file)) return new LoopbackHttpServer.Reply { Status = 404 };
            return new LoopbackHttpServer.Reply { Body = ProductServers.Picture(), ContentType = "image/png" };
        }

        /// <summary>"pr_6_NAME_FILE": the picture FILE of the pack NAME (PackFile), as a sticker's public address names it.</summary>
        internal static LoopbackHttpServer.Reply PublicPicture(string path)
        {
            const string prefix = "pr_6_";
            int split = path.IndexOf('_', prefix.Length);
            if (!path.StartsWith(prefix) || split < 0) return new LoopbackHttpServer.Reply { Status = 404 };
            return PackFile(path.Substring(prefix.Length, split - prefix.Length) + "/" + path.Substring(split + 1));
        }

        /// <summary>NAME001.png ... (StickerInfoData's names for the pack's stickers).</summary>
        private static IEnumerable<string> Stickers(Pack pack)
        {
            return Enumerable.Range(1, pack.Count).Select(i => pack.Name + i.ToString("000") + ".png");
        }

        /// <summary>The pack's download: its stickers, their keyboard cells and its logos.</summary>
        private static byte[] Zip(Pack pack)
        {
            byte[] picture = ProductServers.Picture();
            var names = Stickers(pack).ToList();
            names.AddRange(Stickers(pack).Select(s => "thumbnail/" + Path.GetFileNameWithoutExtension(s) + "@2x.png"));
            names.Add("SmallIcon/" + pack.Name + "_s_normal@2x.png");
            names.Add("SmallIcon/" + pack.Name + "_s_pressed@2x.png");
            using (var ms = new MemoryStream())
            {
                using (var zip = new ZipArchive(ms, ZipArchiveMode.Create, true))
                {
                    foreach (string name in names)
                    {
                        using (Stream entry = zip.CreateEntry(name).Open()) entry.Write(picture, 0, picture.Length);
                    }
                }
                return ms.ToArray();
            }
        }

        private static JsonObject Code(int code)
        {
            return new JsonObject { ["code"] = code };
        }
    }
}
