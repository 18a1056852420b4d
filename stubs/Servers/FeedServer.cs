// Stands in for the service's feed server (SNS; the maker's server, which can't be had). Each request
// is a POST to "/<request name>" (addfeed2, getfeed2, addcomment2, ...) whose body is the request's
// JSON, DES-encrypted with the session key (ToolProvider.DESEncrypt; "12345678" when there is none).
// The answer is JSON with "code" (200, or the feed errors: 2 delete failed, 16 not there, 17 not
// signed in, 24 liked already, 25 comment not there, 30 may not comment, 1000 bad request) and the
// request's data, encrypted the same way; a body that doesn't decrypt is answered in plain text with
// HTTP 401. It keeps the feeds, comments, likes, block and black lists and each user's read marks, and
// computes each answer from them and the engine's friend lists: a user sees their own feeds and those
// of friends, unless they hid that friend's feeds (block) or the friend keeps them away (black). What it
// keeps is written as JSON to servers/sns.json beside the engine log after each change, and read back
// when the servers start (Load).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text.Json;
using System.Text.Json.Nodes;

namespace nbiz.provider
{
    /// <summary>
    /// Handle refuses anything but POST, decrypts the body, and reads uid and sid from its "head"
    /// object, or from the body itself when there is none. For a known session it runs Answer and
    /// then Save under the single lock sync_. Feeds and comments sit in sorted dictionaries keyed
    /// by ids from increasing counters, so key order is oldest first and Reverse gives newest
    /// first. Deleting only stamps DelTime, and Find, Visible and CommentsOf skip stamped entries.
    /// Lists creates a user's lists on first use, so even a read can add one. Save serializes
    /// everything and writes through a temporary file only when the text differs from saved_.
    /// </summary>
    internal static class FeedServer
    {
        internal const int kSuccess = 200;
        internal const int kDeleteFailed = 2;
        internal const int kNotExist = 16;
        internal const int kAuthFailed = 17;
        internal const int kDuplicatedComment = 24;
        internal const int kCommentNotExist = 25;
        internal const int kCommentForbidden = 30;
        internal const int kParamInvalid = 1000;

        private const int kTypeNormal = 0;
        private const int kTypeLike = 1;
        private const int kTypeAudio = 2;

        private sealed class Feed
        {
            public long Fid;
            public string Uid;
            public uint Time;
            public string Content;
            public int Shares;
            public HashSet<string> Readers = new HashSet<string>();
            public uint DelTime;
        }

        private sealed class Comment
        {
            public long Cid;
            public long Fid;
            public string Uid;
            public int Type;
            public string Content;
            public string ReplyTo;
            public uint Time;
            public uint DelTime;
        }

        private sealed class UserLists
        {
            public HashSet<string> Blocks = new HashSet<string>();
            public HashSet<string> Blacks = new HashSet<string>();
            public long FeedsSeen;
            public long NoticesSeen;
        }

        private static readonly object sync_ = new object();
        private static readonly SortedDictionary<long, Feed> feeds_ = new SortedDictionary<long, Feed>();
        private static readonly SortedDictionary<long, Comment> comments_ = new SortedDictionary<long, Comment>();
        private static readonly Dictionary<string, UserLists> lists_ = new Dictionary<string, UserLists>();
        private static long next_fid_ = 1;
        private static long next_cid_ = 1;

        private sealed class Kept
        {
            public List<Feed> Feeds;
            public List<Comment> Comments;
            public Dictionary<string, UserLists> Lists;
            public long NextFid, NextCid;
        }

        private static readonly JsonSerializerOptions options_ = new JsonSerializerOptions { IncludeFields = true };
        // what was last written (or read), so only a change is written
        private static string saved_;

        private static string FilePath
        {
            get { return Path.Combine(ToolProvider.GetAppDataPath(), "servers", "sns.json"); }
        }

        /// <summary>Reads back what an earlier run kept (nothing when there is no readable file).</summary>
        internal static void Load()
        {
            try
            {
                if (!File.Exists(FilePath)) return;
                string json = File.ReadAllText(FilePath);
                Kept kept = JsonSerializer.Deserialize<Kept>(json, options_);
                if (kept == null) return;
                lock (sync_)
                {
                    foreach (Feed f in kept.Feeds ?? new List<Feed>()) feeds_[f.Fid] = f;
                    foreach (Comment c in kept.Comments ?? new List<Comment>()) comments_[c.Cid] = c;
                    foreach (var kv in kept.Lists ?? new Dictionary<string, UserLists>()) lists_[kv.Key] = kv.Value;
                    next_fid_ = Math.Max(next_fid_, kept.NextFid);
                    next_cid_ = Math.Max(next_cid_, kept.NextCid);
                    saved_ = json;
                }
            }
            catch (Exception e) when (e is IOException || e is JsonException || e is UnauthorizedAccessException)
            {
                LogProvider.LogErr("feed server: kept feeds not read: " + e.Message);
            }
        }

