// Stands in for the service's file servers (NOS upload and download; the maker's servers, which can't
// be had). Upload: "/nos/upload?uid=&sid=" takes a whole file in one POST; "/nos/cacheUpload?uid=&sid=
// &offset=&complete=&md5=[&bucketKey=&objectKey=]" takes a file in pieces, each at the offset the last
// answer gave, and checks the joined bytes against the md5 when the last piece ("complete=true")
// arrives; "/nos/breakquery?uid=&sid=&md5=" tells how far an upload got. Answers are JSON with
// "bucket", "object", "offset" (and "etag", "dup", "isdup"), or "error". Download: GET "/bucket/object"
// gives the stored bytes, from a "Range: bytes=N-" offset when asked. Files are kept by their MD5 in
// the servers' data folder.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Text.Json.Nodes;

namespace nbiz.provider
{
    internal static class FileServer
    {
        internal const string kBucket = "nos";

        private sealed class PendingUpload
        {
            public MemoryStream Bytes = new MemoryStream();
            public string ContentType;
        }

        private static readonly object sync_ = new object();
        // Unfinished piecewise uploads by uploader and md5.
        private static readonly Dictionary<string, PendingUpload> pending_ = new Dictionary<string, PendingUpload>();

        internal static LoopbackHttpServer.Reply Handle(HttpListenerRequest request, byte[] body)
        {
            string path = LoopbackHttpServer.PathOf(request);
            var query = request.QueryString;
            if (request.HttpMethod == "POST" && path == "/nos/upload")
                return Upload(query["uid"], query["sid"], body, request.ContentType);
            if (request.HttpMethod == "POST" && path == "/nos/cacheUpload")
                return CacheUpload(query["uid"], query["sid"], query["offset"], query["complete"], query["md5"], body, request.ContentType);
            if (request.HttpMethod == "GET" && path == "/nos/breakquery")
                return BreakQuery(query["uid"], query["sid"], query["md5"]);
            if (request.HttpMethod == "GET")
                return Download(path, request.Headers["Range"]);
            return new LoopbackHttpServer.Reply { Status = 404 };
        }

        private static LoopbackHttpServer.Reply Upload(string uid, string sid, byte[] body, string content_type)
        {
            if (!ServiceServers.IsSession(uid, sid)) return Error("invalid session", 403);
            if (body.Length == 0) return Error("empty file", 400);
            string md5 = Md5(body);
            bool dup = File.Exists(FilePath(md5));
            if (!dup) Store(md5, body, content_type);
            var answer = Stored(md5);
            answer["etag"] = md5;
            answer["dup"] = dup;
            return ProductServers.Json(answer);
        }

        private static LoopbackHttpServer.Reply CacheUpload(string uid, string sid, string offset_text, string complete_text, string md5,
            byte[] body, string content_type)
        {
            if (!ServiceServers.IsSession(uid, sid)) return Error("invalid session", 403);
            long offset;
            if (string.IsNullOrEmpty(md5) || !long.TryParse(offset_text, out offset) || offset < 0) return Error("bad parameters", 400);
            md5 = md5.ToLowerInvariant();
            // A file the server already holds needs no bytes.
            if (File.Exists(FilePath(md5)))
            {
                lock (sync_) pending_.Remove(PendingKey(uid, md5));
                var dup = Stored(md5);
                dup["dup"] = true;
                return ProductServers.Json(dup);
            }
            bool complete = string.Equals(complete_text, "true", StringComparison.OrdinalIgnoreCase);
            byte[] whole = null;
            string type = null;
            lock (sync_)
            {
                PendingUpload upload;
                if (!pending_.TryGetValue(PendingKey(uid, md5), out upload))
                {
                    upload = new PendingUpload();
                    pending_[PendingKey(uid, md5)] = upload;
                }
                if (offset != upload.Bytes.Length)
                {
                    var wrong = new JsonObject { ["error"] = "offset mismatch", ["offset"] = upload.Bytes.Length };
                    return ProductServers.Json(wrong);
                }
                upload.Bytes.Write(body, 0, body.Length);
                upload.ContentType = upload.ContentType ?? content_type;
                if (!complete)
                {
                    var answer = new JsonObject { ["offset"] = upload.Bytes.Length, ["bucket"] = kBucket, ["object"] = md5 };
                    return ProductServers.Json(answer);
                }
                pending_.Remove(PendingKey(uid, md5));
                whole = upload.Bytes.ToArray();
                type = upload.ContentType;
            }
            // The joined pieces must be the file the uploader named; otherwise it starts again.
            if (Md5(whole) != md5) return Error("md5 mismatch", 200);
            Store(md5, whole, type);
            var done = Stored(md5);
            done["etag"] = md5;
            return ProductServers.Json(done);
        }

