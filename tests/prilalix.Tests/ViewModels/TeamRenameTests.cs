using System.Collections.Generic;
using nbiz.provider;
using prilalix.Common.Utilities;
using prilalix.Data;
using prilalix.Service;
using prilalix.Service.Helpers;
using Xunit;

namespace prilalix.Tests.ViewModels
{
    /// <summary>
    /// A team renamed through the engine's replacement and back: the team in TeamService's
    /// collection, which the team list, the chat title and the rename pages show and compare
    /// with, takes each new name.
    /// </summary>
    [Collection("Engine")]
    public class TeamRenameTests
    {
        [Fact]
        public void Rename_ReachesTheTeamInTheCollection_AndBack()
        {
            string friend = EngineAccounts.SignUpWithFriend();
            string tid = null;
            TeamProvider.SetCreateTeamCallBack(p => tid = p.GetTid());
            TeamProvider.InvokeCreateTeam("Old name", new List<string> { friend });
            EngineAccounts.Until(() => !string.IsNullOrEmpty(tid));
            TeamProvider.SetCreateTeamCallBack(null);
            EngineAccounts.Drain();

            // TeamService is not registered: its team command callback (told of the rename) reads
            // the host's strings. Its team as the handler's reset creates it (LoadTeams reads
            // Constant, which reads the host's strings too).
            var service = new TeamService();
            service.DataSet.TeamCollection = new TeamCollection { [tid] = Team.Create(tid) };
            // What TeamService's tinfo handler (DataCenter.Initialize hooks it to this watcher) does on
            // the host's dispatcher for a known team's change that carries the changed tags: it reloads the team.
            DocCenterProvider.AddDocWatcher(DocChangedNotification.DOC_NOTIFY_ADD_T_INFO, (doc, item, tags, type) =>
            {
                if (type == DocChangeType.Insert && tags.Count > 0) service.DataSet.TeamCollection.TryGetValue(item)?.ReloadTeam();
            });
            foreach (string name in new[] { "New name", "Old name" })
            {
                // ModifyTeamName and TeamInfoVM.ModifyTeamName send only a name other than the team's
                Assert.NotEqual(name, service.DataSet.TeamCollection[tid].Name);
                var p = new Property();
                p.put_string(2u, name);
                TeamProvider.InvokeUpdateTeamInfo(tid, p);
                EngineAccounts.Drain();
                Assert.Equal(name, service.DataSet.TeamCollection[tid].Name);
            }
        }
    }
}
