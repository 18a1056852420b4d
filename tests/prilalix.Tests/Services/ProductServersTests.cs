using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using ICSharpCode.SharpZipLib.Zip;
using nbiz.provider;
using prilalix.Data;
using prilalix.Http;
using prilalix.Service;
using prilalix.Service.Helpers;
using prilalix.Tests.ViewModels;
using prilalix.ViewModel;
using Xunit;

namespace prilalix.Tests.Services
{
    /// <summary>
    /// The product servers' sticker shop and star coins, which the engine's replacement starts on the
    /// loopback, reached at the addresses the app reads (the product URL file) through the first
    /// commit's callers. The sticker service is registered only while a test runs.
    /// </summary>
    [Collection("Engine")]
    public class ProductServersTests : System.IDisposable
    {
        private readonly StickerService stickers_ = new StickerService();

        public ProductServersTests()
        {
            new BizWPRTComponent().Init();
            DataCenter.RegisterService(stickers_);
        }

        public void Dispose()
        {
            DataCenter.UnregisterService(typeof(StickerService));
        }

        private static async Task<string> Get(string url)
        {
            using (var reader = new StreamReader(await new PrilalixWebClient().GetStreamAsync(url)))
                return reader.ReadToEnd();
        }

        [Fact]
        public async Task TheShopListsThePacks_AndAPackDownloadsInTheFormItIsUnpacked()
        {
            EngineAccounts.SignUp(EngineAccounts.NewMobile(), "pw");
            // RequestChartletListFromServer's request and reading (it then hands the list to the UI thread)
            var response = await YxWebClientHelper.YxWebRequest(new Dictionary<string, object>(), stickers_.ChartletListServerUrl);
            var listed = (IList<object>)StickerManager.RetrieveContentFromResponse(response, "categorys", false);
            Assert.Equal(new[] { "mochi", "paperfox", "raincloud", "starowl" },
                listed.Select(p => StickerManager.ParseChartletFromJSONData((Dictionary<string, object>)p).Name));

            StickerInfoData pack = await stickers_.RequestChartletInfoFromServer("paperfox");
            Assert.Equal(6, pack.PreviewsUrl.Count);
            Assert.Equal(1422748800000UL, pack.Timetag); // stubs/Servers/Data/stickers.json
            Assert.True(pack.Size > 0);
            // the shop's row shows the pack's title (StickerShop.xaml binds its Data through StickerNameConverter)
            Assert.Equal("Paper Fox", new StickerNameConverter().Convert(new StickerShopListItemData(pack).Data, typeof(string), null, null));
            Assert.NotEmpty(await Get(pack.PreviewsUrl[5].NormalUrl));
            // what the background download fetches and ZipUtil unpacks
            var names = new List<string>();
            using (var zip = new ZipInputStream(await new PrilalixWebClient().GetStreamAsync(pack.IosUrl)))
                for (ZipEntry entry; (entry = zip.GetNextEntry()) != null;) names.Add(entry.Name);
            Assert.Equal(pack.PreviewsUrl.Select(p => Path.GetFileName(p.NormalUrl)), names.Where(n => !n.Contains("/")));
            Assert.Contains("thumbnail/paperfox006@2x.png", names);
            Assert.Contains("SmallIcon/paperfox_s_normal@2x.png", names);
            // a sticker of the pack as EnumRoamingStickerData names it, sent in chat or a moment: its
            // public address (QueryStickerUrl) answers
            string url;
            Assert.True(stickers_.QueryStickerUrl("paperfox/" + names[0], out url));
            Assert.NotEmpty(await Get(url));
        }

        [Fact]
        public async Task TheRecords_ListTheFreePacksTheUserDownloaded()
        {
            EngineAccounts.SignUp(EngineAccounts.NewMobile(), "pw");
            stickers_.NotifyDownloadSticker("starowl");
            stickers_.NotifyDownloadSticker("raincloud");
            for (int i = 0; i < 500 && (await stickers_.RequestChartletInfoFromServer("raincloud")).DlCount == 0; i++) await Task.Delay(10);

            var records = new PurchaseRecordsVM();
            await (Task)typeof(PurchaseRecordsVM).GetMethod("RequestPurchasedList", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(records, null);
            Assert.Equal(new[] { "raincloud" }, records.PuchasedChartletList.Select(r => r.StickerData.Name));
        }

        [Fact]
        public async Task AStarCoinRedeem_IsRefused_AndTheBalanceStays()
        {
            EngineAccounts.SignUp(EngineAccounts.NewMobile(), "pw");
            uint balance = UsersProvider.GetUserStarCoinInfo().get_uint32((uint)StarCoinKey.kCount);
            StickerInfoData owl = await stickers_.RequestChartletInfoFromServer("starowl");
            Assert.True(owl.PrivilegeInfo.Price > balance);

            RedeemProductResult redeemed = await StarCoinHelper.StartRequestRedeemProductWithID(owl.PrivilegeInfo.ID, null, null);
            Assert.Equal(StarCoinError.RedeemProductError_InsufficientBalance, redeemed.Error);
            Assert.Equal(balance, UsersProvider.GetUserStarCoinInfo().get_uint32((uint)StarCoinKey.kCount));
            Assert.False((await stickers_.RequestChartletInfoFromServer("starowl")).PrivilegeInfo.Purchased);
        }
    }
}
