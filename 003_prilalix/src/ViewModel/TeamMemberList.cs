/*
 * Holds a team's members for display, with admins in a flat collection and all other members in a
 * grouped collection. The constructor builds both from the provider's user-ID list, and Add,
 * Remove, ChangeAdmin and ChangeMemberMutingState keep them current afterwards. A single lock
 * guards the collections and Count across these calls. Setting Filter raises PropertyChanged,
 * which feeds a throttled Rx pipeline. That pipeline runs SearchMembers and reconciles
 * SearchResult in place. Each call to LoadMemberList adds admins to the existing collection and
 * subscribes another search observer.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Reactive.Linq;
using System.Threading;
using nbiz.provider;
using prilalix.Common;
using prilalix.Data;
using prilalix.Service.Helpers;

namespace prilalix.ViewModel
{
    public class TeamMemberList : NotificationObject
    {
        #region Fields
        /// <summary>
        /// Shared by every method that reads or changes the admin and grouped collections or Count.
        /// </summary>
        private object _lockObject = new object();
        private ObservableCollection<TeamMember> _adminCollection = new ObservableCollection<TeamMember>();
        /// <summary>
        /// Passed to the provider to be filled with the team's user IDs; Count is taken from its
        /// length after the call.
        /// </summary>
        private List<string> _teamMemberUidList = new List<string>();
        private TeamMemberGroupCollection _teamMemberGroupCollection;
        private int _count;
        #endregion

        #region Constructions
        public TeamMemberList(string id)
        {
            TeamID = id;
            LoadMemberList();
        }
        #endregion

        #region Properties
        public string TeamID { get; set; }

        public ObservableCollection<TeamMember> AdminCollection
        {
            get { return _adminCollection; }
            set { SetProperty(ref _adminCollection, value); }
        }

        public TeamMemberGroupCollection MembersGroupCollection
        {
            get { return _teamMemberGroupCollection; }
            set { SetProperty(ref _teamMemberGroupCollection, value); }
        }

        public int Count
        {
            get { return _count; }
            set { SetProperty(ref _count, value); }
        }
        #endregion

        #region Methods
        public void LoadMemberList()
        {
            TeamProvider.GetAllTeamUsers(TeamID, _teamMemberUidList);
            Count = _teamMemberUidList.Count;
            var nonAdmin = new List<TeamMember>();
            TeamMember member;

            lock (_lockObject)
            {
                foreach (var uid in _teamMemberUidList)
                {
                    member = CreateMemberInfo(uid);

                    // Admins are added directly in provider order, while non-admins are gathered
                    // first and grouped once by CreateGroups.
                    if (TeamHelper.IsTeamAdmin(uid, TeamID))
                    {
                        AdminCollection.Add(member);
                    }
                    else
                    {
                        nonAdmin.Add(member);
                    }
                }

                MembersGroupCollection = TeamMemberGroupCollection.CreateGroups(nonAdmin);
            }

            // The search pipeline is set up only after both collections exist, since SearchMembers
            // reads them.
            InitSearchObserver();
        }

        public void Remove(string uid)
        {
            lock (_lockObject)
            {
                // Count drops by one whether or not the uid was found in either collection.
                MembersGroupCollection.RemoveMember(uid);

                var admin = AdminCollection.FirstOrDefault(c => c.Uid == uid);
                if (admin != null)
                {
                    AdminCollection.Remove(admin);
                }
                Count -= 1;
            }
        }

        public void Add(string uid)
        {
            // The member is built outside the lock. The duplicate checks inside it mean that
            // adding a uid already present leaves the collections and Count unchanged.
            var member = CreateMemberInfo(uid);

            lock (_lockObject)
            {
                if (TeamHelper.IsTeamAdmin(uid, TeamID))
                {
                    if (FindAdmin(uid) == null)
                    {
                        AdminCollection.Add(member);
                        Count += 1;
                    }
                }
                else
                {
                    if (FindNormalMember(uid) == null)
                    {
                        MembersGroupCollection.AddMember(member);
                        Count += 1;
                    }
                }
            }
        }

        /// <summary>
        /// Builds a member for this team with its phone number and current mute state, then fills
        /// in user info through UsersHelper.
        /// </summary>
        private TeamMember CreateMemberInfo(string uid)
        {
            var member = TeamMember.Create(TeamID, uid);
            member.PhoneNumber = TeamHelper.GetTeamMemberPhoneNumber(TeamID, uid);
            member.Muted = TeamHelper.IsMemberMutedNow(TeamID, uid);
            UsersHelper.CreateUserInfo(member);
            return member;
        }

        /// <summary>
        /// Moves a member between the admin and grouped collections without changing Count.
        /// Demoting an unknown uid does nothing.
        /// </summary>
        public void ChangeAdmin(string uid, bool isAdmin)
        {
            lock (_lockObject)
            {
                if (isAdmin)
                {
                    var normalMember = MembersGroupCollection.RemoveMember(uid);
                    if (AdminCollection.IndexOf(normalMember) < 0)
                    {
                        AdminCollection.Add(normalMember);
                    }
                }
                else
                {
                    var admin = AdminCollection.FirstOrDefault(c => c.Uid == uid);
                    if (admin != null)
                    {
                        MembersGroupCollection.AddMember(admin);
                        AdminCollection.Remove(admin);
                    }
                }
            }
        }

        /// <summary>
        /// Updates the member object already held in either collection; an unknown uid is ignored.
        /// </summary>
        public void ChangeMemberMutingState(string uid, bool muted)
        {
            var member = Find(uid);
            if (member != null)
            {
                member.Muted = muted;
            }
        }

        /// <summary>
        /// Takes the lock itself, whereas FindAdmin and FindNormalMember rely on their callers, Add
        /// and Find, to hold it.
        /// </summary>
        private TeamMember Find(string uid)
        {
            lock (_lockObject)
            {
                TeamMember member = FindAdmin(uid);

                if (member == null)
                {
                    member = FindNormalMember(uid);
                }

                return member;
            }
        }

        private TeamMember FindAdmin(string uid)
        {
            return AdminCollection.FirstOrDefault(c => c.Uid == uid);
        }

        private TeamMember FindNormalMember(string uid)
        {
            TeamMember member = null;

            // Groups are scanned in order and the scan stops at the first match.
            foreach (var item in MembersGroupCollection)
            {
                var group = item;
                member = group.FirstOrDefault(c => c.Uid == uid);
                if (member != null)
                    break;
            }
            return member;
        }
        #endregion
        #region Search
        private string _filter = string.Empty;
        public string Filter
        {
            get
            {
                return _filter;
            }
            set
            {
                SetProperty(ref _filter, value);
            }
        }
        private ObservableCollection<TeamMember> _searchResult = new ObservableCollection<TeamMember>();
        public ObservableCollection<TeamMember> SearchResult
        {
            get
            {
                return _searchResult;
            }
            private set
            {
                _searchResult = value;
            }
        }
        private void InitSearchObserver()
        {
            // With a 200 ms throttle, only a Filter value that stays unchanged for 200 ms is
            // searched. For example, quickly typing "a" then "ab" searches "ab" once.
            TimeSpan delay = new TimeSpan(0, 0, 0, 0, 200);
            Func<string, IObservable<List<TeamMember>>> search = filter => Observable.Return(SearchMembers(filter));
            var query = Observable.FromEventPattern<System.ComponentModel.PropertyChangedEventHandler, System.ComponentModel.PropertyChangedEventArgs>(
                handler => (s, e) => handler(s, e),
                handler => PropertyChanged += handler,
                handler => PropertyChanged -= handler)
                .Where(e => e.EventArgs.PropertyName == "Filter")
                .Select(e => (e.Sender as TeamMemberList).Filter)
                .Throttle(delay);

            // Both ObserveOn calls capture the context current when InitSearchObserver runs. The
            // search and the SearchResult update are therefore posted there rather than run on the
            // throttle's timer.
            query.ObserveOn(SynchronizationContext.Current)
                .SelectMany(filter => search(filter))
                .ObserveOn(SynchronizationContext.Current)
                .Subscribe(r =>
                {
                    // A null result means a blank filter, so the results are cleared.
                    if (r == null)
                    {
                        SearchResult.Clear();
                        return;
                    }
                    // Reconciles in place, keeping the same collection instance. First it removes
                    // items missing from r, advancing i only past kept items, and then it appends
                    // new ones. For example, [A,B] with r=[B,C] becomes [B,C] after removing A and
                    // adding C.
                    for (int i = 0; i < SearchResult.Count; )
                    {
                        if (!r.Contains(SearchResult[i]))
                        {
                            SearchResult.RemoveAt(i);
                        }
                        else
                        {
                            ++i;
                        }
                    }
                    foreach (var item in r)
                    {
                        if (!SearchResult.Contains(item))
                        {
                            SearchResult.Add(item);
                        }
                    }
                });
        }
        /// <summary>
        /// Returns admins sorted by name, followed by non-admins from all groups flattened and
        /// sorted by name. A null, empty or whitespace filter returns null.
        /// </summary>
        private List<TeamMember> SearchMembers(string filter)
        {
            if (string.IsNullOrWhiteSpace(filter))
            {
                return null;
            }
            var result = new List<TeamMember>();

            if (AdminCollection != null)
            {
                var team = from c in AdminCollection
                           where IsMatch(c, filter)
                           orderby c.Name
                           select c;
                result.AddRange(team);
            }

            if (MembersGroupCollection != null)
            {
                var team = from g in MembersGroupCollection
                           from member in g
                           select new { g, member };
                var members = from c in team
                              where IsMatch(c.member, filter)
                              orderby c.member.Name
                              select c.member;
                result.AddRange(members);
            }

            return result;
        }
        /// <summary>
        /// The match is a case-insensitive substring test against the name and against the full and
        /// short spellings that ToolProvider derives from that name.
        /// </summary>
        private bool IsMatch(TeamMember member, string filter)
        {
            var lower = filter.ToLower();
            SpellingUnit spell = ToolProvider.ConvertToSpellUnit(member.Name);
            return member.Name.ToLower().Contains(lower)
            || spell.fullspell_.ToLower().Contains(lower)
            || spell.simplespell_.ToLower().Contains(lower);
        }
        #endregion
    }
}