        /// <summary>Caller holds sync_. Writes what is kept when it changed; a failed write is logged and tried at the next request.</summary>
        private static void Save()
        {
            string json = JsonSerializer.Serialize(new Kept { Feeds = feeds_.Values.ToList(), Comments = comments_.Values.ToList(), Lists = lists_, NextFid = next_fid_, NextCid = next_cid_ }, options_);
            if (json == saved_) return;
            try
            {
                Directory.CreateDirectory(Path.GetDirectoryName(FilePath));
                File.WriteAllText(FilePath + ".tmp", json);
                File.Move(FilePath + ".tmp", FilePath, true);
                saved_ = json;
            }
            catch (Exception e) when (e is IOException || e is UnauthorizedAccessException)
            {
                LogProvider.LogErr("feed server: kept feeds not written: " + e.Message);
            }
        }

        internal static LoopbackHttpServer.Reply Handle(HttpListenerRequest request, byte[] body)
        {
            if (request.HttpMethod != "POST") return ProductServers.Json(Code(kParamInvalid), 405);
            JsonObject json = ProductServers.Decrypted(body);
            if (json == null) return ProductServers.Json(Code(kAuthFailed), 401);
            JsonObject head = json["head"] as JsonObject ?? json;
            string uid = Str(head, "uid");
            JsonObject answer;
            if (!ServiceServers.IsSession(uid, Str(head, "sid")))
            {
                answer = Code(kAuthFailed);
            }
            else
            {
                string name = LoopbackHttpServer.PathOf(request).Trim('/');
                lock (sync_)
                {
                    answer = Answer(name, uid, head, json);
                    Save();
                }
                if (answer == null) return ProductServers.Json(Code(kParamInvalid), 404);
            }
            return ProductServers.Encrypted(answer);
        }

        private static JsonObject Answer(string name, string uid, JsonObject head, JsonObject json)
        {
            switch (name)
            {
                case "addfeed2": return AddFeed(uid, head, json, 0);
                case "markshare2": return AddFeed(uid, head, json, Long(head, "fid"));
                case "getfeedcount2": return GetFeedCount(uid);
                case "getfeed2": return GetFeeds(uid, json);
                case "getfeedbyid2": return GetFeedsByIds(uid, Str(json, "ids"));
                case "deletefeed2": return DeleteFeed(uid, Long(json, "fid"));
                case "addcomment2": return AddComment(uid, head, Str(json, "comment"));
                case "getfeedcomment2": return GetFeedComments(uid, json);
                case "getcommentcount2": return GetNoticeCount(uid);
                case "getcomment2": return GetNotices(uid, json);
                case "delcomment2": return DeleteComment(uid, Long(json, "fid"), Long(json, "cid"), Bool(json, "iscomment"));
                case "getlike2": return GetMyLikes(uid, (uint)Long(json, "time"), (int)Long(json, "limit"));
                case "getimages2": return GetImages(uid, Str(json, "imageUid"));
                case "changeblock2": return SetList(Lists(uid).Blocks, Str(json, "followee"), Bool(json, "isblocked"));
                case "changeblack2": return SetList(Lists(uid).Blacks, Str(json, "follower"), Bool(json, "isblacked"));
                default: return null;
            }
        }

        // ---- feeds ----

        private static JsonObject AddFeed(string uid, JsonObject head, JsonObject json, long share_fid)
        {
            var content = json["feed"] as JsonObject;
            if (content == null || content.Count == 0) return Code(kParamInvalid);
            if (share_fid > 0)
            {
                Feed shared = Find(share_fid);
                if (shared == null || !CanSee(uid, shared.Uid)) return Code(kNotExist);
                shared.Shares++;
            }
            var feed = new Feed { Fid = next_fid_++, Uid = uid, Time = MsgLogProvider.Now(), Content = content.ToJsonString() };
            feeds_[feed.Fid] = feed;
            // The timeline's feeds newer than the newest one the poster holds come back with the answer.
            long recent = Long(head, "recentfid");
            int limit = (int)Long(head, "limit");
            var newer = recent <= 0 ? new List<Feed>()
                : Page(Visible(uid).Where(f => f.Fid > recent && f.Fid != feed.Fid), limit);
            var answer = Code(kSuccess);
            answer["fid"] = feed.Fid;
            answer["time"] = feed.Time;
            answer["content"] = JsonNode.Parse(feed.Content);
            answer["feeds"] = FeedsJson(newer, uid);
            return answer;
        }

