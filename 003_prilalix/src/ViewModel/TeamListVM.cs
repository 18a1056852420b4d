/*
 * Builds the team list that a page binds to, choosing its source from navigation parameters.
 * OnNavigatedTo reads the "loadsession" and "tapoperation" entries, stores the tap mode and then
 * calls LoadTeams. With sessions requested, address-book teams and teams found in sessions are
 * gathered into one collection and sorted. Otherwise the team service's address-book collection is
 * used as it is. TapCommand reads the stored TapOperation, so what a tap does depends on the
 * parameters given at navigation.
 */
using System;
using System.Linq;
using System.Windows.Input;
using Windows.UI.Xaml.Navigation;
using prilalix.Common;
using prilalix.Data;
using prilalix.Service;
using prilalix.View;

namespace prilalix.ViewModel
{
    public class TeamListVM : BaseViewModel
    {
        public TeamListVM()
            : base(firstload: true)
        {
        }

        /// <summary>
        /// Backing field for Teams; the setter raises a change notification so that the bound
        /// layout refreshes whenever the whole collection is replaced.
        /// </summary>
        TeamInAddressBook teams_; //绑定到布局
        public TeamInAddressBook Teams
        {
            get { return this.teams_; }
            set
            {
                this.teams_ = value;
                RaisePropertyChanged(() => this.Teams);
            }
        }

        bool NeedLoadSession { get; set; }

        TapOperation TapOperation { get; set; }

        void LoadTeams(bool load_session)
        {
            this.NeedLoadSession = load_session;
            
            var svc_t = DataCenter.GetService<TeamService>();
            if (load_session)
            {
                TeamCollection teams = new TeamCollection();
                //先把加入通讯录的填充进去
                foreach (var t in svc_t.DataSet.TeamInAddressBook.ToList())
                {
                    teams[t.Tid] = t;
                }
                //再来看会话里边有没有？
                var svc_s = DataCenter.GetService<SessionService>();
                foreach (var s in svc_s.DataSet.SessionCollection.ToList())
                {
                    if (s.Object is Team)
                    {
                        // Session teams are indexed by the session's Sid, while address-book teams
                        // above are indexed by Tid.
                        teams[s.Sid] = s.Object as Team;
                    }
                }
                //排序：加入通讯录的在前边
                var sorted = from t in teams.Values orderby t.IsInAddressBook descending, t.Name select t;

                if (sorted != null)
                {
                    // Address-book teams come first because a descending sort puts true before
                    // false; teams with the same flag are then ordered by Name.
                    Teams = new TeamInAddressBook(sorted);
                }
            }
            else
            {
                // Without sessions, only the team service's address-book teams are shown.
                Teams = svc_t.DataSet.TeamInAddressBook;
            }
        }

        #region command

        public ICommand TapCommand
        {
            get
            {
                return new DelegateCommand<Team>(t =>
                    {
                        var frame = Windows.UI.Xaml.Window.Current.Content as Windows.UI.Xaml.Controls.Frame;
                        switch (TapOperation)
                        {
                            case TapOperation.kNavigateToCard:
                                // The team's Tid is passed as the navigation parameter to the
                                // TeamInfo page.
                                frame.Navigate( typeof(TeamInfo), t.Tid);
                                break;
                            case TapOperation.kNavigateToSession:
                                break;
                        }
                    });
            }
        }

        public ICommand DeleteTeamCommand
        {
            get
            {
                return new DelegateCommand<Team>(t =>
                {
                    nbiz.provider.TeamProvider.InvokeLeaveTeam(t.Tid);
                });
            }
        }

        #endregion

        #region override

        public override void OnNavigatedTo(NavigationEventArgs e)
        {
            // If no parameters are passed, only address-book teams are shown.
            bool load_session = false;
            ParameterDictionary parameters = e.Parameter as ParameterDictionary;
            if (parameters != null)
            {
                object val = null;
                if (parameters.TryGetValue("loadsession", out val))
                {
                    // Convert.ToBoolean accepts a bool or a string such as "True" or "false".
                    load_session = Convert.ToBoolean(val);
                }

                if (parameters.TryGetValue("tapoperation", out val))
                {
                    // Enum.Parse needs the text to name a TapOperation member, otherwise it
                    // throws.
                    TapOperation tap_oper = (TapOperation)Enum.Parse(typeof(TapOperation), val.ToString());
                    this.TapOperation = tap_oper;
                }
            }

            LoadTeams(load_session);
        }
        #endregion

    }
}
