/*
 * Drives a screen for picking friends to start a one-to-one chat, create a team, or invite people
 * into an existing team. OnNavigatedTo reads an optional team id and excluded user, then builds
 * letter groups of friends in which people already in that team are shown pre-selected and cannot
 * be tapped. Tap commands flip each entry's IsSelected flag and keep SelectedFriends in step.
 * Changes to Filter feed a throttled reactive pipeline that searches off the UI thread and
 * publishes SearchResult. StartChatCommand either navigates straight to a session or sends a
 * create or invite request, whose reply arrives through team service handlers that OnLoad attaches
 * and OnUnload must detach.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Reactive.Linq;
using System.Threading;
using System.Windows.Input;
using Windows.ApplicationModel.Core;
using Windows.Globalization.Collation;
using Windows.UI.Core;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Navigation;
using nbiz.provider;
using prilalix.Common;
using prilalix.Common.Controls;
using prilalix.Common.Utilities;
using prilalix.Data;
using prilalix.Resources;
using prilalix.Service;
using prilalix.Service.Helpers;
using prilalix.View;

namespace prilalix.ViewModel
{
    public class StartChatVM : BaseViewModel
    {
        /// <summary>
        /// Static, so every instance shares this one empty list; it is what SearchResult shows when
        /// there is no filter or no match.
        /// </summary>
        private static List<FriendSelect> SearchEmpty = new List<FriendSelect>();
        /// <summary>
        /// Full opacity at rest; the search pipeline drops it to 0.5 while a search runs and
        /// restores it when results arrive.
        /// </summary>
        private double search_opacity_ = 1;
        private string filter_ = string.Empty;

        public StartChatVM(): base(true)
        {
            // In the designer the constructor stops here, so SelectedFriends stays null and no
            // search pipeline is set up.
            if (Windows.ApplicationModel.DesignMode.DesignModeEnabled)
            {
                return;
            }

            Interval = 30 * 1000;
            TopLimit = 200;
            SearchResult = SearchEmpty;
            SplashIndeterminate = false;
            var dc = DataCenter.GetService<UserService>();
            SelectedFriends = new ObservableCollection<FriendSelect>();
            // Init subscribes to this object's own PropertyChanged and captures the current
            // synchronization context, so the constructor has to run on the UI thread.
            Init();
        }
        public int TopLimit { get; set; }
        private Timer StartChatTimer { get; set; }
        private int Interval { get; set; }
        public bool IsCreating { get; private set; }
        private string Tid { get; set; }
        private string ExcludeUser { get; set; }

        public double SearchOpacity
        {
            get { return search_opacity_; }
            set
            {
                if (search_opacity_ != value)
                {
                    search_opacity_ = value;
                    RaisePropertyChanged(() => SearchOpacity);
                }
            }
        }

        /// <summary>
        /// Counts the people the chat would hold. With a team id, the team's current members are
        /// added. With ExcludeUser, 2 is added: that user, who StartChatCommand also appends to the
        /// uid list, plus the 1 of the plain case. With neither, one selected friend gives 1 + 1 =
        /// 2, which StartChatCommand treats as a one-to-one chat.
        /// </summary>
        private int Total
        {
            get
            {
                var count = SelectedFriends.Count;
                if (!string.IsNullOrWhiteSpace(Tid))
                {
                    count = count + TeamHelper.TeamMemberCount(Tid);
                }
                else if (!string.IsNullOrWhiteSpace(ExcludeUser))
                {
                    count = count + 2;
                }
                else
                {
                    count = count + 1;
                }
                return count;
            }
        }

        /// <summary>
        /// Stays null until OnNavigatedTo builds it; the setter raises PropertyChanged on every
        /// assignment, even when the value is unchanged.
        /// </summary>
        private List<AlphaKeyGroup<FriendSelect>> friends_ = null;
        public List<AlphaKeyGroup<FriendSelect>> Friends
        {
            get { return friends_; }
            set
            {
                friends_ = value;
                RaisePropertyChanged(() => Friends);
            }
        }

        public string Filter
        {
            get { return filter_; }
            set
            {
                if (filter_ != value)
                {
                    filter_ = value;
                    RaisePropertyChanged(() => Filter);
                }
            }
        }
        private bool splash_indeterminate_ = false;
        public bool SplashIndeterminate
        {
            get { return splash_indeterminate_; }
            set
            {
                if (splash_indeterminate_ != value)
                {
                    splash_indeterminate_ = value;
                    RaisePropertyChanged(() => SplashIndeterminate);
                }
            }
        }
        private ObservableCollection<FriendSelect> selected_friends_ = null;
        public ObservableCollection<FriendSelect> SelectedFriends
        {
            get { return selected_friends_; }
            set
            {
                selected_friends_ = value;
                RaisePropertyChanged(() => SelectedFriends);
            }
        }

        private List<FriendSelect> search_result_;
        public List<FriendSelect> SearchResult
        {
            get { return search_result_; }
            set
            {
                search_result_ = value;
                RaisePropertyChanged(() => SearchResult);
            }
        }
        /// <summary>
        /// A new command is built on each read. Disabled entries (team members or the excluded
        /// user) ignore taps. Newly selected friends are inserted at index 0, so the selection list
        /// shows the latest pick first.
        /// </summary>
        public ICommand TapCommand
        {
            get
            {
                return new DelegateCommand<FriendSelect>(p => {
                    if (p != null)
                    {
                        if (!p.IsEnabled)
                        {
                            return;
                        }
                        p.IsSelected = !p.IsSelected;
                        if (p.IsSelected)
                        {
                            SelectedFriends.Insert(0, p);
                        }
                        else
                        {
                            SelectedFriends.Remove(p);
                        }
                    }
                });
            }
        }

        /// <summary>
        /// Handles taps on entries already in the selection list. There is no IsEnabled check
        /// because TapCommand never adds a disabled entry to SelectedFriends.
        /// </summary>
        public ICommand SelectedTapCommand
        {
            get
            {
                return new DelegateCommand<FriendSelect>(p => {
                    if (p != null)
                    {
                        p.IsSelected = !p.IsSelected;
                        SelectedFriends.Remove(p);
                    }
                });
            }
        }

        public ICommand StartChatCommand
        {
            get
            {
                return new DelegateCommand(() => {
                    // Two people means a direct chat with the first selected friend, so no team
                    // request is sent.
                    if (Total == 2)
                    {
                        var nav_param = ParameterDictionary.TryParse(string.Format("id,{0},stype,{1}", SelectedFriends[0].Friend.Uid, SessionType.kSessionTypeP2P));
                        NavigationUtil.Navigate(typeof(SessionPage), nav_param, null);
                        return;
                    }

                    List<string> uids = new List<string>();

                    foreach (FriendSelect select in SelectedFriends)
                    {
                        uids.Add(select.Friend.Uid);
                    }

                    if (!string.IsNullOrWhiteSpace(ExcludeUser))
                    {
                        uids.Add(ExcludeUser);
                    }

                    // The splash stays on until OnCreateTeam or OnInviteUser clears it.
                    SplashIndeterminate = true;

                    // With a team id the picked uids are invited into that team; otherwise a new
                    // team is created from them.
                    if (Tid != null)
                    {
                        TeamHelper.InviteUserToJoinTeam(Tid, uids);
                    }
                    else
                    {
                        TeamProvider.InvokeCreateTeam(string.Empty, uids);
                    }
                    // While IsCreating is set, OnBackKeyPress cancels back navigation, until a
                    // reply handler or OnUnload clears it.
                    IsCreating = true;
                });
            }
        }

        /// <summary>
        /// Builds one empty group for each non-blank collation label, so the jump list shows every
        /// letter even when it has no friends. The "..." label becomes the "@" group, which later
        /// holds starred friends. The sort puts "#" after everything else and orders the rest with
        /// string.Compare; labels "B", "#" and "A" come out as A, B, #.
        /// </summary>
        public static List<AlphaKeyGroup<FriendSelect>> CreateGroups(CharacterGroupings slg)
        {
            var g = new List<AlphaKeyGroup<FriendSelect>>();
            foreach (var item in slg)
            {
                if (!string.IsNullOrWhiteSpace(item.Label))
                {
                    if (item.Label == "...")
                    {
                        g.Add(new AlphaKeyGroup<FriendSelect>("@"));
                    }
                    else
                    {
                        g.Add(new AlphaKeyGroup<FriendSelect>(item.Label));
                    }
                }
            }
            g.Sort((AlphaKeyGroup<FriendSelect> c1, AlphaKeyGroup<FriendSelect> c2) => {
                if (c1.Key == "#")
                {
                    return 1;
                }
                else if (c2.Key == "#")
                {
                    return -1;
                }
                return string.Compare(c1.Key, c2.Key);
            });
            return g;
        }
        /// <summary>
        /// Fills the empty letter skeleton with real groups. Only friends that pass IsFriend and
        /// are not blacklisted are kept. Because &amp;&amp; binds tighter than ||, an entry is
        /// disabled when its uid is in the team or equals exclude_user. A disabled entry is marked
        /// selected and not enabled, so it shows as already in the chat.
        /// </summary>
        public static List<AlphaKeyGroup<FriendSelect>> CreateGroups(IEnumerable<Friend> friends, string tid, string exclude_user, bool sort)
        {
            var slg = new CharacterGroupings();
            var groups = CreateGroups(slg);
            // With no friends the caller still gets the full set of empty letter groups.
            if (friends == null)
            {
                return groups;
            }

            var users = TeamHelper.TeamUsers(tid);
            // ToDictionary needs unique keys, so a uid listed twice in the team would throw
            // ArgumentException here.
            Dictionary<string, string> team_users_dict = users != null ? users.ToDictionary(c => c) : null;

            IEnumerable<AlphaKeyGroup<FriendSelect>> list;

            // Ordering by name before GroupBy keeps each letter group in name order, because
            // GroupBy keeps the source order inside each group.
            if (sort)
            {
                list = friends.
                    Where(f => UsersHelper.IsFriend(f) && !UsersHelper.IsInBlackList(f)).
                    Select(f => new { f = f, key = FriendInGroup.GetKey(f, slg) }).
                    Select(a => new { a = a, isdisabled = team_users_dict != null && team_users_dict.ContainsKey(a.f.Uid) || a.f.Uid == exclude_user }).
                    Select(b => new { fs = new FriendSelect { IsSelected = b.isdisabled, Friend = b.a.f, IsEnabled = !b.isdisabled }, key = b.a.key }).
                    OrderBy(b => b.fs.Friend.Name).
                    GroupBy(g => g.key, ff => ff.fs).
                    Select(g => new AlphaKeyGroup<FriendSelect>(g));
            }
            else
            {
                list = from f in friends
                       where UsersHelper.IsFriend(f) && !UsersHelper.IsInBlackList(f)
                       let key = FriendInGroup.GetKey(f, slg)
                       let isdisabled = team_users_dict != null && team_users_dict.ContainsKey(f.Uid) || f.Uid == exclude_user
                       let fs = new FriendSelect() { IsSelected = isdisabled, Friend = f, IsEnabled = !isdisabled }
                       group fs by key
                       into g
                       select new AlphaKeyGroup<FriendSelect>(g);
            }

            // Materialized once because grps is read twice below: once for starred friends and
            // once for the letter groups.
            var grps = list.ToList();

            IEnumerable<AlphaKeyGroup<FriendSelect>> groups_sorted;
            if (sort)
            {
                // Collects starred friends from every letter group into a single "@" group. These
                // are the same FriendSelect objects, so a starred friend appears twice, and
                // selecting one copy also flips the flag on the other.
                groups_sorted = from gr in grps
                                from f in gr
                                where UsersHelper.IsStar(f.Friend)
                                let item = new { f = f, key = "@" }
                                orderby item.f.Friend.Name
                                group item.f by item.key
                                into g
                                select new AlphaKeyGroup<FriendSelect>(g);
            }
            else
            {
                groups_sorted = from gr in grps
                                from f in gr
                                where UsersHelper.IsStar(f.Friend)
                                let item = new { f = f, key = "@" }
                                group item.f by item.key
                                into g
                                select new AlphaKeyGroup<FriendSelect>(g);
            }

            // Each built group replaces the empty placeholder with the same key. A group whose key
            // has no placeholder is dropped, because FindIndex returns -1.
            foreach (var g in groups_sorted)
            {
                var index = groups.FindIndex(c => c.Key == g.Key);
                if (index != -1)
                {
                    groups[index] = g;
                }
            }
            foreach (var g in grps)
            {
                var index = groups.FindIndex(c => c.Key == g.Key);
                if (index != -1)
                {
                    groups[index] = g;
                }
            }

            return groups;
        }
        /// <summary>
        /// Returns null for a missing or empty list or a blank filter; the pipeline turns null into
        /// SearchEmpty. The "@" group is skipped so starred friends are not matched twice. Matches
        /// from all letter groups are merged and ordered by name.
        /// </summary>
        private List<FriendSelect> SearchFriend(List<AlphaKeyGroup<FriendSelect>> list, string filter)
        {
            if (list == null || list.Count() == 0 || string.IsNullOrWhiteSpace(filter))
            {
                return null;
            }

            var list_result = string.IsNullOrWhiteSpace(filter) ? null : list.Where(g => g.Key != "@").SelectMany(g => g.ToList(), (g, fs) => {
                return new { g = g, fs = fs };
            }).Where(a => SearchHelper.IsMatch(a.fs.Friend, filter)).OrderBy(a => a.fs.Friend.Name).Select(a => a.fs);
            return (list_result == null ? null : list_result.ToList());
        }
        private void Init()
        {
            // The throttle window: a search starts only after Filter has stayed the same for 200
            // ms, so typing "abc" quickly yields a single search for "abc".
            var search_time = new TimeSpan(0, 0, 0, 0, 200);
            // Friends may still be null if the filter changes before OnNavigatedTo runs; a null
            // list is then searched and gives no results.
            Func<string, IObservable<List<FriendSelect>>> search = (filter) => {
                return Observable.Start(() => SearchFriend(Friends == null ? null : Friends.ToList(), filter));
            };
            // Turns PropertyChanged events for "Filter" into a stream of filter values and
            // throttles it.
            var filters = Observable.Throttle(Observable.Select(Observable.Where(
                Observable.FromEventPattern<PropertyChangedEventHandler, PropertyChangedEventArgs>(
                    handler => new PropertyChangedEventHandler((s, e) => handler(s, e)),
                    handler => PropertyChanged += handler,
                    handler => PropertyChanged -= handler
                ), e => e.EventArgs.PropertyName == "Filter"
                ), e => (e.Sender as StartChatVM).Filter
            ), search_time);
            // Throttled values come back to the UI context to dim the results, then each starts a
            // background search with Observable.Start. Switch drops the result of an older search
            // once a newer filter arrives. Results go back to the UI context, where opacity is
            // restored and SearchResult is set, with null shown as SearchEmpty.
            ObservableExtensions.Subscribe(Observable.Do(Observable.ObserveOn(Observable.Switch(Observable.Select(
                Observable.Do(Observable.ObserveOn(filters, SynchronizationContext.Current), (filter) => {
                    SearchOpacity = 0.5;
                }), filter => search(filter))), SynchronizationContext.Current), r => {
                        SearchOpacity = 1;
                    }), (List<FriendSelect> r) => {
                        var result = (r == null ? SearchEmpty : r);
                        SearchResult = result;
            });
        }

        /// <summary>
        /// Server replies arrive off the UI thread, so all state and dialogs are handled through
        /// the dispatcher. A reply of 200 opens the new team's chat. A reply of 815 asks the user
        /// first, then retries the same uids with verification. Any other code is passed to
        /// TeamHelper.
        /// </summary>
        async void OnCreateTeam(object sender, CreateTeamEventArgs e)
        {
            await Windows.ApplicationModel.Core.CoreApplication.MainView.CoreWindow.Dispatcher.RunAsync(Windows.UI.Core.CoreDispatcherPriority.Normal, async () => {
                IsCreating = false;
                SplashIndeterminate = false;
                if (e.Error == 200)
                {
                    var nav_param = ParameterDictionary.TryParse(string.Format("id,{0},stype,{1}", e.Tid, SessionType.kSessionTypeTeam));
                    NavigationUtil.Navigate(typeof(SessionPage), nav_param, null);
                    return;
                }
                else if (e.Error == 815)
                {
                    // Nothing is resent if the user declines. On confirm, the uids carried by the
                    // reply are resent with verification, so the retry does not read
                    // SelectedFriends again.
                    YxMessageBox.Show(AppResources.Current["CreateTeamWithConfirmTip"], "", (confirm) => {
                        if (confirm)
                        {
                            TeamProvider.InvokeCreateTeamWithVerification("", e.Uids);
                            Windows.ApplicationModel.Core.CoreApplication.MainView.CoreWindow.Dispatcher.RunAsync(CoreDispatcherPriority.Normal, () => {
                                SlidePrompt.Toast(AppResources.Current["InviteUserRequestSended"], 2000, null);
                            });
                        }
                    });
                    return;
                }
                // Every code other than 200 and 815 is cast to ResponseCode, and TeamHelper
                // handles the message.
                await TeamHelper.ProcessCreateTeamFailedAsync((ResponseCode)e.Error);
            });
        }

        /// <summary>
        /// Handles replies to invitations, on the dispatcher. 200 leaves the user on this page. 806
        /// shows the member-limit message. 815 asks for confirmation, then resends the invitation
        /// with verification for the same team and uids. Any other code shows a generic failure
        /// message.
        /// </summary>
        async void OnInviteUser(object sender, TeamInviteUserEventArgs e)
        {

            await Windows.ApplicationModel.Core.CoreApplication.MainView.CoreWindow.Dispatcher.RunAsync(Windows.UI.Core.CoreDispatcherPriority.Normal, () =>
            {
                this.IsCreating = false;
                this.SplashIndeterminate = false;
                if (e.Error == 200)
                {
                    return;
                }
                else if (e.Error == 806)
                {
                    YxMessageBox.ShowConfirmBox(AppResources.Current["TeamMemberLimitFailed"], "", null);
                    return;
                }
                else if (e.Error == 815)
                {
                    Action<bool> callback = (confirm) =>
                    {
                        if (confirm)
                        {
                            TeamProvider.InvokeInviteUserWithVerification(e.Tid, e.Uids);
                            Windows.ApplicationModel.Core.CoreApplication.MainView.CoreWindow.Dispatcher.RunAsync(CoreDispatcherPriority.Normal, () =>
                            {
                                SlidePrompt.Toast(AppResources.Current["InviteUserRequestSended"], 2000, null);
                            });
                        }
                    };
                    YxMessageBox.Show(AppResources.Current["CreateTeamWithConfirmTip"], "", callback);
                    return;
                }
                else
                {
                    YxMessageBox.ShowConfirmBox(AppResources.Current["StartInviteUserFailed"], "", null);
                }
            });
        }

        /// <summary>
        /// Only a team-deleted command is acted on; it navigates to the team session for the
        /// event's team id.
        /// </summary>
        async void OnTeamCommand(object sender, TeamCommadEventArgs e)
        {
            if (e.TeamCommand == TeamCommand.tcDeleted)
            {
                await Windows.ApplicationModel.Core.CoreApplication.MainView.
                        CoreWindow.Dispatcher.RunAsync(Windows.UI.Core.CoreDispatcherPriority.Normal, () =>
                {
                    var nav_param = ParameterDictionary.TryParse(string.Format("id,{0},stype,{1}", e.Tid, SessionType.kSessionTypeTeam));
                    NavigationUtil.Navigate(typeof(SessionPage), nav_param, null);
                });
            }
        }

        public void Search_TextChanged(object sender, TextChangedEventArgs e)
        {
        }
        /// <summary>
        /// Attaches the three team service handlers. Each call adds another subscription, so calls
        /// must pair with OnUnload, or replies would be handled twice and the service would keep
        /// this object alive. With no team service, nothing is attached.
        /// </summary>
        public void OnLoad()
        {
            var ts = DataCenter.GetService<TeamService>();
            if (ts == null)
            {
                return;
            }

            ts.CreateTeamHandler += this.OnCreateTeam;
            ts.TeamCommandHandler += this.OnTeamCommand;
            ts.InviteUserHandler += this.OnInviteUser;
        }

        /// <summary>
        /// Detaches the same handlers OnLoad attached, then resets the busy flags so a later visit
        /// does not start with back navigation blocked.
        /// </summary>
        public void OnUnload()
        {

            var ts = DataCenter.GetService<TeamService>();
            if (ts == null)
            {
                return;
            }

            ts.CreateTeamHandler -= this.OnCreateTeam;
            ts.TeamCommandHandler -= this.OnTeamCommand;
            ts.InviteUserHandler -= this.OnInviteUser;

            SplashIndeterminate = false;
            IsCreating = false;
            if (StartChatTimer != null)
            {
                // Change(-1, 0) passes Timeout.Infinite as the due time, which stops any pending
                // callback before the timer is disposed.
                StartChatTimer.Change(-1, 0);
                StartChatTimer.Dispose();
                StartChatTimer = null;
            }
        }

        /// <summary>
        /// Reads the optional "tid" and "excludeuser" values. A key that is absent leaves the
        /// previous value, and Friends is built only on the first navigation, so later parameters
        /// do not regroup the list.
        /// </summary>
        public override void OnNavigatedTo(NavigationEventArgs e)
        {
            base.OnNavigatedTo(e);

            ParameterDictionary parameter = e.Parameter as ParameterDictionary;
            if (parameter != null)
            {
                object s;
                if (parameter.TryGetValue("tid", out s))
                {
                    Tid = s.ToString();
                }
                if(parameter.TryGetValue("excludeuser", out s))
                {
                    ExcludeUser = s.ToString();
                }
            }

            if (Friends == null)
            {
                var us = DataCenter.GetService<UserService>();
                // Grouping uses a sorted snapshot of the friend collection, so friends added later
                // do not appear until a new view model is created.
                Friends = CreateGroups(us.DataSet.FriendCollection.Values.ToList(), Tid, ExcludeUser, true);
            }
        }

        public override void OnNavigatedFrom(NavigationEventArgs e)
        {
            base.OnNavigatedFrom(e);
        }

        /// <summary>
        /// Back is cancelled while a request is pending. If a filter is set, the first back press
        /// clears it instead of leaving, and the pipeline then resets SearchResult to SearchEmpty.
        /// </summary>
        public override void OnBackKeyPress(CancelEventArgs e)
        {
            if (IsCreating)
            {
                e.Cancel = true;
            }
            if (!string.IsNullOrWhiteSpace(Filter))
            {
                e.Cancel = true;
                Filter = string.Empty;
            }
        }
    }
}
