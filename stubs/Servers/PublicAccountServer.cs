// Stands in for the service's public-account web server (the maker's server, which can't be had),
// whose addresses PublicAccountProvider.GetPublicAccountURL gives. It answers from the public
// accounts the engine knows (PublicAccountProvider.KnownAccounts: the service's own, of its catalogue
// PublicAccountCatalogue, the records it kept and those the client stored in "public_account_info"):
//   GET /search?keyword=K&limit=L&offset=O   the accounts whose name, pid or signature hold K, by
//                                            name, L from O on: {code, result:{total, list:[...]}}
//   GET /category                            the catalogue's categories: {code, result:{list:[{cid,
//                                            name, weight, createTime}]}}
//   GET /category/accounts?cid=C&limit=L&offset=O   the accounts of category C, in the catalogue's
//                                            order, L from O on, as the search answers them (404 for a
//                                            category the catalogue doesn't hold)
//   GET /history/PID                         the account's page (HTML): its name, icon, id, signature
//                                            and authority
//   GET /icon/NAME                           an account's icon, a picture of the catalogue's folder
// Each account listed carries the follow state of the user the request's "uid" header names: the
// time tag of their follow ("timetag"), none when they don't follow it. No account sends messages
// here (only the account itself could), so the history page has none to list.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.Json.Nodes;
using System.Web;

namespace nbiz.provider
{
    internal static class PublicAccountServer
    {
        private const int kSuccess = 200;

        internal static LoopbackHttpServer.Reply Handle(HttpListenerRequest request, byte[] body)
        {
            string path = LoopbackHttpServer.PathOf(request);
            NameValueCollection query = HttpUtility.ParseQueryString(request.Url.Query);
            if (path == "/search")
            {
                string keyword = (query["keyword"] ?? string.Empty).Trim();
                var found = PublicAccountProvider.KnownAccounts().Where(r => Holds(r, keyword))
                    .OrderBy(r => Text(r, PaMetaFieldTagReadonly.meta_field_nick), StringComparer.CurrentCultureIgnoreCase)
                    .ThenBy(r => Pid(r), StringComparer.Ordinal).ToList();
                return ProductServers.Json(Page(found, query, request.Headers["uid"]));
            }
            if (path == "/category")
            {
                var list = new JsonArray();
                foreach (PublicAccountCatalogue.Category c in PublicAccountCatalogue.Categories())
                {
                    list.Add(new JsonObject { ["cid"] = c.Cid, ["name"] = c.Name, ["weight"] = c.Weight, ["createTime"] = c.CreateTime });
                }
                return ProductServers.Json(new JsonObject { ["code"] = kSuccess, ["result"] = new JsonObject { ["list"] = list } });
            }
            if (path == "/category/accounts")
            {
                int cid;
                if (!int.TryParse(query["cid"], out cid) || !PublicAccountCatalogue.Categories().Any(c => c.Cid == cid))
                {
                    return new LoopbackHttpServer.Reply { Status = 404 };
                }
                List<Property> known = PublicAccountProvider.KnownAccounts();
                var accounts = PublicAccountCatalogue.Pids(cid).Select(pid => known.First(r => Pid(r) == pid)).ToList();
                return ProductServers.Json(Page(accounts, query, request.Headers["uid"]));
            }
            if (path.StartsWith("/icon/"))
            {
                string file = Path.Combine(PublicAccountCatalogue.Folder, Path.GetFileName(path.Substring("/icon/".Length)));
                return File.Exists(file) ? new LoopbackHttpServer.Reply { Body = File.ReadAllBytes(file), ContentType = "image/png" } : new LoopbackHttpServer.Reply { Status = 404 };
            }
            if (path.StartsWith("/history/"))
            {
                string pid = path.Substring("/history/".Length);
                Property record = PublicAccountProvider.KnownAccounts().FirstOrDefault(r => Pid(r) == pid);
                return record == null ? ProductServers.Html(404, pid, "<p>No such public account.</p>") : ProductServers.Html(200, Text(record, PaMetaFieldTagReadonly.meta_field_nick), Card(record));
            }
            return new LoopbackHttpServer.Reply { Status = 404 };
        }

        private static bool Holds(Property record, string keyword)
        {
            return new[] { Text(record, PaMetaFieldTagReadonly.meta_field_nick), Pid(record), Text(record, PaMetaFieldTagReadonly.meta_field_signature) }
                .Any(s => s.IndexOf(keyword, StringComparison.CurrentCultureIgnoreCase) >= 0);
        }

        /// <summary>limit accounts from offset on (all when limit is 0), with the total and uid's follows.</summary>
        private static JsonObject Page(List<Property> accounts, NameValueCollection query, string uid)
        {
            var list = new JsonArray();
            foreach (Property r in ProductServers.Page(accounts, query))
            {
                var item = new JsonObject
                {
                    ["pid"] = Pid(r),
                    ["nick"] = Text(r, PaMetaFieldTagReadonly.meta_field_nick),
                    ["yid"] = Text(r, PaMetaFieldTagReadonly.meta_field_yid),
                    ["icon"] = Text(r, PaMetaFieldTagReadonly.meta_field_icon),
                    ["signature"] = Text(r, PaMetaFieldTagReadonly.meta_field_signature),
                    ["vname"] = Text(r, PaMetaFieldTagReadonly.meta_field_vname),
                    ["vicon"] = Text(r, PaMetaFieldTagReadonly.meta_field_vicon30),
                    ["authinfo"] = r.get_string((uint)PaMetaFieldTagEditable.meta_field_authinfo),
                    ["canUserCancelFocus"] = r.get_uint32((uint)PaMetaFieldTagEditable.meta_field_cancel_focus_flag) != 0,
                };
                uint followed = PublicAccountProvider.FollowTimeTag(uid, Pid(r));
                if (followed != 0) item["timetag"] = followed;
                // what the record doesn't hold is left out, as the client's own defaults stand then
                foreach (string key in item.Where(kv => kv.Value.ToJsonString() == "\"\"").Select(kv => kv.Key).ToList()) item.Remove(key);
                list.Add(item);
            }
            return new JsonObject { ["code"] = kSuccess, ["result"] = new JsonObject { ["total"] = accounts.Count, ["list"] = list } };
        }

        private static string Card(Property r)
        {
            var html = new StringBuilder();
            string icon = Text(r, PaMetaFieldTagReadonly.meta_field_icon);
            if (icon.Length > 0) html.Append("<img src=\"" + WebUtility.HtmlEncode(icon) + "\" width=\"60\" height=\"60\"/>");
            foreach (var line in new[] { Text(r, PaMetaFieldTagReadonly.meta_field_yid), Text(r, PaMetaFieldTagReadonly.meta_field_signature), Text(r, PaMetaFieldTagReadonly.meta_field_vname), r.get_string((uint)PaMetaFieldTagEditable.meta_field_authinfo) })
            {
                if (line.Length > 0) html.Append("<p>" + WebUtility.HtmlEncode(line) + "</p>");
            }
            return html.ToString();
        }

        private static string Pid(Property r)
        {
            return r.get_string((uint)PaMetaFieldTagEditable.meta_field_pid);
        }

        private static string Text(Property r, PaMetaFieldTagReadonly tag)
        {
            return r.get_string((uint)tag);
        }
    }
}
