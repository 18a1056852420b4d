/*
 * Builds the content that chat bubbles, moments and call lists show, then reads it back through
 * the program's own parsers. Public account messages are wrapped in a SessionMsgData whose body
 * carries a subtype and a data object, and ParseMessage picks the SubMessage class from that
 * subtype. Further tests cover the rich text tag parser, a file message's size text, a moment's
 * content read from JSON, the connect state of call records, and a location body read back under a
 * comma-decimal culture.
 */
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using nbiz.provider;
using prilalix.Data;
using prilalix.Service.Helpers;
using prilalix.Service.Sns.Protocol;
using Xunit;

namespace prilalix.Tests.Data
{
    /// <summary>
    /// What the chat bubbles, moments and calls show, made up and read the way the program reads it:
    /// a public account's message by kind (PAImgTextBubble keys its templates by the sub-message's
    /// type name), a moment from the feed server's JSON, and a call's state.
    /// </summary>
    public class ShownContentTests
    {
        /// <summary>
        /// Wraps data in the envelope ParseMessage reads (date, subtype, data); the subtype decides
        /// which PASubMessageBase subclass comes back, and the casts at the call sites fail if
        /// another is picked.
        /// </summary>
        private static PASubMessageBase Parse(int subtype, string data)
        {
            var msg = new SessionMsgData(MsgPos.kMsgPosLeft)
            {
                SenderID = "pa1",
                MsgBody = "{\"date\":1,\"subtype\":" + subtype + ",\"data\":" + data + "}",
            };
            var message = new PublicAccountMessage();
            message.ParseMessage(msg);
            return message.SubMessage;
        }

        [Fact]
        public void PublicAccountMessages_EachKindBringsItsTextArticlesButtonsOrCode()
        {
            // Subtypes 9999, 10, 12, 101, 102 and 18 come back as rich text, single button, multi
            // button, single article, multi article and code messages respectively.
            var text = (PARichTextMsg)Parse(9999, "{\"content\":\"hello\"}");
            var one = (PASingleButtonMsg)Parse(10, "{\"content\":\"pick\",\"buttons\":[{\"name\":\"Yes\",\"cmd\":\"cmd:y\"}]}");
            var many = (PAMultiButtonMsg)Parse(12, "{\"content\":\"menu\",\"buttons\":[{\"name\":\"A\",\"cmd\":\"a\"},{\"name\":\"B\",\"cmd\":\"b\"}]}");
            var article = (PASingleImageTextMsg)Parse(101, "{\"items\":[{\"title\":\"T\",\"desc\":\"D\",\"linkurl\":\"http://a/1\"}]}");
            var articles = (PAMultiImageTextMsg)Parse(102, "{\"items\":[{\"title\":\"T1\",\"linkurl\":\"http://a/1\"},{\"title\":\"T2\",\"linkurl\":\"http://a/2\"}]}");
            var code = (PASendCodeMsg)Parse(18, "{\"title\":\"Gift\",\"content\":\"your code\",\"code\":\"X1\"}");

            Assert.Equal("hello", text.Content);
            Assert.Equal(("pick", "Yes"), (one.Content, one.ButtonMsg.Name));
            Assert.Equal(new[] { "A", "B" }, many.ButtonMsgCollection.Select(b => b.Name));
            Assert.Equal(("T", "D"), (article.Title, article.Description));
            // In a multi-article message the first item becomes BannerMessage and only the rest go
            // into MessageContents, so two items leave exactly one there.
            Assert.Equal("T1", articles.BannerMessage.Title);
            Assert.Equal("http://a/2", articles.MessageContents.Single().LinkUrl);
            Assert.Equal(("your code", "X1"), (code.Content, code.Code));
        }

        [Fact]
        public void RichText_ASelfClosedTagWithAttributes_LeavesNoBracketInTheText()
        {
            var elements = new RichTextPraser("see <image src=\"a.png\"/>here").Prase();

            // The self-closed image tag becomes an element with a null Value between the two text
            // runs, and its src attribute is kept on that element.
            Assert.Equal(new object[] { "see ", null, "here" }, elements.Select(e => e.Value));
            Assert.Equal("a.png", elements[1].Attributes["src"]);
        }

