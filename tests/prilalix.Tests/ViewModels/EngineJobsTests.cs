using nbiz.provider;
using prilalix.Service;
using prilalix.Service.Helpers;
using prilalix.ViewModel;
using Xunit;

namespace prilalix.Tests.ViewModels
{
    /// <summary>
    /// The jobs that stopped inside the engine's replacement, through the first commit's callers:
    /// alias change and calls. Every answer is waited for.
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
        public void Calls_AreEnabledOnceSignedIn()
        {
            EngineAccounts.SignUp(EngineAccounts.NewMobile(), "pw1");
            Assert.True(VoipHelper.IsEnabled());
        }
    }
}
