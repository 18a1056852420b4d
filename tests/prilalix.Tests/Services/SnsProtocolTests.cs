/*
 * Checks SnsFeedContent's Serialize and Deserialize round trip through Json.JsonParser, with and
 * without local fields. It also checks how FeedCollection.RevertFeeds merges a page of feeds,
 * depending on which bounds are passed.
 */
using System.Collections.Generic;
using System.Linq;
using prilalix.Data;
using prilalix.Service.Helpers;
using prilalix.Service.Sns.Protocol;
using Xunit;

namespace prilalix.Tests.Services
{
    /// <summary>
    /// The feed protocol's content serialization and the paging rules the feed lists follow.
    /// </summary>
    public class SnsProtocolTests
    {
        [Fact]
        public void Content_SurvivesTheJsonRoundTrip_AndLocalPathsStayInTheLocalCopy()
        {
            var content = new SnsFeedContent
            {
                Text = "at the lake",
                Images = new List<SnsFeedMedia>
                {
                    new SnsFeedImage { Url = "http://nos.example/b/o1", LocalUploadFilePath = "/local/o1.jpg", Md5 = "aa11" },
                },
            };

            var sent = new SnsFeedContent();
            // Serialize(false) is the form sent out: it leaves out the local upload path, which
            // therefore reads back empty, while Serialize(true) keeps it for the local copy.
            sent.Deserialize(Json.JsonParser.FromJson(Json.JsonParser.ToJson(content.Serialize(false))));
            var local = new SnsFeedContent();
            local.Deserialize(Json.JsonParser.FromJson(Json.JsonParser.ToJson(content.Serialize(true))));

            Assert.Equal("at the lake", sent.Text);
            Assert.Equal("http://nos.example/b/o1", sent.Images.Single().Url);
            Assert.True(string.IsNullOrEmpty(sent.Images.Single().LocalUploadFilePath));
            Assert.Equal("/local/o1.jpg", local.Images.Single().LocalUploadFilePath);
        }

        [Fact]
        public void RevertFeeds_PutsANewerPageOnTopInItsOrder_AppendsAnOlderOne_AndReplacesOnReload()
        {
            var feeds = new FeedCollection(new List<SnsFeed> { new SnsFeed { Fid = 5 } });

            // With only the first pair of bounds set (5, 100), the page is treated as newer and
            // goes on top in its given order, 9 then 8, above 5.
            feeds.RevertFeeds(new List<SnsFeed> { new SnsFeed { Fid = 9 }, new SnsFeed { Fid = 8 } }, 5, 100, 0, 0);
            Assert.Equal(new long[] { 9, 8, 5 }, feeds.Select(f => f.Fid));

            // With only the second pair set, the page is treated as older and is appended after 5.
            feeds.RevertFeeds(new List<SnsFeed> { new SnsFeed { Fid = 3 } }, 0, 0, 5, 100);
            Assert.Equal(new long[] { 9, 8, 5, 3 }, feeds.Select(f => f.Fid));

            // With all bounds zero the page is a reload and replaces the whole collection.
            feeds.RevertFeeds(new List<SnsFeed> { new SnsFeed { Fid = 12 } }, 0, 0, 0, 0);
            Assert.Equal(new long[] { 12 }, feeds.Select(f => f.Fid));
        }
    }
}