        private static JsonObject GetFeedCount(string uid)
        {
            long seen = Lists(uid).FeedsSeen;
            var unread = Visible(uid).Where(f => f.Uid != uid && f.Fid > seen).ToList();
            var answer = Code(kSuccess);
            answer["count"] = unread.Count;
            answer["uid"] = unread.Count == 0 ? string.Empty : unread.Last().Uid;
            answer["ispa"] = false;
            return answer;
        }

        private static JsonObject GetFeeds(string uid, JsonObject json)
        {
            bool self = Bool(json, "self");
            string feed_uid = Str(json, "feedUid");
            long min_fid = Long(json, "minfid"), max_fid = Long(json, "maxfid");
            IEnumerable<Feed> feeds = Visible(uid).Where(f => !self || f.Uid == feed_uid);
            var page = Page(feeds.Where(f => (min_fid <= 0 || f.Fid > min_fid) && (max_fid <= 0 || f.Fid < max_fid)), (int)Long(json, "limit"));
            if (!self && max_fid <= 0 && page.Count > 0)
                Lists(uid).FeedsSeen = Math.Max(Lists(uid).FeedsSeen, page[0].Fid);
            foreach (Feed f in page)
                if (f.Uid != uid) f.Readers.Add(uid);
            var answer = Code(kSuccess);
            answer["feeds"] = FeedsJson(page, uid);
            return answer;
        }

        private static JsonObject GetFeedsByIds(string uid, string ids)
        {
            var found = new List<Feed>();
            foreach (string id in (ids ?? string.Empty).Split(','))
            {
                long fid;
                Feed feed = long.TryParse(id.Trim(), out fid) ? Find(fid) : null;
                if (feed != null && CanSee(uid, feed.Uid) && !found.Contains(feed)) found.Add(feed);
            }
            if (found.Count == 0) return Code(kNotExist);
            var answer = Code(kSuccess);
            answer["feeds"] = FeedsJson(found, uid);
            return answer;
        }

        private static JsonObject DeleteFeed(string uid, long fid)
        {
            Feed feed = Find(fid);
            if (feed == null) return Code(kNotExist);
            if (feed.Uid != uid) return Code(kDeleteFailed);
            feed.DelTime = MsgLogProvider.Now();
            var answer = Code(kSuccess);
            answer["deltime"] = feed.DelTime;
            return answer;
        }

        private static JsonObject GetImages(string uid, string image_uid)
        {
            var images = new JsonArray();
            foreach (Feed feed in Visible(uid).Where(f => f.Uid == image_uid).Reverse())
            {
                var list = (JsonNode.Parse(feed.Content) as JsonObject)?["images"] as JsonArray;
                if (list == null) continue;
                foreach (JsonNode image in list) images.Add(image?.DeepClone());
            }
            var answer = Code(kSuccess);
            answer["images"] = images;
            answer["black"] = Lists(uid).Blacks.Contains(image_uid);
            return answer;
        }

        // ---- comments and likes ----

        private static JsonObject AddComment(string uid, JsonObject head, string text)
        {
            Feed feed = Find(Long(head, "fid"));
            if (feed == null) return Code(kNotExist);
            if (!CanSee(uid, feed.Uid)) return Code(kCommentForbidden);
            int type = (int)Long(head, "type");
            string feed_uid = Str(head, "feedUid");
            if (!string.IsNullOrEmpty(feed_uid) && feed_uid != feed.Uid) return Code(kParamInvalid);
            if (type == kTypeLike)
            {
                if (comments_.Values.Any(c => c.Fid == feed.Fid && c.Uid == uid && c.Type == kTypeLike && c.DelTime == 0))
                    return Code(kDuplicatedComment);
                text = string.Empty;
            }
            else if (type != kTypeNormal && type != kTypeAudio || string.IsNullOrWhiteSpace(text))
            {
                return Code(kParamInvalid);
            }
            string reply_to = Str(head, "replyto");
            var comment = new Comment
            {
                Cid = next_cid_++,
                Fid = feed.Fid,
                Uid = uid,
                Type = type,
                Content = text,
                ReplyTo = string.IsNullOrEmpty(reply_to) || reply_to == "0" ? null : reply_to,
                Time = MsgLogProvider.Now(),
            };
            comments_[comment.Cid] = comment;
            var answer = Code(kSuccess);
            answer["id"] = comment.Cid;
            answer["time"] = comment.Time;
            answer["content"] = comment.Content;
            return answer;
        }

