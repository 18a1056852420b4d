// Part of the stand-in for the messaging engine (the maker's native component, which can't be had):
// the service's servers as the engine sees them, kept in memory: the registered accounts and the
// verification codes sent to mobile numbers. A code is six random digits, valid for ten minutes and
// one use; it is "sent" by writing it to the engine's log (there is no SMS gateway here).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using System.Text.Json;

namespace nbiz.provider
{
    internal static class EngineServer
    {
        internal enum ServerEnvironment { Release, PreRelease, Test }

        internal enum CodePurpose { Register, ResetPassword, NewDevice, BindMobile }

        // Answer codes of the account requests (the app compares against these values).
        internal const uint kOk = 200;
        internal const uint kMobileAlreadyBound = 303;
        internal const uint kWrongPassword = 302;
        internal const uint kNotFound = 404;
        internal const uint kAlreadyRegistered = 20100;
        internal const uint kWrongCode = 20001;
        internal const uint kIllegalMobile = 20002;
        internal const uint kMobileNotExist = 20003;
        internal const uint kTooOften = 20209;

        private const int kCodeLifetimeMinutes = 10;
        private const int kCodesPerHour = 5;
        private const int kWrongTriesAllowed = 5;

        private sealed class PendingCode
        {
            public string Code;
            public DateTime Issued;
            public int WrongTries;
            public bool Verified;
        }

        internal static readonly object Sync = new object();
        internal static ServerEnvironment Environment = ServerEnvironment.Release;

        private static readonly Dictionary<string, EngineAccount> accounts_ = new Dictionary<string, EngineAccount>();
        private static readonly Dictionary<string, PendingCode> codes_ = new Dictionary<string, PendingCode>();
        private static readonly Dictionary<string, List<DateTime>> code_requests_ = new Dictionary<string, List<DateTime>>();
        private static long next_uid_ = 10000001;

        internal static EngineAccount FindByUid(string uid)
        {
            if (string.IsNullOrEmpty(uid)) return null;
            lock (Sync)
            {
                EngineAccount a;
                return accounts_.TryGetValue(uid, out a) ? a : null;
            }
        }

        internal static EngineAccount FindByMobile(string mobile)
        {
            string m = NormalizeMobile(mobile);
            if (m.Length == 0) return null;
            lock (Sync) return accounts_.Values.FirstOrDefault(a => NormalizeMobile(a.Mobile) == m);
        }

        /// <summary>An account by mobile, user-chosen id or user id (the names one may sign in with).</summary>
        internal static EngineAccount FindByLoginName(string name)
        {
            if (string.IsNullOrWhiteSpace(name)) return null;
            string n = name.Trim();
            lock (Sync)
            {
                return FindByMobile(n)
                    ?? accounts_.Values.FirstOrDefault(a => string.Equals(a.YxId, n, StringComparison.OrdinalIgnoreCase) && a.YxId.Length > 0)
                    ?? FindByUid(n);
            }
        }

        internal static List<EngineAccount> All()
        {
            lock (Sync) return accounts_.Values.ToList();
        }

        /// <summary>Takes back an account kept from an earlier run (EngineStore); a user id already known stays as it is.</summary>
        internal static void Restore(EngineAccount account)
        {
            lock (Sync)
            {
                if (accounts_.ContainsKey(account.Uid)) return;
                accounts_[account.Uid] = account;
                long uid;
                if (long.TryParse(account.Uid, out uid) && uid >= next_uid_) next_uid_ = uid + 1;
            }
        }

        internal static EngineAccount Register(string mobile, string password, string nickname)
        {
            lock (Sync)
            {
                string uid = (next_uid_++).ToString();
                var account = new EngineAccount(uid, mobile, password, nickname);
                accounts_[uid] = account;
                return account;
            }
        }

        /// <summary>"+86-138..." and "138..." are the same number; other area codes stay.</summary>
        internal static string NormalizeMobile(string mobile)
        {
            if (string.IsNullOrWhiteSpace(mobile)) return string.Empty;
            string m = mobile.Trim().Replace(" ", string.Empty);
            if (m.StartsWith("+86-")) m = m.Substring(4);
            else if (m.StartsWith("+86")) m = m.Substring(3);
            return m;
        }

