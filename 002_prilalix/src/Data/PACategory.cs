/*
 * Holds one public-account category (id, name, weight, creation time) and pages its accounts from
 * the server into AccountsCollection. GetAccountslistInCategory sets IsLoading on the UI thread,
 * builds a GET request from Cid, limit and offset, and hands ParseResponseString to
 * HttpRequestHelper as the response callback. That callback clears IsLoading and parses the
 * accounts. On the UI dispatcher it then updates HasMoreAccounts and appends accounts whose Pid is
 * not already present. AccountsCollection must be assigned before a response arrives, because the
 * callback adds to it without a null check.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using Windows.ApplicationModel.Core;
using Windows.UI.Core;
using Windows.UI.Xaml;
using Newtonsoft.Json;
using nbiz.provider;
using prilalix.Common;
using prilalix.Common.Utilities;
using prilalix.Http;
using prilalix.Service.Helpers;

namespace prilalix.Data
{
    public class PACategory : NotificationObject
    {
        /// <summary>
        /// ParseResponseString treats a page shorter than this as the last page.
        /// </summary>
        public static readonly int AccountsLoadedLimitPerTime = 10; //每次最多加载10个账户
        public int Cid { get; set; }
        public string Name { get; set; }
        public int Weight { get; set; }
        public uint CreateTime { get; set; }
        /// <summary>
        /// Per-instance lock that serializes request setup when GetAccountslistInCategory is called
        /// concurrently on the same category.
        /// </summary>
        private object _lockObj = new object();
        private bool _hasMoreAccounts;
        /// <summary>
        /// Raises change notification only when the value actually changes, so repeated identical
        /// pages cause no extra UI updates.
        /// </summary>
        public bool HasMoreAccounts
        {
            get
            {
                return _hasMoreAccounts;
            }
            set
            {
                if(_hasMoreAccounts != value)
                {
                    _hasMoreAccounts = value;
                    this.RaisePropertyChanged(() => HasMoreAccounts);
                }
            }
        }

        /// <summary>
        /// Copies the provider's fields one to one; c must be non-null. AccountsCollection and the
        /// flags are left untouched.
        /// </summary>
        public void CreateFromProviderCategory(PublicAccountCategory c)
        {
            Cid = c.cid_;
            Name = c.name_;
            Weight = c.weight_;
            CreateTime = c.create_time_;
        }
        private PublicAccountCollection _collection;
        public PublicAccountCollection AccountsCollection //引擎从服务器加载出来的所有公共账户
        {
            get
            {
                return _collection;
            }
            set
            {
                if (_collection != value)
                {
                    _collection = value;
                    this.RaisePropertyChanged(() => AccountsCollection);
                }
            }
        }

        //cid表示分类id，limit表示每次需要加载的公众账户数量，offset表示加载账户在分类中的偏移
        public async void GetAccountslistInCategory(int offset, int limit)
        {
            // The method is async void, so callers cannot await it or observe its exceptions.
            // IsLoading is set through the dispatcher because it is bound to the UI.
            await CoreApplication.MainView.CoreWindow.Dispatcher.RunAsync(CoreDispatcherPriority.Normal, () =>
            {
                IsLoading = true;
            });

            // The lock covers only building and issuing the request. The response is handled later
            // in ParseResponseString, outside it.
            lock (_lockObj)
            {
                var url = PublicAccountProvider.GetPublicAccountURL(PublicAccountURLType.PUBLIC_ACCOUNT_GET_IN_CATEGORY);
                // The base URL is concatenated with no separator added. Example: Cid 5, limit 10,
                // offset 20 gives url followed by "cid=5&limit=10&offset=20&from=ios".
                var requestUrl = string.Format("{0}cid={1}&limit={2}&offset={3}&from=ios", url, Cid, limit, offset);
                var httpRequestHelper = new HttpRequestHelper
                {
                    ParseResponseStringMethod = ParseResponseString
                };
                httpRequestHelper.HttpGet(requestUrl);
            }
            

        }

        /// <summary>
        /// Response callback. IsLoading is cleared first, so the spinner stops even when parsing
        /// yields no list.
        /// </summary>
        private async void ParseResponseString(string response)
        {

            await CoreApplication.MainView.CoreWindow.Dispatcher.RunAsync(CoreDispatcherPriority.Normal, () =>
            {
                IsLoading = false;
            });
           
            PublicAccountJsonPraser parser = new PublicAccountJsonPraser(response);
            List<PublicAccountBase> accountsList = parser.GetAccountsList();
            // 最多只能加载10个，如果accountsList小于10，就表示没有加载账户了
            if (accountsList != null)
            {
                await CoreApplication.MainView.CoreWindow.Dispatcher.RunAsync(CoreDispatcherPriority.Normal, () =>
                {
                    // Example: 7 accounts set HasMoreAccounts to false, while exactly 10 set it to
                    // true. If that was the last page, the next request returns fewer and turns it
                    // off.
                    if (accountsList.Count < AccountsLoadedLimitPerTime)
                    {
                        HasMoreAccounts = false;
                    }
                    else
                    {
                        HasMoreAccounts = true;
                    }

                    foreach (var account in accountsList)
                    {
                        // Skips accounts already present by Pid. An overlapping or repeated page
                        // therefore adds no duplicates, at the cost of a linear scan per account.
                        if (AccountsCollection.FirstOrDefault((c) => c.Pid == account.Pid) == null)
                        {
                            AccountsCollection.Add(account);
                        }
                    }
                });
            }
        }

        /// <summary>
        /// Returns null both when no collection has been assigned and when no account has that pid.
        /// </summary>
        public PublicAccountBase FindAccount(string pid)
        {
            if(_collection == null)
            {
                return null;
            }

            return _collection.FirstOrDefault((c) => c.Pid == pid);
        }
        #region 和推送FTGP消息的category相关
        /// <summary>
        /// Copies only Weight, Name and CreateTime; Cid and the account collection stay as they
        /// are. These are plain auto-properties, so no change notification is raised.
        /// </summary>
        public void Update(PACategory newCa)
        {
            if (Weight != newCa.Weight)
            {
                Weight = newCa.Weight;
            }
            if (Name != newCa.Name)
            {
                Name = newCa.Name;
            }
            if (CreateTime != newCa.CreateTime)
            {
                CreateTime = newCa.CreateTime;
            }
        }
        #endregion

        private bool _isLoading;

        /// <summary>
        /// Set to true when a request starts and to false when its response is handled. Both sets
        /// go through the UI dispatcher.
        /// </summary>
        public bool IsLoading
        {
            get
            {
                return _isLoading;
            }
            set
            {
                if(_isLoading != value)
                {
                    _isLoading = value;
                    RaisePropertyChanged(() => IsLoading);
                }
            }
        }
    }
}
