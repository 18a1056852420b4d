/*
 * Runs a contact search across friends, teams, public accounts and phone-book entries and produces
 * labeled groups of matches, either asynchronously through an event on the data set or
 * synchronously as a return value. Both entry points fetch the other services from DataCenter,
 * copy each selected collection into a list, fold group-session teams into the team list, then
 * pass each source through a helper that filters with SearchHelper.IsMatch. Each helper yields at
 * most one group keyed by a localized section title. The groups are appended in a fixed order:
 * friends, teams, public accounts, phone book. The ranges bitmask, and whether it names exactly
 * one source, decide which collections are read and whether empty sections still appear.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Collections.Concurrent;
using System.Threading.Tasks;
using System.Runtime.InteropServices.WindowsRuntime;
using prilalix.Service.Helpers;
using prilalix.Data;
using prilalix.Common;
using prilalix.Common.Utilities;
using Newtonsoft.Json;
using prilalix.Resources;

namespace prilalix.Service
{
    public class SearchService : prilalix.Service.IService
    {
        /// <summary>
        /// Search reports its results through this data set's RaiseSearchCompleted.
        /// </summary>
        public SearchDataSet DataSet { get { return this.search_data_set_; } }

        /// <summary>
        /// Loading and unloading need no work here; both always report success.
        /// </summary>
        public bool Onload()
        {
            return true;
        }

        public bool OnUnload()
        {
            return true;
        }

        private SearchDataSet search_data_set_ = new SearchDataSet();

        /// <summary>
        /// Matches the shape of SearchEx: a filter and a SearchRangeType bitmask in, grouped
        /// sections out.
        /// </summary>
        public delegate List<AlphaKeyGroup<object>> SearchTask(string filter, int ranges);

        /// <summary>
        /// In multi-source mode ranges is a bitmask, so any overlapping bit selects the source; for
        /// example, Friend|Team selects Friend. In single mode ranges must equal the flag exactly,
        /// so Team selects Team only.
        /// </summary>
        private static bool NeedSearch(int ranges, SearchRangeType range, bool single)
        {
            if (!single)
            {
                return (ranges & (int)range) > 0;
            }
            else
            {
                return ranges == (int)range;
            }
        }

        /// <summary>
        /// True only when ranges is exactly one of the five source flags. Any combination, such as
        /// Friend|PhoneBook, counts as a multi-source search.
        /// </summary>
        private static bool IsSingleSearch(int ranges)
        {
            return (ranges == (int)SearchRangeType.Friend) || (ranges == (int)SearchRangeType.PhoneBook) ||
                    (ranges == (int)SearchRangeType.PublicAccount) || (ranges == (int)SearchRangeType.Session) || 
                    (ranges == (int)SearchRangeType.Team);
        }

        /// <summary>
        /// Returns null for a null or empty list. Otherwise returns the one group of matching
        /// friends, ordered by Name and labeled with key, or null if nothing matched.
        /// </summary>
        private static IGrouping<string, Friend> SearchFriend(IEnumerable<Friend> list, string filter, string key)
        {
            if (list == null || list.Count() == 0)
            {
                return null;
            }

            // Grouping by the constant key puts every kept item into a single group, so the query
            // yields at most one group. A blank filter skips matching and keeps every item.
            var groups = string.IsNullOrWhiteSpace(filter) ?
                    list.OrderBy(s => s.Name).GroupBy(s => key).Select(g => g)
                    : (list.Where(s => SearchHelper.IsMatch(s, filter)).OrderBy(s => s.Name).GroupBy(s => key).Select(g => g));


            if (groups != null)
            {
                // An empty sequence yields no group, so ElementAtOrDefault returns null when no
                // friend matched.
                return groups.ElementAtOrDefault(0);
            }

            return null;
        }

        /// <summary>
        /// Same one-group scheme as SearchFriend, applied to teams ordered by Name.
        /// </summary>
        private static IGrouping<string, Team> SearchTeam(IEnumerable<Team> list, string filter, string key)
        {
            if (list == null || list.Count() == 0)
            {
                return null;
            }

            var groups = string.IsNullOrWhiteSpace(filter) ?
                    list.OrderBy(s => s.Name).GroupBy(s => key).Select(g => g)
                    : (list.Where(s => SearchHelper.IsMatch(s, filter)).OrderBy(s => s.Name).GroupBy(s => key).Select(g => g));


            if (groups != null)
            {
                return groups.ElementAtOrDefault(0);
            }

            return null;
        }

        /// <summary>
        /// Same one-group scheme, but public accounts are ordered by DetailInfo.Name.
        /// </summary>
        private static IGrouping<string, PublicAccountBase> SearchPublicAccount(IEnumerable<PublicAccountBase> list, string filter, string key)
        {
            if (list == null || list.Count() == 0)
            {
                return null;
            }

            var groups = string.IsNullOrWhiteSpace(filter) ?
                    list.OrderBy(s => s.DetailInfo.Name).GroupBy(s => key).Select(g => g)
                    : (list.Where(s => SearchHelper.IsMatch(s, filter)).OrderBy(s => s.DetailInfo.Name).GroupBy(s => key).Select(g => g));

            if (groups != null)
            {
                return groups.ElementAtOrDefault(0);
            }

            return null;
        }

        /// <summary>
        /// Unlike the other helpers, this one always applies SearchHelper.IsMatch, even when the
        /// filter is blank.
        /// </summary>
        private static IGrouping<string, Stranger> SearchPhoneBook(IEnumerable<Stranger> list, string filter, string key)
        {
            if (list == null || list.Count() == 0)
            {
                return null;
            }

            var groups = list.Where(s => SearchHelper.IsMatch(s, filter)).OrderBy(s => s.Name).GroupBy(s => key).Select(g => g);
            if (groups != null)
            {
                return groups.ElementAtOrDefault(0);
            }

            return null;
        }

        /// <summary>
        /// Keeps only sessions whose Object is a Stranger and matches against that Stranger. The
        /// result is left in dictionary order, without sorting.
        /// </summary>
        private static IGrouping<string, Session> SearchSession(IEnumerable<Session> list, string filter, string key)
        {
            if (list == null || list.Count() == 0)
            {
                return null;
            }

            var groups = string.IsNullOrWhiteSpace(filter) ?
                    list.Where(s => s.Object is Stranger).GroupBy(s => key).Select(g => g)
                    : (list.Where(s => s.Object is Stranger && SearchHelper.IsMatch(s.Object as Stranger, filter)).GroupBy(s => key).Select(g => g));

            if (groups != null)
            {
                return groups.ElementAtOrDefault(0);
            }

            return null;
        }

        /// <summary>
        /// Collects snapshots of the selected sources on the calling thread, then matches them on a
        /// background task. When finished, it raises SearchCompleted with the grouped sections.
        /// </summary>
        public void Search(string filter, int ranges)
        {

            UserService friend_service = DataCenter.GetService<UserService>();
            TeamService team_service = DataCenter.GetService<TeamService>();
            PublicAccountService pa_service = DataCenter.GetService<PublicAccountService>();
            SessionService session_service = DataCenter.GetService<SessionService>();

            // Keeps the requested ranges so the completion event reports them even after they are
            // cleared below.
            int range_orignal = ranges;
            bool single = IsSingleSearch(ranges);

            // With a blank filter the bitmask is cleared to 0, so the multi-source test selects no
            // collection.
            if (string.IsNullOrWhiteSpace(filter))
            {
                ranges = 0;
            }

            // Each source becomes its own list before the task starts. It is null when its range
            // is not selected or when its service holds no collection.
            var friends = !NeedSearch(ranges, SearchRangeType.Friend, single) || friend_service.DataSet.FriendCollection == null ? null
                        : friend_service.DataSet.FriendCollection.Values.ToList();

            var teams = !NeedSearch(ranges, SearchRangeType.Team, single) || team_service.DataSet.TeamInAddressBook == null ? null
                       : team_service.DataSet.TeamInAddressBook.ToList();

            var pas = !NeedSearch(ranges, SearchRangeType.PublicAccount, single) || pa_service.DataSet.PublicAccountCollection == null ? null
                     : pa_service.DataSet.PublicAccountCollection.ToList();

            var pbs = !NeedSearch(ranges, SearchRangeType.PhoneBook, single) || friend_service.DataSet.PhoneBookCollection == null ? null
                      : friend_service.DataSet.PhoneBookCollection.ToList();

            var sessions = !NeedSearch(ranges, SearchRangeType.Session, single) || session_service.DataSet.SessionDictionary == null ? null
                      : session_service.DataSet.SessionDictionary.Values.ToList();

            // Matching runs on the thread pool, and the completion event is raised from that
            // thread.
            Task.Run(() =>
            {
                var list = new List<AlphaKeyGroup<object>>();
                // Adds the teams behind group sessions to the team list. For example, if the
                // address book holds Tids 1 and 2 and group sessions hold 2 and 3, only team 3 is
                // appended.
                if (sessions != null && NeedSearch(ranges, SearchRangeType.Team, single))
                {
                    var dic_team = teams == null ? null : teams.ToLookup(c => c.Tid);
                    // The lookup by Tid makes teams already in the address book get skipped. With
                    // no address-book list, every group session's team is taken.
                    var add = sessions.Where(s => s.SessionType == nbiz.provider.SessionType.Group && (dic_team == null || !dic_team.Contains((s.Object as Team).Tid))).Select(s => s.Object as Team);
                    if (add != null)
                    {
                        if (teams == null)
                        {
                            teams = new List<Team>(add);
                        }
                        else
                        {
                            teams.AddRange(add);
                        }
                    }
                }

                string key = AppResources.Current["FriendContact.Text"];
                var g = SearchFriend(friends, filter, key);
                // A found group becomes a section. With no matches, single mode drops the section,
                // while multi-source mode adds an empty section titled key so every heading still
                // appears.
                AlphaKeyGroup<object> akg = g != null ? new AlphaKeyGroup<object>(g) : single ? null : new AlphaKeyGroup<object>(key);
                // For an alphanumeric filter in multi-source mode, a placeholder Stranger with
                // kSearchAccountID is appended, carrying the filter as PhoneNumber. akg cannot be
                // null here, because outside single mode the friend section is always created.
                if (Utils.IsNumAndLetter(filter) && !single)
                {
                    akg.Add(new Stranger() { Sid = prilalix.Data.Constant.kSearchAccountID, Name = AppResources.Current["SearchYidOrPa"] + filter, PhoneNumber = filter, Icon = "/Assets/Search/search_account_id.png" });
                }

                if (akg != null)
                {
                    list.Add(akg);
                }

                key = AppResources.Current["Teams.Text"];
                var g1 = SearchTeam(teams, filter, key);
                akg = g1 != null ? new AlphaKeyGroup<object>(g1) : single ? null : new AlphaKeyGroup<object>(key);
                if (akg != null)
                {
                    list.Add(akg);
                }

                key = AppResources.Current["PublicAccount.Text"];
                var g2 = SearchPublicAccount(pas, filter, key);
                akg = g2 != null ? new AlphaKeyGroup<object>(g2) : single ? null : new AlphaKeyGroup<object>(key);
                if (akg != null)
                {
                    list.Add(akg);
                }

                key = AppResources.Current["PhoneContact.Text"];
                var g3 = SearchPhoneBook(pbs, filter, key);
                akg = g3 != null ? new AlphaKeyGroup<object>(g3) : single ? null : new AlphaKeyGroup<object>(key);
                if (akg != null)
                {
                    list.Add(akg);
                }

                // The event carries the sections, the filter and the ranges as originally
                // requested.
                DataSet.RaiseSearchCompleted(new SearchEventArgs(list, filter, range_orignal));
            });
        }

        /// <summary>
        /// Synchronous version of Search that returns the sections directly. It returns null at
        /// once for a blank filter, so the later blank-filter branch has no effect.
        /// </summary>
        public static List<AlphaKeyGroup<object>> SearchEx(string filter, int ranges)
        {
            if (string.IsNullOrWhiteSpace(filter))
            {
                return null;
            }
            UserService friend_service = DataCenter.GetService<UserService>();
            TeamService team_service = DataCenter.GetService<TeamService>();
            PublicAccountService pa_service = DataCenter.GetService<PublicAccountService>();
            SessionService session_service = DataCenter.GetService<SessionService>();
            bool single = IsSingleSearch(ranges);

            if (string.IsNullOrWhiteSpace(filter))
            {
                ranges = 0;
            }

            var friends = !NeedSearch(ranges, SearchRangeType.Friend, single) || friend_service.DataSet.FriendCollection == null ? null
                        : friend_service.DataSet.FriendCollection.Values.ToList();

            var teams = !NeedSearch(ranges, SearchRangeType.Team, single) || team_service.DataSet.TeamInAddressBook == null ? null
                       : team_service.DataSet.TeamInAddressBook.ToList();

            var pas = !NeedSearch(ranges, SearchRangeType.PublicAccount, single) || pa_service.DataSet.PublicAccountCollection == null ? null
                     : pa_service.DataSet.PublicAccountCollection.ToList();

            var pbs = !NeedSearch(ranges, SearchRangeType.PhoneBook, single) || friend_service.DataSet.PhoneBookCollection == null ? null
                      : friend_service.DataSet.PhoneBookCollection.ToList();

            var sessions = !NeedSearch(ranges, SearchRangeType.Session, single) || session_service.DataSet.SessionDictionary == null ? null
                      : session_service.DataSet.SessionDictionary.Values.ToList();

            // Same session-to-team merge as in Search, run on the caller's thread.
            var list = new List<AlphaKeyGroup<object>>();
            if (sessions != null && NeedSearch(ranges, SearchRangeType.Team, single))
            {
                var dic_team = teams == null ? null : teams.ToLookup(c => c.Tid);
                var add = sessions.Where(s => s.SessionType == nbiz.provider.SessionType.Group && (dic_team == null || !dic_team.Contains((s.Object as Team).Tid))).Select(s => s.Object as Team);
                if (add != null)
                {
                    if (teams == null)
                    {
                        teams = new List<Team>(add);
                    }
                    else
                    {
                        teams.AddRange(add);
                    }
                }
            }

            string key = AppResources.Current["FriendContact.Text"];
            var g = SearchFriend(friends, filter, key);
            AlphaKeyGroup<object> akg = g != null ? new AlphaKeyGroup<object>(g) : single ? null : new AlphaKeyGroup<object>(key);
            if (Utils.IsNumAndLetter(filter) && !single)
            {
                akg.Add(new Stranger() { Sid = prilalix.Data.Constant.kSearchAccountID, Name = AppResources.Current["SearchYidOrPa"] + filter, PhoneNumber = filter, Icon = "/Assets/Search/search_account_id.png" });
            }

            if (akg != null)
            {
                list.Add(akg);
            }

            // Sections follow Search's order: teams, then public accounts, then phone book, each
            // using the same single-mode drop rule.
            key = AppResources.Current["Teams.Text"];
            {
                var g1 = SearchTeam(teams, filter, key);
                akg = g1 != null ? new AlphaKeyGroup<object>(g1) : single ? null : new AlphaKeyGroup<object>(key);
                if (akg != null)
                {
                    list.Add(akg);
                }
                key = AppResources.Current["PublicAccount.Text"];

                var g2 = SearchPublicAccount(pas, filter, key);
                akg = g2 != null ? new AlphaKeyGroup<object>(g2) : single ? null : new AlphaKeyGroup<object>(key);
                if (akg != null)
                {
                    list.Add(akg);
                }

                key = AppResources.Current["PhoneContact.Text"];

                var g3 = SearchPhoneBook(pbs, filter, key);
                akg = g3 != null ? new AlphaKeyGroup<object>(g3) : single ? null : new AlphaKeyGroup<object>(key);
                if (akg != null)
                {
                    list.Add(akg);
                }
                // Holds up to four sections; in single mode only the requested source's section
                // can appear.
                return list;
            }
        }
    }
}