        private static JsonObject GetFeedComments(string uid, JsonObject json)
        {
            Feed feed = Find(Long(json, "fid"));
            if (feed == null || !CanSee(uid, feed.Uid)) return Code(kNotExist);
            bool likes = Long(json, "type") == kTypeLike;
            long recent = Long(json, "recentcid");
            var page = CommentsOf(feed, likes).Where(c => recent <= 0 || c.Cid < recent).ToList();
            int limit = (int)Long(json, "limit");
            if (limit > 0) page = page.Take(limit).ToList();
            var answer = Code(kSuccess);
            answer["comments"] = CommentsJson(page);
            return answer;
        }

        /// <summary>Comments and likes by others on the user's feeds, or answering the user.</summary>
        private static List<Comment> Notices(string uid)
        {
            return comments_.Values.Reverse()
                .Where(c => c.DelTime == 0 && c.Uid != uid && Find(c.Fid) != null && (Find(c.Fid).Uid == uid || c.ReplyTo == uid))
                .ToList();
        }

        private static JsonObject GetNoticeCount(string uid)
        {
            long seen = Lists(uid).NoticesSeen;
            var unread = Notices(uid).Where(c => c.Cid > seen).ToList();
            var answer = Code(kSuccess);
            answer["count"] = unread.Count;
            answer["uid"] = unread.Count == 0 ? string.Empty : unread[0].Uid;
            answer["ispa"] = false;
            return answer;
        }

        private static JsonObject GetNotices(string uid, JsonObject json)
        {
            long min_cid = Long(json, "mincid"), max_cid = Long(json, "maxcid");
            var page = Notices(uid).Where(c => (min_cid <= 0 || c.Cid > min_cid) && (max_cid <= 0 || c.Cid < max_cid)).ToList();
            int limit = (int)Long(json, "limit");
            if (limit > 0) page = page.Take(limit).ToList();
            if (max_cid <= 0 && page.Count > 0)
                Lists(uid).NoticesSeen = Math.Max(Lists(uid).NoticesSeen, page[0].Cid);
            var answer = Code(kSuccess);
            answer["comments"] = CommentsJson(page);
            return answer;
        }

        private static JsonObject DeleteComment(string uid, long fid, long cid, bool is_comment)
        {
            Comment comment;
            if (!comments_.TryGetValue(cid, out comment) || comment.Fid != fid || comment.DelTime != 0
                || (comment.Type == kTypeLike) == is_comment)
                return Code(kCommentNotExist);
            Feed feed = Find(fid);
            // A comment goes by its writer or the feed's owner; a like only by whoever gave it.
            bool may = comment.Uid == uid || (is_comment && feed != null && feed.Uid == uid);
            if (!may) return Code(kDeleteFailed);
            comment.DelTime = MsgLogProvider.Now();
            var answer = Code(kSuccess);
            answer["deltime"] = comment.DelTime;
            return answer;
        }

        private static JsonObject GetMyLikes(string uid, uint since, int limit)
        {
            var likes = comments_.Values.Reverse()
                .Where(c => c.Type == kTypeLike && c.Uid == uid && (since == 0 || c.Time >= since || c.DelTime >= since));
            if (limit > 0) likes = likes.Take(limit);
            var list = new JsonArray();
            foreach (Comment like in likes)
                list.Add(new JsonObject { ["fid"] = like.Fid, ["id"] = like.Cid, ["time"] = like.Time, ["deltime"] = like.DelTime });
            var answer = Code(kSuccess);
            answer["likes"] = list;
            return answer;
        }

        private static JsonObject SetList(HashSet<string> list, string uid, bool on)
        {
            if (string.IsNullOrEmpty(uid) || uid == "0") return Code(kParamInvalid);
            if (on) list.Add(uid);
            else list.Remove(uid);
            return Code(kSuccess);
        }

