// Stands in for the maker's call-service pages (the PrilalixCall addresses of the product URL file;
// the maker's web server, which can't be had): plain HTML pages under "/call" showing the signed-in
// user's call minutes of this month as the engine keeps them (VoipProvider.GetVoipTimeLimit: the free
// allowance, what is left, and so what was used), for calls in the country, abroad and conference calls:
//   introduce, beginnerguide      what the free calls are, with the allowance (HomePivotVM.
//                                 CallIntroduceUrl, the beginners' guide)
//   balance                       the minutes left of each kind (VoipRemainingTime), each row opening
//                                 its own page through the page bridge (GotoRemainingDetailVCOfPrilalixCall)
//   detail                        allowance, used and left of each kind (VoipSpecification)
//   privatelineremaining, roamingremaining, muticallremaining
//                                 one kind: in the country, abroad, conference (VoipHelper.
//                                 AssembleYxCallDetailUrl)
// Without a signed-in user a page is answered 403.
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Text;

namespace nbiz.provider
{
    internal static class CallPageServer
    {
        private sealed class Row
        {
            public string Kind, Page;
            public int Quota, Left;
        }

        internal static LoopbackHttpServer.Reply Handle(string page)
        {
            string[] known = { "introduce", "beginnerguide", "balance", "detail", "privatelineremaining", "roamingremaining", "muticallremaining" };
            if (!known.Contains(page)) return new LoopbackHttpServer.Reply { Status = 404 };
            if (string.IsNullOrEmpty(PrilalixCoreProvider.GetUid())) return ProductServers.Html(403, "Calls", "<p>Sign in to see your call minutes.</p>");
            VoipGetTimeLimitParam limit = VoipProvider.GetVoipTimeLimit();
            var rows = new List<Row>
            {
                new Row { Kind = "Calls in the country", Page = "privatelineremaining", Quota = limit.inland_quota_, Left = limit.inland_balance_ },
                new Row { Kind = "Calls abroad", Page = "roamingremaining", Quota = limit.overseas_quota_, Left = limit.overseas_balance_ },
                new Row { Kind = "Conference calls", Page = "muticallremaining", Quota = limit.inland_conf_quota_, Left = limit.inland_conf_balance_ },
            };
            switch (page)
            {
                case "introduce":
                case "beginnerguide":
                    return ProductServers.Html(200, page == "introduce" ? "Free calls" : "How to call",
                        "<p>Call any phone from the app: each month you have " + limit.inland_quota_ + " free minutes for calls in the country and "
                        + limit.inland_conf_quota_ + " for conference calls. Dial a number or pick a friend, and the call is placed for you.</p>" + Table(rows, false));
                case "balance":
                    return ProductServers.Html(200, "Minutes left this month", Table(rows, true));
                case "detail":
                    return ProductServers.Html(200, "Call minutes this month", Table(rows, false));
                default:
                    Row row = rows.First(r => r.Page == page);
                    return ProductServers.Html(200, row.Kind, Table(new List<Row> { row }, false));
            }
        }

        /// <summary>Each kind's allowance, minutes used and left; with links, each kind opens its page.</summary>
        private static string Table(List<Row> rows, bool links)
        {
            var html = new StringBuilder("<table><tr><th></th><th>Free minutes</th><th>Used</th><th>Left</th></tr>");
            foreach (Row r in rows)
            {
                string kind = WebUtility.HtmlEncode(r.Kind);
                if (links)
                {
                    kind = "<a href=\"#\" onclick=\"window.jsbridge &amp;&amp; window.jsbridge.call('GotoRemainingDetailVCOfPrilalixCall', {url: '"
                        + r.Page + "'}); return false;\">" + kind + "</a>";
                }
                html.Append("<tr><td>" + kind + "</td><td>" + r.Quota + "</td><td>" + (r.Quota - r.Left) + "</td><td>" + r.Left + "</td></tr>");
            }
            return html.Append("</table>").ToString();
        }
    }
}
