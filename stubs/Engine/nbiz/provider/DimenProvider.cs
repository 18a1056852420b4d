// Stands in for the messaging engine's DimenProvider (the maker's native component, which can't be
// had): QR codes. Each user and team gets a code address the servers make up ("prilalix://dimen/u/..."
// and ".../t/..."); renewing one makes the old address stop working. A scanned address is looked up:
// a user's or team's code gives its id, a sign-in code of another client gives YxWebUrl (confirmed
// through AuthProvider.InvokeBindDimen), anything else UrlWithoutMatch.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json;

namespace nbiz.provider
{
    public static class DimenProvider
    {
        private const string kPrefix = "prilalix://dimen/";
        private const uint kUrl = 1;

        private static readonly object sync_ = new object();
        private static Action<QueryDimenPram> query_cb_;
        private static readonly Dictionary<string, string> team_dimen_ = new Dictionary<string, string>();
        private static readonly HashSet<string> web_logins_ = new HashSet<string>();

        public static void SetQueryDimenCallback(Action<QueryDimenPram> callback)
        {
            lock (sync_) query_cb_ = callback;
        }

        /// <summary>The signed-in user's QR code address.</summary>
        public static string GetDimen()
        {
            Property p = DocCenterProvider.Get(DocCenterProvider.UDIMEN, PrilalixCoreProvider.GetUid());
            return p == null ? string.Empty : p.get_string(kUrl);
        }

        /// <summary>Asks for the user's code (made when missing); the QR document's watchers are told.</summary>
        public static void InvokeGetDimen()
        {
            EngineAccount me = Me();
            if (me == null) return;
            lock (EngineServer.Sync)
                if (string.IsNullOrEmpty(me.Dimen)) me.Dimen = NewAddress("u");
            Publish(me);
        }

        /// <summary>Gives the user a new code; the old one stops working.</summary>
        public static void InvokeUpdateDimen()
        {
            EngineAccount me = Me();
            if (me == null) return;
            lock (EngineServer.Sync) me.Dimen = NewAddress("u");
            Publish(me);
        }

        public static string GetTeramDimen(string tid)
        {
            Property p = DocCenterProvider.Get(DocCenterProvider.TDIMEN, tid ?? string.Empty);
            return p == null ? string.Empty : p.get_string(kUrl);
        }

        /// <summary>Asks for the newest code of a team one is in (a new one each time); the team QR document's watchers are told.</summary>
        public static void InvokeGetTeamDimen(string tid)
        {
            if (string.IsNullOrEmpty(tid) || Me() == null || !TeamProvider.IsMyTeam(tid)) return;
            string url = NewAddress("t");
            lock (sync_) team_dimen_[tid] = url;
            var p = new Property();
            p.put_string(kUrl, url);
            DocCenterProvider.Put(DocCenterProvider.TDIMEN, tid, p);
        }

        /// <summary>Looks a scanned address up (query callback): 200 with what it is, 404 for a stale code of ours.</summary>
        public static void InvokeQueryDimen(string url)
        {
            var param = new QueryDimenPram { url_ = url ?? string.Empty, error_ = EngineServer.kOk, type_ = QueryDimenType.UrlWithoutMatch };
            string u = param.url_.Trim();
            if (u.StartsWith(kPrefix, StringComparison.OrdinalIgnoreCase))
            {
                string rest = u.Substring(kPrefix.Length);
                if (rest.StartsWith("u/"))
                {
                    EngineAccount owner = EngineServer.All().FirstOrDefault(a => a.Dimen == u);
                    if (owner == null) param.error_ = EngineServer.kNotFound;
                    else { param.type_ = QueryDimenType.User; param.id_ = owner.Uid; }
                }
                else if (rest.StartsWith("t/"))
                {
                    string tid = FindTeamOfLink(u);
                    if (tid == null) param.error_ = EngineServer.kNotFound;
                    else { param.type_ = QueryDimenType.Team; param.id_ = tid; }
                }
                else if (rest.StartsWith("login/"))
                {
                    param.type_ = QueryDimenType.YxWebUrl;
                    param.client_type_ = AuthProvider.kClientPc;
                    lock (sync_) param.state_ = web_logins_.Contains(u) ? 1u : 0u;
                }
                else param.error_ = EngineServer.kNotFound;
            }
            EngineQueue.Answer(() => query_cb_, param);
        }

        // ---- engine side ----

        /// <summary>A sign-in code for another client of the service (what a PC client shows); valid until used.</summary>
        internal static string OpenWebLogin()
        {
            string url = NewAddress("login");
            lock (sync_) web_logins_.Add(url);
            return url;
        }

        /// <summary>Uses up a sign-in code; false when it is not a pending one.</summary>
        internal static bool TakeWebLogin(string url)
        {
            if (string.IsNullOrEmpty(url)) return false;
            lock (sync_) return web_logins_.Remove(url);
        }

        /// <summary>The team whose current QR code address this is; null when none.</summary>
        internal static string FindTeamOfLink(string url)
        {
            if (string.IsNullOrEmpty(url)) return null;
            string u = url.Trim();
            lock (sync_) return team_dimen_.Where(kv => kv.Value == u).Select(kv => kv.Key).FirstOrDefault();
        }

        /// <summary>Puts the account's code into the QR document (sign-in).</summary>
        internal static void LoadFor(EngineAccount account)
        {
            lock (EngineServer.Sync)
                if (string.IsNullOrEmpty(account.Dimen)) account.Dimen = NewAddress("u");
            Publish(account);
        }

        private static void Publish(EngineAccount account)
        {
            var p = new Property();
            lock (EngineServer.Sync) p.put_string(kUrl, account.Dimen);
            DocCenterProvider.Put(DocCenterProvider.UDIMEN, account.Uid, p);
        }

        private static string NewAddress(string kind)
        {
            return kPrefix + kind + "/" + Guid.NewGuid().ToString("N");
        }

        private static EngineAccount Me()
        {
            return EngineServer.FindByUid(PrilalixCoreProvider.GetUid());
        }

        // ---- kept across runs (EngineStore): the teams' QR code addresses and the pending sign-in codes ----

        internal static JsonElement Keep()
        {
            lock (sync_) return EngineStore.ToJson((team_dimen_, web_logins_));
        }

        internal static void Restore(JsonElement kept)
        {
            var (team_dimen, web_logins) = EngineStore.FromJson<(Dictionary<string, string>, HashSet<string>)>(kept);
            lock (sync_)
            {
                foreach (var kv in team_dimen) team_dimen_[kv.Key] = kv.Value;
                web_logins_.UnionWith(web_logins);
            }
        }
    }
}
