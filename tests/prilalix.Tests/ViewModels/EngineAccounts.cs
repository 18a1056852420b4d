using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using nbiz.provider;
using prilalix.Service;
using Xunit;

namespace prilalix.Tests.ViewModels
{
    /// <summary>
    /// Accounts on the engine's replacement for the view model tests: signed up with the code the
    /// engine "sends" to its log, and made friends by request and accept. The engine keeps one
    /// signed-in user per process, so the tests that use it share the "Engine" collection. The engine
    /// answers a round trip after each call, so what follows an answer is waited for (Until).
    /// </summary>
    internal static class EngineAccounts
    {
        private static readonly Random random_ = new Random();

        public static string NewMobile()
        {
            lock (random_) return "139" + random_.Next(10000000, 99999999);
        }

        /// <summary>Signs a new account up; it ends signed in. Returns its uid.</summary>
        public static string SignUp(string mobile, string password)
        {
            LoginProvider.InvokeFetchCode(mobile);
            string code = LastCode(mobile, "Register");
            LoginProvider.ResisterNewAccount(new RegisterData { mobile_ = mobile, password_ = password, code_ = code, nickname_ = "n" + mobile });
            Until(() => PrilalixCoreProvider.IsLogin() && LoginProvider.GetCurrentLoginData().user_name_ == mobile);
            Drain(); // the sign-in's documents are loaded after the user name is set
            return PrilalixCoreProvider.GetUid();
        }

        /// <summary>The last code the engine "sent" to the mobile for the purpose (written to its log).</summary>
        public static string LastCode(string mobile, string purpose)
        {
            string log = File.ReadAllText(ToolProvider.GetAppDataPath() + ToolProvider.GetLogFilePath());
            return Regex.Matches(log, "verification code for " + mobile + @" \(" + purpose + @"\): (\d{6})").Cast<Match>().Last().Groups[1].Value;
        }

        /// <summary>
        /// Waits until the engine delivered every answer asked for so far (it answers in call order),
        /// then those that the engine queued while delivering them (the sign-in that follows a sign-up).
        /// </summary>
        public static void Drain()
        {
            for (int round = 0; round < 2; round++)
            {
                var done = new System.Threading.ManualResetEventSlim();
                VoipProvider.SetGetTimeLimitCallback(code => done.Set());
                VoipProvider.InvokeGetTimeLimit(YxCallQuotaType.INLAND);
                Assert.True(done.Wait(5000), "the engine's answer did not arrive");
                VoipProvider.SetGetTimeLimitCallback(null);
            }
        }

        /// <summary>Waits up to five seconds for the condition (an engine answer to arrive); fails the test without it.</summary>
        public static void Until(Func<bool> condition)
        {
            var deadline = DateTime.UtcNow.AddSeconds(5);
            while (!condition())
            {
                Assert.True(DateTime.UtcNow < deadline, "the engine's answer did not arrive");
                System.Threading.Thread.Sleep(10);
            }
        }

        /// <summary>
        /// Puts the service in DataCenter without its Onload (UnregisterService takes it out as
        /// usual). SessionService's Onload reads Constant, which starts the host to read its strings;
        /// the failed start is finalized at a later collection, which ends the test process.
        /// </summary>
        public static void Hold(IService service)
        {
            var services = (Dictionary<Type, IService>)typeof(DataCenter).GetField("services_", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            services[service.GetType()] = service;
        }

        /// <summary>Two new accounts that are friends; the first ends signed in. Returns the friend's uid.</summary>
        public static string SignUpWithFriend()
        {
            string me_mobile = NewMobile(), other_mobile = NewMobile();
            string me = SignUp(me_mobile, "pw1");
            string other = SignUp(other_mobile, "pw2");
            UsersProvider.InvokeVerify(me, "hello", FriendSource.ManIn);
            LoginProvider.DoLogin(me_mobile, "pw1");
            Assert.Equal(me, PrilalixCoreProvider.GetUid());
            UsersProvider.InvokeAccept(other, true, FriendSource.ManIn);
            Assert.Equal((uint)FriendBasicFlag.kNormalFriend, UsersProvider.GetFriendBasicType(other));
            return other;
        }

        /// <summary>
        /// SignUpWithFriend and a team of the two with the name given, once the engine answered its creation.
        /// Returns the friend's uid and the team's id.
        /// </summary>
        public static (string friend, string tid) SignUpWithFriendAndTeam(string name)
        {
            string friend = SignUpWithFriend();
            string tid = null;
            TeamProvider.SetCreateTeamCallBack(p => tid = p.GetTid());
            TeamProvider.InvokeCreateTeam(name, new List<string> { friend });
            Until(() => !string.IsNullOrEmpty(tid));
            TeamProvider.SetCreateTeamCallBack(null);
            return (friend, tid);
        }
    }
}