        // ---- who sees what ----

        /// <summary>True when viewer may see author's feeds.</summary>
        private static bool CanSee(string viewer, string author)
        {
            if (viewer == author) return true;
            EngineAccount v = EngineServer.FindByUid(viewer);
            if (v == null || !UsersProvider.IsMutualFriend(v, author)) return false;
            return !Lists(viewer).Blocks.Contains(author) && !Lists(author).Blacks.Contains(viewer);
        }

        /// <summary>The feeds viewer may see, oldest first.</summary>
        private static IEnumerable<Feed> Visible(string viewer)
        {
            return feeds_.Values.Where(f => f.DelTime == 0 && CanSee(viewer, f.Uid));
        }

        /// <summary>Newest first, at most limit (all when limit is 0).</summary>
        private static List<Feed> Page(IEnumerable<Feed> feeds, int limit)
        {
            var page = feeds.Reverse();
            return (limit > 0 ? page.Take(limit) : page).ToList();
        }

        private static Feed Find(long fid)
        {
            Feed feed;
            return feeds_.TryGetValue(fid, out feed) && feed.DelTime == 0 ? feed : null;
        }

        /// <summary>A feed's live comments (likes when likes is set), newest first.</summary>
        private static List<Comment> CommentsOf(Feed feed, bool likes)
        {
            return comments_.Values.Reverse()
                .Where(c => c.Fid == feed.Fid && c.DelTime == 0 && (c.Type == kTypeLike) == likes).ToList();
        }

        private static UserLists Lists(string uid)
        {
            UserLists lists;
            if (!lists_.TryGetValue(uid, out lists))
            {
                lists = new UserLists();
                lists_[uid] = lists;
            }
            return lists;
        }

        // ---- answers ----

        private static JsonArray FeedsJson(IEnumerable<Feed> feeds, string viewer)
        {
            var list = new JsonArray();
            foreach (Feed feed in feeds)
            {
                List<Comment> comments = CommentsOf(feed, false), likes = CommentsOf(feed, true);
                list.Add(new JsonObject
                {
                    ["fid"] = feed.Fid,
                    ["uid"] = feed.Uid,
                    ["utype"] = 0,
                    ["nick"] = UsersProvider.GetUserNickname(feed.Uid),
                    ["time"] = feed.Time,
                    ["content"] = feed.Content,
                    ["ccount"] = comments.Count,
                    ["lcount"] = likes.Count,
                    ["comments"] = CommentsJson(comments),
                    ["likes"] = CommentsJson(likes),
                    ["shares"] = feed.Shares,
                    ["reads"] = feed.Readers.Count,
                });
            }
            return list;
        }

        private static JsonArray CommentsJson(IEnumerable<Comment> comments)
        {
            var list = new JsonArray();
            foreach (Comment c in comments)
            {
                var item = new JsonObject
                {
                    ["id"] = c.Cid,
                    ["fid"] = c.Fid,
                    ["uid"] = c.Uid,
                    ["utype"] = 0,
                    ["nick"] = UsersProvider.GetUserNickname(c.Uid),
                    ["time"] = c.Time,
                    ["type"] = c.Type,
                };
                if (c.Type == kTypeAudio) item["audio"] = ParseOrNull(c.Content);
                else item["content"] = c.Content;
                if (c.ReplyTo != null)
                {
                    item["replyto"] = c.ReplyTo;
                    item["replyutype"] = 0;
                    item["replynick"] = UsersProvider.GetUserNickname(c.ReplyTo);
                }
                list.Add(item);
            }
            return list;
        }

        private static JsonNode ParseOrNull(string text)
        {
            try { return JsonNode.Parse(text) as JsonObject; }
            catch (Exception) { return null; }
        }

        private static JsonObject Code(int code)
        {
            return new JsonObject { ["code"] = code };
        }

        // ---- request fields (numbers may come as text and the other way round) ----

        private static string Str(JsonObject json, string key)
        {
            JsonNode node = json == null ? null : json[key];
            if (node == null) return null;
            return node is JsonValue v && v.TryGetValue(out string s) ? s : node.ToJsonString().Trim('"');
        }

        private static long Long(JsonObject json, string key)
        {
            long value;
            return long.TryParse(Str(json, key), out value) ? value : 0;
        }

        private static bool Bool(JsonObject json, string key)
        {
            bool value;
            return bool.TryParse(Str(json, key), out value) && value;
        }
    }
}
