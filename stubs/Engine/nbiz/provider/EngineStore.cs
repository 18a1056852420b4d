// Part of the stand-in for the messaging engine (the maker's native component, which can't be had):
// what the engine keeps across runs. The accounts (sign-in data, profile, friends, friend requests,
// privacy bits, trusted devices, push settings, QR code, star coins), the last sign-in data
// and what the providers keep besides (message log, sessions, teams, public-account follows, calls,
// allowances, ...; each provider's part is its own data structures as they are, written under its
// lock) are written as JSON to prilalix_engine_state.json beside the engine log, and read back when
// the engine starts (BizWPRTComponent.Init), so a second start signs in by itself and finds what it
// left. Once started, the engine writes them whenever its answer queue has nothing left to deliver,
// and when the sign-in data changes.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Text.Json.Serialization.Metadata;

namespace nbiz.provider
{
    internal static class EngineStore
    {
        private const string kFileName = "prilalix_engine_state.json";
        private static readonly object sync_ = new object();
        private static readonly JsonSerializerOptions options_ = new JsonSerializerOptions
        {
            IncludeFields = true,
            Converters = { new PropertyConverter() },
            TypeInfoResolver = new DefaultJsonTypeInfoResolver { Modifiers = { AllFields } },
        };
        private static bool started_;

        // What the providers keep besides the accounts, by name: how it is written and read back.
        private static readonly (string Name, Func<JsonElement> Keep, Action<JsonElement> Restore)[] parts_ =
        {
            ("codes", EngineServer.Keep, EngineServer.Restore),
            ("messages", MsgLogProvider.Keep, MsgLogProvider.Restore),
            ("sessions", SessionProvider.Keep, SessionProvider.Restore),
            ("teams", TeamProvider.Keep, TeamProvider.Restore),
            ("public_accounts", PublicAccountProvider.Keep, PublicAccountProvider.Restore),
            ("calls", VoipProvider.Keep, VoipProvider.Restore),
            ("voice_messages", VoicemsgProvider.Keep, VoicemsgProvider.Restore),
            ("qr_codes", DimenProvider.Keep, DimenProvider.Restore),
            ("address_book", AddressBookProvider.Keep, AddressBookProvider.Restore),
            ("files", FileTransferProvider.Keep, FileTransferProvider.Restore),
            ("other_clients", AuthProvider.Keep, AuthProvider.Restore),
            ("log_commit", StatProvider.Keep, StatProvider.Restore),
        };

        private sealed class State
        {
            public LoginData Login;
            public List<AccountState> Accounts = new List<AccountState>();
            public Dictionary<string, JsonElement> Kept = new Dictionary<string, JsonElement>();
        }

        private sealed class AccountState
        {
            public string Uid, Mobile, PasswordSalt, PasswordHash, Dimen;
            public bool DimenBound;
            public uint StarCoins, StarCoinsUnread, SignInCount;
            public Property Profile, Push;
            public Dictionary<string, Property> Friends, Candidates, TrustedDevices;
        }

        internal static string FilePath
        {
            get { return ToolProvider.GetAppDataPath() + kFileName; }
        }

        /// <summary>
        /// Reads back what an earlier run kept (nothing when there is no readable file, or when this run
        /// already has accounts of its own); saving starts.
        /// </summary>
        internal static void Load()
        {
            State state = null;
            try
            {
                if (File.Exists(FilePath) && EngineServer.All().Count == 0) state = JsonSerializer.Deserialize<State>(File.ReadAllText(FilePath), options_);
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
                    account.Profile.Merge(a.Profile);
                    account.Push.Merge(a.Push);
                    Fill(account.Friends, a.Friends);
                    Fill(account.Candidates, a.Candidates);
                    Fill(account.TrustedDevices, a.TrustedDevices);
                    account.Dimen = a.Dimen;
                    account.DimenBound = a.DimenBound;
                    account.StarCoins = a.StarCoins;
                    account.StarCoinsUnread = a.StarCoinsUnread;
                    account.SignInCount = a.SignInCount;
                    EngineServer.Restore(account);
                }
                LoginProvider.Restore(state.Login);
                foreach (var part in parts_.Where(p => state.Kept != null && state.Kept.ContainsKey(p.Name)))
                {
                    try
                    {
                        part.Restore(state.Kept[part.Name]);
                    }
                    catch (Exception e) when (e is JsonException || e is NotSupportedException)
                    {
                        LogProvider.LogErr("kept " + part.Name + " not read: " + e.Message);
                    }
                }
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
                            Profile = account.Profile.Clone(),
                            Push = account.Push.Clone(),
                            Friends = ToTable(account.Friends),
                            Candidates = ToTable(account.Candidates),
                            TrustedDevices = ToTable(account.TrustedDevices),
                            Dimen = account.Dimen,
                            DimenBound = account.DimenBound,
                            StarCoins = account.StarCoins,
                            StarCoinsUnread = account.StarCoinsUnread,
                            SignInCount = account.SignInCount,
                        });
                    }
                }
                foreach (var part in parts_) state.Kept[part.Name] = part.Keep();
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

        /// <summary>A provider's kept data as JSON (the provider holds its lock).</summary>
        internal static JsonElement ToJson<T>(T value)
        {
            return JsonSerializer.SerializeToElement(value, options_);
        }

        internal static T FromJson<T>(JsonElement json)
        {
            return json.Deserialize<T>(options_);
        }

        // The engine's own types are written with every field they hold (private and read-only ones too)
        // and read back into them (a type with no parameterless constructor is made without running
        // one); an abstract type (a call record) is written with the name of its kind.
        private static void AllFields(JsonTypeInfo info)
        {
            Type type = info.Type;
            if (info.Kind != JsonTypeInfoKind.Object || type.Assembly != typeof(EngineStore).Assembly) return;
            info.Properties.Clear();
            for (Type t = type; t != typeof(object); t = t.BaseType)
            {
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    JsonPropertyInfo p = info.CreateJsonPropertyInfo(f.FieldType, f.Name);
                    p.Get = f.GetValue;
                    p.Set = f.SetValue;
                    info.Properties.Add(p);
                }
            }
            if (type.IsAbstract)
            {
                info.PolymorphismOptions = new JsonPolymorphismOptions();
                foreach (Type kind in type.Assembly.GetTypes().Where(k => k.IsSubclassOf(type) && !k.IsAbstract))
                    info.PolymorphismOptions.DerivedTypes.Add(new JsonDerivedType(kind, kind.Name));
            }
            else if (info.CreateObject == null)
            {
                info.CreateObject = () => RuntimeHelpers.GetUninitializedObject(type);
            }
        }

        // A Property is written as its keys and values.
        private sealed class PropertyConverter : JsonConverter<Property>
        {
            public override Property Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
            {
                return ToProperty(JsonSerializer.Deserialize<Dictionary<uint, object>>(ref reader, options));
            }

            public override void Write(Utf8JsonWriter writer, Property value, JsonSerializerOptions options)
            {
                JsonSerializer.Serialize(writer, value.GetInsideData(), options);
            }
        }

        // A copy of the account's items, written after its lock is left.
        private static Dictionary<string, Property> ToTable(Dictionary<string, Property> items)
        {
            return items.ToDictionary(kv => kv.Key, kv => kv.Value.Clone());
        }

        private static void Fill(Dictionary<string, Property> items, Dictionary<string, Property> kept)
        {
            if (kept == null) return;
            foreach (var kv in kept) items[kv.Key] = kv.Value;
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
