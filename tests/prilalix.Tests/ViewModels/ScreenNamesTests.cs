using System.Collections.Generic;
using System.Linq;
using nbiz.provider;
using prilalix.Common.Controls;
using prilalix.Data;
using prilalix.Service;
using prilalix.Service.Helpers;
using Xunit;

namespace prilalix.Tests.ViewModels
{
    /// <summary>
    /// What the screens bind to tell their items apart, from the engine's replacement: the chat page's
    /// header (CurrentSession.Object.Name through SessionNameConverter), the forward and team pickers' rows
    /// (ContactInfo.Name, Team.Name), a team tip's line in the chats row. The services are registered only while the test runs.
    /// </summary>
    [Collection("Engine")]
    public class ScreenNamesTests
    {
        /// <summary>
        /// A friend and a team named "Team A" with them, and their chats with the objects that
        /// SessionHelper.CreateSessionObject gives them (it reads Constant, which reads the host's strings).
        /// </summary>
        private static (string friend, string tid, SessionService service) FriendAndTeamChats()
        {
            var (friend, tid) = EngineAccounts.SignUpWithFriendAndTeam("Team A");

            var service = new SessionService();
            service.DataSet.SessionDictionary = new SessionDictionary
            {
                [friend] = new Session { Sid = friend, SessionType = SessionType.kSessionTypeDouble, Object = Friend.Create(friend) },
                [tid] = new Session { Sid = tid, SessionType = SessionType.kSessionTypeTeam, Object = Team.Create(tid) },
            };
            service.DataSet.SessionCollection = new SessionCollection();
            foreach (var session in service.DataSet.SessionDictionary.Values)
                service.DataSet.SessionCollection.Add(session);
            EngineAccounts.Hold(service);
            return (friend, tid, service);
        }

        [Fact]
        public void ChatPage_NamesTheFriendAndANamedTeam()
        {
            var (friend, tid, service) = FriendAndTeamChats();
            try
            {
                var header = new SessionNameConverter();
                // Opening the chat (SessionPageVM.SetCurrentSession); a team with a name of its own keeps it.
                Assert.True(service.SetCurrentSession(friend, SessionType.kSessionTypeDouble));
                Assert.Matches(@"^n139\d{8}$", (string)header.Convert(((Friend)service.DataSet.CurrentSession.Object).Name, typeof(string), null, null));
                Assert.True(service.SetCurrentSession(tid, SessionType.kSessionTypeTeam));
                Assert.Equal("Team A", header.Convert(((Team)service.DataSet.CurrentSession.Object).Name, typeof(string), null, null));
            }
            finally
            {
                DataCenter.UnregisterService(typeof(SessionService));
            }
        }

        [Fact]
        public void AFriendsChatHistory_NamesItsSenderAsTheFriend()
        {
            var (friend, _, service) = FriendAndTeamChats();
            EngineAccounts.Hold(new PublicAccountService());
            try
            {
                // SessionService.LoadSessionMsg takes each message's sender, then the bubbles ask for it.
                Assert.True(service.SetCurrentSession(friend, SessionType.kSessionTypeDouble));
                service.SetCurrentSessionUser(friend);
                Assert.IsType<Friend>(service.GetSessionUser(friend));
            }
            finally
            {
                DataCenter.UnregisterService(typeof(PublicAccountService));
                DataCenter.UnregisterService(typeof(SessionService));
            }
        }

        [Fact]
        public void ForwardAndTeamPickers_NameEachChatAndTeam()
        {
            var (friend, tid, _) = FriendAndTeamChats();
            var teams = new TeamService();
            teams.DataSet.TeamInAddressBook = new TeamInAddressBook(new List<Team>());
            DataCenter.RegisterService(teams);
            try
            {
                // RecentChattingUserSelector's rows (ContactInfo.Name) and TeamSelector's (Team.Name).
                var recent = ContactData.GetRecentChattingUsers().ToDictionary(c => c.ID, c => c.Name);
                Assert.Matches(@"^n139\d{8}$", recent[friend]);
                Assert.Equal("Team A", recent[tid]);
                Assert.Equal(new[] { "Team A" }, ContactData.GetTeamList().Select(t => t.Name));
            }
            finally
            {
                DataCenter.UnregisterService(typeof(TeamService));
                DataCenter.UnregisterService(typeof(SessionService));
            }
        }

        [Fact]
        public void ChatsRow_ShowsATeamTipsText()
        {
            // TeamService's tip (its text is one of the host's strings) as the row takes it from the
            // team's log, where a tip has no sender (SessionHelper.LoadSessions).
            Assert.Equal("Bob joined", SessionHelper.FilterMessage("t1", SessionType.kSessionTypeTeam, string.Empty, "Bob joined", (uint)EnumMsgType.kMsgTypeTip));
        }
    }
}
