using System.Threading.Tasks;
using nbiz.provider;
using prilalix.Data;
using prilalix.Service;
using Xunit;

namespace prilalix.Tests.ViewModels
{
    /// <summary>
    /// The last joins of the screens that run without the host: the sticker shop's packs as
    /// StickerService reads them from the loopback shop server.
    /// </summary>
    [Collection("Engine")]
    public class ScreenLastJoinsTests
    {
        [Fact]
        public async Task AShopPack_CarriesItsSizeAndTimeTag()
        {
            new BizWPRTComponent().Init();
            if (DataCenter.GetService<StickerService>() == null)
                DataCenter.RegisterService(new StickerService());
            EngineAccounts.SignUp(EngineAccounts.NewMobile(), "pw");

            StickerInfoData pack = await DataCenter.GetService<StickerService>().RequestChartletInfoFromServer("raincloud");
            Assert.Equal(1425168000000UL, pack.Timetag); // stubs/Servers/Data/stickers.json
            Assert.True(pack.Size > 0);
        }
    }
}
