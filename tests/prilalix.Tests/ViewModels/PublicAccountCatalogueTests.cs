using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using nbiz.provider;
using prilalix.Data;
using prilalix.Http;
using prilalix.Service;
using prilalix.ViewModel;
using Xunit;

namespace prilalix.Tests.ViewModels
{
    /// <summary>
    /// A new user and the public-account service's catalogue: recommended categories, a category's
    /// accounts, a search on the public-account page, a follow from its result, the followed list
    /// with the account's card and menu. The callers' HttpRequestHelper reads the network state
    /// from the host, so each address is fetched with the app's web client and its reply read by
    /// the code the caller reads it with; where the caller itself goes through the host (the
    /// category cache's files, PACategory's dispatcher), the test forms the address as the caller
    /// does and calls its parse code.
    /// </summary>
    [Collection("Engine")]
    public class PublicAccountCatalogueTests
    {
        private static async Task<string> Get(string url)
        {
            Stream reply = await new PrilalixWebClient().GetStreamAsync(url).WaitAsync(TimeSpan.FromSeconds(10));
            Assert.NotNull(reply);
            return new StreamReader(reply).ReadToEnd();
        }

        private static List<string> Names(string reply)
        {
            return new PublicAccountJsonPraser(reply).GetAccountsList().Select(a => ((RecommendAccount)a).DetailInfo.Name).ToList();
        }

        [Fact]
        public async Task NewUser_FindsTheCatalogue_AndFollowsFromASearch()
        {
            new BizWPRTComponent().Init();
            EngineAccounts.SignUp(EngineAccounts.NewMobile(), "pw");
            var service = new PublicAccountService();
            DataCenter.RegisterService(service);
            try
            {
                // PublicAccountService.RequestRecommentCategory's request, read by its parse code
                var categories = (Dictionary<int, PACategory>)typeof(PublicAccountService)
                    .GetMethod("ConvertJsonToCategories", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(service, new object[] { await Get(PublicAccountProvider.GetPublicAccountURL(PublicAccountURLType.CATEGORY)) });
                Assert.Equal(new[] { "News", "Weather and travel", "Food" }, categories.Values.Select(c => c.Name));
                // an error reply, without the list, leaves the categories as they are
                Assert.Null(typeof(PublicAccountService).GetMethod("ConvertJsonToCategories", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(service, new object[] { "{\"code\":500}" }));

                // PACategory.GetAccountslistInCategory's request
                int cid = categories.Values.Single(c => c.Name == "Weather and travel").Cid;
                string inCategory = string.Format("{0}cid={1}&limit={2}&offset={3}&from=ios",
                    PublicAccountProvider.GetPublicAccountURL(PublicAccountURLType.PUBLIC_ACCOUNT_GET_IN_CATEGORY), cid, PACategory.AccountsLoadedLimitPerTime, 0);
                Assert.Equal(new[] { "Sky Watch", "Rail Times" }, Names(await Get(inCategory)));

                // the search page; its categories taken as loaded (loading them saves through the host)
                service.DataSet.RecommendPACollection = new RecommendPACollection();
                var page = new LookForPAVM();
                var account = Assert.IsType<RecommendAccount>(Assert.Single(new PublicAccountJsonPraser(await Get(page.GetSearchPAUrl("WATCH"))).GetAccountsList()));
                Assert.Equal("Sky Watch", account.DetailInfo.Name);

                var answered = new TaskCompletionSource<uint>(TaskCreationOptions.RunContinuationsAsynchronously);
                service.PACommonCallbackHandler += (s, p) => { if (p.pid_ == account.Pid) answered.TrySetResult(p.error_code_); };
                // as RecommendAccount.SubscribeAccount follows, once it stored the reply's details (the store's name reads the host's strings)
                PublicAccountProvider.InvokeAddFollow(account.Pid, 0);
                Assert.Equal(200u, await answered.Task.WaitAsync(TimeSpan.FromSeconds(5)));
                // the followed list as PublicAccountService.LoadPublicAccountsList reads it (its document names are Constant's, which reads the host's strings)
                var list = new List<IDictionary<string, Property>>();
                PublicAccountProvider.GetPublicAccountsInfo(list);
                var followed = new PublicAccount();
                followed.CreateBaseInfo(Assert.Single(list)["public_account_list"]);
                followed.CreateDetailInfo(list[0]["public_account_info"]);
                Assert.Equal(account.Pid, followed.Pid);
                Assert.Equal("Sky Watch", followed.Name);
                service.DataSet.PADictionary[followed.Pid] = followed;
                Assert.Equal(new[] { "Today", "This week" }, PAMenuBuilder.CreateMenus(followed.DetailInfo.Menu).Select(m => m.Name));
                var card = new PublicAccountCardVM(account.Pid);
                Assert.Equal("Normal", card.ApplicationBarState.RealValue);
                Assert.Contains("Certified weather service", card.AuthInfoDesc.RealValue);
            }
            finally
            {
                DataCenter.UnregisterService(typeof(PublicAccountService));
            }
        }
    }
}
