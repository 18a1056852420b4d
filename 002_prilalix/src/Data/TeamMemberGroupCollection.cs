/*
 * Keeps team members in groups keyed by an index label, computed from each member's name through
 * FriendInGroup.GetKey and Windows CharacterGroupings. The static CreateGroups first builds one
 * empty group per non-blank grouping label, with "#" sorted last. It then replaces each
 * placeholder with a filled group whose members are ordered by name. Members whose key matches no
 * label are dropped. AddMember and RemoveMember then update the built collection one member at a
 * time.
 */
#region --Using declare--

using System;
using System.Collections.Generic;
using System.Linq;
using Windows.Globalization.Collation;
using prilalix.Common;
using prilalix.Service.Helpers;

#endregion --Using declare--

namespace prilalix.Data
{
    /// <summary>
    ///     联系人列表
    ///     按汉字首字母分组
    /// </summary>
    public class TeamMemberGroupCollection : List<TeamMemberGroup>
    {
        private readonly CharacterGroupings _characterGroupings = new CharacterGroupings();

        public TeamMemberGroupCollection()
        {
        }

        #region Provider

        /// <summary>
        /// Groups are searched in list order, and only the first member with a matching Uid is
        /// removed. An emptied group stays in the list, and null is returned when no group holds
        /// the uid.
        /// </summary>
        public TeamMember RemoveMember(string uid)
        {
            TeamMember member = null;
            for (int i = 0; i < Count; i++)
            {
                TeamMemberGroup d = this[i];
                member = d.FirstOrDefault(c => c.Uid == uid);
                if (member == null)
                {
                    continue;
                }
                d.Remove(member);
                break;
            }
            return member;
        }

        public void AddMember(TeamMember member)
        {
            var charactergroupings = new CharacterGroupings();
            string key = FriendInGroup.GetKey(member.Name, charactergroupings);
            // The key match ignores case under the current culture. With no match, a new group is
            // appended at the end, outside the order set by CreateGroups.
            TeamMemberGroup group = this.Find(c => String.Compare(c.Key, key, StringComparison.CurrentCultureIgnoreCase) == 0);
            if (group == null)
            {
                group = new TeamMemberGroup(key);
                this.Add(group);
            }
            group.AddMember(member);
        }

        #endregion

        #region static utils
        private static TeamMemberGroupCollection CreateGroups(CharacterGroupings charactergroupings)
        {
            var groups = new TeamMemberGroupCollection();
            foreach (CharacterGrouping grouping in charactergroupings)
            {
                if (!string.IsNullOrWhiteSpace(grouping.Label))
                {
                    groups.Add(new TeamMemberGroup(grouping.Label));
                }
            }
            // "#" compares greater than any other key, so it always ends up last. For example, "#"
            // against "A" yields 1, and "A" against "#" yields -1. All other keys use
            // String.Compare.
            groups.Sort((c1, c2) => c1.Key == "#" ? 1 : (c2.Key == "#" ? -1 : String.Compare(c1.Key, c2.Key)));
            return groups;
        }

        public static TeamMemberGroupCollection CreateGroups(IEnumerable<TeamMember> memberCollection)
        {
            var charactergroupings = new CharacterGroupings();
            TeamMemberGroupCollection groups = CreateGroups(charactergroupings);
            IEnumerable<TeamMemberGroup> memberGroups =
                (from c in memberCollection select new {member = c, key = FriendInGroup.GetKey(c.Name, charactergroupings)}
                 into a
                 orderby a.member.Name
                 group a.member by a.key into mg
                 select new TeamMemberGroup(mg));
            foreach (TeamMemberGroup group in memberGroups)
            {
                // This match uses ==, so it is exact and case-sensitive, unlike AddMember. A group
                // whose key has no placeholder is not added.
                int index = groups.FindIndex(c => c.Key == group.Key);
                if (index >= 0)
                {
                    groups[index] = group;
                }
            }
            return groups;
        }

        #endregion
    }
}
