/*
 * Holds the followed public accounts as an observable list, with lookup and removal by pid. Adding
 * a PublicAccount also loads its teams from the provider's cached team list when that list has
 * entries.
 */
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using nbiz.provider;
using prilalix.Service.Helpers;
using prilalix.Resources;

namespace prilalix.Data
{
    public class PublicAccountCollection : ObservableCollection<PublicAccountBase>
    {
        // 成员锁
        private object _lockObj = new object();

        /// <summary>
        /// Linear scan under the member lock. With duplicate pids the first match is returned, and
        /// null when none matches.
        /// </summary>
        public PublicAccountBase FindPublicAccountByID(string pid)
        {
            lock (_lockObj)
            {
                foreach (PublicAccountBase account in this)
                {
                    if (account.Pid == pid)
                    {
                        return account;
                    }
                }

                return null;
            }
        }

        /// <summary>
        /// Only the insertion is locked; the team lookup runs afterwards. An empty or missing cache
        /// leaves the account's teams as they were.
        /// </summary>
        public new void Add(PublicAccountBase account)
        {
            lock (_lockObj)
            {
                base.Add(account);
            }

            if (account is PublicAccount)
            {
                PublicAccount pa = account as PublicAccount;
                IDictionary<string, PATeam> pateams = PublicAccountProvider.GetPATeamList(pa.Pid);
                if (pateams != null && pateams.Count > 0)
                {
                    pa.UpdatePATeamsInfo(pateams);
                }
            }
        }

        /// <summary>
        /// An unknown pid does nothing. The found account is marked unfollowed before removal, so
        /// any other holder of that object sees the new status.
        /// </summary>
        public void Remove(string pid)
        {
            PublicAccountBase account = FindPublicAccountByID(pid);
            if (account != null)
            {
                account.BaseInfo.FollowStatus = PublicFollowStatusTag.Unfollowed;

                lock (_lockObj)
                {
                    base.Remove(account);
                }

                account = null;
            }
        }
    }
}
