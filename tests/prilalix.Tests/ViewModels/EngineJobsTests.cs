using System;
using System.IO;
using System.Reflection;
using System.Runtime.Loader;
using System.Threading;
using nbiz.provider;
using prilalix.Common.Utilities;
using prilalix.Service;
using prilalix.Service.Helpers;
using prilalix.ViewModel;
using Xunit;

namespace prilalix.Tests.ViewModels
{
    /// <summary>
    /// The jobs that stopped inside the engine's replacement, through the first commit's callers:
    /// alias change, chat to an unknown user, calls, a second start
    /// and the version suffix. Every answer is waited for.
    /// </summary>
    [Collection("Engine")]
    public class EngineJobsTests
    {
        [Fact]
        public void ModifyAlias_AnswersThroughUserService()
        {
            string other = EngineAccounts.SignUpWithFriend();
            EngineAccounts.Drain();
            var service = new UserService();
            service.Onload();
            try
            {
                var answers = new System.Collections.Concurrent.BlockingCollection<UpdateFriendEventArgs>();
                service.UpdateFriendHandler += (s, e) => answers.Add(e);

                UsersProvider.InvokeModifyFriendAliasName(other, "Lei");
                UsersProvider.InvokeModifyFriendAliasName("no-such-user", "x");

                UpdateFriendEventArgs first, second;
                Assert.True(answers.TryTake(out first, 5000));
                Assert.True(answers.TryTake(out second, 5000));
                Assert.Equal(200u, (uint)first.Error);
                Assert.Equal(404u, (uint)second.Error);
                Assert.Equal("Lei", UsersProvider.GetUserAlias(other));
            }
            finally
            {
                service.OnUnload();
            }
        }

        [Fact]
        public void P2PMessage_ToAUidNoAccountHas_Answers404()
        {
            EngineAccounts.SignUp(EngineAccounts.NewMobile(), "pw1");
            SendMsgAckParam ack = null;
            var done = new ManualResetEventSlim();
            SessionProvider.SetSendMsgAckCallBack(p => { ack = p; done.Set(); });
            try
            {
                var msg = new Property();
                msg.put_string((uint)MsgLogKeyTypes.EReceiverID, "99999999999");
                msg.put_string((uint)MsgLogKeyTypes.EBody, "hi");
                SessionProvider.InvokeSendP2PMessage(msg, Guid.NewGuid().ToString("N"));

                Assert.True(done.Wait(5000));
                Assert.Equal((int)ResponseCode.YxIdInvalid, ack.send_result_code_);
            }
            finally
            {
                SessionProvider.SetSendMsgAckCallBack(null);
            }
        }

        [Fact]
        public void Calls_AreEnabledOnceSignedIn()
        {
            EngineAccounts.SignUp(EngineAccounts.NewMobile(), "pw1");
            Assert.True(VoipHelper.IsEnabled());
        }

        [Fact]
        public void VersionSuffix_CarriesTheVersionNumber()
        {
            Assert.Equal("?_wpv_=" + ToolProvider.GetAppVersionDetail().ver_num_, Utils.GetVersionSuffix());
        }

        /// <summary>
        /// A second start: the engine is loaded again (its own statics, as in a new process) and,
        /// after Init, has the last sign-in data and signs the account in by itself.
        /// </summary>
        [Fact]
        public void SecondStart_SignsInByItself()
        {
            new BizWPRTComponent().Init();
            string mobile = EngineAccounts.NewMobile();
            string uid = EngineAccounts.SignUp(mobile, "pw1");
            EngineAccounts.Drain();

            var context = new AssemblyLoadContext("second start", true);
            try
            {
                Assembly engine = context.LoadFromAssemblyPath(typeof(BizWPRTComponent).Assembly.Location);
                Type login = engine.GetType("nbiz.provider.LoginProvider");
                Type core = engine.GetType("nbiz.provider.PrilalixCoreProvider");
                object component = Activator.CreateInstance(engine.GetType("nbiz.provider.BizWPRTComponent"));
                component.GetType().GetMethod("Init").Invoke(component, null);

                object data = login.GetMethod("GetCurrentLoginData").Invoke(null, null);
                Assert.Equal(1u, (uint)data.GetType().GetField("auto_login_").GetValue(data));
                Assert.Equal(mobile, (string)data.GetType().GetField("user_name_").GetValue(data));

                login.GetMethod("DoAutoReloginOnce").Invoke(null, null);
                Assert.Equal(uid, (string)core.GetMethod("GetUid").Invoke(null, null));
            }
            finally
            {
                context.Unload();
            }
        }
    }
}
