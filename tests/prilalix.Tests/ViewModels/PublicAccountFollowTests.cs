using System;
using System.Threading.Tasks;
using nbiz.provider;
using prilalix.Data;
using prilalix.Service;
using Xunit;

namespace prilalix.Tests.ViewModels
{
    /// <summary>
    /// The public account search's reply as the search page lists it: each account read from the
    /// reply, marked followed when the signed-in user follows it (so the page shows its follow or
    /// unfollow button), after a follow through the engine's replacement answered to
    /// PublicAccountService's listeners; and the followed list's new row after a follow, with the
    /// account's name and icon.
    /// </summary>
    [Collection("Engine")]
    public class PublicAccountFollowTests
    {
        [Fact]
        public async Task SearchReply_MarksTheAccountsFollowed_AfterAFollow()
        {
            EngineAccounts.SignUp(EngineAccounts.NewMobile(), "pw");
            string followed = "pa" + Guid.NewGuid().ToString("N").Substring(0, 12);
            string other = "pa" + Guid.NewGuid().ToString("N").Substring(0, 12);
            // the account's record, as the client stores it before following ("public_account_info")
            var record = new Property();
            record.put_string((uint)PaUinfoTag.DATA_PID, followed);
            record.put_string((uint)PaUinfoTag.DATA_NAME, "Weather");
            PrilalixCoreProvider.SetDataItem("public_account_info", followed, record);

            var service = new PublicAccountService();
            service.Onload();
            var answered = new TaskCompletionSource<PublicAccountCommonParam>(TaskCreationOptions.RunContinuationsAsynchronously);
            service.PACommonCallbackHandler += (s, p) => { if (p.pid_ == followed) answered.TrySetResult(p); };
            try
            {
                PublicAccountProvider.InvokeAddFollow(followed, 0);
                var answer = await answered.Task.WaitAsync(TimeSpan.FromSeconds(5));
                Assert.Equal((uint)TagProtocolCmd.TAG_PUB_SUBSCRIBE_RSP, answer.cid_);
                Assert.Equal(200u, answer.error_code_);
            }
            finally
            {
                service.OnUnload();
            }

            string reply = "{\"result\":{\"code\":200,\"total\":2,\"list\":["
                + "{\"pid\":\"" + followed + "\",\"nick\":\"Weather\",\"signature\":\"Daily forecast\",\"timetag\":7},"
                + "{\"pid\":\"" + other + "\",\"nick\":\"News\",\"vicon\":\"" + PublicAccountAuthIconUrls.GreenIconUrl + "\",\"timetag\":\"x\"}]}}";
            var accounts = new PublicAccountJsonPraser(reply).GetAccountsList();

            Assert.Equal(2, accounts.Count);
            var first = Assert.IsType<RecommendAccount>(accounts[0]);
            var second = Assert.IsType<RecommendAccount>(accounts[1]);
            Assert.Equal(PublicFollowStatusTag.FOLLOWED, first.BaseInfo.FollowStatus);
            Assert.Equal("Weather", first.DetailInfo.Name);
            Assert.Equal("Daily forecast", first.DetailInfo.Signature);
            Assert.Equal(7u, first.BaseInfo.TimeTag);
            Assert.Equal(PublicFollowStatusTag.NOT_FOLLOW, second.BaseInfo.FollowStatus);
            Assert.Equal(other, second.Pid);
            Assert.Equal(PublicAccountAuthIconUrls.GreenIconUrl, second.VIcon);
            Assert.Equal(0u, second.BaseInfo.TimeTag);
        }

        [Fact]
        public void CatalogueFollow_GivesTheNewRowItsNameAndIcon()
        {
            new BizWPRTComponent().Init();
            EngineAccounts.SignUp(EngineAccounts.NewMobile(), "pw");
            var service = new PublicAccountService();
            // What PublicAccountService's list and info handlers (DataCenter.Initialize hooks them to
            // these watchers) do on the host's dispatcher: the list's insert adds the account with its
            // base info; an info change fills its details.
            DocCenterProvider.AddDocWatcher(DocChangedNotification.DOC_NOTIFY_ADD_PUBLICACCOUNTS_LIST, (doc, item, tags, type) =>
            {
                if (type == DocChangeType.InsertItem)
                {
                    var a = new PublicAccount(item);
                    a.CreateBaseInfo();
                    service.DataSet.PADictionary[item] = a;
                }
            });
            DocCenterProvider.AddDocWatcher(DocChangedNotification.DOC_NOTIFY_ADD_PUBLIC_INFO, (doc, item, tags, type) => service.FindPAccount(item)?.CreateDetailInfo());

            // a catalogue account, followed from a category as RecommendAccount.SubscribeAccount does
            PublicAccountProvider.InvokeAddFollow("pa1001", 0);
            EngineAccounts.Drain();
            PublicAccount row = service.FindPAccount("pa1001");
            Assert.Equal("City Morning", row.DetailInfo.Name);
            Assert.EndsWith("/icon/blank.png", row.DetailInfo.Icon);
        }
    }
}
