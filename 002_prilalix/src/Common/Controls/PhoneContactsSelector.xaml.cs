/*
 * Popup that picks phone contacts, one at a time or several at once, and reports them through
 * ContactSelected. When the control loads, it starts an async load that merges the phone book
 * groups with a group of recent sessions. It shows that result, refreshes the address book,
 * reloads, and only then binds the lists. _loaded is set at binding time, and the selection
 * handlers ignore taps until then. Typing in the search box hides the grouped list, and a
 * throttled Rx pipeline fills SearchResult from a snapshot of the loaded groups. Show must be
 * called to place the control in its popup; closing the popup happens before ContactSelected is
 * raised.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive.Linq;
using System.Threading;
using System.Threading.Tasks;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Controls.Primitives;
using Windows.UI.Xaml.Data;
using Windows.UI.Xaml.Media;
using nbiz.provider;
using prilalix.Common.Utilities;
using prilalix.Data;
using prilalix.Resources;
using prilalix.Service;
using prilalix.Service.Helpers;

namespace prilalix.Common.Controls
{
    public sealed partial class PhoneContactsSelector : UserControl, IContactsSelector
    {
        /// <summary>
        /// Multi mode can only finish with between 2 and 7 contacts; see OnSelectionFinished.
        /// </summary>
        public static readonly int MinSelectedLimit = 2;
        public static readonly int MaxSelectedLimit = 7;


        private ContactSelectorMode _selectMode;
        /// <summary>
        /// The popup that hosts this control. Show sets the control as its child, and both
        /// selection paths close it before reporting.
        /// </summary>
        private PopupUIBase _parentContainer;
        /// <summary>
        /// False until SetDataBindings runs; while false, a tap only clears the selection.
        /// </summary>
        private bool _loaded;
        /// <summary>
        /// Lets a later load cancel the one before it.
        /// </summary>
        private CancellationTokenSource _cancelTokenSource;

        /// <summary>
        /// In Multi mode the groups hold ContactSelectItem wrappers instead of the plain Stranger
        /// objects; see SetContactsLiDataSource.
        /// </summary>
        private List<AlphaKeyGroup<Stranger>> _phoneContacts;

        public PhoneContactsSelector()
        {
            this.InitializeComponent();
            this._parentContainer = new PopupUIBase();
            this._selectedResult = new System.Collections.ObjectModel.ObservableCollection<Stranger>();
            this.SearchResult = new System.Collections.ObjectModel.ObservableCollection<Stranger>();
            this.ExcludedFriends = new List<string>();
            this.Loaded += PhoneContactsSelector_Loaded;
        }

        public PhoneContactsSelector(ContactSelectorMode mode)
            : this()
        {
            _selectMode = mode;
        }

        /// <summary>
        /// InitPhoneContactsListDataSource runs synchronously up to its first await and then
        /// returns. Init and SetControlLayout therefore hook the search box and lists while the
        /// contacts are still loading.
        /// </summary>
        private void PhoneContactsSelector_Loaded(object sender, RoutedEventArgs e)
        {
            InitPhoneContactsListDataSource();

            Init();

            SetControlLayout();
        }

        private void SetControlLayout()
        {
            this.SearchTextBox.TextChanged += SearchTextBox_TextChanged;
            PhoneContactsList.SelectedItem = null;
            SearchResultsList.SelectedItem = null;

            // Each list gets the handler for the mode chosen at construction; a mode outside both
            // cases hooks no selection handler.
            switch (this._selectMode)
            {
                case ContactSelectorMode.Single:
                    MultiSelectTipPanel.Visibility = Visibility.Collapsed;
                    this.PhoneContactsList.SelectionChanged += OnSingleSelectionChanged;
                    this.SearchResultsList.SelectionChanged += OnSingleSelectionChanged;
                    break;
                case ContactSelectorMode.Multi:
                    MultiSelectTipPanel.Visibility = Visibility.Visible;
                    this.PhoneContactsList.SelectionChanged += OnMultiSelectionChanged;
                    this.SearchResultsList.SelectionChanged += OnMultiSelectionChanged;
                    break;
            }

        }

        /// <summary>
        /// Closes the popup first, then reports the one tapped contact.
        /// </summary>
        private async void OnSingleSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            var selectList = sender as ListView;
            if (selectList.SelectedItem != null)
            {
                if (this._loaded)
                {
                    var selectedStranger = selectList.SelectedItem as Stranger;
                    await _parentContainer.CloseAsync();
                    if (null != ContactSelected)
                    {
                        var eventArgs = new ContactSelectedEventArgs(ContactType.Stranger, selectedStranger);
                        ContactSelected(this, eventArgs);
                    }
                }
                // Clearing the selection lets the same contact be tapped again. It also raises
                // SelectionChanged once more, and the null check above makes that second call do
                // nothing.
                selectList.SelectedItem = null;
            }
        }


        private void OnMultiSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            var selectList = sender as ListView;
            if (selectList.SelectedItem != null)
            {
                if (this._loaded)
                {
                    // The cast relies on Multi mode wrapping every contact in ContactSelectItem.
                    var stranger = selectList.SelectedItem as ContactSelectItem;
                    if (stranger.IsSelected)
                    {
                        this._selectedResult.Remove(stranger);
                    }
                    else
                    {
                        // With 7 contacts already chosen, tapping an eighth unchosen contact
                        // changes nothing. Tapping a chosen contact always removes it.
                        if (this._selectedResult.Count >= MaxSelectedLimit)
                        {
                            return;
                        }
                        this._selectedResult.Add(stranger);
                    }
                    stranger.IsSelected = !stranger.IsSelected;
                }
                selectList.SelectedItem = null;
            }

        }

        private async void OnSelectionFinished(object sender, RoutedEventArgs e)
        {
            // Outside 2..7 chosen, or with no subscriber, the tap does nothing and the popup stays
            // open.
            if (this._selectedResult.Count >= MinSelectedLimit && this._selectedResult.Count <= MaxSelectedLimit
                && null != this.ContactSelected)
            {
                // Copies the chosen contacts into a new list before the popup closes.
                var selectList = new List<Stranger>();
                foreach (var item in this._selectedResult)
                {
                    selectList.Add(item);
                }
                await _parentContainer.CloseAsync();
                var eventArgs = new ContactSelectedEventArgs(ContactType.Stranger, selectList);
                ContactSelected(this, eventArgs);
            }
        }

        private void SearchTextBox_TextChanged(object sender, TextChangedEventArgs e)
        {
            // A non-empty query shows the search results in place of the grouped list; clearing
            // the text switches back.
            if (!string.IsNullOrEmpty(this.SearchTextBox.Text))
            {
                this.SearchResultsList.Visibility = Visibility.Visible;
                this.PhoneContactsList.Visibility = Visibility.Collapsed;
            }
            else
            {
                this.SearchResultsList.Visibility = Visibility.Collapsed;
                this.PhoneContactsList.Visibility = Visibility.Visible;
            }
        }

        public void Show()
        {
            _parentContainer.ChildElement = this;
            _parentContainer.Show();
        }

        /// <summary>
        /// Chooses which sessions count as recent in LoadAsync, and whether it is SingleChat sets
        /// the flag passed to the phone book grouping.
        /// </summary>
        public SessionType SessionType { set; get; }

        private async void InitPhoneContactsListDataSource()
        {
            try
            {
                // Cancels and disposes any load still running from an earlier call before starting
                // a new one.
                if (this._cancelTokenSource != null)
                {
                    this._cancelTokenSource.Cancel();
                    this._cancelTokenSource.Dispose();
                }
                this._cancelTokenSource = new CancellationTokenSource();
                List<AlphaKeyGroup<Stranger>> list = await LoadAsync(_cancelTokenSource.Token);

                if (!this._cancelTokenSource.Token.IsCancellationRequested)
                {
                    // Shows the contacts already held by the service before the slower address
                    // book refresh.
                    SetContactsLiDataSource(list);
                    bool correct = await AddressBookHelper.RefreshPhoneContacts(_cancelTokenSource.Token);
                    if (correct)
                    {
                        // Reloads only when the refresh returns true; otherwise the first result
                        // is kept.
                        list = await LoadAsync(_cancelTokenSource.Token);
                        if (this._cancelTokenSource.Token.IsCancellationRequested)
                        {
                            return;
                        }
                        SetContactsLiDataSource(list);
                    }

                    // Bindings are made once, after both loads, from whatever _phoneContacts holds
                    // then.
                    SetDataBindings();
                }

            }
            catch (Exception) { }
        }

        /// <summary>
        /// Single mode uses the groups as they are. Multi mode copies each group under the same key
        /// and wraps each Stranger in a ContactSelectItem so its IsSelected flag can be toggled.
        /// </summary>
        private void SetContactsLiDataSource(List<AlphaKeyGroup<Stranger>> dataSource)
        {
            switch (this._selectMode)
            {
                case ContactSelectorMode.Single:
                    _phoneContacts = dataSource;
                    break;
                case ContactSelectorMode.Multi:
                    _phoneContacts = new List<AlphaKeyGroup<Stranger>>();
                    foreach (var item in dataSource)
                    {
                        AlphaKeyGroup<Stranger> group = new AlphaKeyGroup<Stranger>(item.Key);

                        foreach (var v in item)
                        {
                            var stranger = new ContactSelectItem();
                            stranger.ConvertFromStrange(v);
                            group.Add(stranger);
                        }
                        this._phoneContacts.Add(group);
                    }
                    break;
                // An unknown mode leaves _phoneContacts unchanged.
                default:
                    break;
            }
        }

        private void SetDataBindings()
        {
            // A grouped view over _phoneContacts feeds both the contact list and the group header
            // view.
            CollectionViewSource cvs = new CollectionViewSource();
            cvs.IsSourceGrouped = true;
            cvs.Source = this._phoneContacts;


            {
                Binding binding = new Binding();
                binding.Source = cvs;
                this.PhoneContactsList.SetBinding(ItemsControl.ItemsSourceProperty, binding);
            }

            {
                Binding binding = new Binding();
                binding.Source = cvs;
                // CollectionGroups exposes one entry per group, which the group header view lists.
                binding.Path = new PropertyPath("CollectionGroups");
                this.PhoneContactsGroupsView.SetBinding(ItemsControl.ItemsSourceProperty, binding);
            }

            {
                Binding binding = new Binding();
                binding.Source = this.SearchResult;
                this.SearchResultsList.SetBinding(ItemsControl.ItemsSourceProperty, binding);
            }

            // From here on, taps on either list are acted on.
            this._loaded = true;
        }

        /// <summary>
        /// Every matching session gets the key "@", so the result has at most one group. It holds
        /// sessions of the given type whose Object is a Stranger, newest TimeTag first when sort is
        /// true, and is capped at kRecentLimit entries. A null list gives null; otherwise the
        /// result is lazy and is evaluated each time it is enumerated.
        /// </summary>
        public static IEnumerable<AlphaKeyGroup<Stranger>> CreateGroups(IEnumerable<Session> list, SessionType type, bool sort)
        {
            if (null == list)
            {
                return null;
            }

            var source = list.Where(f => (f.SessionType == type && f.Object != null && f.Object is Stranger))
                 .Select(f => new { f, key = "@" })
                 .Select(a => new { a, s = a.f.Object as Stranger });
            var groups = sort ? source.OrderByDescending(a => a.a.f.TimeTag)
                .GroupBy(a => a.a.key, a => a.s)
                .Select(g => new AlphaKeyGroup<Stranger>(g.Key, g.Take(Constant.kRecentLimit)))
               : source.GroupBy(a => a.a.key, a => a.s)
                .Select(g => new AlphaKeyGroup<Stranger>(g.Key, g.Take(Constant.kRecentLimit)));


            return groups;
        }


        private Task<List<AlphaKeyGroup<Stranger>>> LoadAsync(CancellationToken token)
        {
            var tcs = new TaskCompletionSource<List<AlphaKeyGroup<Stranger>>>();
            var userService = DataCenter.GetService<UserService>();
            var sessionService = DataCenter.GetService<SessionService>();
            // Without either service, the returned task faults straight away with
            // ArgumentNullException.
            if (userService == null || sessionService == null)
            {
                tcs.TrySetException(new ArgumentNullException());
                return tcs.Task;
            }
            // Both sources are copied to lists here, before the background work starts.
            var pbc = userService.DataSet.PhoneBookCollection == null ? null : userService.DataSet.PhoneBookCollection.ToList();
            var sessions = sessionService.DataSet.SessionDictionary == null ? null : sessionService.DataSet.SessionDictionary.Values.ToList();
            Task.Factory.StartNew(() =>
            {
                //初始化list
                var phoneGroups = PhoneBookCollection.CreateGroups(pbc, SessionType == SessionType.SingleChat, true);
                tcs.HandleFaultAndCancelation(token);
                //填充list
                var RecentGroups = CreateGroups(sessions, SessionType, true);
                tcs.HandleFaultAndCancelation(token);

                // If recent sessions exist, their "@" group replaces the phone book's "@" group.
                // Otherwise the phone book's "@" group is kept and given the localized Recent.Text
                // key.
                if (null != RecentGroups && RecentGroups.Count() > 0)
                {
                    foreach (var recentItem in RecentGroups)
                    {
                        int index = phoneGroups.FindIndex(c => c.Key == recentItem.Key);
                        if (index != -1)
                        {
                            phoneGroups[index] = recentItem;
                        }
                    }
                }
                else
                {
                    var index = phoneGroups.FindIndex(c => c.Key == "@");
                    if (-1 != index)
                    {
                        phoneGroups[index] = new AlphaKeyGroup<Stranger>(AppResources.Current["Recent.Text"], phoneGroups[index]);
                    }
                }

                tcs.TrySetResult(phoneGroups);

            }, token);
            return tcs.Task;
        }

        //data source
        private System.Collections.ObjectModel.ObservableCollection<Stranger> _selectedResult;
        public System.Collections.ObjectModel.ObservableCollection<Stranger> SelectedResult
        {
            get
            {
                return _selectedResult;
            }
        }

        private System.Collections.ObjectModel.ObservableCollection<Stranger> search_result_;
        public System.Collections.ObjectModel.ObservableCollection<Stranger> SearchResult
        {
            get
            {
                return search_result_;
            }
            private set
            {
                search_result_ = value;
            }
        }

        private void Init()
        {
            // Searches wait until typing has paused for 200 ms. Typing "li" and then "lin" within
            // that time runs only the "lin" search.
            var searchInterval = new TimeSpan(0, 0, 0, 0, 200);

            Func<string, IObservable<List<Stranger>>> search = filter =>
            {
                // Each search works on a snapshot of the current groups.
                return Observable.Return(SearchPhoneBook(_phoneContacts == null ? null : _phoneContacts.ToList(), filter));
            };

            IObservable<string> textBoxSource = Observable
                .FromEventPattern<TextChangedEventArgs>(this.SearchTextBox, "TextChanged")
                .Select(e => (e.Sender as TextBox).Text)
                .Throttle(searchInterval);

            textBoxSource.SelectMany(filter => search(filter))
                .ObserveOn(SynchronizationContext.Current)
                .Subscribe(r =>
                {
                    // A null result, from an empty query or no loaded contacts, leaves the results
                    // empty.
                    SearchResult.Clear();
                    if (null != r)
                    {
                        foreach (var item in r)
                        {
                            SearchResult.Add(item);
                        }
                    }
                });
        }


        private List<Stranger> SearchPhoneBook(List<AlphaKeyGroup<Stranger>> list, string filter)
        {
            // Returns null when there are no groups or the query is blank.
            if (null == list || list.Count() == 0 || string.IsNullOrWhiteSpace(filter))
            {
                return null;
            }
            // Searches every group except the one keyed with the localized Recent.Text. Matches
            // are checked with SearchHelper.IsMatch and ordered by Name.
            IEnumerable<Stranger> result = string.IsNullOrWhiteSpace(filter) ? null : list.Where(g => g.Key != AppResources.Current["Recent.Text"])
                    .SelectMany(
                        g => g.ToList(),
                        (g, fs) => new { g, fs })
                    .Where(a => SearchHelper.IsMatch(a.fs, filter))
                    .OrderBy(a => a.fs.Name)
                    .Select(a => a.fs);

            if (null != result)
            {
                return result.ToList();
            }

            return null;
        }

        /// <summary>
        /// Raised only after the popup has closed. It carries one Stranger in Single mode and the
        /// copied list in Multi mode.
        /// </summary>
        public event EventHandler<ContactSelectedEventArgs> ContactSelected;


        /// <summary>
        /// 挑选好友时要排除的好友
        /// </summary>
        public List<string> ExcludedFriends { set; get; }
    }
}
