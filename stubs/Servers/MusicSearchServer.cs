// Stands in for the outside cloud music search that MusicSearchControl asks (a public service this
// machine can't reach): a small catalogue of made-up tracks (stubs/Servers/Data/music.json: title,
// artist, album). Its address is the setting PRILALIX_MUSIC_SEARCH (ProductServers fills it).
//   "/search/get?s=K&limit=L&offset=O"  the tracks whose title, artist or album holds K (any case), in
//                                       catalogue order, L from O on: {code, result:{songCount, songs:
//                                       [{id, name, artists:[{id, name, picUrl}], album:{id, name,
//                                       picUrl}, audio}]}}; none: songCount 0 and no songs
//   "/picture/album/ID.png", "/picture/artist/ID.png"   the blank placeholder picture
//   "/audio/ID.wav"                     the track's audio: a short silence (silence.wav)
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text.Json;
using System.Text.Json.Nodes;

namespace nbiz.provider
{
    internal static class MusicSearchServer
    {
        private const int kSuccess = 200;

        private sealed class Named
        {
            public long Id;
            public string Name;
        }

        private sealed class Track
        {
            public long Id;
            public string Name;
            public Named Artist, Album;
        }

        private sealed class Catalogue
        {
            public List<Track> Tracks;
        }

        private static List<Track> tracks_ = new List<Track>();

        /// <summary>Reads the catalogue.</summary>
        internal static void Load()
        {
            try
            {
                var options = new JsonSerializerOptions { IncludeFields = true, PropertyNameCaseInsensitive = true };
                tracks_ = JsonSerializer.Deserialize<Catalogue>(File.ReadAllText(ProductServers.DataFile("music.json")), options)?.Tracks ?? new List<Track>();
            }
            catch (Exception e) when (e is IOException || e is JsonException || e is UnauthorizedAccessException)
            {
                LogProvider.LogErr("music search: no tracks: " + e.Message);
            }
        }

        internal static LoopbackHttpServer.Reply Handle(HttpListenerRequest request, byte[] body)
        {
            string path = LoopbackHttpServer.PathOf(request);
            if (path == "/search/get") return ProductServers.Json(Search(request.QueryString));
            string[] parts = path.Trim('/').Split('/');
            long id;
            if (parts.Length == 3 && parts[0] == "picture" && IdOf(parts[2], ".png", out id)
                && tracks_.Any(t => (parts[1] == "album" ? t.Album.Id : parts[1] == "artist" ? t.Artist.Id : -1) == id))
                return new LoopbackHttpServer.Reply { Body = ProductServers.Picture(), ContentType = "image/png" };
            if (parts.Length == 2 && parts[0] == "audio" && IdOf(parts[1], ".wav", out id) && tracks_.Any(t => t.Id == id))
                return new LoopbackHttpServer.Reply { Body = File.ReadAllBytes(ProductServers.DataFile("silence.wav")), ContentType = "audio/wav" };
            return new LoopbackHttpServer.Reply { Status = 404 };
        }

        /// <summary>"ID.ext" gives ID.</summary>
        private static bool IdOf(string file, string ext, out long id)
        {
            id = 0;
            return file.EndsWith(ext) && long.TryParse(file.Substring(0, file.Length - ext.Length), out id);
        }

        private static JsonObject Search(System.Collections.Specialized.NameValueCollection query)
        {
            string keyword = (query["s"] ?? string.Empty).Trim();
            List<Track> found = keyword.Length == 0 ? new List<Track>()
                : tracks_.Where(t => new[] { t.Name, t.Artist.Name, t.Album.Name }.Any(s => s.IndexOf(keyword, StringComparison.CurrentCultureIgnoreCase) >= 0)).ToList();
            string address = ProductServers.MusicAddress;
            var songs = new JsonArray();
            foreach (Track t in ProductServers.Page(found, query))
            {
                songs.Add(new JsonObject
                {
                    ["id"] = t.Id,
                    ["name"] = t.Name,
                    ["artists"] = new JsonArray(new JsonObject { ["id"] = t.Artist.Id, ["name"] = t.Artist.Name, ["picUrl"] = address + "picture/artist/" + t.Artist.Id + ".png" }),
                    ["album"] = new JsonObject { ["id"] = t.Album.Id, ["name"] = t.Album.Name, ["picUrl"] = address + "picture/album/" + t.Album.Id + ".png" },
                    ["audio"] = address + "audio/" + t.Id + ".wav",
                });
            }
            return new JsonObject { ["code"] = kSuccess, ["result"] = new JsonObject { ["songCount"] = found.Count, ["songs"] = songs } };
        }
    }
}
