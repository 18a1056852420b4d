/*
 * Checks how PAUriUtil.PraseUri sorts links by scheme and host into NavigationType values and
 * splits out their query parameters. It also checks how PublicAccountUtil reads an account id from
 * the base64 form carried in a link.
 */
using System;
using System.Text;
using prilalix.Common.Utilities;
using Xunit;

namespace prilalix.Tests.Core
{
    // The rules PrilalixProtocolPraser rests on: which links open a public account's card, and how
    // the account id travels in them.
    public class ProtocolParserTests
    {
        /// <summary>
        /// Encodes the text as UTF-8 and then as base64, the form the pid parameter carries.
        /// </summary>
        private static string Base64(string text)
        {
            return Convert.ToBase64String(Encoding.UTF8.GetBytes(text));
        }

        [Fact]
        public void OpenCardLink_IsAPaCardCarryingTheBase64AccountId()
        {
            var info = PAUriUtil.PraseUri(new Uri("prilalix://opencard?pid=" + Base64("10086-web") + "&from=share"));

            Assert.Equal(NavigationType.PACard, info.Type);
            Assert.Equal("share", info.UriParams["from"]);
            // The pid decodes to 10086-web, yet GetPidFromBase64 returns only 10086.
            Assert.Equal("10086", PublicAccountUtil.GetPidFromBase64(info.UriParams["pid"]));
        }

        [Theory]
        [InlineData("prilalix://unrecv?pid=1", NavigationType.PAUnsubscribe)]
        [InlineData("prilalix://subscribe?pid=1", NavigationType.PASubscribe)]
        [InlineData("prilalix://somewhere?pid=1", NavigationType.Normal)]
        [InlineData("http://www.example.com/a?b=1", NavigationType.Normal)]
        [InlineData("mailto:someone@example.com", NavigationType.InvalidUri)]
        public void OtherLinks_AreSortedByHostOrForm(string link, NavigationType expected)
        {
            // Only the prilalix hosts opencard, unrecv and subscribe get an account type; other
            // prilalix hosts and http links are Normal, and a mailto link is InvalidUri.
            Assert.Equal(expected, PAUriUtil.PraseUri(new Uri(link)).Type);
        }

        [Fact]
        public void QueryParameters_NeedAnEqualsSignAndAQuery()
        {
            // No query at all gives null, while a query whose only part has no equals sign gives
            // an empty collection.
            Assert.Null(PAUriUtil.GetQueryParamsFromUri(new Uri("prilalix://opencard")));
            Assert.Empty(PAUriUtil.GetQueryParamsFromUri(new Uri("prilalix://opencard?pid")));
        }
    }
}