        [Fact]
        public void FileMessage_OverTwoGigabytes_ShowsItsSize()
        {
            var msg = new SessionMsgData(MsgPos.kMsgPosLeft)
            {
                MsglogContentType = MsgLogContentType.kMsgContentTypeFile,
                MsgBody = "{\"name\":\"film.mkv\",\"size\":3221225472}",
            };
            // The size 3221225472 is 3 × 1073741824, beyond int's range, and the description
            // expected from it is 3 GB.
            msg.ParseMsgBody();

            Assert.Equal("3 GB", msg.MsgbodyJsonDesc);
        }

        [Fact]
        public void Moment_CarriesItsVoicePlaceAndSticker_AndAShareShowsThePostersWords()
        {
            var sent = new Dictionary<string, object>
            {
                [SnsConstant.SNS_CONTENT_TEXT] = "link text",
                [SnsConstant.SNS_CONTENT_PS] = "worth reading",
                [SnsConstant.SNS_CONTENT_SHAREDATA] = new Dictionary<string, object>
                {
                    [SnsConstant.kSDKContentKey] = new Dictionary<string, object> { [SnsConstant.kSDKContentTitleKey] = "An article" },
                },
                [SnsConstant.SNS_CONTENT_AUDIO] = new Dictionary<string, object> { [SnsConstant.SNS_CONTENT_URL] = "http://nos.example/b/a1" },
                [SnsConstant.SNS_CONTENT_LOCATION] = new Dictionary<string, object> { [SnsConstant.SNS_CONTENT_TITLE] = "West Lake" },
                [SnsConstant.SNS_CONTENT_EMOTICON] = new Dictionary<string, object>
                {
                    [SnsConstant.SNS_CONTENT_FILENAME] = "prx_01",
                    [SnsConstant.SNS_CONTENT_URL] = "http://localhost/yixinpublic/prx_01",
                },
            };
            var content = new SnsFeedContent();
            // Going through ToJson and FromJson gives Deserialize parsed JSON objects, the same
            // shapes it reads from the server, instead of the typed dictionaries built above.
            content.Deserialize(Json.JsonParser.FromJson(Json.JsonParser.ToJson(sent)));

            Assert.Equal("http://nos.example/b/a1", content.Audio.Url);
            Assert.Equal("West Lake", content.Location.Title);
            Assert.Equal("http://localhost/yixinpublic/prx_01", content.Emoticon.Url);
            // With both text and ps set, DisplayText is the ps, the poster's own words on the
            // shared item, not the link text.
            Assert.Equal("worth reading", content.DisplayText);
        }

        [Fact]
        public void Calls_AnUnansweredOneIsInAMissedState_WhicheverWayItWent()
        {
            // Outgoing and unconnected gives Cancel, incoming and unconnected gives NoAccept, and
            // incoming connected gives CallIn; FreeCallRecord follows the same rule as
            // PrivateCallRecord.
            var made = new PrivateCallRecord { IsSender = true, IsConnected = false, Duration = 0 };
            var received = new FreeCallRecord { IsSender = false, IsConnected = false };
            var answered = new PrivateCallRecord { IsSender = false, IsConnected = true, Duration = 30 };

            Assert.Equal(CallConnectState.kYxCallConnectStateCancel, made.GetCallConnectState());
            Assert.Equal(CallConnectState.kYxCallConnectStateNoAccept, received.GetCallConnectState());
            Assert.Equal(CallConnectState.kYxCallConnectStateCallIn, answered.GetCallConnectState());
        }

        [Fact]
        public void Location_ItsBodyReadsBackOnAPhoneWithCommaDecimals()
        {
            var saved = CultureInfo.CurrentCulture;
            // de-DE writes decimals with a comma, so the round trip passes only if the body reads
            // back whatever the current culture is; finally restores the culture for later code on
            // this thread.
            CultureInfo.CurrentCulture = new CultureInfo("de-DE");
            try
            {
                var sent = new LocationMsgInfo { Latitude = 30.25, Longitude = 120.5, Zoomlevel = 15 };
                var read = new LocationMsgInfo();

                Assert.True(read.ParseLocationMsgInfo(sent.MakeRequestBodyString()));
                // Zoomlevel is a double, hence 15d in the expected tuple.
                Assert.Equal((30.25, 120.5, 15d), (read.Latitude, read.Longitude, read.Zoomlevel));
            }
            finally
            {
                CultureInfo.CurrentCulture = saved;
            }
        }
    }
}
