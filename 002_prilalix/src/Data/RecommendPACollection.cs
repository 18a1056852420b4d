/*
 * Holds recommendation categories for display and finds an account by pid across all of them.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using nbiz.provider;
using prilalix.Service.Helpers;
using Windows.ApplicationModel.Core;
using Windows.UI.Core;

namespace prilalix.Data
{
    /// <summary>
    /// 公众账号推荐列表集合
    /// </summary>
    public class RecommendPACollection : ObservableCollection<PACategory>
    {
        public new void Add(PACategory item)
        {
            // The insert is queued on the UI thread and not awaited, so the item appears only once
            // the dispatcher runs it. A lookup right after Add may not see it.
            CoreApplication.MainView.CoreWindow.Dispatcher.RunAsync(CoreDispatcherPriority.Normal, () =>
            {
                base.Add(item);
            });
        }

        /// <summary>
        /// An account listed in several categories appears once per category; no match gives an
        /// empty list.
        /// </summary>
        public List<PublicAccountBase> FindAccountByID(string pid)
        {
            List<PublicAccountBase> result = new List<PublicAccountBase>();

            foreach (PACategory category in this)
            {
                PublicAccountBase acct = category.FindAccount(pid);
                if (acct != null) result.Add(acct);
            }

            return result;
        }
    }
}
