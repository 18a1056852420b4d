using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Runtime.Loader;
using System.Threading;
using nbiz.provider;
using prilalix.Service;
using prilalix.Service.Helpers;
using prilalix.ViewModel;
using Xunit;

namespace prilalix.Tests.ViewModels
{
    /// <summary>
    /// The jobs that stopped inside the engine's replacement, through the first commit's callers:
    /// alias change, chat to an unknown user, calls and a second start. Every answer is waited for.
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

        /// <summary>
        /// A second start: the engine is loaded again (its own statics, as in a new process) and,
        /// after Init, has the last sign-in data, signs the account in by itself and finds the
        /// message sent and the team created before.
        /// </summary>
        [Fact]
        public void SecondStart_SignsInByItself()
        {
            new BizWPRTComponent().Init();
            string other = EngineAccounts.SignUp(EngineAccounts.NewMobile(), "pw2");
            string mobile = EngineAccounts.NewMobile();
            string uid = EngineAccounts.SignUp(mobile, "pw1");
            string tid = null;
            TeamProvider.SetCreateTeamCallBack(p => tid = p.GetTid());
            TeamProvider.InvokeCreateTeam("kept team", new List<string> { other });
            var msg = new Property();
            string body = "kept " + Guid.NewGuid().ToString("N");
            msg.put_string((uint)MsgLogKeyTypes.EReceiverID, uid);
            msg.put_string((uint)MsgLogKeyTypes.EBody, body);
            SessionProvider.InvokeSendP2PMessage(msg, Guid.NewGuid().ToString("N"));
            // the engine writes its state once its answer queue is empty
            EngineAccounts.Until(() => tid != null && File.ReadAllText(ToolProvider.GetAppDataPath() + "prilalix_engine_state.json").Contains(body));
            TeamProvider.SetCreateTeamCallBack(null);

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

                object[] last = { uid, (int)SessionType.kSessionTypeDouble, null };
                Assert.True((bool)engine.GetType("nbiz.provider.MsgLogProvider").GetMethod("QueryLastMessage").Invoke(null, last));
                Assert.Equal(body, (string)last[2].GetType().GetField("msg_body_").GetValue(last[2]));
                Type team = engine.GetType("nbiz.provider.TeamProvider");
                Assert.True((bool)team.GetMethod("IsMyTeam").Invoke(null, new object[] { tid }));
                Assert.Equal("kept team", (string)team.GetMethod("GetTeamName").Invoke(null, new object[] { tid }));
            }
            finally
            {
                context.Unload();
            }
        }
    }
}
