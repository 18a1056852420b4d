/*
 * Drives the search page. Each change to Filter raises PropertyChanged, which an Rx pipeline built
 * once in the constructor throttles. The pipeline runs the query through SearchService.SearchEx
 * off the UI thread and writes the answer to SearchResult, dimming SearchOpacity while a search is
 * pending. Between OnLoaded and OnUnload the view model also listens to the search data set's
 * SearchHandler and the user service's FindUserHandler. These replace the results, toggle the
 * no-results tip and navigate after an account lookup. IsSearching marks a pending lookup; it and
 * a non-blank Filter make the back key clear state instead of leaving the page.
 */
namespace prilalix.ViewModel
{
    using System;
    using Common;
    using prilalix.Common.Controls;
    using prilalix.Data;
    using prilalix.Service;
    using prilalix.View;
    using Windows.ApplicationModel.Core;
    using Windows.Foundation;
    using Windows.UI.Core;
    using Windows.UI.Popups;
    using Windows.UI.Xaml;
    using Windows.UI.Xaml.Controls;
    using prilalix.Common.Utilities;
    using System.Reactive.Linq;
    using nbiz.provider;
    using System.ComponentModel;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading;
    using System.Windows.Input;
    using System.Reactive.Concurrency;
    using prilalix.Da;


    public class SearchVM : BaseViewModel
    {
        /// <summary>
        /// Milliseconds of quiet required after the last Filter change before a search runs.
        /// </summary>
        private const int search_interval_ = 200; //200毫秒搜索间隔
        private string filter_ = string.Empty;
        public SearchVM()
            : base(true)
        {
            this.IsSearching = false;
            this.SearchRange = 255;
            Init();
        }

        private void Init()
        {
            // This is 200 ms as a TimeSpan; for example, typing "a", "ab" and "abc" within 150 ms
            // of each other starts a single search for "abc".
            TimeSpan interval = new TimeSpan(0, 0, 0, 0, search_interval_);

            Func<string, IObservable<List<AlphaKeyGroup<object>>>> search = filter =>
            {
                // Runs once per throttled filter value, so the event is reported per search rather
                // than per keystroke.
                EventStatistics.ReportEvent(InteractionEvent.Search.MLSearchBarTextFieldChanged, null);
                return Observable.Start(() => SearchService.SearchEx(filter, 255), Scheduler.Default);
            };
            // Turns the view model's own PropertyChanged into a stream of Filter values; other
            // property names are dropped, so opacity and result changes do not feed back into the
            // search.
            var filterSeq = Observable.FromEventPattern<PropertyChangedEventHandler, PropertyChangedEventArgs>
                (handler => new PropertyChangedEventHandler(
                    (s, e) => handler(s, e)),
                    handler => PropertyChanged += handler,
                    handler => PropertyChanged -= handler)
                    .Where(e => e.EventArgs.PropertyName == "Filter")
                    .Select(e => (e.Sender as SearchVM).Filter)
                    .Throttle(interval);
            // SynchronizationContext.Current is captured when Init runs, so opacity and result
            // updates return to the thread that built the view model. Switch discards an earlier
            // search's result once a newer filter has started one, so a slow old query cannot
            // overwrite newer results.
            filterSeq.ObserveOn(SynchronizationContext.Current)
                .Do(filter => { SearchOpacity = 0.5; })
                .Select(filter => search(filter)).Switch()
                .ObserveOn(SynchronizationContext.Current)
                .Do(r => { SearchOpacity = 1; })
                .Subscribe(r => {
                    // A null result becomes the shared empty list, so bindings see an empty
                    // collection rather than null.
                    var searchEmpty = r == null ? SearchEmpty : r;
                    SearchResult = searchEmpty; 
                });   
        }

        private static List<AlphaKeyGroup<object>> SearchEmpty = new List<AlphaKeyGroup<object>>();

        private List<AlphaKeyGroup<object>> search_result_;
        public List<AlphaKeyGroup<object>> SearchResult
        {
            get { return search_result_; }
            set
            {
                search_result_ = value;
                RaisePropertyChanged(() => SearchResult);
            }
        }
        public string Filter
        {
            get { return filter_; }
            set
            {
                // An equal value returns early, so it raises no PropertyChanged and starts no new
                // search.
                if (filter_ == value) return;
                filter_ = value;
                RaisePropertyChanged(() => Filter);
            }
        }

        public int SearchRange { get; set; }

        private bool is_searching_;
        public bool IsSearching
        {
            get { return is_searching_; }
            set
            {
                if (is_searching_ == value) return;
                is_searching_ = value;
                RaisePropertyChanged(() => IsSearching);
            }
        }

        private double search_opacity_ = 1.0f;

        public double SearchOpacity
        {
            get { return search_opacity_; }
            set
            {
                if (search_opacity_ == value) return;
                search_opacity_ = value;
                RaisePropertyChanged(() => SearchOpacity);
            }
        }

        private Visibility search_tip_visibility_ = Visibility.Collapsed;
        public Visibility SearchTipVisibility
        {
            get { return search_tip_visibility_; }
            set
            {
                if (search_tip_visibility_ == value) return;
                search_tip_visibility_ = value;
                RaisePropertyChanged(() => SearchTipVisibility);
            }
        }

        public  void Search_TextChanged(object sender, TextChangedEventArgs e)
        {          
        }

