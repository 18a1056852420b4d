// Part of the stand-in for the messaging engine (the maker's native component, which can't be had):
// what the engine keeps across runs. The accounts (sign-in data, profile, friends, friend requests,
// trusted devices, push settings and channel, QR code, star coins) and the last sign-in data are
// written as JSON to prilalix_engine_state.json beside the engine log, and read back when the engine
// starts (BizWPRTComponent.Init), so a second start signs in by itself. Once started, the engine
// writes them whenever its answer queue has nothing left to deliver, and when the sign-in data changes.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.Json;

namespace nbiz.provider
{
    internal static class EngineStore
    {
        private const string kFileName = "prilalix_engine_state.json";
        private static readonly object sync_ = new object();
        private static readonly JsonSerializerOptions options_ = new JsonSerializerOptions { IncludeFields = true };
        private static bool started_;

        private sealed class State
        {
            public LoginData Login;
            public List<AccountState> Accounts = new List<AccountState>();
        }

        private sealed class AccountState
        {
            public string Uid, Mobile, PasswordSalt, PasswordHash, Dimen, PushToken;
            public bool DimenBound;
            public uint StarCoins, StarCoinsUnread, SignInCount;
            public Dictionary<uint, object> Profile, Push;
            public Dictionary<string, Dictionary<uint, object>> Friends, Candidates, TrustedDevices;
        }

        internal static string FilePath
        {
            get { return ToolProvider.GetAppDataPath() + kFileName; }
        }

        /// <summary>Reads back what an earlier run kept (nothing when there is no readable file); saving starts.</summary>
        internal static void Load()
        {
            State state = null;
            try
            {
                if (File.Exists(FilePath)) state = JsonSerializer.Deserialize<State>(File.ReadAllText(FilePath), options_);
            }
            catch (Exception e) when (e is IOException || e is JsonException || e is UnauthorizedAccessException)
            {
                LogProvider.LogErr("kept state not read: " + e.Message);
            }
            if (state != null)
            {
                foreach (AccountState a in state.Accounts ?? new List<AccountState>())
                {
                    var account = new EngineAccount(a.Uid, a.Mobile, string.Empty, string.Empty);
                    account.PasswordHash = new[] { a.PasswordSalt, a.PasswordHash };
                    account.Profile.Merge(ToProperty(a.Profile));
                    account.Push.Merge(ToProperty(a.Push));
                    Fill(account.Friends, a.Friends);
                    Fill(account.Candidates, a.Candidates);
                    Fill(account.TrustedDevices, a.TrustedDevices);
                    account.Dimen = a.Dimen;
                    account.DimenBound = a.DimenBound;
                    account.PushToken = a.PushToken;
                    account.StarCoins = a.StarCoins;
                    account.StarCoinsUnread = a.StarCoinsUnread;
                    account.SignInCount = a.SignInCount;
                    EngineServer.Restore(account);
                }
                LoginProvider.Restore(state.Login);
            }
            lock (sync_) started_ = true;
        }

        /// <summary>Writes the kept state (once the engine started); a write that fails is logged and tried at the next change.</summary>
        internal static void Save()
        {
            lock (sync_)
            {
                if (!started_) return;
                var state = new State { Login = LoginProvider.GetCurrentLoginData() };
                lock (EngineServer.Sync)
                {
                    foreach (EngineAccount account in EngineServer.All())
                    {
                        string[] password = account.PasswordHash;
                        state.Accounts.Add(new AccountState
                        {
                            Uid = account.Uid,
                            Mobile = account.Mobile,
                            PasswordSalt = password[0],
                            PasswordHash = password[1],
                            Profile = account.Profile.GetInsideData() as Dictionary<uint, object>,
                            Push = account.Push.GetInsideData() as Dictionary<uint, object>,
                            Friends = ToTable(account.Friends),
                            Candidates = ToTable(account.Candidates),
                            TrustedDevices = ToTable(account.TrustedDevices),
                            Dimen = account.Dimen,
                            DimenBound = account.DimenBound,
                            PushToken = account.PushToken,
                            StarCoins = account.StarCoins,
                            StarCoinsUnread = account.StarCoinsUnread,
                            SignInCount = account.SignInCount,
                        });
                    }
                }
                try
                {
                    string temp = FilePath + ".new";
                    File.WriteAllText(temp, JsonSerializer.Serialize(state, options_));
                    File.Move(temp, FilePath, true);
                }
                catch (Exception e) when (e is IOException || e is UnauthorizedAccessException)
                {
                    LogProvider.LogErr("kept state not written: " + e.Message);
                }
            }
        }

        private static Dictionary<string, Dictionary<uint, object>> ToTable(Dictionary<string, Property> items)
        {
            var table = new Dictionary<string, Dictionary<uint, object>>();
            foreach (var kv in items) table[kv.Key] = kv.Value.GetInsideData() as Dictionary<uint, object>;
            return table;
        }

        private static void Fill(Dictionary<string, Property> items, Dictionary<string, Dictionary<uint, object>> table)
        {
            if (table == null) return;
            foreach (var kv in table) items[kv.Key] = ToProperty(kv.Value);
        }

        // A Property holds numbers (as long) and strings; JSON gives them back as elements.
        private static Property ToProperty(Dictionary<uint, object> values)
        {
            var p = new Property();
            if (values == null) return p;
            foreach (var kv in values)
            {
                var e = (JsonElement)kv.Value;
                if (e.ValueKind == JsonValueKind.Number) p.PutRaw(kv.Key, e.GetInt64());
                else if (e.ValueKind == JsonValueKind.String) p.PutRaw(kv.Key, e.GetString());
            }
            return p;
        }
    }
}
