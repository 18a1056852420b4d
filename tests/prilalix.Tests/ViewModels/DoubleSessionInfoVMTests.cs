using nbiz.provider;
using prilalix.Data;
using prilalix.ViewModel;
using Xunit;

namespace prilalix.Tests.ViewModels
{
    /// <summary>
    /// The chat-info page's new-message switch, through the engine's replacement.
    /// </summary>
    [Collection("Engine")]
    public class DoubleSessionInfoVMTests
    {
        [Fact]
        public void NewMsgNotify_ReachesTheServerOnlyOnAChange()
        {
            string other = EngineAccounts.SignUpWithFriend();
            var vm = new DoubleSessionInfoVM { FriendInSession = new Friend { Uid = other } };

            vm.NewMsgNotify = true;
            Assert.True(UsersProvider.NotifyNewMsg(other));
            vm.NewMsgNotify = false;
            Assert.False(UsersProvider.NotifyNewMsg(other));

            // changed elsewhere; the switch writing its own value again sends nothing
            UsersProvider.InvokeSetMsgNotify(other, true);
            vm.NewMsgNotify = false;
            Assert.True(UsersProvider.NotifyNewMsg(other));
        }
    }
}
