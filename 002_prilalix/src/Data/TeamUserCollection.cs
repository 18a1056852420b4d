/*
 * Holds an observable list of TeamUser entries for the team id given at construction, and supports
 * adding and removing by uid. Each operation first looks the uid up through FindUserByID, then
 * changes the list while holding _lock.
 */
using System.Collections.ObjectModel;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Media;
using prilalix.Common;
using prilalix.Common.Controls;
using prilalix.Resources;
using prilalix.Service.Helpers;

namespace prilalix.Data
{
    public class TeamUserCollection : ObservableCollection<TeamUser>
    {
        private object _lock = new object();

        private string teamID;

        public TeamUserCollection(string tid)
        {
            this.teamID = tid;
        }

        public void RemoveMember(string uid)
        {
            TeamUser user = FindUserByID(uid);
            if (user != null)
            {
                lock (_lock)
                {
                    Remove(user);
                }
            }
        }

        /// <summary>
        /// An existing user is skipped rather than added again; a new one is built with its
        /// user info and starts unselectable.
        /// </summary>
        public void AddMember(string uid)
        {
            TeamUser user = FindUserByID(uid);
            if (user == null)
            {
                user = new TeamUser();
                // The stored team id and the uid build the member, and UsersHelper.CreateUserInfo
                // then fills in its user info before it is added.
                user.Member = TeamMember.Create(teamID, uid);
                UsersHelper.CreateUserInfo(user.Member);
                user.CanBeSelected = false;
            }
            else
            {
                return;
            }

            lock (_lock)
            {
                Add(user);
            }
        }

        public TeamUser FindUserByID(string uid)
        {
            lock (_lock)
            {
                foreach (var user in this)
                {
                    // The first entry whose Member.Uid matches is returned, so with duplicates
                    // only that one is found.
                    if (user.Member.Uid == uid)
                    {
                        return user;
                    }
                }
            }
            // Null is returned when no entry has the uid, and always for an empty collection.
            return null;
        }
    }
}
