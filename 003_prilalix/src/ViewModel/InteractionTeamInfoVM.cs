/*
 * Drives the page for a public account's interaction team that the user may join. The constructor
 * resolves the team from the account's team collection and registers OnJoinPATeamFinished as the
 * provider's join callback. JoinPATeam then starts the join. The result comes back through the
 * callback. On code 200 the team is added locally if absent, and the app navigates to the team's
 * session. Any other code shows a toast.
 */
using System;

using Windows.ApplicationModel.Core;
using Windows.UI.Core;
using prilalix.Common;
using prilalix.Common.Controls;
using prilalix.Common.Utilities;
using prilalix.Data;
using prilalix.Resources;
using prilalix.Service;
using prilalix.View;
using nbiz.provider;

namespace prilalix.ViewModel
{
    /// <summary>
    /// Navigation parameter for the team info page, carrying the public account id and the team id.
    /// </summary>
    public class InteractionTeamPageNavigationParam
    {
        public string Pid { get; set; }

        public string Tid { get; set; }
    }

    class InteractionTeamInfoVM
    {
        private PublicAccountTeam _interactionTeam;
        public PublicAccountTeam InteractionTeam
        { get { return _interactionTeam; } }

        private string _paId;
        private string _teamId;

        public InteractionTeamInfoVM(string pid, string tid)
        {
            _paId = pid;
            _teamId = tid;

            var paService = DataCenter.GetService<PublicAccountService>();
            var pa = paService.FindPAccount(pid);
            
            // If the account or its team collection is missing, InteractionTeam stays null.
            if (pa != null && pa.TeamsCollection != null)
            {
                _interactionTeam = pa.TeamsCollection.FindById(_teamId);
            }
            else _interactionTeam = null; 

            // Join results arrive only through this callback, so the view model must be
            // constructed before JoinPATeam is called.
            TeamProvider.SetJoinPATeamCallback(OnJoinPATeamFinished);
           
        }

        public void JoinPATeam()
        {
            TeamProvider.InvokeJoinPATeam(_paId, _teamId);
        }


        private async void OnJoinPATeamFinished(JoinPATeamParam param)
        {
            // 200 is the only success code. Every other value is treated as a failure and
            // converted to a toast.
            if (param.error_ == 200)
            {
                // The collection update and navigation run on the main view's dispatcher, so they
                // happen on the UI thread whatever thread the callback uses.
                await CoreApplication.MainView.CoreWindow.Dispatcher.RunAsync(CoreDispatcherPriority.Normal, () =>
                {
                    TeamService teamSvc = DataCenter.GetService<TeamService>();
                    Team team = teamSvc.DataSet.TeamCollection.TryGetValue(param.tid_);
                    // A team missing from the local collection is created from its id and stored,
                    // so the session page opened next can find it by Tid.
                    if (team == null)
                    {
                        team = Team.Create(param.tid_);
                        teamSvc.DataSet.TeamCollection[team.Tid] = team;
                    }

                    // 跳转到此讨论组
                    ParameterDictionary p = new ParameterDictionary();
                    p["id"] = team.Tid;
                    p["stype"] = SessionType.Team;
                    NavigationUtil.Navigate(typeof(SessionPage), p);
                });
            }
            else
            {
                PraseJoinPATeamFailed(param.error_);
            }
        }

        /// <summary>
        /// Error 806 gets the members-beyond-limit text. Every other code keeps the generic
        /// join-failed text.
        /// </summary>
        private void PraseJoinPATeamFailed(uint errorCode)
        {
            string errMsg = AppResources.Current["JoinPaTeamFailed"];
            switch(errorCode)
            {
                case 806:
                    errMsg = AppResources.Current["JoinPaTeamMembersBeyondLimit"];
                    break;
            }

            SlidePrompt.Toast(errMsg); 
        }
        
    }
}
