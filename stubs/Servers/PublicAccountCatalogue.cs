// Stands in for what the service's public-account server holds (the maker's server, which can't be
// had): a small made-up catalogue of public accounts and the categories they fall in, read from
// stubs/Servers/PublicAccounts/catalogue.json, shipped at that path beside the app, when the
// servers start (Load). Each account has its id (pid), chosen id (yid), name, signature, authority
// text, icon (a blank placeholder picture in that folder, served by PublicAccountServer at
// /icon/NAME), category, whether its followers may unfollow it, and the menu its chat shows (if
// any). PublicAccountProvider knows these accounts as the service's own; PublicAccountServer lists
// and searches them.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json;
using System.Text.Json.Nodes;

namespace nbiz.provider
{
    internal static class PublicAccountCatalogue
    {
        internal sealed class Category
        {
            public int Cid;
            public string Name;
            public int Weight;
            public uint CreateTime;
        }

        private sealed class Account
        {
            public string Pid;
            public int Cid;
            public string Icon;
            // the account's record without its icon address (which the server's address gives)
            public Property Record;
        }

        private static readonly object sync_ = new object();
        private static List<Category> categories_ = new List<Category>();
        private static List<Account> accounts_ = new List<Account>();

        /// <summary>The catalogue's folder as shipped beside the app: the data file and the icons.</summary>
        internal static string Folder
        {
            get { return Path.Combine(AppContext.BaseDirectory, "stubs", "Servers", "PublicAccounts"); }
        }

        /// <summary>Reads the catalogue (nothing held when the file can't be read).</summary>
        internal static void Load()
        {
            var categories = new List<Category>();
            var accounts = new List<Account>();
            try
            {
                JsonNode root = JsonNode.Parse(File.ReadAllText(Path.Combine(Folder, "catalogue.json")));
                foreach (JsonNode c in root["categories"].AsArray())
                {
                    categories.Add(new Category { Cid = (int)c["cid"], Name = (string)c["name"], Weight = (int)c["weight"], CreateTime = (uint)c["createTime"] });
                }
                foreach (JsonNode a in root["accounts"].AsArray())
                {
                    var record = new Property();
                    record.put_string((uint)PaMetaFieldTagEditable.meta_field_pid, (string)a["pid"]);
                    record.put_string((uint)PaMetaFieldTagReadonly.meta_field_yid, (string)a["yid"]);
                    record.put_string((uint)PaMetaFieldTagReadonly.meta_field_nick, (string)a["name"]);
                    record.put_string((uint)PaMetaFieldTagReadonly.meta_field_signature, (string)a["signature"]);
                    record.put_string((uint)PaMetaFieldTagEditable.meta_field_authinfo, (string)a["authority"]);
                    // the client's reading: nonzero lets the follower unfollow
                    record.put_uint32((uint)PaMetaFieldTagEditable.meta_field_cancel_focus_flag, (bool)a["canUnfollow"] ? 1u : 0u);
                    if (a["menu"] != null)
                    {
                        record.put_string((uint)PaMetaFieldTagReadonly.meta_field_menu, a["menu"].ToJsonString());
                    }
                    accounts.Add(new Account { Pid = (string)a["pid"], Cid = (int)a["category"], Icon = (string)a["icon"], Record = record });
                }
            }
            catch (Exception e) when (e is IOException || e is UnauthorizedAccessException || e is JsonException)
            {
                LogProvider.LogErr("public account catalogue not read: " + e.Message);
            }
            lock (sync_)
            {
                categories_ = categories;
                accounts_ = accounts;
            }
        }

        /// <summary>The categories, in the catalogue's order.</summary>
        internal static List<Category> Categories()
        {
            lock (sync_) return categories_.ToList();
        }

        /// <summary>The ids of the catalogue's accounts, in its order; those of one category when cid is given.</summary>
        internal static List<string> Pids(int? cid = null)
        {
            lock (sync_) return accounts_.Where(a => cid == null || a.Cid == cid).Select(a => a.Pid).ToList();
        }

        /// <summary>A copy of the account's record with its icon's address, or null when the catalogue has no such account.</summary>
        internal static Property Record(string pid)
        {
            Account account;
            lock (sync_) account = accounts_.FirstOrDefault(a => a.Pid == pid);
            if (account == null)
            {
                return null;
            }
            Property record = account.Record.Clone();
            record.put_string((uint)PaMetaFieldTagReadonly.meta_field_icon, ServiceServers.PublicAccountAddress + "icon/" + Uri.EscapeDataString(account.Icon));
            return record;
        }
    }
}
