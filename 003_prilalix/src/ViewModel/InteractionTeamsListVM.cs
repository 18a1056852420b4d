/*
 * Lists the interaction teams of one public account. The constructor loads the account by id and
 * asks the provider for its team list. ViewTeamInfoCommand opens a chosen team. If the user is
 * already a member, it goes to the team's session page. Otherwise it goes to the team info page
 * with a parameter that identifies both the account and the team.
 */
using System.Windows.Input;
using Windows.UI.Xaml.Controls;
using prilalix.Common;
using prilalix.Common.Utilities;
using prilalix.Data;
using prilalix.Service;
using prilalix.View;

using nbiz.provider;

namespace prilalix.ViewModel
{
    class InteractionTeamsListVM
    {
        private PublicAccount _account;
        public PublicAccount Account
        { get { return _account; } }

        private string _pid;
        public InteractionTeamsListVM(string pid)
        {
            _pid = pid;
            var paService = DataCenter.GetService<PublicAccountService>();
            // The cast expects the found account to be a PublicAccount.
            _account = (PublicAccount)(paService.DataSet.PublicAccountCollection.FindPublicAccountByID(pid));

            // Sends a team list request on every construction. No result is used here.
            PublicAccountProvider.InvokeGetPATeamList(_pid);
        }

        public ICommand ViewTeamInfoCommand
        {
            get
            {
                return new DelegateCommand<PublicAccountTeam>(team => 
                {
                    // Membership decides the destination, so a joined team skips the info and join
                    // page.
                    bool isMyTeam = TeamProvider.IsMyTeam(team.TeamId);
                    if (isMyTeam)
                    {
                        ParameterDictionary p = new ParameterDictionary();
                        p["id"] = team.TeamId;
                        p["stype"] = SessionType.Team;
                        NavigationUtil.Navigate(typeof(SessionPage), p);
                    }
                    else
                    {
                        // Pid and Tid let InteractionTeamInfoVM locate the team again from the
                        // account.
                        var navParam = new InteractionTeamPageNavigationParam();
                        navParam.Pid = _pid;
                        navParam.Tid = team.TeamId;

                        Frame rootframe = Windows.UI.Xaml.Window.Current.Content as Windows.UI.Xaml.Controls.Frame;
                        rootframe.Navigate(typeof(InterActionTeamInfo), navParam);
                    }
                });
            }
        }
    }
}
