/*
 * Fetches social feed data through SnsProtocol and merges the results into the shared SnsService
 * data set obtained from DataCenter. Likes are saved, merged into SnsFeedLikeDictionry and copied
 * onto cached feeds, and user images replace any cached entry for the same Sid. AfterFeed,
 * AroundFeed and BeforeFeed build paging windows from a feed's Fid and Timetag and hand them to
 * GetFeeds. GetFeedsGo makes the protocol call and chooses between refreshing the feed cache and
 * adding to it. PostFeedDraft stores and announces a draft before sending it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Windows.Storage;
using Windows.Storage.Streams;
using prilalix.Common.Utilities;
using prilalix.Data;

using prilalix.Service.Sns.Protocol;

namespace prilalix.Service.Helpers
{
    public static partial class SnsHelper
    {
        /// <summary>
        /// Merges the server's likes into the in-memory like dictionary after saving them. If the
        /// service is absent or the call fails, nothing changes. An existing entry keeps its object
        /// and only has Cid and Invalid overwritten, so other holders of that object see the
        /// update.
        /// </summary>
        public static async Task RefreshMyLikes()
        {
            var service = DataCenter.GetService<SnsService>();
            if (service != null)
            {
                var result = await SnsProtocol.GetMyFeedLikes();
                var protocol = result as GetFeedLikesResult;
                if (protocol.SnsError == SnsError.kSuccess)
                {
                    await SaveMyLikes(protocol.Likes);
                    var likes = protocol.Likes;
                    // The dictionary is created on demand, so the first refresh also works on an
                    // empty data set.
                    if (service.DataSet.SnsFeedLikeDictionry == null) service.DataSet.SnsFeedLikeDictionry = new SnsFeedLikeDictionry();
                    var dict = service.DataSet.SnsFeedLikeDictionry;
                    if (likes != null && likes.Count > 0)
                    {
                        foreach (var l in likes)
                        {
                            // Entries flagged Invalid are skipped, so they never remove or change
                            // what is already cached.
                            if (l.Invalid == false)
                            {
                                var nml = dict.TryGetValue(l.Fid);
                                if (nml != null)
                                {
                                    nml.Cid = l.Cid;
                                    nml.Invalid = l.Invalid;
                                }
                                else dict[l.Fid] = l;
                                // A feed already in the cache is marked as liked so the UI can
                                // show it without another request.
                                var feed = GetFeed(l.Fid);
                                if (feed != null)
                                    feed.IsMyLike = true;
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// On success the cached SnsUserImages for the Sid is replaced by a new object, which is
        /// also returned. On failure only the error code comes back, and the result is null when no
        /// service exists.
        /// </summary>
        public static async Task<SnsResult> GetUserImage(Snser snser)
        {
            var service = DataCenter.GetService<SnsService>();
            if (service != null)
            {
                var result = await SnsProtocol.GetUserImages(snser);
                var protocol = result as GetUserImagesResult;
                if (protocol.SnsError == SnsError.kSuccess)
                {
                    var si1 = service.DataSet.UserImagesDictionary.TryGetValue(snser.Sid);
                    if (si1 != null)
                    {
                        service.DataSet.UserImagesDictionary.Remove(snser.Sid);
                    }

                    var si = new SnsUserImages { Snser = snser, Images = protocol.Images, IsBlack = protocol.IsBlack };
                    service.DataSet.UserImagesDictionary[snser.Sid] = si;
                    return new SnsResult(protocol.SnsError, si);
                }
                else return new SnsResult(protocol.SnsError);
            }
            return null;
        }
        /// <summary>
        /// Asks for feeds newer than the newest known feed by passing its Fid and the ticks of its
        /// Timetag as the lower bound, with no upper bound. It returns kNotExist when there is no
        /// newest feed and kParamInvalid when snser is null.
        /// </summary>
        public static async Task<SnsResult> AfterFeed(Snser snser)
        {
            if (snser != null)
            {
                var feed = await SnsHelper.NewestFeed(snser);
                if (feed != null)
                {
                    var result = await SnsHelper.GetFeeds(snser, feed.Fid, Utils.ToTicks(feed.Timetag), 0, 0, Constant.kSnsLimit);
                    return result;
                }
                else return new SnsResult(SnsError.kNotExist);
            }
            else return new SnsResult(SnsError.kParamInvalid);
        }
        public static async Task<SnsResult> AroundFeed(Snser snser, SnsFeed feed)
        {
            if (snser != null && feed != null)
            {
                // The feed is passed as the upper bound with no lower bound, which is the window
                // shape GetFeedsGo checks before it falls back to the cache.
                var result = await SnsHelper.GetFeeds(snser, 0, 0, feed.Fid, Utils.ToTicks(feed.Timetag), Constant.kSnsLimit);
                return result;
            }
            else return new SnsResult(SnsError.kParamInvalid);
        }
        /// <summary>
        /// Loads the first page with no bounds. On any error it returns up to kSnsLimit of the
        /// newest cached feeds under kSuccess, so callers can't tell cached data from fresh data.
        /// </summary>
        public static async Task<SnsResult> BeforeFeed(Snser snser)
        {
            var result = await SnsHelper.GetFeeds(snser, limit: Constant.kSnsLimit);
            if (result.SnsError != SnsError.kSuccess)
            {
                var feeds = await SnsHelper.NewestCachedFeeds(snser, Constant.kSnsLimit);
                return new SnsResult(SnsError.kSuccess, feeds == null ? null : SnsHelper.MatchFeed(feeds));
            }
            else return result;
        }
        public static async Task<SnsResult> GetFeedsGo(Snser snser, long min_fid, int min_time, long max_fid, int max_time, int limit)
        {
            var service = DataCenter.GetService<SnsService>();
            if (service != null)
            {
                var result = await SnsProtocol.GetFeeds(snser, min_fid, min_time, max_fid, max_time, limit);
                var protocol = result as GetFeedsResult;   
                List<SnsFeed> feeds = null;
                if (protocol.SnsError == SnsError.kSuccess )
                {
                    // When all four bounds are zero the request is a full reload. Otherwise the
                    // page is stored, and the flag is true when there is no lower bound. For
                    // example, min 0/0 with max_fid 50 and max_time 1000 calls SaveFeeds with
                    // true.
                    if (max_time ==0 && max_fid ==0 && min_time == 0 && min_fid ==0)
                    {
                        await RefreshFeeds(snser, protocol.Feeds);
                    }
                    else {
                        await SaveFeeds(snser, protocol.Feeds, min_time == 0 && min_fid == 0);
                    }
                }
                else if ( protocol.SnsError != SnsError.kSuccess)
                {
                    // When only an upper bound was given, a failed request is answered with up to
                    // limit cached feeds older than max_time, while the error code is kept.
                    if (max_time != 0 && max_fid != 0 && min_time == 0 && min_fid == 0)
                    {
                        var fs = await FeedSmallThan(snser, max_time, limit);
                        feeds = fs == null ? null : fs.ToList();
                    }
                }
                // Cached fallback feeds take priority. Otherwise the server's feeds are passed
                // through MatchFeed, and the result is null when there are none.
                feeds = feeds != null ? feeds : protocol.Feeds == null ? null : SnsHelper.MatchFeed(protocol.Feeds);
                return new SnsResult(protocol.SnsError, feeds);                  
            }
            else return new SnsResult(SnsError.kUnknownFailed);
        }
        /// <summary>
        /// The draft is created before the service check, but it is only registered, saved and
        /// announced to the UI under kAddFeedDraft when a service exists. After that,
        /// DoPostFeedDraft sends it along with the recent window and limit.
        /// </summary>
        public static async Task<SnsResult> PostFeedDraft(SnsFeedContent feed_content, long recent_fid, int recent_time, int limit, long share_fid = 0)
        {
            var draft = CreateFeedDraft(feed_content, share_fid);
            var service = DataCenter.GetService<SnsService>();
            if (service != null)
            {
                service.DataSet.SnsFeedDraftDictionary[draft.Fid] = draft;
                await SnsHelper.AddFeedDraft(draft);
                //通知                   
                service.NotifyUIHandler(SnsEventType.kAddFeedDraft, draft, new AddFeedDraftEventArgs(draft));

                var result = await SnsHelper.DoPostFeedDraft(draft, recent_fid, recent_time, limit);
                return result;
            }
            else return new SnsResult(SnsError.kUnknownFailed);
        }
        
    }
}
