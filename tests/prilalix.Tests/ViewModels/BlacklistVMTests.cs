/*
 * Checks the blacklist page's remove command against the real provider: a friend is blacklisted
 * through UsersHelper, then the command runs first without a friend and then with one, and the
 * provider's list and basic type are read back after each step.
 */
using System.Collections.Generic;
using nbiz.provider;
using prilalix.Data;
using prilalix.Service.Helpers;
using prilalix.ViewModel;
using Xunit;

namespace prilalix.Tests.ViewModels
{
    /// <summary>
    /// The blacklist page's command, through UsersHelper and the engine's replacement.
    /// </summary>
    [Collection("Engine")]
    public class BlacklistVMTests
    {
        /// <summary>
        /// Reads the blacklist fresh from UsersProvider on every call, so each assertion sees the
        /// state left by the step before it.
        /// </summary>
        private static List<string> BlackList()
        {
            var uids = new List<string>();
            UsersProvider.GetBlackList(uids);
            return uids;
        }

        [Fact]
        public void RemoveFromBlacklist_KeepsTheFriend_AndNothingHappensWithoutOne()
        {
            string other = EngineAccounts.SignUpWithFriend();
            UsersHelper.ModifyUserExTypeFlag(other, FriendExFlag.Blacklist, true);
            Assert.Contains(other, BlackList());

            var command = new BlacklistVM().RemoveUserFromBlacklistCommand;
            command.Execute(null);
            Assert.Contains(other, BlackList());

            command.Execute(new Friend { Uid = other });
            Assert.DoesNotContain(other, BlackList());
            Assert.Equal((uint)FriendBasicFlag.kNormalFriend, UsersProvider.GetFriendBasicType(other));
        }
    }
}
