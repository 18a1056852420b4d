/*
 * Exercises SnsDataBase and SnsAudioDataBase on SQLite files created fresh for each test in the
 * temp folder, so no test sees another's rows. Each test calls Init with its own path before
 * anything else. It then checks adding, range queries, whole-set replacement and removal through
 * async methods, most of which report success as a bool.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using prilalix.Data;
using prilalix.Service.Sns.DB;
using Xunit;

namespace prilalix.Tests.Services
{
    /// <summary>
    /// The feed's local store: the feed and audio databases over SQLite, each in a new file.
    /// </summary>
    public class SnsFeedStoreTests
    {
        private static string NewDbPath()
        {
            // A new GUID in N form, 32 hex digits without hyphens, gives every call its own file
            // name.
            return Path.Combine(Path.GetTempPath(), "prilalix-feed-" + Guid.NewGuid().ToString("N") + ".db");
        }

        private static SnsFeed Feed(long fid, string uid, DateTime time)
        {
            return new SnsFeed
            {
                Fid = fid,
                Snser = new Snser { Uid = uid, SnserType = SnserType.kSNSerTYpeUser },
                Timetag = time,
                FeedContent = new SnsFeedContent { Text = "feed " + fid },
            };
        }

        [Fact]
        public async Task Feeds_AreFoundByTimeRange_PerUser_AndRemoved()
        {
            var db = new SnsDataBase();
            db.Init(NewDbPath());
            var owner = new Snser { Uid = "2001", SnserType = SnserType.kSNSerTYpeUser };
            var t0 = new DateTime(2015, 6, 1, 0, 0, 0, DateTimeKind.Utc);
            // Feeds 1 and 2 are a minute apart, and feed 3 comes an hour after t0.
            Assert.True(await db.AddFeeds(new List<SnsFeed> { Feed(1, "2001", t0), Feed(2, "2001", t0.AddMinutes(1)), Feed(3, "2001", t0.AddHours(1)) }, owner));

            // Utils.ToTicks turns each time into an int; the range is inclusive at its upper end,
            // since feed 2, stamped exactly at to, is returned, while feed 3 an hour on is not.
            int from = prilalix.Common.Utilities.Utils.ToTicks(t0);
            int to = prilalix.Common.Utilities.Utils.ToTicks(t0.AddMinutes(1));
            Assert.Equal(new long[] { 1, 2 }, (await db.GetFeedIds(owner, from, to)).OrderBy(f => f));
            // Feeds are stored per owner: the same range for uid 2002 finds nothing.
            Assert.Empty(await db.GetFeedIds(new Snser { Uid = "2002", SnserType = SnserType.kSNSerTYpeUser }, from, to));

            // Removal takes the owner as well as the fid.
            Assert.True(await db.RemoveFeed(1, owner));
            Assert.Equal(new long[] { 2 }, await db.GetFeedIds(owner, from, to));
        }

        [Fact]
        public async Task MyLikes_ReplaceTheStoredSet_AndInvalidOnesAreNotKept()
        {
            var db = new SnsDataBase();
            db.Init(NewDbPath());
            var t = new DateTime(2015, 6, 1, 0, 0, 0, DateTimeKind.Utc);

            // The like flagged Invalid is dropped on add, so only fid 10 reads back.
            Assert.True(await db.AddMyLikes(new List<SnsFeedLike> { new SnsFeedLike { Fid = 10, Cid = 100, Timetag = t }, new SnsFeedLike { Fid = 11, Cid = 110, Invalid = true, Timetag = t } }));
            Assert.Equal(new long[] { 10 }, (await db.GetMyLikes()).Select(l => l.Fid));

            // A second AddMyLikes replaces the whole stored set rather than adding to it, leaving
            // only fid 12 with cid 120.
            Assert.True(await db.AddMyLikes(new List<SnsFeedLike> { new SnsFeedLike { Fid = 12, Cid = 120, Timetag = t } }));
            var likes = await db.GetMyLikes();
            Assert.Equal(12, likes.Single().Fid);
            Assert.Equal(120, likes.Single().Cid);
        }

        [Fact]
        public async Task DeletedCommentDrafts_RefuseDraftIds_AndKeepWhetherACommentOrALike()
        {
            var db = new SnsDataBase();
            db.Init(NewDbPath());

            // A negative cid is refused, returning false and storing nothing; the bool passed with
            // a kept cid is true for a normal comment and false for a like.
            Assert.False(await db.AddDeletedCommentDraft(5, -3, true));
            Assert.True(await db.AddDeletedCommentDraft(5, 30, true));
            Assert.True(await db.AddDeletedCommentDraft(6, 40, false));

            var pending = await db.GetDeletedCommentDraft();
            Assert.Equal(FeedCommentType.kCommentTypeNormal, pending.Single(c => c.Cid == 30).FeedCommentType);
            Assert.Equal(FeedCommentType.kCommentTypeLike, pending.Single(c => c.Cid == 40).FeedCommentType);

            // Removal is by fid, so fid 5's entry goes and cid 40 under fid 6 stays.
            Assert.True(await db.RemoveDeletedCommentDraftByFid(5));
            Assert.Equal(new long[] { 40 }, (await db.GetDeletedCommentDraft()).Select(c => c.Cid));
        }

        [Fact]
        public async Task VoiceComment_IsUnplayedUntilMarked()
        {
            var audio = new SnsAudioDataBase();
            audio.Init(NewDbPath());
            const string url = "http://nos.example/voice/1";

            // A URL never marked reads as unplayed, and SetAudioReaded both sets and clears the
            // flag for the same URL.
            Assert.False(await audio.IsAudioReaded(url));
            Assert.True(await audio.SetAudioReaded(url, true));
            Assert.True(await audio.IsAudioReaded(url));
            Assert.True(await audio.SetAudioReaded(url, false));
            Assert.False(await audio.IsAudioReaded(url));
        }
    }
}
