/*
 * Shows the user's friends as an alphabetically grouped list inside a popup container and reports
 * the picks through ContactSelected. The constructor sets up the bindings and the search pipeline.
 * Show applies the single-pick or multi-pick layout and opens the container. The Loaded event
 * builds the grouped list, and taps only count after that. In multi mode, taps toggle entries in
 * SelectedFriends and the OK handler reports them all; in single mode, the first tap reports one
 * friend and calls CloseAllPopup on the container. Typing swaps the grouped list for a flat result
 * list, which is filled 200 ms after typing pauses.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Runtime.InteropServices.WindowsRuntime;
using System.Reactive;
using System.Reactive.Linq;
using System.Threading;
using Windows.UI.Xaml;
using prilalix.Common;
using prilalix.Common.Controls;
using prilalix.Data;
using prilalix.Resources;
using prilalix.Service;
using prilalix.Service.Helpers;
using Windows.UI.Xaml.Navigation;
using Windows.UI.Xaml.Data;
using Windows.UI.Xaml.Input;
using System.Collections.Concurrent;
using Windows.UI.Xaml.Controls.Primitives;
using Windows.UI.Xaml.Controls;

namespace prilalix.Common.Controls
{
    public sealed partial class ContactsSelector : UserControl, IContactsSelector
    {
        #region variables

        /// <summary>
        /// Multi unless the mode constructor overrides it; it is read only when Show runs.
        /// </summary>
        private ContactSelectorMode _mode;
        /// <summary>
        /// Handed to the TeamSelector opened from the list header.
        /// </summary>
        private bool _hideMutedTeams;

        /// <summary>
        /// Maps each mode to its layout method. A mode without an entry makes the lookup in Show
        /// throw KeyNotFoundException.
        /// </summary>
        private Dictionary<ContactSelectorMode, Action> _selectionModePraser;

        /// <summary>
        /// Hosts this control. Show and both selection handlers close it or its popups.
        /// </summary>
        private SelectorUIBase _parentContainer;
        private ObservableCollection<FriendSelect> selected_friends_;
        private ObservableCollection<FriendSelect> search_result_;
        /// <summary>
        /// Set by the Loaded handler; until then, taps clear the selection without picking anyone.
        /// </summary>
        private bool _loaded = false;
        /// <summary>
        /// Built once on Loaded and searched by the throttled filter. It stays null if the friend
        /// collection was null.
        /// </summary>
        private List<AlphaKeyGroup<FriendSelect>> _groupedCantacts;

        #endregion

        #region 静态成员

        /// <summary>
        /// 多选模式下的选择器布局
        /// </summary>
        private void SetMultyModeUILayout()
        {
            // Multi mode hooks the toggling handler to both the full list and the search list, so
            // a pick from either updates the same SelectedFriends.
            SelectedResultsPanel.Visibility = Visibility.Visible;//显示右侧已选人数指示
            ContactsList.ItemTemplate = Application.Current.Resources["ContactsSelectorItemTemplate"] as DataTemplate;
            SearchResultsList.ItemTemplate = Application.Current.Resources["ContactsSelectorItemTemplate"] as DataTemplate;
            ContactsList.SelectionChanged += ContactsList_MultySelectionChanged;
            SearchResultsList.SelectionChanged += ContactsList_MultySelectionChanged;
        }

        private void SetSingleModeUILayout()
        {
            SelectedResultsPanel.Visibility = Visibility.Collapsed;
            ListHeader.Visibility = Visibility.Collapsed;
            // Single mode hides the counter panel and the team header, and uses an item template
            // without selection marks.
            ContactsList.ItemTemplate = Application.Current.Resources["SingleContactSelectorItemTemplate"] as DataTemplate;
            SearchResultsList.ItemTemplate = Application.Current.Resources["SingleContactSelectorItemTemplate"] as DataTemplate;

            ContactsList.SelectionChanged += ContactsList_SingleSelectionChanged;
            SearchResultsList.SelectionChanged += ContactsList_SingleSelectionChanged;
        }

        /// <summary>
        /// Defaults to Collapsed. Each change is pushed straight onto ListHeader, including after
        /// Show has collapsed it in single mode.
        /// </summary>
        public static DependencyProperty TeamItemVisibilityProperty = DependencyProperty.Register("TeamItemVisibility",
            typeof(Visibility), typeof(ContactsSelector), new PropertyMetadata(Visibility.Collapsed, CreateTeamItemVisibilityChanged));

        private static void CreateTeamItemVisibilityChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var instance = d as ContactsSelector;
            if (instance != null)
            {
                // The cast guards against the callback firing for another DependencyObject type.
                instance.SetCreateTeamItemVisibility((Visibility)e.NewValue);
            }
        }

        #endregion

        #region 构造函数

        public ContactsSelector(bool hideMutedTeams)
        {
            this.InitializeComponent();
            // The label the selection handler gives the button at zero picks, until the first pick.
            OKButton.Content = AppResources.Current["Ok"];
            _mode = ContactSelectorMode.Multi;
            _hideMutedTeams = hideMutedTeams;
            _parentContainer = new SelectorUIBase();
            ExcludedFriends = new List<string>();
            SelectedFriends = new ObservableCollection<FriendSelect>();
            SearchResult = new ObservableCollection<FriendSelect>();
            // The layout is chosen here but applied in Show, so a mode set by the other
            // constructor after this one still takes effect.
            _selectionModePraser = new Dictionary<ContactSelectorMode, Action>
            {
                { ContactSelectorMode.Single, SetSingleModeUILayout },
                { ContactSelectorMode.Multi, SetMultyModeUILayout },
            };
            // This handler swaps the lists at once on every keystroke; the throttled observer from
            // InitSearchObserver fills the results later.
            SearchTextBox.TextChanged += SearchTextBox_TextChanged;
            this.Loaded += ContactsSelectorControl_Loaded;
            SetDataBinding();
            // Called in the constructor so that SynchronizationContext.Current, captured inside,
            // is the UI thread's context.
            InitSearchObserver();
        }

        /// <summary>
        /// Only sets the mode and the muted-team flag; the parent container is the default one
        /// that this(false) supplies.
        /// </summary>
        public ContactsSelector(ContactSelectorMode mode, bool hideMutedTeams = false) : this(false)
        {
            _mode = mode;
            _hideMutedTeams = hideMutedTeams;
        }

        public void Show()
        {
            // Layout handlers are added on each call, so the layout must be applied before the
            // container shows this control.
            _selectionModePraser[_mode]();
            _parentContainer.ChildElement = this;
            _parentContainer.Show();
        }

        public ContactsSelector(SelectorUIBase parent) : this(false)
        {
            // Keeps Multi mode and the unmuted-team default, and only replaces the container.
            _parentContainer = parent;
        }

    

        private void SearchTextBox_TextChanged(object sender, TextChangedEventArgs e)
        {
            // Any non-empty text shows the flat results, even before the delayed search has filled
            // them.
            if (!string.IsNullOrEmpty(SearchTextBox.Text))
            {
                SearchResultsList.Visibility = Visibility.Visible;
                ContactsList.Visibility = Visibility.Collapsed;
            }
            else
            {
                SearchResultsList.Visibility = Visibility.Collapsed;
                ContactsList.Visibility = Visibility.Visible;
            }
        }
        #endregion

        #region 私有方法

        private void SetDataBinding()
        {
            // Binds the chip strip and the search list to the collections created in the
            // constructor, so Clear/Add and Insert/Remove update the UI directly.
            Binding indiScrollBinding = new Binding();
            indiScrollBinding.Source = SelectedFriends;
            SelectedContactsPanel.SetBinding(ItemsControl.ItemsSourceProperty, indiScrollBinding);

            Binding searchResBinding = new Binding();
            searchResBinding.Source = SearchResult;
            SearchResultsList.SetBinding(ItemsControl.ItemsSourceProperty, searchResBinding);
        }

        public void SetCreateTeamItemVisibility(Visibility value)
        {
            ListHeader.Visibility = value;
        }

        public Visibility TeamItemVisibility
        {
            get
            {
                return (Visibility)GetValue(TeamItemVisibilityProperty);
            }
            set
            {
                SetValue(TeamItemVisibilityProperty, value);
            }
        }

        public ObservableCollection<FriendSelect> SelectedFriends
        {
            get { return selected_friends_; }
            private set { selected_friends_ = value; }
        }

        public ObservableCollection<FriendSelect> SearchResult
        {
            get { return search_result_; }
            private set { search_result_ = value; }
        }

        /// <summary>
        /// Friend keys that show up checked but cannot be toggled. They must be set before Loaded,
        /// because they are read only while the list is built.
        /// </summary>
        public List<string> ExcludedFriends { get; set; }

        /// <summary>
        /// Contacts Selector加载
        /// </summary>
        private void ContactsSelectorControl_Loaded(object sender, RoutedEventArgs e)
        {
            InitCantactsListDataSource();
            _loaded = true;
        }

        /// <summary>
        /// 多选ContactsList选择响应
        /// </summary>
        private void ContactsList_MultySelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            ListView list = sender as ListView;
            FriendSelect item = list.SelectedItem as FriendSelect;
            if (item != null)
            {
                if (_loaded == true)
                {
                    if (item.IsEnabled == false)
                    {
                        return;
                    }
                    // Excluded friends start checked and disabled, so this toggle never reaches
                    // them and they never enter SelectedFriends. For example, picking A then B
                    // gives [B, A]; tapping B again leaves [A] with a count of 1.
                    item.IsSelected = !item.IsSelected;
                    if (item.IsSelected == true)
                    {
                        SelectedFriends.Insert(0, item);
                    }
                    else
                    {
                        SelectedFriends.Remove(item);
                    }
                    // With one or more picks, OK is enabled and shows the count; at zero it is
                    // disabled again and gets its plain label back.
                    if (SelectedFriends.Count > 0)
                    {
                        OKButton.IsEnabled = true;
                        this.OKButton.Content = string.Format(AppResources.Current["OkFormatter"],
                            this.SelectedFriends.Count);
                    }
                    else
                    {
                        OKButton.IsEnabled = false;
                        OKButton.Content = AppResources.Current["Ok"];
                    }
                }
                // Clearing the selection lets the same row be tapped again. The SelectionChanged
                // this raises has a null item, so it is ignored.
                list.SelectedItem = null;
            }
        }

        public event EventHandler<ContactSelectedEventArgs> ContactSelected;

        /// <summary>
        /// 单选ContactsList选择响应
        /// </summary>
        private void ContactsList_SingleSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            ListView list = sender as ListView;
            if (list.SelectedItem != null)
            {
                if (_loaded == true)
                {
                    FriendSelect item = list.SelectedItem as FriendSelect;
                    if (item != null)
                    {
                        if (ContactSelected != null)
                        {
                            // Only the tapped friend is reported, and the container is closed
                            // whether or not anyone is subscribed.
                            ContactSelectedEventArgs args = new ContactSelectedEventArgs(ContactType.Friend, item.Friend);
                            this.ContactSelected(this, args);
                        }
                        _parentContainer.CloseAllPopup(true);
                    }
                }
                list.SelectedItem = null;
            }
        }

        /// <summary>
        /// 初始化联系人列表数据源
        /// </summary>
        private void InitCantactsListDataSource()
        {
            UserService userService = DataCenter.GetService<UserService>();
            // With no friend collection, ContactsList gets no source and searches find nothing.
            if (userService.DataSet.FriendCollection != null)
            {
                List<FriendSelect> allFriends = new List<FriendSelect>();
                foreach (KeyValuePair<string, Friend> item in userService.DataSet.FriendCollection)
                {
                    KeyValuePair<string, Friend> fi = item;
                    FriendSelect target = new FriendSelect();
                    target.IsSelected = false;
                    target.IsEnabled = true;
                    target.Friend = fi.Value;

                    // Exclusion is checked against the dictionary key, not against any field of
                    // the Friend.
                    if (ExcludedFriends.IndexOf(fi.Key) != -1)
                    {
                        target.IsEnabled = false;
                        target.IsSelected = true;
                    }

                    allFriends.Add(target);
                }

                //alpha分组             
                _groupedCantacts = ContactData.CreateFriendSelectGroup(allFriends, true);

                // The grouped CollectionViewSource lets the ListView show each alpha group under
                // its header.
                CollectionViewSource cvs = new CollectionViewSource();
                cvs.IsSourceGrouped = true;
                cvs.Source = _groupedCantacts;

                Binding bind = new Binding();
                bind.Source = cvs;
                ContactsList.SetBinding(ItemsControl.ItemsSourceProperty, bind);
            }
        }

        /// <summary>
        /// 触发联系人选择完成事件
        /// </summary>
        public void InvokeCantactSelectedEvent(ContactSelectedEventArgs args)
        {
            if (ContactSelected != null)
            {
                this.ContactSelected(this, args);
            }
        }

        /// <summary>
        /// 确认选择事件响应
        /// </summary>
        private void OnSelectionCompleted(object sender, RoutedEventArgs e)
        {
            if (ContactSelected != null)
            {
                // Friends are reported in SelectedFriends order, which puts the most recent pick
                // first. An empty list is still reported if OK is reached with no picks.
                List<Friend> friends = new List<Friend>();
                foreach (FriendSelect item in this.SelectedFriends)
                {
                    friends.Add(item.Friend);
                }

                UserService us = DataCenter.GetService<UserService>();
                ContactSelectedEventArgs args = new ContactSelectedEventArgs(ContactType.Friend, friends);
                this.ContactSelected(this, args);
            }
            // Closes the container even when nobody is subscribed.
            _parentContainer.Close();
        }

        private void InitSearchObserver()
        {
            // 200 ms of quiet typing is needed before a search runs.
            TimeSpan delay = new TimeSpan(0, 0, 0, 0, 200);

            Func<string, IObservable<List<FriendSelect>>> search = (filter) =>
            {
                // If the groups were never built, a null list is searched and gives no results.
                List<FriendSelect> searched = this.SearchFriend(this._groupedCantacts == null ? null : this._groupedCantacts.ToList(), filter);
                return Observable.Return<List<FriendSelect>>(searched);
            };

            var observer = Observable.FromEventPattern<TextChangedEventArgs>(this.SearchTextBox, "TextChanged")
                .Select<EventPattern<TextChangedEventArgs>, string>(e => (e.Sender as TextBox).Text)
                .Throttle(delay);

            // Throttle emits on a timer thread, so ObserveOn moves the updates back to the context
            // captured at construction before SearchResult is touched.
            observer.SelectMany<string, List<FriendSelect>>(filter => search(filter)).ObserveOn(SynchronizationContext.Current).Subscribe<List<FriendSelect>>(r =>
            {
                // A null result, from blank text or an empty list, just leaves the results
                // cleared.
                this.SearchResult.Clear();
                if (r != null)
                {
                    foreach (FriendSelect fs in r)
                    {
                        this.SearchResult.Add(fs);
                    }
                }

            });
        }

        private List<FriendSelect> SearchFriend(List<AlphaKeyGroup<FriendSelect>> list, String filter)
        {
            // A blank or whitespace-only filter returns null, so clearing the box empties the
            // results.
            if (list == null || list.Count<AlphaKeyGroup<FriendSelect>>() == 0 || string.IsNullOrWhiteSpace(filter))
            {
                return null;
            }

            // Skips the group keyed "@", flattens the others, keeps friends that
            // SearchHelper.IsMatch accepts, and sorts them by Name.
            var query = string.IsNullOrWhiteSpace(filter) ? null : from g in list
                                                                   where g.Key != "@"
                                                                   from fs in g.ToList<FriendSelect>()
                                                                   select new
                                                                   {
                                                                       g = g,
                                                                       fs = fs
                                                                   } into a
                                                                   where SearchHelper.IsMatch(a.fs.Friend, filter)
                                                                   orderby a.fs.Friend.Name
                                                                   select a.fs;

            if (query != null)
            {
                return query.ToList<FriendSelect>();
            }
            else
            {
                return null;
            }
        }

        private void OnCantactsListHeaderTapped(object sender, TappedRoutedEventArgs e)
        {
            TeamSelector selector = new TeamSelector(_hideMutedTeams);
            // Adds the delegate as it stands at the time of the tap. Handlers attached to this
            // control later are not passed on, and if there are none, nothing is attached.
            selector.ContactSelected += this.ContactSelected;
            selector.Show();
        }
        #endregion
    }
}
