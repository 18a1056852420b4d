/*
 * Drives a page for browsing recommended public-account categories and for searching public
 * accounts by keyword. The constructor takes the shared PaDataSet from PublicAccountService and
 * binds its search result collection. Category lists load in pages through PACategory and are
 * trimmed back to one page when the user leaves them. A search starts on Enter: the results are
 * cleared, DoSearch requests a page whose offset is the current result count, and
 * ParseSearchResults updates the flags and appends new accounts on the UI dispatcher. The
 * _isInProcessing flag allows only one search request at a time and is cleared when a response
 * arrives.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using Windows.ApplicationModel.Core;
using Windows.UI.Core;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Input;
using prilalix.Common;
using prilalix.Common.Controls;
using prilalix.Data;
using prilalix.Resources;
using prilalix.Service;
using prilalix.Service.Helpers;
using prilalix.View;
using nbiz.provider;
using System.ComponentModel;
using prilalix.Http;
using Windows.System;
using Windows.ApplicationModel.Resources;
using Windows.UI.Xaml.Media.Animation;
using System.Threading.Tasks;
using prilalix.Da;

namespace prilalix.ViewModel
{
    public class LookForPAVM : BaseViewModel
    {
        /// <summary>
        /// Page size for search requests. A response with fewer accounts than this sets
        /// HasMoreAccounts to false; a full page of 30 sets it to true.
        /// </summary>
        private readonly int SearchLimitPerTime = 30;
        /// <summary>
        /// Shared with PublicAccountService, so categories and search results outlive this view
        /// model.
        /// </summary>
        private PaDataSet _dataSet;
        public PaDataSet DataSet
        {
            get
            {
                return _dataSet;
            }
        }

        /// <summary>
        /// Same instance as _dataSet.PASearchResulesCollection, so clearing it here also clears the
        /// shared collection.
        /// </summary>
        public PublicAccountCollection SearchPAResultCollection
        {
            get;
            private set;
        }

        /// <summary>
        /// Set when a response is empty, cannot be parsed or holds zero accounts, and when Enter is
        /// pressed with a blank keyword. The back key resets it.
        /// </summary>
        private NotificationProperty<bool> _noSearchResults = new NotificationProperty<bool>();
        public NotificationProperty<bool> NoSearchResults
        {
            get
            {
                return _noSearchResults;
            }
        }

        private NotificationProperty<string> _searchKeyword = new NotificationProperty<string>();
        public NotificationProperty<string> SearchKeyword
        {
            get
            {
                return _searchKeyword;
            }
        }

        /// <summary>
        /// Set just before a load-more request and cleared when its response is handled.
        /// </summary>
        private NotificationProperty<bool> _isInLoadMoreProcessing = new NotificationProperty<bool>();
        public NotificationProperty<bool> IsInLoadMoreProcessing
        {
            get { return _isInLoadMoreProcessing; }
        }

        /// <summary>
        /// Reflects whether the last search response filled a whole page.
        /// </summary>
        private NotificationProperty<bool> _hasMoreAccounts = new NotificationProperty<bool>();
        public NotificationProperty<bool> HasMoreAccounts
        {
            get
            {
                return _hasMoreAccounts;
            }
        }

        /// <summary>
        /// Starts collapsed. Enter shows the panel and the back key hides it again.
        /// </summary>
        NotificationProperty<Visibility> _searchPanelVisibility = new NotificationProperty<Visibility>(Visibility.Collapsed);
        public NotificationProperty<Visibility> SearchPanelVisibility
        {
            get
            {
                return _searchPanelVisibility;
            }
        }
        /// <summary>
        /// Requests the categories only if the service has none yet. It then makes sure the shared
        /// search collection exists, so SearchPAResultCollection is never null.
        /// </summary>
        public LookForPAVM()
        {
            LoadRecommendCategories();

            var paService = DataCenter.GetService<PublicAccountService>();
            _dataSet = paService.DataSet;

            if (_dataSet.PASearchResulesCollection == null)
            {
                _dataSet.PASearchResulesCollection = new PublicAccountCollection();
            }

            SearchPAResultCollection = _dataSet.PASearchResulesCollection;

            AutoGoBack = true;

            EventStatistics.ReportEvent(InteractionEvent.PublicAccount.Open, null);
        }

        RecommendPACollection _categoryCollection = new RecommendPACollection();
        public RecommendPACollection CategoryCollection
        {
            get
            {
                return _categoryCollection;
            }
        }

        /// <summary>
        /// Acts only while the pivot is on its first item and at least one category exists. It
        /// selects that first category, records it as the last selection and requests its first
        /// page from index 0.
        /// </summary>
        public void OnPivotLoaded(object sender, RoutedEventArgs e)
        {
            Pivot sd = sender as Pivot;
            if (sd != null && sd.SelectedIndex == 0)
            {
                if (_dataSet.RecommendPACollection != null && _dataSet.RecommendPACollection.Count > 0)
                {
                    var category = _dataSet.RecommendPACollection[0];
                    sd.SelectedItem = category;
                    _lastSelectedCategory = category;
                    category.GetAccountslistInCategory(0, PACategory.AccountsLoadedLimitPerTime);
                }
            }
        }

        private void LoadRecommendCategories()
        {
            var paService = DataCenter.GetService<PublicAccountService>();
            if (paService.DataSet.RecommendPACollection == null)
            {
                paService.LoadRecommendCategories();
            }
        }

        private PACategory _lastSelectedCategory;
        bool _isInProcessing = false;
        /// <summary>
        /// Expects at least one added item. Switching to another category first trims the previous
        /// one. A page is fetched only when the new category has no accounts, so startIndex ends as
        /// 0 in both branches. The fetch runs on the thread pool, and the selection is recorded
        /// after it completes.
        /// </summary>
        public async void CategorySelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            var category = (e.AddedItems[0]) as PACategory;

            if (_lastSelectedCategory != null && _lastSelectedCategory != category)
            {
                ShrinkSelectedCategory();
            }

            if (category != null)
            {
                if (category.AccountsCollection == null || category.AccountsCollection.Count == 0)
                {
                    int startIndex = 0;
                    category.IsLoading = true;
                    if (category.AccountsCollection != null)
                    {
                        startIndex = category.AccountsCollection.Count;
                    }
                    else
                    {
                        category.AccountsCollection = new PublicAccountCollection();
                    }

                    await Task.Run(() =>
                    {
                        category.GetAccountslistInCategory(startIndex, PACategory.AccountsLoadedLimitPerTime);
                    });
                }
            }

            _lastSelectedCategory = category;
        }

        /// <summary>
        /// Paging is by count, so with 20 accounts loaded the next request starts at index 20.
        /// Nothing is requested when the category reports no more accounts.
        /// </summary>
        public void LoadMoreAccoutns(PACategory category)
        {
            if (category == null)
            {
                return;
            }

            if (category.HasMoreAccounts)
            {
                var startIndex = category.AccountsCollection.Count;
                category.GetAccountslistInCategory(startIndex, PACategory.AccountsLoadedLimitPerTime);
            }
        }

        /// <summary>
        /// Removes items from the end until one page remains. For a page limit L and a count of
        /// L+k, k items are removed. HasMoreAccounts is then set so that load-more is offered
        /// again.
        /// </summary>
        private void ShrinkCategoryAccounts(PACategory c)
        {
            if (c.AccountsCollection != null && c.AccountsCollection.Count > PACategory.AccountsLoadedLimitPerTime)
            {
                c.HasMoreAccounts = true;
                while (c.AccountsCollection.Count > PACategory.AccountsLoadedLimitPerTime)
                {
                    c.AccountsCollection.RemoveAt(c.AccountsCollection.Count - 1);
                }
            }
        }

        public void ShrinkSelectedCategory()
        {
            if (_lastSelectedCategory != null)
            {
                ShrinkCategoryAccounts(_lastSelectedCategory);
            }
        }

        /// <summary>
        /// The offset is the number of results already shown: 0 after a clear and 30 after one full
        /// page, so repeated calls walk through the results.
        /// </summary>
        public String GetSearchPAUrl(String keyword)
        {
            String url = PublicAccountProvider.GetPublicAccountURL(PublicAccountURLType.SearchPublicAccount);
            url = String.Format("{0}keyword={1}&limit={2}&offset={3}&from=ios", url, keyword, SearchLimitPerTime, SearchPAResultCollection.Count);
            return url;
        }

        /// <summary>
        /// Does nothing for a blank keyword. The splash is shown and awaited on the main view's
        /// dispatcher before the request starts. When this is reached from OnKeyDown, the results
        /// were already cleared, so the offset is 0.
        /// </summary>
        public async void SearchPublicAccounts()
        {
            if (!String.IsNullOrWhiteSpace(_searchKeyword.RealValue))
            {
                await CoreApplication.MainView.CoreWindow.Dispatcher.RunAsync(CoreDispatcherPriority.Normal, async () =>
                {
                    await WaitingSplash.ShowAsync(AppResources.Current["SendingRequest"]);
                });

                DoSearch();
                SearchPAResultCollection.Clear();
            }
        }

        /// <summary>
        /// The check and set of _isInProcessing happen under the lock. A call made while a request
        /// is pending is dropped, and no statistic is reported for it. ParseSearchResults clears
        /// the flag.
        /// </summary>
        public void DoSearch()
        {
            lock (_lockObj)
            {
                if (!_isInProcessing)
                {
                    _isInProcessing = true;
                    string url = GetSearchPAUrl(_searchKeyword.RealValue);
                    HttpRequestHelper httpHelper = new HttpRequestHelper();
                    httpHelper.ParseResponseStringMethod = this.ParseSearchResults;
                    httpHelper.HttpGet(url);

                    EventStatistics.ReportEvent(InteractionEvent.PublicAccount.SearchPublic);
                }
            }
        }

        /// <summary>
        /// Runs only for a non-blank keyword when the previous page was full. The flag and DoSearch
        /// run on the dispatcher because IsInLoadMoreProcessing is bound UI state.
        /// </summary>
        private async void LoadMoreSearchResults()
        {
            if (!String.IsNullOrWhiteSpace(_searchKeyword.RealValue))
            {
                if (_hasMoreAccounts.RealValue)
                {
                    await CoreApplication.MainView.CoreWindow.Dispatcher.RunAsync(CoreDispatcherPriority.Normal, () =>
                    {
                        IsInLoadMoreProcessing.RealValue = true;
                        DoSearch();
                    });
                }
            }
        }

        /// <summary>
        /// Guards the test-and-set of _isInProcessing in DoSearch.
        /// </summary>
        private object _lockObj = new object();
        /// <summary>
        /// Set as HttpRequestHelper's response callback. It clears the in-flight flag first so that
        /// a later search can start. Every bound-state change goes through the main view's
        /// dispatcher.
        /// </summary>
        private async void ParseSearchResults(string msg)
        {
            _isInProcessing = false;
            // An empty response ends the search with no results and no further pages, and closes
            // the splash.
            if (String.IsNullOrEmpty(msg))
            {
                await CoreApplication.MainView.CoreWindow.Dispatcher.RunAsync(CoreDispatcherPriority.Normal, () =>
                {
                    _hasMoreAccounts.RealValue = false;
                    _noSearchResults.RealValue = true;
                    WaitingSplash.Close();
                    _isInLoadMoreProcessing.RealValue = false;
                });
            }
            else
            {
                // A parse exception is logged and then handled like an unusable response, through
                // the null list.
                List<PublicAccountBase> accountsList = null;
                try
                {
                    PublicAccountJsonPraser praser = new PublicAccountJsonPraser(msg);
                    accountsList = praser.GetAccountsList();
                }
                catch (Exception e)
                {
                    accountsList = null;
                    LogHelper.LogApp("ParseSearchResults error:{0}", e.Message);
                }

                await CoreApplication.MainView.CoreWindow.Dispatcher.RunAsync(CoreDispatcherPriority.Normal, () =>
                {
                    WaitingSplash.Close();
                    _isInLoadMoreProcessing.RealValue = false;
                    if (accountsList == null)
                    {
                        _noSearchResults.RealValue = true;
                        _hasMoreAccounts.RealValue = false;
                    }
                    else
                    {
                        // For example, 30 accounts returned means another page may exist, while 12
                        // means the end was reached.
                        if (accountsList.Count < SearchLimitPerTime)
                        {
                            _hasMoreAccounts.RealValue = false;
                        }
                        else
                        {
                            _hasMoreAccounts.RealValue = true;
                        }

                        if (accountsList.Count == 0)
                        {
                            _noSearchResults.RealValue = true;
                        }
                        else
                        {
                            _noSearchResults.RealValue = false;

                            // Accounts whose Pid is already in the results are skipped, so
                            // overlapping pages add no duplicates. Each account is checked with a
                            // linear scan.
                            foreach (var account in accountsList)
                            {
                                PublicAccountCollection resultCollection = SearchPAResultCollection;
                                var existingAccount = resultCollection.FirstOrDefault(c => c.Pid == account.Pid);
                                if (existingAccount == null)
                                {
                                    SearchPAResultCollection.Add(account);
                                }
                            }
                        }
                    }
                });
            }
        }

        /// <summary>
        /// Enter resets the results and the load-more flag. A blank keyword shows NoSearchResults
        /// at once, because SearchPublicAccounts then does nothing. The event is marked handled.
        /// </summary>
        public void OnKeyDown(object sender, KeyRoutedEventArgs e)
        {
            if (e.Key == VirtualKey.Enter)
            {
                SearchPAResultCollection.Clear();
                _isInLoadMoreProcessing.RealValue = false;
                _noSearchResults.RealValue = string.IsNullOrWhiteSpace(_searchKeyword.RealValue);
                _searchPanelVisibility.RealValue = Visibility.Visible;

                SearchPublicAccounts();

                e.Handled = true;
            }
        }

        /// <summary>
        /// Each read of this property builds a new command.
        /// </summary>
        public ICommand LoadMorePACatagoryAccountsCommand
        {
            get
            {
                return new DelegateCommand<PACategory>((p) =>
                {
                    LoadMoreAccoutns(p);
                });
            }
        }

        public ICommand SearchMorePACatagoryAccountsCommand
        {
            get
            {
                return new DelegateCommand(() =>
                {
                    LoadMoreSearchResults();
                });
            }
        }

        /// <summary>
        /// Before navigating, the command makes sure PADictionary holds the account, converting it
        /// from the RecommendAccount if needed. It clears the account lists of every category
        /// except the last selected one, which requires a category to have been selected. It then
        /// opens the card page with the Pid and the search source.
        /// </summary>
        public ICommand ViewCardCommond
        {
            get
            {
                return new DelegateCommand<RecommendAccount>((account) =>
                {
                    var paService = DataCenter.GetService<PublicAccountService>();
                    if (!paService.DataSet.PADictionary.ContainsKey(account.Pid))
                    {
                        PublicAccount newAccount = account.ConvertToPublicAccountObj();
                        paService.DataSet.PADictionary[account.Pid] = newAccount;
                    }

                    for (int i = 0; i < _dataSet.RecommendPACollection.Count; i++)
                    {
                        var category = _dataSet.RecommendPACollection[i];
                        if (category.Cid != _lastSelectedCategory.Cid && category.AccountsCollection != null)
                        {
                            category.AccountsCollection.Clear();
                        }
                    }

                    PaCardNavigationParam param = new PaCardNavigationParam();
                    param.Pid = account.Pid;
                    param.Source = PACardPageNavigateSource.PublicAccountSearch;
                    var frame = Window.Current.Content as Frame;
                    frame.Navigate(typeof(PublicAccountCard), param);
                });
            }
        }

        /// <summary>
        /// Asks for confirmation first. Only the left button marks the request as pending and
        /// cancels the follow.
        /// </summary>
        public ICommand UnSubscribeAccountCommond
        {
            get
            {
                return new DelegateCommand<RecommendAccount>((account) =>
                {
                    CommonMessageBox cmb = new CommonMessageBox()
                    {
                        Message = string.Format(AppResources.Current["UnSubscribPublicAccountTipFormat"], account.DetailInfo.Name),
                        OnLeftButtonClicked = (s, e) =>
                        {
                            account.PrasingRequest = true;
                            PublicAccountProvider.InvokeCancelFollow(account.Pid);
                        }
                    };

                    cmb.Show();
                });
            }
        }

        /// <summary>
        /// Disables the frame and marks the request as pending. The subscription then starts on the
        /// thread pool without being awaited, so the frame is re-enabled as soon as it starts. The
        /// statistic reports a follow from a category when there is no keyword, and a follow from
        /// search otherwise.
        /// </summary>
        public ICommand SubscribeAccountCommond
        {
            get
            {
                return new DelegateCommand<RecommendAccount>((account) =>
                {
                    Frame frame = Window.Current.Content as Frame;
                    frame.IsEnabled = false;
                    account.PrasingRequest = true;

                    Task.Run(() =>
                    {
                        account.SubscribeAccount();
                    });

                    frame.IsEnabled = true;
                    if (string.IsNullOrEmpty(SearchKeyword.RealValue))
                    {
                        EventStatistics.ReportEvent(InteractionEvent.PublicAccount.PATagFollow);
                    }
                    else
                    {
                        EventStatistics.ReportEvent(InteractionEvent.PublicAccount.PASearchFollow);
                    }
                });
            }
        }

        /// <summary>
        /// A visible search panel and a no-results state are checked separately, and both can be
        /// reset on the same press. Each one cancels the navigation. Only when neither applies is
        /// the selected category trimmed and the back navigation allowed.
        /// </summary>
        public override void OnBackKeyPress(CancelEventArgs e)
        {
            if (SearchPanelVisibility.RealValue == Visibility.Visible)
            {
                this.SearchPanelVisibility.RealValue = Visibility.Collapsed;
                SearchKeyword.RealValue = string.Empty;
                e.Cancel = true;
            }

            if (NoSearchResults.RealValue)
            {
                NoSearchResults.RealValue = false;
                SearchKeyword.RealValue = string.Empty;
                e.Cancel = true;
            }

            if (!e.Cancel)
            {
                ShrinkSelectedCategory();
            }
        }
    }
}
