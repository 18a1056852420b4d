using System;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using nbiz.provider;
using prilalix.Common.Controls;
using prilalix.Common.Utilities;
using prilalix.Data;
using prilalix.Service;
using prilalix.Service.Helpers;
using prilalix.ViewModel;
using Xunit;

namespace prilalix.Tests.ViewModels
{
    /// <summary>
    /// The view models behind the chats header's other client, the public account card's message
    /// switch and a team's new name and mute in the team list, the team picker and the
    /// team settings, through the engine's replacement. The services are registered only while the
    /// test runs: their other callbacks switch to the host's dispatcher.
    /// </summary>
    [Collection("Engine")]
    public class ScreenJobsTests
    {
        [Fact]
        public async Task AnotherSignedInClient_IsSignedOutFromLoginedClient()
        {
            EngineAccounts.SignUp(EngineAccounts.NewMobile(), "pw");
            // A PC client shows its sign-in code (only the other party could) and this phone lets it
            // in, as LoginedClientVM.StartLoginCommand does after a scan.
            string code = (string)typeof(DimenProvider).GetMethod("OpenWebLogin", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null);
            AuthProvider.InvokeBindDimen(code, true);
            EngineAccounts.Drain();

            var service = new AuthService();
            DataCenter.RegisterService(service);
            try
            {
                // What AuthHelper.RefreshLoginedClient gives the chats header (for a PC client it also
                // shows the file transfer, whose name is one of the host's strings).
                var client = new LoginedClient();
                Assert.True(AuthHelper.GetLoginedOtherClient(client));
                service.DataSet.HasOtherClients = AuthProvider.HasOtherOnlineClients();
                service.DataSet.LoginOtherClient = client;
                Assert.True(service.DataSet.HasSessionHeader);

                // The header's tap opens LoginedClient without a parameter: it signs that client out.
                // The command then waits for the answer through the page's handler, not hooked here, so
                // it runs off the test's context, which would wait for it.
                var vm = new LoginedClientVM();
                Assert.Same(client, vm.LoginOtherClient);
                await Task.Run(() => vm.KickoutCommand.Execute(null));
                Assert.False(AuthProvider.HasOtherOnlineClients());
            }
            finally
            {
                DataCenter.UnregisterService(typeof(AuthService));
            }
        }

        [Fact]
        public void CardMessageSwitch_SendsTheValueItShows()
        {
            EngineAccounts.SignUp(EngineAccounts.NewMobile(), "pw");
            string pid = "pa" + Guid.NewGuid().ToString("N").Substring(0, 12);
            var record = new Property();
            record.put_string((uint)PaUinfoTag.DATA_PID, pid);
            PrilalixCoreProvider.SetDataItem("public_account_info", pid, record);
            PublicAccountProvider.InvokeAddFollow(pid, 0);
            EngineAccounts.Drain();

            var service = new PublicAccountService();
            DataCenter.RegisterService(service);
            try
            {
                // The followed account as LoadPublicAccountsList lists it (that reads the host's strings).
                var account = new PublicAccount(pid);
                account.CreateBaseInfo();
                service.DataSet.PADictionary[pid] = account;
                service.DataSet.PublicAccountCollection = new PublicAccountCollection { account };

                var vm = new PublicAccountCardVM(pid);
                Assert.True(vm.PublicAccountInfo.BaseInfo.ReceieveingMessage);
                // The account's messages are off on the engine while the card shows them on, as after
                // the switch (a host control) is turned on: its handler sends the value shown.
                PublicAccountProvider.InvokeUpdateFollow(pid, PaUpdateTag.MSG_LEBEL, false);
                EngineAccounts.Drain();
                vm.OnMsgRemindStatusChanded(null, null);
                uint bits = PublicAccountProvider.GetAccountBaseInfo(pid).config_bits_;
                Assert.Equal(0u, bits & (uint)PaConfigTag.kUser_Config_Account_Msg_Tips_Bit);
            }
            finally
            {
                DataCenter.UnregisterService(typeof(PublicAccountService));
            }
        }

        [Fact]
        public void TeamRenameAndMute_AreShownByTheTeamList_AndTheSettings_AndBack()
        {
            string tid = EngineAccounts.SignUpWithFriendAndTeam("Old name").tid;
            // My card name in the team (without one the settings show the host's "not set" string),
            // and the team saved in the address book.
            TeamProvider.InvokeUpdateTeamCard(tid, "me");
            TeamProvider.InvokeSaveTeamToAB(tid, true);
            EngineAccounts.Drain();

            // TeamService's team as the handler's reset creates it (LoadTeams reads Constant, which
            // reads the host's strings), in the address book as LoadTeams puts it, and what its tinfo
            // handler (DataCenter.Initialize hooks it to this watcher) does on the host's dispatcher for
            // a known team's change that carries the changed tags: it reloads the team, which the team
            // list shows.
            var service = new TeamService();
            service.DataSet.TeamCollection = new TeamCollection { [tid] = Team.Create(tid) };
            service.DataSet.TeamInAddressBook = new TeamInAddressBook(TeamInAddressBook.GetTeams(service.DataSet.TeamCollection.Values, true));
            DocCenterProvider.AddDocWatcher(DocChangedNotification.DOC_NOTIFY_ADD_T_INFO, (doc, item, tags, type) =>
            {
                if (type == DocChangeType.Insert && tags.Count > 0) service.DataSet.TeamCollection.TryGetValue(item)?.ReloadTeam();
            });
            var chats = new SessionDictionary();
            var rows = new SessionCollection();
            // TeamService and SessionService on that data, registered only while a screen reads them.
            T Shown<T>(Func<T> read)
            {
                var teams = new TeamService();
                teams.DataSet.TeamCollection = service.DataSet.TeamCollection;
                teams.DataSet.TeamInAddressBook = service.DataSet.TeamInAddressBook;
                DataCenter.RegisterService(teams);
                var sessions = new SessionService();
                sessions.DataSet.SessionDictionary = chats;
                sessions.DataSet.SessionCollection = rows;
                EngineAccounts.Hold(sessions);
                try
                {
                    return read();
                }
                finally
                {
                    DataCenter.UnregisterService(typeof(SessionService));
                    DataCenter.UnregisterService(typeof(TeamService));
                }
            }

            // TeamSetting's 全员禁言 tapped twice: its TeamInfoVM holds TeamService's team and sends the
            // opposite of the team's mute.
            TeamInfoVM settings = Shown(() => new TeamInfoVM(tid));
            foreach (bool muted in new[] { true, false })
            {
                settings.SetTeamMuted();
                EngineAccounts.Drain();
                Assert.Equal(muted, TeamProvider.IsTeamMuted(tid));
                // What the page's 全员禁言 switch shows.
                Assert.Equal(muted, settings.ThisTeam.TeamMuted);
            }
            foreach (string name in new[] { "New name", "Old name" })
            {
                // ModifyTeamName and TeamInfoVM.ModifyTeamName send only a name other than the team's;
                // the save is answered before ModifyTeamName goes back.
                var p = new Property();
                p.put_string(2, name);
                TeamProvider.InvokeUpdateTeamInfo(tid, p);
                EngineAccounts.Drain();
                Assert.Equal(name, service.DataSet.TeamCollection[tid].Name);
                // Going back builds TeamSetting again (its page is not cached), with a new TeamInfoVM.
                Assert.Equal(name, Shown(() => new TeamInfoVM(tid)).TeamName);
                // TeamSelector lists the team once.
                Assert.Equal(new[] { name }, Shown(() => ContactData.GetTeamList()).Select(t => t.Name));
            }
        }
    }
}