        private static LoopbackHttpServer.Reply BreakQuery(string uid, string sid, string md5)
        {
            if (!ServiceServers.IsSession(uid, sid)) return Error("invalid session", 403);
            if (string.IsNullOrEmpty(md5)) return Error("bad parameters", 400);
            md5 = md5.ToLowerInvariant();
            if (File.Exists(FilePath(md5)))
            {
                var dup = Stored(md5);
                dup["isdup"] = true;
                return ProductServers.Json(dup);
            }
            long offset = 0;
            lock (sync_)
            {
                PendingUpload upload;
                if (pending_.TryGetValue(PendingKey(uid, md5), out upload)) offset = upload.Bytes.Length;
            }
            return ProductServers.Json(new JsonObject { ["offset"] = offset, ["bucket"] = kBucket, ["object"] = md5, ["isdup"] = false });
        }

        private static LoopbackHttpServer.Reply Download(string path, string range)
        {
            string[] parts = path.Trim('/').Split('/');
            if (parts.Length != 2 || parts[0] != kBucket || !IsMd5(parts[1])) return new LoopbackHttpServer.Reply { Status = 404 };
            string file = FilePath(parts[1]);
            if (!File.Exists(file)) return new LoopbackHttpServer.Reply { Status = 404 };
            byte[] bytes = File.ReadAllBytes(file);
            string type_file = file + ".type";
            string type = File.Exists(type_file) ? File.ReadAllText(type_file) : "application/octet-stream";
            long from = 0;
            if (!string.IsNullOrEmpty(range) && range.StartsWith("bytes=") && range.EndsWith("-")
                && long.TryParse(range.Substring(6, range.Length - 7), out from) && from > 0)
            {
                if (from >= bytes.Length)
                    return new LoopbackHttpServer.Reply { Status = 416, ContentRange = "bytes */" + bytes.Length };
                return new LoopbackHttpServer.Reply
                {
                    Status = 206,
                    Body = bytes.Skip((int)from).ToArray(),
                    ContentType = type,
                    ContentRange = string.Format("bytes {0}-{1}/{2}", from, bytes.Length - 1, bytes.Length),
                };
            }
            return new LoopbackHttpServer.Reply { Body = bytes, ContentType = type };
        }

        private static void Store(string md5, byte[] bytes, string content_type)
        {
            string file = FilePath(md5);
            File.WriteAllBytes(file + ".part", bytes);
            File.Move(file + ".part", file, true);
            File.WriteAllText(file + ".type", string.IsNullOrEmpty(content_type) ? "application/octet-stream" : content_type.Split(';')[0].Trim());
        }

        private static JsonObject Stored(string md5)
        {
            long size = new FileInfo(FilePath(md5)).Length;
            return new JsonObject { ["bucket"] = kBucket, ["object"] = md5, ["offset"] = size };
        }

        private static string FilePath(string md5)
        {
            return Path.Combine(ServiceServers.DataFolder("nos"), md5);
        }

        private static string PendingKey(string uid, string md5)
        {
            return uid + "/" + md5;
        }

        private static bool IsMd5(string text)
        {
            return text.Length == 32 && text.All(c => (c >= '0' && c <= '9') || (c >= 'a' && c <= 'f'));
        }

        private static string Md5(byte[] bytes)
        {
            using (var md5 = MD5.Create())
                return string.Concat(md5.ComputeHash(bytes).Select(b => b.ToString("x2")));
        }

        private static LoopbackHttpServer.Reply Error(string error, int status)
        {
            return ProductServers.Json(new JsonObject { ["error"] = error }, status);
        }
    }
}
