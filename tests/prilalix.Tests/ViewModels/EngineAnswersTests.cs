using nbiz.provider;
using prilalix.Service;
using prilalix.ViewModel;
using Xunit;

namespace prilalix.Tests.ViewModels
{
    /// <summary>
    /// The user card's friend request (UserCardVM.AddNewFriend, FriendRegistration) through the
    /// engine's replacement.
    /// </summary>
    [Collection("Engine")]
    public class EngineAnswersTests
    {
        // A user who still keeps us as a friend: the request is answered 200 and FriendRegistration's
        // handler ends there (other answers open the note editor on the host's dispatcher).
        [Fact]
        public void CardRequest_AddsAUserWhoKeepsUsAsFriend()
        {
            string other = EngineAccounts.SignUpWithFriend();
            UsersProvider.InvokeModifyFriendFlag(other, (uint)FriendBasicFlag.kDeleted); // only our side is removed
            EngineAccounts.Drain();
            DataCenter.RegisterService(new UserService());
            try
            {
                new FriendRegistration(other).AddFriend();
                EngineAccounts.Drain(); // the answer reaches the handler before the service goes
                Assert.Equal((uint)FriendBasicFlag.kNormalFriend, UsersProvider.GetFriendBasicType(other));
            }
            finally
            {
                DataCenter.UnregisterService(typeof(UserService));
            }
        }
    }
}
