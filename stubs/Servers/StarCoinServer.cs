// Stands in for the maker's star-coin mall (the StarCoin addresses of the product URL file; the
// maker's server and its billing, which can't be had). A billing stand-in: it answers unpaid. The
// goods are the star-coin sticker packs of the sticker shop (StickerShopServer, their starinfo id and
// price); the balance is the signed-in user's star coins as the engine keeps them (UsersProvider.
// GetUserStarCoinInfo), which it never changes. Under "/starcoin":
//   GET frontpage                  the user's page (HTML): the balance and the goods, each opening
//                                  the pack's detail through the page bridge (StarCoinService.
//                                  NavigateToChatfaceDetailInfo)
//   POST query?uid=                whether goods "id" (encrypted body) may be redeemed
//                                  (StarCoinHelper.StartRequestCheckProductWithID): {code, id}
//   POST redeem?uid=&sid=&version= redeems goods "id" (StarCoinHelper.StartRequestRedeemProductWithID):
//                                  {code, id}; a redeem that costs coins is refused
// Answers are encrypted with the session key (StarCoinHelper.ParseFromJson); the codes are the
// client's StarCoinError: 0 may be redeemed, 6 no such goods, 5009 the user has it, 5011 fewer coins
// than the price, 9 refused (coins can't be spent here); a request that is not the signed-in
// session's is answered HTTP 401 with {code: 1}.
using System.Linq;
using System.Net;
using System.Text;
using System.Text.Json.Nodes;

namespace nbiz.provider
{
    internal static class StarCoinServer
    {
        private const int kSuccess = 0;
        private const int kAuthError = 1;
        private const int kForbidden = 9;
        private const int kNotExist = 6;
        private const int kRedeemed = 5009;
        private const int kTooFewCoins = 5011;

        internal static LoopbackHttpServer.Reply Handle(HttpListenerRequest request, byte[] body, string path)
        {
            var query = request.QueryString;
            if (path == "frontpage") return FrontPage();
            if (path != "redeem" && path != "query") return new LoopbackHttpServer.Reply { Status = 404 };
            bool session = path == "redeem" ? ServiceServers.IsSession(query["uid"], query["sid"])
                : !string.IsNullOrEmpty(query["uid"]) && query["uid"] == PrilalixCoreProvider.GetUid();
            JsonObject asked = session ? ProductServers.SignedBody(body) : null;
            if (asked == null)
            {
                return ProductServers.Json(new JsonObject { ["code"] = kAuthError }, 401);
            }
            long id;
            long.TryParse(asked["id"]?.ToString(), out id);
            return ProductServers.Encrypted(new JsonObject { ["code"] = Check(id, path == "redeem"), ["id"] = id });
        }

        /// <summary>The answer to a query (redeem false) or a redeem of goods id.</summary>
        private static int Check(long id, bool redeem)
        {
            StickerShopServer.Pack goods = StickerShopServer.Goods(id);
            if (goods == null) return kNotExist;
            if (StickerShopServer.Has(PrilalixCoreProvider.GetUid(), goods)) return kRedeemed;
            if (goods.Starinfo.Price > Balance()) return kTooFewCoins;
            // There is no billing here: a redeem that costs coins is refused, the balance stays.
            return redeem && goods.Starinfo.Price > 0 ? kForbidden : kSuccess;
        }

        private static uint Balance()
        {
            return UsersProvider.GetUserStarCoinInfo().get_uint32((uint)StarCoinKey.kCount);
        }

        private static LoopbackHttpServer.Reply FrontPage()
        {
            if (string.IsNullOrEmpty(PrilalixCoreProvider.GetUid())) return ProductServers.Html(403, "Star coins", "<p>Sign in to see your star coins.</p>");
            var html = new StringBuilder("<p>Your star coins: <b>" + Balance() + "</b></p><ul>");
            foreach (StickerShopServer.Pack goods in StickerShopServer.AllGoods())
            {
                html.Append("<li><a href=\"#\" onclick=\"window.jsbridge &amp;&amp; window.jsbridge.call('NavigateToChatfaceDetailInfo', {id: '"
                    + WebUtility.HtmlEncode(goods.Name) + "'}); return false;\">" + WebUtility.HtmlEncode(goods.Title) + "</a> — "
                    + goods.Starinfo.Price + " star coins</li>");
            }
            return ProductServers.Html(200, "Star coins", html.Append("</ul>").ToString());
        }
    }
}
