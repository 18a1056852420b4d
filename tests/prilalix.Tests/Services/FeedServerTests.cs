/*
 * Runs the feed protocol against the loopback feed server with accounts signed up on the engine,
 * and checks two view-model paths that need no server reply. Every test instance initializes the
 * engine and registers an SnsService when none is registered. The tests then sign in, seed that
 * service's user cache with KnowUsers, and wrap each protocol call in Within so a missing reply
 * fails the test. The first test switches accounts part-way: it posts as one user, reads, comments
 * and likes as the friend, then reads the notices back as the poster.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using nbiz.provider;
using prilalix.Common.Controls;
using prilalix.Common.Utilities;
using prilalix.Data;
using prilalix.Http;
using prilalix.Service;
using prilalix.Service.Helpers;
using prilalix.Service.Sns.Protocol;
using prilalix.Tests.ViewModels;
using prilalix.ViewModel;
using Xunit;

namespace prilalix.Tests.Services
{
    /// <summary>
    /// The feed server the engine's replacement starts on the loopback, reached through the feed
    /// protocol (SnsProtocol), and a voice moment's draft.
    /// </summary>
    [Collection("Engine")]
    public class FeedServerTests
    {
        /// <summary>
        /// Upper bound on each protocol reply awaited through Within.
        /// </summary>
        private static readonly TimeSpan kWait = TimeSpan.FromSeconds(10);

        public FeedServerTests()
        {
            new BizWPRTComponent().Init();
            // xUnit builds a new instance for every test, so the service is registered only when
            // absent, keeping a single SnsService across tests.
            if (DataCenter.GetService<SnsService>() == null)
                DataCenter.RegisterService(new SnsService());
        }

        private static void SignIn(string uid, string password)
        {
            LoginProvider.DoLogin(uid, password);
            // DoLogin returns before the switch completes, so this waits until the core reports
            // this uid as the logged-in one.
            EngineAccounts.Until(() => PrilalixCoreProvider.GetUid() == uid && PrilalixCoreProvider.IsLogin());
        }

        /// <summary>
        /// Making a user's entry reads the app's strings from the host (Constant), so the users'
        /// entries are put in the feed service's cache beforehand.
        /// </summary>
        private static void KnowUsers(params string[] uids)
        {
            var sns = DataCenter.GetService<SnsService>();
            foreach (string uid in uids)
                sns.DataSet.SnserCollection[Snser.CreateSid(uid, SnserType.kSNSerTYpeUser)] = new Snser { Uid = uid, SnserType = SnserType.kSNSerTYpeUser };
        }

        private static async Task<T> Within<T>(Task<T> task)
        {
            // WhenAny hands back whichever task finishes first; if the ten-second delay wins,
            // Assert.Same fails instead of the test hanging.
            Assert.Same(task, await Task.WhenAny(task, Task.Delay(kWait)));
            // The task has already completed here, so this yields its result or rethrows its
            // exception.
            return await task;
        }

        [Fact]
        public async Task FriendsSeeEachOthersFeeds_AndTheCommentAndLikeComeBack()
        {
            string friend = EngineAccounts.SignUpWithFriend();
            string me = PrilalixCoreProvider.GetUid();
            // Both uids are cached up front, since listings and comments below build entries for
            // the poster and the friend.
            KnowUsers(me, friend);
            var timeline = new Snser { Uid = "0", SnserType = SnserType.kSNSerTYpeUser };

            var text = (AddFeedResult)await Within(SnsProtocol.AddFeed(new SnsFeedContent { Text = "first light" }, 0, 0, 0, 0));
            Assert.Equal(SnsError.kSuccess, text.SnsError);
            var picture = new SnsFeedContent { Text = "the lake", Images = new List<SnsFeedMedia> { new SnsFeedImage { Url = "http://nos.example/nos/0123456789abcdef0123456789abcdef", Md5 = "0123456789abcdef0123456789abcdef", FileName = "lake.jpg", FileSize = 3 } } };
            // The picture post is made second, so the listing below is expected to put it first.
            var image = (AddFeedResult)await Within(SnsProtocol.AddFeed(picture, text.Feed.Fid, 0, 10, 0));
            Assert.Equal(SnsError.kSuccess, image.SnsError);

            SignIn(friend, "pw2");
            var listed = (GetFeedsResult)await Within(SnsProtocol.GetFeeds(timeline, 0, 0, 0, 0, 20));
            Assert.Equal(SnsError.kSuccess, listed.SnsError);
            // Only the two newest entries are checked, in the newest-first order the assertion
            // expects.
            var feeds = listed.Feeds.Take(2).ToList();
            Assert.Equal(new[] { image.Feed.Fid, text.Feed.Fid }, feeds.Select(f => f.Fid));
            Assert.Equal(new[] { me, me }, feeds.Select(f => f.Snser.Uid));
            Assert.Equal(new[] { "the lake", "first light" }, feeds.Select(f => f.FeedContent.Text));
            Assert.Equal("http://nos.example/nos/0123456789abcdef0123456789abcdef", feeds[0].FeedContent.Images.Single().Url);

            var comment = (AddFeedCommentResult)await Within(SnsProtocol.AddFeedComment(FeedCommentType.kCommentTypeNormal, "so calm", feeds[0].Snser, null, feeds[0].Fid));
            Assert.Equal(SnsError.kSuccess, comment.SnsError);
            var like = (AddFeedCommentResult)await Within(SnsProtocol.AddFeedComment(FeedCommentType.kCommentTypeLike, string.Empty, feeds[0].Snser, null, feeds[0].Fid));
            Assert.Equal(SnsError.kSuccess, like.SnsError);
            // A second like by the same user on the same feed is refused with kDuplicatedComment.
            var again = (AddFeedCommentResult)await Within(SnsProtocol.AddFeedComment(FeedCommentType.kCommentTypeLike, string.Empty, feeds[0].Snser, null, feeds[0].Fid));
            Assert.Equal(SnsError.kDuplicatedComment, again.SnsError);

            SignIn(me, "pw1");
            var unread = (GetUnreadCommentsCountResult)await Within(SnsProtocol.GetUnreadCommentsCount());
            // Two, the friend's comment and like; the refused second like adds nothing.
            Assert.Equal(2, unread.UnreadCount);
            var mine = (GetFeedsResult)await Within(SnsProtocol.GetFeeds(timeline, 0, 0, 0, 0, 20));
            SnsFeed lake = mine.Feeds.Single(f => f.Fid == image.Feed.Fid);
            // Comments and likes come back as separate lists on the feed, so the like is not
            // counted among the comments.
            SnsFeedComment said = lake.Comments.Comments.Single();
            Assert.Equal("so calm", said.Text);
            Assert.Equal(friend, said.Snser.Uid);
            Assert.Equal(friend, lake.Likes.Comments.Single().Snser.Uid);
            var notices = (GetCommentsResult)await Within(SnsProtocol.GetComments(0, 0, 0, 0, 20));
            // Older notices are filtered out by cid and the rest sorted, so exactly these two must
            // remain, the comment's cid below the like's.
            Assert.Equal(new[] { comment.Comment.Cid, like.Comment.Cid }, notices.Comments.Select(c => c.Cid).Where(c => c >= comment.Comment.Cid).OrderBy(c => c));
        }

        [Fact]
        public void AVoiceMomentStillOnTheDevice_IsDraftedAsText_WithItsPathKept()
        {
            string file = Path.Combine(Path.GetTempPath(), "v.amr");
            // PublishCommand's content with the voice MomentPublishVM's recorder handler makes, as
            // SnsHelper.AddFeed keeps it in the draft (keeping it reads Constant, which reads the host's
            // strings). Its kind takes DoPostFeedDraft's text branch, which uploads each local file
            // before the post (reading the recording needs the host), so the content read back from
            // the draft still names the recording.
            var voice = new SnsFeedContent { Audio = new SnsFeedAudio { Duration = 3000, FileName = "v.amr", LocalUploadFilePath = file, Url = file, FileSize = 6 } };
            SnsFeedContentInfo draft = voice.Content;
            Assert.Equal(FeedType.kText, draft.FeedType);
            // Rebuilding the content from the draft's type and value must give back the local
            // recording path.
            Assert.Equal(file, SnsHelper.CreateSnsFeedContent(draft.FeedType, draft.FeedValue).Audio.LocalUploadFilePath);
        }

        [Fact]
        public void ACommentSentWithAPanelOpen_ClosesTheInputBar()
        {
            // MomentDetail's emoticon send key and its voice panel's confirm. The moment is not sent
            // yet (no author), so SnsHelper.AddFeedComment returns at once.
            var page = new MomentDetailVM();
            typeof(MomentDetailVM).GetProperty("SnsFeed").SetValue(page, new SnsFeed());
            page.IsEmotSwitch = true;
            page.CommentText = "nice";
            // Enter on the emoji keyboard with the emoticon panel open sends CommentText.
            page.OnEmojiKBFunction(null, new EmojiKBFunctionArgs(EmojiFunctionType.Enter));
            Assert.False(page.IsCommentting);

            string file = Path.Combine(Path.GetTempPath(), "c.amr");
            // A six-byte file is written at the path the completed recording names.
            File.WriteAllBytes(file, new byte[6]);
            page.IsAudioSwitch = true;
            page.AudioRecordCompleted.Execute(new AudioRecordCompletedArgs(true, AudioRecordFormat.Amr, "c.amr", file, 2, 6));
            Assert.False(page.IsCommentting);
        }

        [Fact]
        public async Task ADeletedFeedGetsTheServersNotExistCode()
        {
            // A fresh account, so the feed posted below belongs to no earlier test.
            string me = EngineAccounts.SignUp(EngineAccounts.NewMobile(), "pw");
            KnowUsers(me);
            var posted = (AddFeedResult)await Within(SnsProtocol.AddFeed(new SnsFeedContent { Text = "soon gone" }, 0, 0, 0, 0));
            var deleted = (DeleteFeedResult)await Within(SnsProtocol.DeleteFeed(posted.Feed.Fid));
            Assert.Equal(SnsError.kSuccess, deleted.SnsError);

            var result = (GetFeedByIdsResult)await Within(SnsProtocol.GetFeedByIds(new long[] { posted.Feed.Fid }));
            // Asking for a deleted fid fails the whole result with kNotExist.
            Assert.Equal(SnsError.kNotExist, result.SnsError);
        }
    }
}
