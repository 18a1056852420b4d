/*
 * Static helpers that sit between UI code and the SnsService from the data center: they post and
 * remove feeds, comments and likes, page through feeds and notices, and keep the service's
 * in-memory DataSet (feed, like, snser and feed-collection dictionaries) in step with server
 * results. The extension methods at the top merge fetched comment pages into cached lists by a
 * cursor rule: all-zero bounds replace the list, a zero max prepends a newer page, and a zero min
 * appends an older one. A feed post is stored as a draft before upload, and the draft is dropped
 * only after a successful result. Like state is mirrored in SnsFeedLikeDictionry keyed by feed id,
 * and AddComment, RemoveComment, GetMyLikes and LoadLocalLikes all write to it.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using System.Collections.Generic;
using nbiz.provider;
using prilalix.Data;
using prilalix.Common.Utilities;
using prilalix.Service.Sns;
using prilalix.Service.Sns.Protocol;
using DC = prilalix.Service.DataCenter;

namespace prilalix.Service.Helpers
{
    public static partial class SnsHelper
    {
        #region extension for Data

        /// <summary>
        /// 过滤与添加评论
        /// </summary>
        /// <param name="Data.SnsFeedCommentCollection comments"></param>
        /// <param name="IList<Data.SnsFeedComment> list_comments"></param>
        /// <param name="long min_fid"></param>
        /// <param name="int min_time"></param>
        /// <param name="long max_fid"></param>
        /// <param name="int max_time"></param>
        public static void RevertFeedComments(this Data.SnsFeedCommentCollection comments, IList<Data.SnsFeedComment> list_comments,
            long min_fid, int min_time, long max_fid, int max_time)
        {
            // A null target collection makes the whole call a no-op, even when list_comments holds
            // items.
            if (comments == null) return;
            // All four bounds zero is the full-refresh case: the cached list is emptied and
            // refilled in server order. A null list_comments here still clears the cache.
            if (max_time == 0 && max_fid == 0 && min_time == 0 && min_fid == 0)
            {
                // The Count field is not touched anywhere in this method, so it keeps whatever
                // value it had before the merge.
                comments.Comments.Clear();
                if (list_comments != null)
                {
                    foreach (var comment in list_comments)
                    {
                        comments.Comments.Add(comment);
                    }
                }
            }
            else if (list_comments != null && list_comments.Count > 0)
            {
                // Zero max with a non-zero min means a page newer than the cached head. Inserting
                // the reversed page at index 0 keeps its order: for cached [C,D] and page [A,B], B
                // is inserted first, giving [B,C,D], and then A, giving [A,B,C,D].
                if (max_fid == 0 && max_time == 0)
                {
                    foreach (var comment in list_comments.Reverse())
                    {
                        comments.Comments.Insert(0, comment);
                    }
                }
                else if (min_fid == 0 && min_time == 0)
                {
                    // Zero min with a non-zero max means an older page, so it goes after the
                    // cached tail. When both min and max are non-zero, neither branch runs and
                    // nothing is merged.
                    foreach (var comment in list_comments)
                    {
                        comments.Comments.Add(comment);
                    }
                }
            }
        }

        /// <summary>
        /// 过滤与添加评论
        /// </summary>
        /// <param name="IList<Data.SnsComment> comments"></param>
        /// <param name="IList<Data.SnsComment> list_comments"></param>
        /// <param name="long min_cid"></param>
        /// <param name="int min_time"></param>
        /// <param name="long max_cid"></param>
        /// <param name="int max_time"></param>
        public static void RevertSnsComments(this IList<Data.SnsComment> comments, IList<Data.SnsComment> list_comments,
            long min_cid, int min_time, long max_cid, int max_time)
        {
            // Uses the same cursor rule as RevertFeedComments, but works directly on a plain list
            // of notice comments. RefreshSnsComments, LoadSnsOldComments and LoadSnsComments are
            // its callers.
            if (comments == null) return;
            if (max_time == 0 && max_cid == 0 && min_time == 0 && min_cid == 0)
            {
                comments.Clear();
                if (list_comments != null)
                {
                    foreach (var comment in list_comments)
                    {
                        comments.Add(comment);
                    }
                }
            }
            else if (list_comments != null && list_comments.Count > 0)
            {
                // Prepending in reverse keeps the fetched page in its original order at the front
                // of the list.
                if (max_cid == 0 && max_time == 0)
                {
                    foreach (var comment in list_comments.Reverse())
                    {
                        comments.Insert(0, comment);
                    }
                }
                else if (min_cid == 0 && min_time == 0)
                {
                    // Used by LoadSnsOldComments, which always passes a non-zero max_time so that
                    // an older page lands here instead of in the full-replace branch.
                    foreach (var comment in list_comments)
                    {
                        comments.Add(comment);
                    }
                }
            }
        }

        /// <summary>
        /// 移除Feed
        /// </summary>
        /// <param name="feeds"></param>
        /// <param name="fid"></param>
        public static void RemoveFeed(this Data.FeedCollection feeds, long fid)
        {
            // Removes only the first feed whose Fid matches; a missing fid is ignored.
            if (feeds == null) return;
            var feed = feeds.FirstOrDefault(c => c.Fid == fid);
            if (feed != null)
                feeds.Remove(feed);
        }
        /// <summary>
        /// 添加Feed评论
        /// </summary>
        /// <param name="feed"></param>
        /// <param name="feed_comment"></param>
        public static void AddComment(this Data.SnsFeed feed, Data.SnsFeedComment feed_comment)
        {
            // A like and a text comment are both SnsFeedComment objects. FeedCommentType decides
            // whether the item goes into feed.Likes or feed.Comments.
            if (feed == null || feed_comment == null) return;
            if (feed_comment.FeedCommentType == Data.FeedCommentType.kCommentTypeLike)
            {
                // Creates the collection on first use. Count is incremented by hand because the
                // collection does not derive it from the list.
                var value = feed.Likes != null ? feed.Likes : new Data.SnsFeedCommentCollection();
                value.Comments.Add(feed_comment);
                value.Count++;
                feed.Likes = value;
                // Records the like's cid under the feed id with Invalid=false, so later GetMyLikes
                // results do not overwrite it.
                SetFeedLike(feed_comment.Fid, feed_comment.Cid, false);
                feed.IsMyLike = true;
            }
            else
            {
                var value = feed.Comments != null ? feed.Comments : new Data.SnsFeedCommentCollection();
                value.Comments.Add(feed_comment);
                value.Count++;
                feed.Comments = value;
            }
        }
        /// <summary>
        /// 移除Feed评论
        /// </summary>
        /// <param name="feed"></param>
        /// <param name="cid"></param>
        /// <param name="is_comment"></param>
        public static void RemoveComment(this Data.SnsFeed feed, long cid, bool is_comment)
        {
            if (feed == null) return;
            // is_comment=false selects the likes collection. Count drops only when Remove actually
            // found the item, so repeated calls for the same cid cannot push it below the real
            // list size.
            if (!is_comment)
            {
                if (feed.Likes == null) return;
                var value = feed.Likes;
                var feed_comment = value.Comments.FirstOrDefault(c => c.Cid == cid);
                if (feed_comment == null) return;
                if (value.Comments.Remove(feed_comment)) value.Count--;
                feed.Likes = value;
                // Like-dictionary state and IsMyLike are reset only when the removed like belongs
                // to the current user. Removing someone else's like leaves both as they were.
                if (UsersHelper.IsSelf(feed_comment.Snser.Uid))
                {
                    SetFeedLike(feed_comment.Fid, feed_comment.Cid, true);
                    feed.IsMyLike = false;
                }
            }
            else
            {
                if (feed.Comments == null) return;
                var value = feed.Comments;
                var feed_comment = value.Comments.FirstOrDefault(c => c.Cid == cid);
                if (feed_comment == null) return;
                if (value.Comments.Remove(feed_comment)) value.Count--;
                feed.Comments = value;
            }
        }

        /// <summary>
        /// Returns null when the service or its like dictionary is missing. Otherwise it returns
        /// the updated or newly created entry, or null when nothing exists and invalid is true.
        /// </summary>
        public static Data.SnsFeedLike SetFeedLike(long fid, long cid, bool invalid)
        {
            var sns = DC.GetService<SnsService>();
            if (sns == null || sns.DataSet.SnsFeedLikeDictionry == null)
                return null;
            var like = GetLike(fid);
            // An existing entry is updated in place, whether it is being re-validated or
            // invalidated, so the same object stays in the dictionary.
            if (like != null)
            {
                like.Cid = cid;
                like.Invalid = invalid;
            }
            else if (!invalid)
            {
                like = new SnsFeedLike { Fid = fid, Cid = cid, Invalid = invalid };
                sns.DataSet.SnsFeedLikeDictionry[fid] = like;
            }
            return like;
        }

        /// <summary>
        /// Returns the cached Snser for the (uid, type) pair and creates and caches one on a miss.
        /// Nick is applied only on creation, so an existing entry keeps its old nick.
        /// </summary>
        public static Data.Snser CreateSnser(string uid, Data.SnserType type = Data.SnserType.kSNSerTYpeUser, string nick = null, string icon = null)
        {
            if (string.IsNullOrWhiteSpace(uid)) return null;
            // A uid of "0" with the user type maps to the shared kSnserZero constant and never
            // creates a cache entry. IsSnserZero tests for the same pair.
            if (uid == "0" && type == Data.SnserType.kSNSerTYpeUser) return Data.Constant.kSnserZero;
            var sns = DC.GetService<SnsService>();
            if (sns == null) return null;
            // The cache key is the sid built by Data.Snser.CreateSid from uid and type, so the
            // same uid under two types yields two separate Snser objects.
            var value = sns.DataSet.SnserCollection.TryGetValue(Data.Snser.CreateSid(uid, type));
            if (value == null)
            {
                value = new Data.Snser() { Uid = uid, SnserType = type, Nick = nick };
                UsersHelper.CreateUserInfo(value);
                sns.DataSet.SnserCollection[value.Sid] = value;
            }
            return value;
        }

        /// <summary>
        /// Looks up the feed list kept for one snser sid. When the sid is missing, it creates and
        /// stores an empty collection only if auto_create is set; otherwise it returns null.
        /// </summary>
        public static Data.FeedCollection GetFeedCollection(string snser_sid, bool auto_create)
        {
            var sns = DC.GetService<SnsService>();
            if (sns == null) return null;
            var value = sns.DataSet.FeedDictionary.TryGetValue(snser_sid);
            if (value == null)
            {
                if (auto_create)
                {
                    value = new FeedCollection();
                    sns.DataSet.FeedDictionary[snser_sid] = value;
                }
            }
            return value;
        }

        public static bool IsSnserZero(string uid, Data.SnserType type)
        {
            return type == Data.Constant.kSnserZero.SnserType && uid == Data.Constant.kSnserZero.Uid;
        }

        public static bool IsSelf(string uid, Data.SnserType type)
        {
            // Only the user type can be the current account. Other snser types with the same uid
            // string return false.
            return type == Data.SnserType.kSNSerTYpeUser && uid == PrilalixCoreProvider.GetUid();
        }

        /// <summary>
        /// 匹配SnsFeed
        /// </summary>
        /// <param name="IList<Data.SnsFeed> feeds"></param>
        /// <returns>匹配的SnsFeed数组</returns>
        public static List<Data.SnsFeed> MatchFeed(this IList<Data.SnsFeed> feeds)
        {
            // Maps each incoming feed to one shared instance per Fid, so every view holds the same
            // object. Unknown feeds are stored as they are, and known ones have Clone(feed) called
            // on the cached instance.
            if (feeds == null) return null;
            var sns = DC.GetService<SnsService>();
            if (sns == null) return null;
            var list = new List<Data.SnsFeed>();
            foreach (var feed in feeds)
            {
                var value = GetFeed(feed.Fid);
                if (value == null)
                {
                    value = feed;
                    sns.DataSet.SnsFeedDictionary[feed.Fid] = feed;
                }
                else
                {
                    value.Clone(feed);
                }
                // The returned list keeps the input order and may contain the same instance twice
                // when the input repeats a Fid.
                list.Add(value);
            }
            return list;
        }

        #endregion

        #region helper for load

        /// <summary>
        /// 检测 SNS 数据
        /// </summary>
        public static void CheckSNS()
        {
            // Both tasks are started but not awaited, so CheckSNS returns before the unread check
            // or the likes fetch completes. StartCommentsDraft runs right away.
            CheckUnreadFeeds().ConfigureAwait(true);
            GetMyLikes().ConfigureAwait(true);
            StartCommentsDraft();
        }

        /// <summary>
        /// 加载更新的草稿
        /// </summary>
        public static async void LoadFeedDrafts()
        {
            // async void, so callers cannot await the load. DraftLoaded becomes true only after
            // the stored drafts have been appended to FeedDrafts.
            var sns = DC.GetService<SnsService>();
            if (sns == null)
                return;
            var db = await sns.GetDB();
            Sns.DB.SnsDataBase.FeedDrafts.AddRange(db.GetDrafts());
            Sns.DB.SnsDataBase.DraftLoaded = true;
        }

        /// <summary>
        /// 载入在地的赞
        /// </summary>
        public static async void LoadLocalLikes()
        {
            var sns = DC.GetService<SnsService>();
            if (sns == null)
                return;
            var db = await sns.GetDB();
            var likes = db.GetLocalLikes();
            // Creates the like dictionary if it is still missing, so SetFeedLike later finds a
            // dictionary and does not return null.
            if (sns.DataSet.SnsFeedLikeDictionry == null) sns.DataSet.SnsFeedLikeDictionry = new SnsFeedLikeDictionry();
            foreach (var like in likes)
            {
                // Stored likes are written by fid, replacing any entry already in memory for that
                // feed.
                sns.DataSet.SnsFeedLikeDictionry[like.Fid] = like;
            }
        }

        /// <summary>
        /// 启动评论草稿任务；建议开始
        /// </summary>
        public static void StartCommentsDraft()
        {
            var sns = DC.GetService<SnsService>();
            if (sns == null)
                return;
            sns.SnsDraftManager.StartCommentDraftAsync();
        }

        /// <summary>
        /// 检测未读信息
        /// </summary>
        public async static Task CheckUnreadFeeds()
        {
            var uid = PrilalixCoreProvider.GetUid();
            var sns = DC.GetService<SnsService>();
            // Without a logged-in uid or the service, nothing is queried.
            if (string.IsNullOrEmpty(uid) || sns == null)
                return;
            var result = await sns.CheckUnreadFeeds(uid);
            if (result.Success)
            {
                // A positive total is added to the running UnreadCommentsCount rather than
                // replacing it. Per-feed counts are replaced only when the server sent them.
                if (result.TotalCount > 0)
                {
                    sns.DataSet.UnreadCommentsCount += result.TotalCount;
                    if (result.FeedCommentCounts != null)
                        sns.DataSet.FeedCommentCounts = result.FeedCommentCounts;
                    return;
                }
                else if (sns.DataSet.SnsFeedDictionary.Count == 0)
                {
                    await CheckSnsFeedUnread();
                    return;
                }
            }
        }

        /// <summary>
        /// 获取我的赞
        /// </summary>
        /// <returns></returns>
        public async static Task GetMyLikes()
        {
            var uid = PrilalixCoreProvider.GetUid();
            var sns = DC.GetService<SnsService>();
            if (string.IsNullOrEmpty(uid) || sns == null)
                return;
            var result = await sns.GetMyLikes(uid);
            if (result.Success)
            {
                // Server likes are merged with the local state. Invalid ones call SetFeedLike with
                // invalid=true, which only updates an existing entry. Valid ones are added only
                // when GetLike finds nothing, so a like recorded locally for that feed keeps its
                // own cid.
                foreach (var like in result.FeedLikes)
                {
                    if (like == null)
                        continue;
                    if (like.Invalid)
                    {
                        SetFeedLike(like.Fid, 0, true);
                    }
                    else if (GetLike(like.Fid) == null)
                    {
                        SetFeedLike(like.Fid, like.Cid, false);
                    }
                }
            }
        }

        /// <summary>
        /// 获取用户形象-头像、背景
        /// </summary>
        public static async Task<SnsResult> GetUserImages(Snser snser)
        {
            var sns = DC.GetService<SnsService>();
            // Forwards to the service. Unlike the posting helpers, there is no null check on the
            // service here.
            return await sns.GetUserImages(snser);
        }

        /// <summary>
        /// 拉取最新的sns动态
        /// </summary>
        public static async Task<SnsResult> LoadNewFeeds(Snser snser)
        {
            var sns = DC.GetService<SnsService>();
            // Passes all four cursor bounds as zero with limit -1. LoadOldFeeds and GetFeeds pass
            // different values in the argument before the limit.
            return await sns.FeedQueryAsync(snser, 0, 0, 0, 0, 1, -1);
        }

        /// <summary>
        /// 拉取旧的sns动态
        /// </summary>
        public static async Task<SnsResult> LoadOldFeeds(Snser snser, SnsFeed feed)
        {
            // The last loaded feed supplies the cursor (its Fid and CreateTime) for the next older
            // page of 20. Without it, the call fails at once.
            if (feed == null)
                return new SnsResult { Success = false };
            var sns = DC.GetService<SnsService>();
            return await sns.FeedQueryAsync(snser, 0, 0, feed.Fid, feed.CreateTime, 2, 20);
        }

        /// <summary>
        /// 刷新所有联系人的sns
        /// </summary>
        public static async Task<SnsResult> RefreshFeeds(Snser snser)
        {
            var sns = DC.GetService<SnsService>();
            return await sns.RefreshFeeds(snser);
        }

        public static async Task<SnsResult> GetFeeds(Snser snser, long min_fid = 0, int min_time = 0, long max_fid = 0, int max_time = 0, int limit = -1)
        {
            var sns = DC.GetService<SnsService>();
            // The argument before limit is fixed at 0 here, while LoadNewFeeds uses 1 and
            // LoadOldFeeds uses 2.
            return await sns.FeedQueryAsync(snser, min_fid, min_time, max_fid, max_time, 0, limit);
        }

        #endregion

        #region helper for add/remove

        /// <summary>
        /// 发布动态
        /// </summary>
        public static async Task<SnsResult> AddFeed(SnsFeedContent feed_content, long recent_fid = 0, int recent_time = 0, int limit = 0, long share_fid = 0)
        {
            // A missing content object fails before any draft is created.
            if (feed_content == null || feed_content.Content == null)
                return new SnsResult { Success = false };
            var sns = DC.GetService<SnsService>();
            if (sns == null)
                return new SnsResult { Success = false };
            // The draft is registered with SnsDraftManager before upload, so a failed post stays
            // there for a later retry through DoPostFeedDraft. TimeStamp holds local-time ticks.
            var draft = new Data.SnsFeedDraft
            {
                Text = feed_content.Content.FeedText,
                Type = feed_content.Content.FeedType,
                TimeStamp = DateTime.Now.Ticks,
                Value = feed_content.Content.FeedValue,
                ShareFid = share_fid
            };
            // Geo fields are copied only when a location was attached. Otherwise they keep the
            // draft's defaults.
            if (feed_content.Content.Geo != null)
            {
                draft.GeoLat = feed_content.Content.Geo.Lat;
                draft.GeoLng = feed_content.Content.Geo.Lng;
                draft.GeoAddress = feed_content.Content.Geo.Address;
            }
            sns.SnsDraftManager.AddDraft(draft);
            return await DoPostFeedDraft(draft, recent_fid, recent_time, limit);
        }

        /// <summary>
        /// 执行草稿
        /// </summary>
        /// <returns></returns>
        public static async Task<SnsResult> DoPostFeedDraft(Data.SnsFeedDraft draft, long recent_fid, int recent_time, int limit)
        {
            // Posts a stored or new draft and removes it from the draft manager only on success,
            // so any failure keeps it queued.
            if (draft == null)
                return new SnsResult { Success = false };
            var sns = DC.GetService<SnsService>();
            if (sns == null)
                return new SnsResult { Success = false };
            SnsResult result = null;
            try
            {
                if (draft.Type == Data.FeedType.kImage)
                {
                    // Image drafts keep their images in the serialized content (Value), and the
                    // loaded images are disposed only after the upload call returns.
                    var images = await LoadFeedImage(draft.Value);
                    result = await sns.FeedAddAsync(draft.Text, SnsHelper.CreateFeedImages(images), draft.ShareFid,
                        draft.GeoLat, draft.GeoLng, draft.GeoAddress,
                        true, recent_fid, recent_time, limit, -1);
                    if (images != null)
                    {
                        foreach (var image in images)
                        {
                            image.Dispose();
                        }
                    }
                }
                else if (draft.Type == Data.FeedType.kText)
                {
                    // Text drafts always send zero coordinates and an empty address, whatever geo
                    // values the draft holds, and pass true in the flag after the geo arguments.
                    result = await sns.FeedAddAsync(draft.Text,
                        SnsHelper.CreateSnsFeedContent(draft.Type, draft.Value), draft.ShareFid,
                        0, 0, string.Empty,
                        true, recent_fid, recent_time, limit, -1);
                }
                else
                {
                    // All other types send the draft's geo values and pass false in that flag.
                    result = await sns.FeedAddAsync(draft.Text,
                        SnsHelper.CreateSnsFeedContent(draft.Type, draft.Value), draft.ShareFid,
                        draft.GeoLat, draft.GeoLng, draft.GeoAddress,
                        false, recent_fid, recent_time, limit, -1);
                }
            }
            catch (InvalidOperationException) { }
            if (result != null && result.Success)
                sns.SnsDraftManager.RemoveDraft(draft);
            return result ?? new SnsResult { Success = false };
        }

        /// <summary>
        /// 删除动态
        /// </summary>
        public static async Task<SnsResult> RemoveFeed(long fid)
        {
            // Overload of the RemoveFeed extension. It asks the server to delete the feed and does
            // not touch any local FeedCollection.
            var sns = DC.GetService<SnsService>();
            if (sns == null)
                return new SnsResult { Success = false };
            return await sns.RemoveFeed(fid);
        }

        #endregion

        #region sns comments

        public static async Task<SnsResult> LoadSnsOldComments(int max_time, long max_cid)
        {
            var sns = DC.GetService<SnsService>();
            // A null service reply becomes a failed result, so the caller always gets an object
            // back.
            var result = await sns.NoticesQueryAsync(0, 0, max_time, max_cid, 2, 20) ?? new SnsResult { Success = false };
            if (result.Success)
            {
                var snser = sns.DataSet.SelectedSnser;
                var snses = snser.Snses ?? new List<SnsComment>();
                // A zero max_time becomes int.MaxValue so that the merge never treats the call as
                // a full refresh and always appends the older page. For example, max_time 0 with
                // max_cid 0 would otherwise clear the list.
                snses.RevertSnsComments(result.SnsComments, 0, 0, max_cid, max_time != 0 ? max_time : int.MaxValue);
                // Assigns the list back so a newly created list is stored on the selected snser.
                snser.Snses = snses;
            }
            return result;
        }

        public static async Task<SnsResult> RefreshSnsComments()
        {
            var sns = DC.GetService<SnsService>();
            var result = await sns.NoticesQueryAsync(0, 0, 0, 0, 1, -1) ?? new SnsResult { Success = false };
            if (result.Success)
            {
                var snser = sns.DataSet.SelectedSnser;
                var snses = snser.Snses ?? new List<SnsComment>();
                // All-zero bounds replace the selected snser's notice list with the fetched page.
                snses.RevertSnsComments(result.SnsComments, 0, 0, 0, 0);
                snser.Snses = snses;
            }
            // OnlyRefresh is set on every reply, including failed ones.
            result.OnlyRefresh = true;
            return result;
        }

        public static async Task<SnsResult> LoadSnsComments(int min_time, long min_cid, int max_time, long max_cid, int limit)
        {
            var sns = DC.GetService<SnsService>();
            var uid = PrilalixCoreProvider.GetUid();
            // Unlike the two notice loaders above, a null reply is not coalesced here.
            var result = await sns.NoticesQueryAsync(min_cid, min_time, max_time, max_cid, 2, limit);
            if (result.Success)
            {
                var snser = sns.DataSet.SelectedSnser;
                var snses = snser.Snses ?? new List<SnsComment>();
                snses.RevertSnsComments(result.SnsComments, min_cid, min_time, max_cid, max_time);
                snser.Snses = snses;
                var count = 0;
                // Counts the current user's notices in this page that are newer than the selected
                // marker, comparing time first and then id. For a marker of time 100 and id 5, a
                // notice at (100, 7) counts, while (100, 5) and (99, 9) do not.
                foreach (var comment in result.SnsComments ?? new List<Data.SnsComment>())
                {
                    if (comment.Notice.Uid == uid &&
                        (comment.Notice.Cmt_time > sns.DataSet.SelectedCommentTime ||
                        (comment.Notice.Cmt_time == sns.DataSet.SelectedCommentTime && comment.Notice.Cmt_id > sns.DataSet.SelectedCommentFid)))
                        count++;
                }
                // The count replaces SelectedCommentCount and covers only this page, not earlier
                // ones.
                sns.DataSet.SelectedCommentCount = count;
            }
            return result;
        }

        #endregion

        #region feed comments

        /// <summary>
        /// 刷新评论
        /// </summary>
        /// <param name="fid"></param>
        /// <param name="limit"></param>
        /// <param name="type"></param>
        /// <returns></returns>
        public static async Task<SnsResult> RefreshFeedComments(long fid, int limit, FeedCommentType type)
        {
            // Fetches with both cursor values zero and then replaces the cached feed's comment
            // list. If the feed is not cached, the server result is returned without being stored.
            var result = await GetFeedComments(fid, 0, 0, limit, type);
            if (result.Success)
            {
                var feed = GetFeed(fid);
                if (feed == null) return result;
                var comments = feed.Comments ?? new SnsFeedCommentCollection();
                comments.RevertFeedComments(result.FeedComments, 0, 0, 0, 0);
                feed.Comments = comments;
            }
            return result;
        }

        /// <summary>
        /// 更多评论
        /// </summary>
        /// <param name="fid"></param>
        /// <param name="recent_cid"></param>
        /// <param name="recent_time"></param>
        /// <param name="limit"></param>
        /// <param name="type"></param>
        /// <returns></returns>
        public static async Task<SnsResult> LoadOldFeedComments(long fid, long recent_cid, int recent_time, int limit, FeedCommentType type)
        {
            var result = await GetFeedComments(fid, recent_cid, recent_time, limit, type);
            if (result.Success)
            {
                var feed = GetFeed(fid);
                if (feed == null) return result;
                var comments = feed.Comments ?? new SnsFeedCommentCollection();
                // Min bounds are zero, so the merge appends the page to the end of feed.Comments.
                // A zero recent_time becomes int.MaxValue, which keeps the call out of the
                // full-replace branch.
                comments.RevertFeedComments(result.FeedComments, 0, 0, fid, recent_time != 0 ? recent_time : int.MaxValue);
                feed.Comments = comments;
            }
            return result;
        }


        #endregion

        #region comments / like
        /// <summary>
        /// 添加评论/赞
        /// </summary>
        /// <param name="type"></param>
        /// <param name="feed_content"></param>
        /// <param name="audio"></param>
        /// <param name="snser"></param>
        /// <param name="replyto"></param>
        /// <param name="fid"></param>
        /// <returns></returns>
        public static async Task<SnsResult> AddFeedComment(FeedCommentType type, string feed_content, SnsFeedAudio audio, Snser snser, Snser replyto, long fid)
        {
            var sns = DC.GetService<SnsService>();
            // Fails without creating a draft when the author is missing, the fid is not positive,
            // or the service is unavailable.
            if (snser == null || fid <= 0 || sns == null)
            {
                return new SnsResult { Success = false };
            }
            var feed_comment = new Data.SnsFeedComment
            {
                Snser = snser,
                FeedCommentType = type,
                Text = feed_content,
                Audio = audio,
                SnserReplyTo = replyto,
                Fid = fid
            };
            // The comment is stored as a draft before it is sent. DoAddFeedCommentDraft does the
            // actual send.
            sns.SnsDraftManager.AddFeedCommentDraft(feed_comment);
            return await DoAddFeedCommentDraft(feed_comment, snser);
        }


        /// <summary>
        /// 删除评论/赞
        /// </summary>
        /// <param name="fid"></param>
        /// <param name="cid"></param>
        /// <param name="is_comment"></param>
        /// <returns></returns>
        public static async Task<SnsResult> RemoveFeedComment(long fid, long cid, bool is_comment)
        {
            var sns = DC.GetService<SnsService>();
            if (sns == null)
            {
                return new SnsResult { Success = false };
            }
            // The matching draft is dropped first, so a comment still pending locally is cancelled
            // even if the server call below fails.
            sns.SnsDraftManager.RemoveFeedDraft(fid, cid, is_comment);
            return await DoRemoveFeedCommentDraft(fid, cid, is_comment);
        }

        public static async Task<SnsResult> DoRemoveFeedCommentDraft(long fid, long cid, bool is_comment)
        {
            // Non-positive ids are rejected before any server call.
            if (fid <= 0 || cid <= 0)
            {
                return new SnsResult { Success = false };
            }
            var sns = DC.GetService<SnsService>();
            if (sns == null)
            {
                return new SnsResult { Success = false };
            }
            var result = await sns.FeedCommentRemoveAsync(fid, cid);
            // The local feed is changed only after the server confirms, and only when GetFeed
            // finds the feed cached. RemoveComment then handles like versus comment and own-like
            // bookkeeping.
            if (result != null && result.Success)
            {
                var feed = GetFeed(fid);
                if (feed != null)
                {
                    feed.RemoveComment(cid, is_comment);
                }
            }
            return result;
        }

        public static async Task<SnsResult> SetBlack(string uid, bool is_black)
        {
            var sns = DC.GetService<SnsService>();
            if (sns == null)
            {
                return new SnsResult { Success = false };
            }
            // Forwards the uid and flag to the service.
            return await sns.SetBlackAsync(uid, is_black);
        }

        public static async Task<SnsResult> SetBlock(Snser snser, bool is_block)
        {
            var sns = DC.GetService<SnsService>();
            if (sns == null)
            {
                return new SnsResult { Success = false };
            }
            // Forwards the snser and flag to the service.
            return await sns.SetBlockAsync(snser, is_block);
        }
        #endregion
    }
}