        private void SearchCompleted(object sender, SearchEventArgs e)
        {
            bool IsEmpty = true;
            // The results count as empty only when every group has no items; a list with no groups
            // at all also counts as empty.
            foreach (AlphaKeyGroup<object> group in e.Results)
            {
                if (group.Count() > 0)
                {
                    IsEmpty = false;
                    break;
                }
            }
            CoreApplication.MainView.CoreWindow.Dispatcher.RunAsync(CoreDispatcherPriority.Normal, () =>
            {
                // Drops results for a filter that is no longer current, for example a late answer
                // for "ab" after the box already holds "abc".
                if (e.Filter != Filter) return;
                // The tip shows only when nothing matched, the filter is not blank, and
                // Utils.IsNumAndLetter returns false for it.
                SearchTipVisibility = IsEmpty && !string.IsNullOrWhiteSpace(e.Filter) && !Utils.IsNumAndLetter(e.Filter) ? Visibility.Visible : Visibility.Collapsed;
                SearchResult = e.Results;
            });
        }

        private void OnFindUserCallback(object sender, FindUserEventArgs e)
        {
            CoreApplication.MainView.CoreWindow.Dispatcher.RunAsync(CoreDispatcherPriority.Normal, () =>
            {
                // Cleared for every answer, so the back key works again even for codes other than
                // 200 and 404, which only end the wait.
                this.IsSearching = false;
                if (e.Error == 200)
                {
                    var frame = Window.Current.Content as Frame;
                    // Type 1 opens a user card; any other type is treated as a public account.
                    if (e.Type == 1)
                    {
                        frame.Navigate(typeof(UserCard), e.Sid);
                    }
                    else
                    {
                        var param = new PaCardNavigationParam { Pid = e.Sid };
                        frame.Navigate(typeof(PublicAccountCard), param);
                    }
                }
                else if (e.Error == 404)
                {
                    YxMessageBox.ShowConfirmBox(Resources.AppResources.Current["UserNotExist"],
                        "", null);
                }
            });
        }

        public ICommand StrangerTapCommand
        {
            get
            {
                return new DelegateCommand<object>(p =>
                {
                    Stranger stranger = p as Stranger;
                    // The search-account entry's Name starts with the localized SearchYidOrPa
                    // text, and cutting that many characters leaves the typed query. For example,
                    // a 6-character prefix on a 10-character name leaves the last 4. IsSearching
                    // then blocks the back key until OnFindUserCallback answers.
                    if (stranger.Sid == Constant.kSearchAccountID)
                    {
                        string fullName = stranger.Name.Substring(Resources.AppResources.Current["SearchYidOrPa"].Length);
                        UsersProvider.InvokeFindUser(fullName);
                        this.IsSearching = true;
                    }
                    else
                    {
                        // Friends open a peer-to-peer session, non-users open an assistant
                        // session, and everyone else opens a user card keyed by Sid.
                        if (stranger.UserState == UserState.kPrilalixFriend)
                        {
                            ParameterDictionary p1 = new ParameterDictionary {
                                { "id",stranger.Sid},
                                {"stype",SessionType.P2PSession.ToString()},
                                {"object",stranger}
                            };
                            NavigationUtil.Navigate(typeof(SessionPage), p1);
                        }
                        else if (stranger.UserState == UserState.kNotPrilalixUser)
                        {
                            var p2 = new ParameterDictionary { 
                                {"id",stranger.Sid},
                                {"stype",SessionType.AssistantSessioin.ToString()},
                                {"object",stranger}
                            };
                            NavigationUtil.Navigate(typeof(SessionPage), p2);
                        }
                        else
                        {
                            NavigationUtil.Navigate(typeof(UserCard), stranger.Sid);
                        }
                    }
                }, p => p is Stranger);
            }
        }

        public ICommand SessionUriCommand
        {
            get
            {
                return new DelegateCommand<object>(p =>
                   {
                       // The helper decides the target: a PaCardNavigationParam goes to the public
                       // account card, and anything else goes to the session page.
                       object param = HomePivotHelper.CreateSessionUriParam(p);
                       if (param is PaCardNavigationParam)
                           NavigationUtil.Navigate(typeof(PublicAccountCard), param);
                       else
                           NavigationUtil.Navigate(typeof(SessionPage), param);
                   });
            }
        }


        public void OnLoaded(object sender, RoutedEventArgs e)
        {
            SearchService ss = DataCenter.GetService<SearchService>();
            // Handlers are attached here and removed in OnUnload with the same method groups, so
            // results only arrive while the page is loaded; each Loaded without an Unload attaches
            // them again.
            if (ss != null)
                ss.DataSet.SearchHandler += SearchCompleted;

            UserService us = DataCenter.GetService<UserService>();
            if (us != null)
                us.FindUserHandler += OnFindUserCallback;
        }

        public void OnUnload(object sender, RoutedEventArgs e)
        {
            SearchService ss = DataCenter.GetService<SearchService>();
            if (ss != null)
                ss.DataSet.SearchHandler -= SearchCompleted;

            UserService us = DataCenter.GetService<UserService>();
            if (us != null)
                us.FindUserHandler -= OnFindUserCallback;
        }

        public override void OnBackKeyPress(CancelEventArgs e)
        {
            base.OnBackKeyPress(e);
            // A pending account lookup keeps the page open.
            if (IsSearching)
            {
                e.Cancel = true;
            }
            // A non-blank filter is cleared instead of leaving the page. Clearing raises the
            // Filter change, so the throttled pipeline runs one more search for the empty string,
            // and a second press leaves if no lookup is pending.
            if (!String.IsNullOrWhiteSpace(Filter))// 当搜索框有输入时
            {
                e.Cancel = true;
                Filter = string.Empty;
            }

        }
    }
}
