/*
 * Connects the social-feed layer to the UI by wrapping protocol and helper calls into SnsResult
 * objects, keeping a feed database and an audio database open on demand, and raising add and
 * delete events for feeds and drafts. Onload registers a notify callback with SnsProvider and
 * attaches one handler to both user-list and user-info changes; that handler renames cached snsers
 * on the UI thread. The notify callback and GetDB both open the databases through InitDBs.
 * OnUnload clears the callback, cancels the draft manager and closes both databases so that a
 * later InitDBs reopens them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using nbiz.provider;
using prilalix.Service.Sns.DB;
using System.Threading.Tasks;
using prilalix.Common;
using prilalix.Service;
using prilalix.Service.Helpers;
using prilalix.Data;
using prilalix.Common.Utilities;
using prilalix.Service.Sns.Protocol;
using prilalix.Service.Sns.Manager;

namespace prilalix.Service
{
    /// <summary>
    /// Carried by kAddFeed; FeedAddAsync fills it with the server's error and the new feed.
    /// </summary>
    public class AddFeedEventArgs : EventArgs
    {
        public SnsError SnsError
        {
            get;
            private set;
        }
        public SnsFeed Feed
        {
            get;
            private set;
        }
        public AddFeedEventArgs(SnsError error, SnsFeed feed)
        {
            Feed = feed;
            SnsError = error;
        }

    }

    /// <summary>
    /// Carried by kDeleteFeed: the error together with the fid of the feed involved.
    /// </summary>
    public class DeleteFeedEventArgs : EventArgs
    {
        public SnsError SnsError
        {
            get;
            private set;
        }
        public long Fid
        {
            get;
            private set;
        }

        public DeleteFeedEventArgs(SnsError error, long fid)
        {
            SnsError = error;
            Fid = fid;
        }
    }

    public class AddFeedDraftEventArgs : EventArgs
    {
        public SnsFeedDraft SnsFeedDraft
        {
            get;
            private set;
        }

        public AddFeedDraftEventArgs(SnsFeedDraft draft)
        {
            SnsFeedDraft = draft;
        }
    }

    public class DeleteFeedDraftEventArgs : EventArgs
    {
        public long Fid
        {
            get;
            private set;
        }
        public DeleteFeedDraftEventArgs(long fid)
        {
            Fid = fid;
        }

    }


    public class SnsService : IService
    {
        private SnsDataSet sns_dataset_ = new SnsDataSet();
        /// <summary>
        /// Exposed through SnsDraftManager, and cancelled by OnUnload.
        /// </summary>
        private SnsDraftManager draft_manager_ = new SnsDraftManager();
        public Data.SnsDataSet DataSet => sns_dataset_;

        /// <summary>
        /// Null until InitDBs runs, and null again after CloseDBs.
        /// </summary>
        public SnsDataBase SnsDB
        {
            get;
            private set;
        }
        public SnsAudioDataBase SnsAudioDB
        {
            get;
            private set;
        }

        /// <summary>
        /// These events are raised only through NotifyUIHandler, on whatever thread calls it.
        /// </summary>
        public event EventHandler<AddFeedEventArgs> AddFeedHandler;
        public event EventHandler<DeleteFeedEventArgs> DeleteFeedHandler;
        public event EventHandler<AddFeedDraftEventArgs> AddFeedDraftHandler;
        public event EventHandler<DeleteFeedDraftEventArgs> DeleteFeedDraftHandler;
        public SnsDraftManager SnsDraftManager => draft_manager_;

        public bool Onload()
        {
            // Both DataCenter sources feed the same handler, which tells them apart by data id and
            // tag.
            SnsProvider.SetNotifyCallback(OnSnsNotifyCallbackHandler);
            DataCenter.UListHandler += DataChangedHanlder;
            DataCenter.UInfoHandler += DataChangedHanlder;

            return true;
        }

        public bool OnUnload()
        {
            // The callback is cleared first, so no notification can reopen the databases through
            // InitDBs once CloseDBs has run.
            SnsProvider.SetNotifyCallback(null);
            SnsDraftManager.Cancel();
            CloseDBs();
            return true;
        }

        public void InitDBs()
        {
            // Each database is created and initialised only while its property is null, so
            // repeated calls from GetDB and every notification reuse the open instances.
            if (SnsDB == null)
            {
                SnsDB = new SnsDataBase();
                SnsDB.Init(SnsHelper.SnsDBFilePath());
            }

            if (SnsAudioDB == null)
            {
                SnsAudioDB = new SnsAudioDataBase();
                SnsAudioDB.Init(SnsHelper.SnsAudioDBFilePath());
            }
        }

        private void CloseDBs()
        {
            if (SnsDB != null)
            {
                SnsDB.Close();
            }

            if (SnsAudioDB != null)
            {
                SnsAudioDB.Close();
            }

            // Nulling both properties lets a later InitDBs open fresh instances.
            SnsDB = null;
            SnsAudioDB = null;
        }

        public void NotifyUIHandler(SnsEventType type, object sender, EventArgs e)
        {
            // Each type raises its own event with e converted by as, so an argument of the wrong
            // class reaches subscribers as null. Unlisted types, and events with no subscribers,
            // do nothing.
            switch (type)
            {
                case SnsEventType.kAddFeed:
                    if (AddFeedHandler != null)
                    {
                        AddFeedHandler(sender, e as AddFeedEventArgs);
                    }
                    break;

                case SnsEventType.kDeleteFeed:
                    if (DeleteFeedHandler != null)
                    {
                        DeleteFeedHandler(sender, e as DeleteFeedEventArgs);
                    }
                    break;

                case SnsEventType.kAddFeedDraft:
                    if (AddFeedDraftHandler != null)
                    {
                        AddFeedDraftHandler(sender, e as AddFeedDraftEventArgs);
                    }
                    break;

                case SnsEventType.kDeleteFeedDraft:
                    if (DeleteFeedDraftHandler != null)
                    {
                        DeleteFeedDraftHandler(sender, e as DeleteFeedDraftEventArgs);
                    }
                    break;

                default:
                    return;
            }

        }

        // DataCenter
        private void DataChangedHanlder(object Sender, DocChangedEventArgs e)
        {
            // The values are copied into locals before the lambda, so the dispatched work keeps
            // this event's item id.
            string data_id = e.DataId;
            string item_id = e.ItemId;
            IList<uint> tags = e.Tags;
            DocChangeType doc_change_type = e.DocChangeType;

            // 联系人的相关变化导致sns侧需要更新通讯录
            if (sns_dataset_ == null || sns_dataset_.SnserCollection == null)
            {
                return;
            }

            // Only item and item-property changes count, and each source has its own tag: 3u for
            // the user list and 6u for user info.
            if (doc_change_type == DocChangeType.kDocItemChanged || doc_change_type == DocChangeType.kDocItemPropChanged)
            {
                if (data_id == Constant.DN_ULIST && tags.Contains(3u)
                    || data_id == Constant.DN_UINFO && tags.Contains(6u))
                {
                    // RunAsync is not awaited, so the handler returns while the rename is still
                    // queued on the UI thread.
                    Windows.ApplicationModel.Core.CoreApplication.MainView.CoreWindow.Dispatcher.RunAsync(
                        Windows.UI.Core.CoreDispatcherPriority.Normal,
                        () =>
                        {
                            // The user's sid locates the cached snser. Users not in the collection
                            // are skipped, and a cached one takes the display name UsersProvider
                            // returns at that moment.
                            string sid = Snser.CreateSid(item_id, SnserType.kSNSerTYpeUser);
                            Snser snser = Utils.TryGetValue(DataSet.SnserCollection, sid);
                            if (snser == null)
                            {
                                return;
                            }
                            snser.Name = UsersProvider.GetUserShowname(item_id);
                        }
                    );
                }
            }
        }

        /// <summary>
        /// The feed database, opened first if needed.
        /// </summary>
        public Task<SnsDataBase> GetDB()
        {
            // Opens the databases synchronously and returns an already completed task.
            InitDBs();
            return Task.FromResult(SnsDB);
        }

        /// <summary>
        /// Asks the server how many notices (comments and likes on my feeds) are unread.
        /// </summary>
        public async Task<SnsResult> CheckUnreadFeeds(string uid)
        {
            var r = await SnsProtocol.GetUnreadCommentsCount() as GetUnreadCommentsCountResult;
            // A null reply and a reply of another result class both come out as kUnknownFailed.
            if (r == null)
                return new SnsResult(SnsError.kUnknownFailed);
            var result = new SnsResult(r.SnsError);
            if (r.SnsError == SnsError.kSuccess)
            {
                result.TotalCount = r.UnreadCount;
                result.FeedCommentCounts = new Dictionary<string, int>();
                // The single count is keyed by the server's uid, or by the caller's uid when that
                // is empty. For example, uid "a" with an empty r.Uid and 4 unread gives TotalCount
                // 4 and {"a": 4}. On failure the dictionary stays unset.
                result.FeedCommentCounts[string.IsNullOrEmpty(r.Uid) ? uid : r.Uid] = r.UnreadCount;
            }
            return result;
        }

        /// <summary>
        /// My likes as the server lists them; the list is also kept in the feed database.
        /// </summary>
        public async Task<SnsResult> GetMyLikes(string uid)
        {
            var r = await SnsProtocol.GetMyFeedLikes() as GetFeedLikesResult;
            if (r == null)
                return new SnsResult(SnsError.kUnknownFailed);
            // Only a successful list is saved. The caller always gets a list back, which is empty
            // when the server sent none.
            if (r.SnsError == SnsError.kSuccess)
                await SnsHelper.SaveMyLikes(r.Likes);
            return new SnsResult(r.SnsError, r.Likes ?? new List<SnsFeedLike>());
        }

        /// <summary>
        /// The wall images of a user (Args: SnsUserImages).
        /// </summary>
        public async Task<SnsResult> GetUserImages(Snser snser)
        {
            if (snser == null)
                return new SnsResult(SnsError.kParamInvalid);
            // A null result from the helper becomes kUnknownFailed.
            return await SnsHelper.GetUserImage(snser) ?? new SnsResult(SnsError.kUnknownFailed);
        }

        /// <summary>
        /// A page of feeds of snser (Args: the feeds). type 1 asks for the newest page whatever the
        /// bounds; any other type pages from the bounds given. A negative limit takes the default
        /// page size.
        /// </summary>
        public async Task<SnsResult> FeedQueryAsync(Snser snser, long min_fid, int min_time, long max_fid, int max_time, int type, int limit)
        {
            if (snser == null)
                return new SnsResult(SnsError.kParamInvalid);
            if (type == 1)
            {
                min_fid = 0; min_time = 0; max_fid = 0; max_time = 0;
            }
            // Only negative limits are replaced, so -1 becomes Constant.kSnsLimit while 0 is
            // passed through unchanged.
            return await SnsHelper.GetFeedsGo(snser, min_fid, min_time, max_fid, max_time, limit < 0 ? Constant.kSnsLimit : limit);
        }

        /// <summary>
        /// Reloads the newest page of feeds of snser, replacing what is cached.
        /// </summary>
        public Task<SnsResult> RefreshFeeds(Snser snser)
        {
            return FeedQueryAsync(snser, 0, 0, 0, 0, 1, -1);
        }

        /// <summary>
        /// Posts a feed: text goes into the content when it has none, a place is added from the
        /// coordinates, local media are uploaded first when upload_media is set, and the new feed
        /// is stored and announced (Args: the feed). With timeout_seconds above zero the post gives
        /// up after that time.
        /// </summary>
        public async Task<SnsResult> FeedAddAsync(string text, SnsFeedContent content, long share_fid, double lat, double lng, string address,
            bool upload_media, long recent_fid, int recent_time, int limit, int timeout_seconds)
        {
            if (content == null)
                content = new SnsFeedContent();
            // Text from the argument is used only when the content has none. An existing location
            // is kept, and coordinates of exactly 0,0 count as no location.
            if (string.IsNullOrEmpty(content.Text))
                content.Text = text;
            if (content.Location == null && (lat != 0 || lng != 0))
            {
                content.Location = new SnsFeedLocation
                {
                    Title = address,
                    Coordinate = new Windows.Devices.Geolocation.Geopoint(new Windows.Devices.Geolocation.BasicGeoposition { Latitude = lat, Longitude = lng })
                };
            }
            if (upload_media)
            {
                // The content is wrapped in a draft for the uploader, and a failed upload ends the
                // post with its error before any request is sent.
                var uploaded = await SnsUpLoader.Upload(new SnsFeedDraft { FeedContent = content });
                if (uploaded.SnsError != SnsError.kSuccess)
                    return new SnsResult(uploaded.SnsError);
            }

            var request = SnsProtocol.AddFeed(content, recent_fid, recent_time, limit, share_fid);
            // On timeout kHttpFailed is returned, but the request task is not cancelled and may
            // still complete; its result is then neither stored nor announced.
            if (timeout_seconds > 0 && await Task.WhenAny(request, Task.Delay(TimeSpan.FromSeconds(timeout_seconds))) != request)
                return new SnsResult(SnsError.kHttpFailed);
            var r = await request as AddFeedResult;
            if (r == null)
                return new SnsResult(SnsError.kUnknownFailed);
            if (r.SnsError == SnsError.kSuccess)
            {
                // The feed is stored under a user snser built from the current user id, the
                // returned feed list is matched, and only then is kAddFeed raised.
                await SnsHelper.AddFeed(SnsHelper.CreateSnser(PrilalixCoreHelper.CurrentUserId(), SnserType.kSNSerTYpeUser, null, null), r.Feed);
                SnsHelper.MatchFeed(r.Feeds);
                NotifyUIHandler(SnsEventType.kAddFeed, this, new AddFeedEventArgs(r.SnsError, r.Feed));
            }
            // A failed post returns the server's error along with r.Feed as received.
            return new SnsResult(r.SnsError, r.Feed);
        }

        /// <summary>
        /// Deletes a feed: a queued one (negative fid) here only, a posted one on the server too.
        /// </summary>
        public Task<SnsResult> RemoveFeed(long fid)
        {
            return SnsHelper.DeleteFeed(fid);
        }

        /// <summary>
        /// A page of my notices (Args: SnsComment list). type 1 asks for the newest page whatever
        /// the bounds; any other type pages from the bounds given. A negative limit takes the
        /// default page size.
        /// </summary>
        public Task<SnsResult> NoticesQueryAsync(long min_cid, int min_time, int max_time, long max_cid, int type, int limit)
        {
            if (type == 1)
            {
                min_cid = 0; min_time = 0; max_time = 0; max_cid = 0;
            }
            return SnsHelper.GetSnsComments(min_time, min_cid, max_time, max_cid, limit < 0 ? Constant.kSnsCommentLimit : limit);
        }

        /// <summary>
        /// Deletes a comment or like on the server and here. A comment the server no longer has
        /// counts as deleted.
        /// </summary>
        public async Task<SnsResult> FeedCommentRemoveAsync(long fid, long cid)
        {
            var feed = SnsHelper.GetFeed(fid);
            // The entry is treated as a like only when the cached feed's likes list holds this
            // cid; an uncached feed or no match makes it a comment. For example, cid 7 found in
            // feed.Likes.Comments gives is_comment false.
            bool is_comment = !(feed != null && feed.Likes != null && feed.Likes.Comments.Any(c => c.Cid == cid));
            var r = await SnsProtocol.DeleteComment(fid, cid, is_comment) as DeleteCommentResult;
            if (r == null)
                return new SnsResult(SnsError.kUnknownFailed);
            // kCommentNotExist counts as success, so the local removal below still runs.
            if (r.SnsError != SnsError.kSuccess && r.SnsError != SnsError.kCommentNotExist)
                return new SnsResult(r.SnsError);
            // The local comment is removed first, then any draft tied to it.
            await SnsHelper.RemoveComment(cid);
            await SnsHelper.RemoveDeletedCommentDraft(fid, cid);
            return new SnsResult(SnsError.kSuccess);
        }

        public async Task<SnsResult> SetBlackAsync(string uid, bool is_black)
        {
            // Empty or whitespace-only uids are rejected before the helper is called.
            if (string.IsNullOrWhiteSpace(uid))
                return new SnsResult(SnsError.kParamInvalid);
            return await SnsHelper.SetSnsBlackStatus(uid, is_black);
        }

        public async Task<SnsResult> SetBlockAsync(Snser snser, bool is_block)
        {
            // A null snser, or one that IsSnserZero flags by uid and type, is rejected.
            if (snser == null || SnsHelper.IsSnserZero(snser.Uid, snser.SnserType))
                return new SnsResult(SnsError.kParamInvalid);
            return await SnsHelper.SetSnsBlockStatus(snser, is_block);
        }

        private void OnSnsNotifyCallbackHandler(SNSNotifyNewMsgParam param)
        {
            // The databases are opened before the unread check is queued, so the check finds them
            // ready.
            InitDBs();
            Windows.ApplicationModel.Core.CoreApplication.MainView.CoreWindow.Dispatcher.RunAsync(
                Windows.UI.Core.CoreDispatcherPriority.Normal,
                () =>
                {
                    // The check's task is started on the UI thread but never awaited, so its
                    // outcome is not observed here.
                    SnsHelper.CheckUnreadFeeds().ConfigureAwait(true);
                }
            );
        }
    }
}