        /// <summary>A plausible mobile: 5 to 15 digits after an optional "+area-" prefix.</summary>
        internal static bool IsValidMobile(string mobile)
        {
            string m = NormalizeMobile(mobile);
            int dash = m.IndexOf('-');
            if (m.StartsWith("+") && dash > 1) m = m.Substring(dash + 1);
            return m.Length >= 5 && m.Length <= 15 && m.All(char.IsDigit);
        }

        /// <summary>Makes and "sends" a new code for the number; kTooOften past five requests an hour.</summary>
        internal static uint IssueCode(CodePurpose purpose, string mobile)
        {
            string m = NormalizeMobile(mobile);
            if (!IsValidMobile(m)) return kIllegalMobile;
            string code;
            lock (Sync)
            {
                List<DateTime> times;
                if (!code_requests_.TryGetValue(m, out times))
                {
                    times = new List<DateTime>();
                    code_requests_[m] = times;
                }
                DateTime now = DateTime.UtcNow;
                times.RemoveAll(t => now - t > TimeSpan.FromHours(1));
                if (times.Count >= kCodesPerHour) return kTooOften;
                times.Add(now);
                byte[] bytes = new byte[4];
                using (var rng = RandomNumberGenerator.Create()) rng.GetBytes(bytes);
                code = (BitConverter.ToUInt32(bytes, 0) % 1000000).ToString("D6");
                codes_[Key(purpose, m)] = new PendingCode { Code = code, Issued = now };
            }
            LogProvider.LogPro(string.Format("verification code for {0} ({1}): {2}", m, purpose, code));
            return kOk;
        }

        /// <summary>
        /// Checks a code: kOk marks it verified (it can be checked again until it is used up),
        /// kWrongCode for a wrong or expired code, kTooOften after five wrong tries.
        /// </summary>
        internal static uint CheckCode(CodePurpose purpose, string mobile, string code)
        {
            string m = NormalizeMobile(mobile);
            lock (Sync)
            {
                PendingCode pending;
                if (!codes_.TryGetValue(Key(purpose, m), out pending)) return kWrongCode;
                if (DateTime.UtcNow - pending.Issued > TimeSpan.FromMinutes(kCodeLifetimeMinutes))
                {
                    codes_.Remove(Key(purpose, m));
                    return kWrongCode;
                }
                if (pending.WrongTries >= kWrongTriesAllowed) return kTooOften;
                if (!string.Equals(pending.Code, (code ?? string.Empty).Trim(), StringComparison.Ordinal))
                {
                    pending.WrongTries++;
                    return pending.WrongTries >= kWrongTriesAllowed ? kTooOften : kWrongCode;
                }
                pending.Verified = true;
                return kOk;
            }
        }

        /// <summary>Uses up a code that was checked right; false when it wasn't.</summary>
        internal static bool ConsumeCode(CodePurpose purpose, string mobile, string code)
        {
            if (CheckCode(purpose, mobile, code) != kOk) return false;
            lock (Sync) codes_.Remove(Key(purpose, NormalizeMobile(mobile)));
            return true;
        }

        private static string Key(CodePurpose purpose, string mobile)
        {
            return purpose.ToString() + ":" + mobile;
        }

        // ---- kept across runs (EngineStore): the verification codes sent and the requests for them in the last hour ----

        internal static JsonElement Keep()
        {
            lock (Sync) return EngineStore.ToJson((codes_, code_requests_));
        }

        internal static void Restore(JsonElement kept)
        {
            var (codes, requests) = EngineStore.FromJson<(Dictionary<string, PendingCode>, Dictionary<string, List<DateTime>>)>(kept);
            lock (Sync)
            {
                foreach (var kv in codes) codes_[kv.Key] = kv.Value;
                foreach (var kv in requests) code_requests_[kv.Key] = kv.Value;
            }
        }
    }
}
