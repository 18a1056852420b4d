using System;
using System.IO;
using System.Threading.Tasks;
using nbiz.provider;
using prilalix.Data;
using prilalix.Http;
using prilalix.Tests.ViewModels;
using Xunit;

namespace prilalix.Tests.Services
{
    /// <summary>
    /// The public account search on the loopback public-account server the engine's replacement
    /// starts: the request in the form the search page sends it, fetched with the app's web client
    /// and read with the app's parser.
    /// </summary>
    [Collection("Engine")]
    public class PublicAccountServerTests
    {
        private static string Store(string name, string signature)
        {
            string pid = "pa" + Guid.NewGuid().ToString("N").Substring(0, 12);
            var record = new Property();
            record.put_string((uint)PaUinfoTag.DATA_PID, pid);
            record.put_string((uint)PaUinfoTag.DATA_NAME, name);
            record.put_string((uint)PaUinfoTag.DATA_SIGNTURE, signature);
            PrilalixCoreProvider.SetDataItem("public_account_info", pid, record);
            return pid;
        }

        [Fact]
        public async Task Search_FindsTheAccountsByNameOrSignature_APageAtATime()
        {
            new BizWPRTComponent().Init();
            EngineAccounts.SignUp(EngineAccounts.NewMobile(), "pw");
            string word = "kw" + Guid.NewGuid().ToString("N").Substring(0, 10);
            Store("Aurora " + word, "Northern lights");
            string bySignature = Store("Borealis", "all about " + word);
            Store("Comet", "tails");

            // as LookForPAVM.GetSearchPAUrl forms it, for the second page of one
            string url = string.Format("{0}keyword={1}&limit={2}&offset={3}&from=ios",
                PublicAccountProvider.GetPublicAccountURL(PublicAccountURLType.SearchPublicAccount), word.ToUpperInvariant(), 1, 1);
            Stream reply = await new PrilalixWebClient().GetStreamAsync(url).WaitAsync(TimeSpan.FromSeconds(10));
            Assert.NotNull(reply);
            var parser = new PublicAccountJsonPraser(new StreamReader(reply).ReadToEnd());

            Assert.Equal(200, parser.GetResponseCode());
            Assert.Equal(2, parser.GetTotalAccountsCount());
            var account = Assert.IsType<RecommendAccount>(Assert.Single(parser.GetAccountsList()));
            Assert.Equal(bySignature, account.Pid);
            Assert.Equal("Borealis", account.DetailInfo.Name);
            Assert.Equal("all about " + word, account.DetailInfo.Signature);
        }
    }
}
