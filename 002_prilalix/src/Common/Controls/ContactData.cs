/*
 * Builds contact data for list views: a flat list of recent chat partners from the session store,
 * a merged and sorted list of teams, and letter-indexed friend groups. CreateFriendGroup and
 * CreateFriendSelectGroup first ask CreateGroups for one empty group per collation label. They
 * then fill the matching slots with friends grouped by FriendInGroup.GetKey, plus an "@" group of
 * starred friends. The two grouping methods run the same steps, the second reading each friend
 * through FriendSelect.Friend. Services are fetched from DataCenter on every call, and each call
 * returns a new list or, from GetRecentChattingUsers, possibly null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using prilalix.Data;
using prilalix.Service;
using prilalix.Service.Helpers;
using Windows.Globalization.Collation;

namespace prilalix.Common.Controls
{
    /// <summary>
    /// 通讯录，最近聊天数据源
    /// </summary>
    class ContactData
    {
        /// <summary>
        /// 获取最近聊天数据源
        /// </summary>
        /// <param name="hideMutedTeams">是否隐藏屏蔽的群，默认否</param>
        /// <returns>最近聊天用户列表</returns>
        public static List<ContactInfo> GetRecentChattingUsers(bool hideMutedTeams = false)
        {
            SessionService session = DataCenter.GetService<SessionService>();
            // Returns null rather than an empty list when the session service or its dictionary is
            // missing, so callers must check for null.
            if (session == null || session.DataSet.SessionDictionary == null)
            {
                return null;
            }
            List<ContactInfo> list = new List<ContactInfo>();
            foreach (var kvp in session.DataSet.SessionDictionary)
            {
                // Null session entries are skipped; every other entry gets its own new
                // ContactInfo.
                if (kvp.Value == null)
                {
                    continue;
                }
                ContactInfo info = new ContactInfo();
                // The type test picks the ID, name and kind from Friend.Uid, Team.Tid or
                // Stranger.Sid; an object of any other type leaves these fields as a new
                // ContactInfo has them.
                if (kvp.Value.Object is Friend)
                {
                    Friend friend = kvp.Value.Object as Friend;
                    info.ID = friend.Uid;
                    info.UserType = ContactType.Friend;
                    info.Name = friend.Name;
                    info.InnerObject = friend;
                }
                else if (kvp.Value.Object is Team)
                {
                    Team team = kvp.Value.Object as Team;
                    // With hideMutedTeams set, teams where TeamHelper.CanSendMsgInTeam is false
                    // are left out entirely.
                    if (hideMutedTeams && !TeamHelper.CanSendMsgInTeam(team.Tid))
                    {
                        continue;
                    }

                    info.ID = team.Tid;
                    info.Name = team.Name;
                    info.UserType = ContactType.Team;
                    info.InnerObject = team;
                }
                else if (kvp.Value.Object is Stranger)
                {
                    Stranger stranger = kvp.Value.Object as Stranger;
                    info.ID = stranger.Sid;
                    info.Name = stranger.Name;
                    info.UserType = ContactType.Stranger;
                    info.InnerObject = stranger;
                }
                // Entries whose ID is null or empty are not added, so a contact without an ID
                // never reaches the list.
                if (!String.IsNullOrEmpty(info.ID))
                {
                    list.Add(info);
                }
            }
            return list;
        }

        /// <summary>
        /// 获取所有群列表
        /// </summary>
        /// <param name="hideMutedTeams">是否隐藏屏蔽的群，默认否</param>
        /// <returns>所有群列表</returns>
        public static List<Team> GetTeamList(bool hideMutedTeams = false)
        {
            TeamService teamService = DataCenter.GetService<TeamService>();
            List<Team> list = new List<Team>();
            // ToList takes a snapshot of the address-book collection before iterating it.
            foreach (Team t in teamService.DataSet.TeamInAddressBook.ToList())
            {
                list.Add(t);
            }
            SessionService session = DataCenter.GetService<SessionService>();
            // Session teams are added only when List.Contains, which uses Team equality, does not
            // already find them, so a team both in the address book and in a session appears once.
            foreach (Session s in session.DataSet.SessionCollection.ToList())
            {
                if (s.Object is Team)
                {
                    Team t = s.Object as Team;
                    if (!list.Contains(t))
                    {
                        list.Add(s.Object as Team);
                    }
                }
            }
            // Filtering runs after merging, so hideMutedTeams applies to address-book and session
            // teams alike; ordering puts teams with IsInAddressBook true first, then sorts each
            // part by Name.
            var containsRecentChattingTeams = from t in list
                         where (!hideMutedTeams || TeamHelper.CanSendMsgInTeam(t.Tid))
                         orderby t.IsInAddressBook descending, t.Name
                         select t;
            List<Team> sortedTeams = new List<Team>();
            if (containsRecentChattingTeams != null)
            {
                foreach (Team t in containsRecentChattingTeams)
                {
                    sortedTeams.Add(t);
                }
            }
            return sortedTeams;
        }
        #region 联系人列表
        /// <summary>
        /// 将数据转化为分组列表
        /// </summary>
        /// <param name="slg">联系人分组</param>
        /// <returns>分组列表</returns>
        public static List<AlphaKeyGroup<T> > CreateGroups<T>(CharacterGroupings slg)
        {
            List<AlphaKeyGroup<T> > list = new List<AlphaKeyGroup<T> >();
            // One empty group is made per collation label; blank labels produce no group.
            foreach (CharacterGrouping cg in slg)
            {
                if (!String.IsNullOrWhiteSpace(cg.Label))
                {
                    // The "..." label becomes the "@" key, the slot that is later filled with
                    // starred friends.
                    if (cg.Label == "...")
                    {
                        list.Add(new AlphaKeyGroup<T> ("@"));
                    }
                    else
                    {
                        list.Add(new AlphaKeyGroup<T> (cg.Label));
                    }
                }
            }
            // The comparer moves "#" after every other key; all other keys are ordered by
            // culture-sensitive String.Compare.
            list.Sort((c1, c2) =>
            {
                if (c1.Key == "#")
                    return 1;
                else if (c2.Key == "#")
                    return -1;
                else
                    return String.Compare(c1.Key, c2.Key);
            });
            return list;
        }
        /// <summary>
        /// 按汉语拼音排序所有联系人并将数据分组
        /// </summary>
        /// <param name="friendsList">联系人列表</param>
        /// <param name="sort">是否排序</param>
        /// <returns>联系人数据</returns>
        public static List<AlphaKeyGroup<Friend>> CreateFriendGroup(List<Friend> friendsList, bool sort = true)
        {
            // The same slg instance builds the skeleton and computes each friend's key, so keys
            // line up with the skeleton labels.
            CharacterGroupings slg = new CharacterGroupings();
            List<AlphaKeyGroup<Friend>> list = CreateGroups<Friend>(slg);
            // With a null friend list the caller still gets the full skeleton, with every group
            // empty.
            if (friendsList == null)
            {
                return list;
            }

            IEnumerable<AlphaKeyGroup<Friend>> query;
            if (sort)
            {
                // Only friends that pass IsFriend and are not in the blacklist are grouped.
                var temp =
                    from f in friendsList
                    where UsersHelper.IsFriend(f) && !UsersHelper.IsInBlackList(f)
                    select new { key = FriendInGroup.GetKey(f, slg), f = f };
                // Sorting by Name before grouping keeps each group's members in name order, since
                // GroupBy keeps source order within a group.
                query =
                    from f in temp
                    orderby f.f.Name
                    group f.f by f.key into g
                    select new AlphaKeyGroup<Friend>(g);
            }
            else
            {
                var temp =
                    from f in friendsList
                    where UsersHelper.IsFriend(f) && !UsersHelper.IsInBlackList(f)
                    select new { key = FriendInGroup.GetKey(f, slg), f = f };
                // Without sort, each group keeps its members in the order of friendsList.
                query =
                    from f in temp
                    group f.f by f.key into g
                    select new AlphaKeyGroup<Friend>(g);
            }

            // ToList runs the query once, so the star pass and the final loop share the same group
            // objects.
            var groups = query == null ? null : query.ToList();
            IEnumerable<AlphaKeyGroup<Friend>> group;
            if (sort)
            {
                // Starred friends are gathered from every group into one "@" group; they also stay
                // in their own letter group, so a starred friend is listed twice.
                var first =
                        from x in (from gr in groups
                                   from f in gr
                                   select new { gr = gr, f = f })
                        where UsersHelper.IsStar(x.f)
                        select new { ifk = x, key = "@" };

                group = from f in (from c in first
                                   select new { ifk = c.ifk.f, key = c.key })
                        orderby f.ifk.Name
                        group f.ifk by f.key into g
                        select new AlphaKeyGroup<Friend>(g);
            }
            else
            {
                var first =
                        from x in (from gr in groups
                                   from f in gr
                                   select new { gr = gr, f = f })
                        where UsersHelper.IsStar(x.f)
                        select new { ifk = x, key = "@" };

                // Unsorted, the "@" group keeps starred friends in the order they occur across the
                // groups.
                group =
                    from f in (from c in first
                               select new { ifk = c.ifk, key = c.key })
                    group f.ifk.f by f.key into g
                    select new AlphaKeyGroup<Friend>(g);
            }

            // Each built group replaces the skeleton entry with the same key. A group whose key
            // has no skeleton entry is dropped, and with no starred friends the "@" slot stays
            // empty.
            using (IEnumerator<AlphaKeyGroup<Friend>> enumerator = group.GetEnumerator())
            {
                while (enumerator.MoveNext())
                {
                    int idx = list.FindIndex((AlphaKeyGroup<Friend> c) =>
                        {
                            return c.Key == enumerator.Current.Key;
                        });
                    if (idx != -1)
                    {
                        list[idx] = enumerator.Current;
                    }
                }
            }

            // Example: if GetKey gives A for Amy and Ann and B for Bob, and Ann and Bob are
            // starred, the result holds "@":[Ann, Bob], A:[Amy, Ann], B:[Bob], with every other
            // label empty.
            foreach (AlphaKeyGroup<Friend> g in groups)
            {

                int idx = list.FindIndex((AlphaKeyGroup<Friend> c) =>
                {
                    return c.Key == g.Key;
                });
                if (idx != -1)
                {
                    list[idx] = g;
                }
            }
            return list;
        }

        /// <summary>
        /// 按汉语拼音排序所有联系人并将数据分组（按好友分组）
        /// </summary>
        /// <param name="friendsList">联系人列表</param>
        /// <param name="sort">是否排序</param>
        /// <returns>联系人数据</returns>
        public static List<AlphaKeyGroup<FriendSelect>> CreateFriendSelectGroup(List<FriendSelect> friendsList, bool sort = true)
        {
            // Same steps as CreateFriendGroup, but filtering, keys, star tests and name order all
            // read each item's Friend, while the groups hold the FriendSelect wrappers.
            CharacterGroupings slg = new CharacterGroupings();
            List<AlphaKeyGroup<FriendSelect>> list = CreateGroups<FriendSelect>(slg);
            if (friendsList == null)
            {
                return list;
            }

            IEnumerable<AlphaKeyGroup<FriendSelect>> query;
            if (sort)
            {
                var temp =
                    from f in friendsList
                    where UsersHelper.IsFriend(f.Friend) && !UsersHelper.IsInBlackList(f.Friend)
                    select new { key = FriendInGroup.GetKey(f.Friend, slg), f = f };
                // Sorting by Friend.Name before grouping gives name order inside each group.
                query =
                     from f in temp
                     orderby f.f.Friend.Name
                     group f.f by f.key into g
                     select new AlphaKeyGroup<FriendSelect>(g);

            }
            else
            {

                var temp =
                    from f in friendsList
                    where UsersHelper.IsFriend(f.Friend) && !UsersHelper.IsInBlackList(f.Friend)
                    select new { key = FriendInGroup.GetKey(f.Friend, slg), f = f };
                query =
                     from f in temp
                     group f.f by f.key into g
                     select new AlphaKeyGroup<FriendSelect>(g);
            }

            // Materialised once so both replacement passes below work on the same group objects.
            var groups = query == null ? null : query.ToList();

            IEnumerable<AlphaKeyGroup<FriendSelect>> group;
            if (sort)
            {
                // Starred friends go into a single "@" group and also remain in their letter
                // group.
                var first =
                        from x in (from gr in groups
                                   from f in gr
                                   select new { gr = gr, f = f })
                        where UsersHelper.IsStar(x.f.Friend)
                        select new { ifk = x, key = "@" };

                group = from f in (from c in first
                                   select new { ifk = c.ifk.f, key = c.key })
                        orderby f.ifk.Friend.Name
                        group f.ifk by f.key into g
                        select new AlphaKeyGroup<FriendSelect>(g);
            }
            else
            {
                var first =
                        from x in (from gr in groups
                                   from f in gr
                                   select new { gr = gr, f = f })
                        where UsersHelper.IsStar(x.f.Friend)
                        select new { ifk = x, key = "@" };

                group =
                    from f in (from c in first
                               select new { ifk = c.ifk, key = c.key })
                    group f.ifk.f by f.key into g
                    select new AlphaKeyGroup<FriendSelect>(g);
            }

            // Skeleton entries with a matching key are replaced by the star group; keys without a
            // skeleton entry are ignored.
            using (IEnumerator<AlphaKeyGroup<FriendSelect>> enumerator = group.GetEnumerator())
            {
                while (enumerator.MoveNext())
                {
                    int idx = list.FindIndex((AlphaKeyGroup<FriendSelect> c) =>
                    {
                        return c.Key == enumerator.Current.Key;
                    });
                    if (idx != -1)
                    {
                        list[idx] = enumerator.Current;
                    }
                }
            }
            // Letter groups replace their skeleton slots last; labels with no friends remain as
            // empty groups.
            foreach (AlphaKeyGroup<FriendSelect> g in groups)
            {

                int idx = list.FindIndex((AlphaKeyGroup<FriendSelect> c) =>
                {
                    return c.Key == g.Key;
                });
                if (idx != -1)
                {
                    list[idx] = g;
                }
            }
            return list;
        }
        #endregion
    }
}
