/*
 * Gives each team a display name: the name stored by TeamProvider when there is one, otherwise the
 * show names of its first kTeamNameLimit members joined by a separator, or the localized GroupChat
 * text when no member is found. Users whose names were used are recorded in a static user-to-team
 * index, so RefreshTeamName(uid) and the join and quit hooks rebuild only the affected teams;
 * CreateTeamName computes the member-based name without updating a team or the index.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using prilalix.Common.Utilities;
using prilalix.Data;
using prilalix.Resources;

namespace prilalix.Service.Helpers
{
    internal static class TeamNameHelper
    {
        /// <summary>
        /// 更新群的群名
        /// </summary>
        public static void RefreshTeamName(this Team t)
        {
            if (t == null)
            {
                return;
            }

            // A stored name wins; NameUsers is cleared because no member's name is part of it.
            var td_exists = nbiz.provider.TeamProvider.GetTeamName(t.Tid);
            if (!string.IsNullOrEmpty(td_exists))
            {
                t.Name = td_exists;
                t.NameUsers = null;
                return;
            }

            var name_builder = new StringBuilder();
            List<string> all_tus = new List<string>();
            var count = nbiz.provider.TeamProvider.GetAllTeamUsers(t.Tid, all_tus);
            var name_users = new List<string>();
            // With members Ann and Bo and separator S, the loop builds Ann S Bo S and the trimmed
            // result is Ann S Bo.
            for (int i = 0; i < Constant.kTeamNameLimit; ++i)
            {
                if (i >= count)
                {
                    break;
                }
                var the_user = all_tus[i];
                var showname = nbiz.provider.UsersProvider.GetUserShowname(the_user);
                name_builder.Append(showname);
                name_builder.Append(Constant.kSeparator);
                users_in_teamname_dictionary_.AddItem(the_user, t.Tid);
                name_users.Add(the_user);
            }

            // Length is zero only when no member was read, since each pass appends a separator
            // even for an empty show name.
            if (name_builder.Length == 0)
            {
                t.NameUsers = null;
                t.Name = AppResources.Current["GroupChat"];
                return;
            }

            t.NameUsers = name_users;
            t.Name = name_builder.ToString(0, name_builder.Length - 1);
        }

        public static string CreateTeamName(string tid)
        {
            // Same join as RefreshTeamName, but it ignores any stored name and changes neither a
            // team nor the index.
            var name_builder = new StringBuilder();
            List<string> all_tus = new List<string>();
            var count = nbiz.provider.TeamProvider.GetAllTeamUsers(tid, all_tus);
            for (int i = 0; i < Constant.kTeamNameLimit; ++i)
            {
                if (i >= count)
                {
                    break;
                }
                var the_user = all_tus[i];
                var showname = nbiz.provider.UsersProvider.GetUserShowname(the_user);
                name_builder.Append(showname);
                name_builder.Append(Constant.kSeparator);
            }

            if (name_builder.Length == 0)
            {
                return AppResources.Current["GroupChat"];
            }

            return name_builder.ToString(0, name_builder.Length - 1);
        }
        /// <summary>
        /// 当指定的用户信息更新后，更新受此用户影响的群名
        /// </summary>
        public static void RefreshTeamName(string uid)
        {
            // Each team this user's name was registered for is looked up and renamed; the call
            // below resolves to the Team overload.
            var user_of_dict = users_in_teamname_dictionary_.TryGetValue(uid);
            if (user_of_dict == null)
            {
                return;
            }

            var team_service = DataCenter.GetService<TeamService>();
            if (team_service == null)
            {
                return;
            }

            var team_it = team_service.DataSet.TeamCollection;
            if (team_it == null)
            {
                return;
            }

            foreach(var each_in_dict in user_of_dict)
            {
                var th = team_it.TryGetValue(each_in_dict);
                if (th != null)
                {
                    RefreshTeamName(th);
                }
            }
        }

        /// <summary>
        /// 本地完成进入
        /// </summary>
        public static void RefreshTeamNameOnJoin(this Team t, string uid)
        {
            // A null NameUsers means the team has a stored name or no members; RefreshTeamName
            // checks the stored name first, so null also refreshes.
            if (t == null || (t.NameUsers != null && t.NameUsers.Count >= Constant.kTeamNameLimit))
            {
                return;
            }

            RefreshTeamName(t);
        }

        /// <summary>
        /// 本地完成退出
        /// </summary>
        public static void RefreshTeamNameOnQuit(this Team t, string uid)
        {
            // A null NameUsers means the name does not come from members, so a leaving user cannot
            // affect it.
            if (t == null || t.NameUsers == null)
            {
                return;
            }

            if (!users_in_teamname_dictionary_.Contains(uid, t.Tid))
            {
                return;
            }

            // The mapping is dropped first; RefreshTeamName registers the user again if they still
            // fill one of the first slots.
            users_in_teamname_dictionary_.RemoveItem(uid, t.Tid);
            RefreshTeamName(t);
        }

        /// <summary>
        /// 本地完成本群信息修改
        /// </summary>
        public static void RefreshTeamNameOnChanged(this Team t)
        {
            // A full refresh lets a newly stored name take over, or a cleared one fall back to
            // member names.
            RefreshTeamName(t);
        }

        /// <summary>
        /// Separate instance of the same index type used for icons, so name and icon registrations
        /// are tracked independently.
        /// </summary>
        private static UserInTeamIconDictionary users_in_teamname_dictionary_ = new UserInTeamIconDictionary();
    }
}
