using nbiz.provider;
using prilalix.Data;
using prilalix.Service;
using prilalix.Service.Helpers;
using prilalix.ViewModel;
using Xunit;

namespace prilalix.Tests.ViewModels
{
    /// <summary>
    /// The jobs that stopped inside the engine's replacement, through the first commit's callers:
    /// alias change, adding a phone contact and calls. Every answer is waited for.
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
        public void AddFreindCommand_AddsAPhoneContactWhoKeepsUsAsFriend()
        {
            string other = EngineAccounts.SignUpWithFriend();
            UsersProvider.InvokeModifyFriendFlag(other, (uint)FriendBasicFlag.kDeleted); // only our side is removed
            EngineAccounts.Drain();
            var service = new UserService();
            DataCenter.RegisterService(service); // the page's view model reads the phone book from it
            try
            {
                var answers = new System.Collections.Concurrent.BlockingCollection<AddFriendEventArgs>();
                service.AddFriendHandler += (s, e) => answers.Add(e);

                // the view model observes its search on the context it is built on (the page's UI thread);
                // xunit's own context would wait for that subscription to end
                var xunit_context = System.Threading.SynchronizationContext.Current;
                System.Threading.SynchronizationContext.SetSynchronizationContext(new System.Threading.SynchronizationContext());
                var vm = new FriendAddFromPhoneVM();
                System.Threading.SynchronizationContext.SetSynchronizationContext(xunit_context);
                vm.AddFreindCommand.Execute(new Stranger { Sid = other, Name = "Lei", UserState = UserState.kPrilalixStranger });

                AddFriendEventArgs answer;
                Assert.True(answers.TryTake(out answer, 5000));
                Assert.Equal(200u, (uint)answer.Error);
                Assert.Equal((uint)FriendBasicFlag.kNormalFriend, UsersProvider.GetFriendBasicType(other));
                Assert.Equal("Lei", UsersProvider.GetUserAlias(other));
            }
            finally
            {
                DataCenter.UnregisterService(typeof(UserService));
            }
        }

        [Fact]
        public void Calls_AreEnabledOnceSignedIn()
        {
            EngineAccounts.SignUp(EngineAccounts.NewMobile(), "pw1");
            Assert.True(VoipHelper.IsEnabled());
        }
    }
}
