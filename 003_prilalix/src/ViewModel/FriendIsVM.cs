/*
 * Lets the user pick phone-book contacts who are not users of the app and invite them by SMS. The
 * constructor turns the phone book into alphabet groups, keeping only non-users with a mobile
 * number, and Init subscribes to changes of Filter. Each change is throttled, searched across all
 * groups and published as SearchResult. TapCommand toggles a contact and keeps SelectedStrangers
 * in step, and StartInviteCommand opens the SMS composer addressed to every selected contact.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Reactive.Linq;
using System.Threading;
using Windows.ApplicationModel.Chat;
using Windows.Globalization.Collation;
using Windows.UI.Xaml.Controls;
using prilalix.Common;
using prilalix.Common.Controls;
using prilalix.Common.Utilities;
using prilalix.Data;
using prilalix.Resources;
using prilalix.Service;

namespace prilalix.ViewModel
{
    /// <summary>
    /// Wraps one contact with a selection flag that list items can bind to; the setter raises a
    /// change only when the value actually changes.
    /// </summary>
    public class StrangerSelect : NotificationObject
    {
        public Stranger Stranger { get; set; }
        private bool is_selected_;
        public bool IsSelected
        {
            get { return is_selected_; }
            set
            {
                if (is_selected_ == value) return;
                is_selected_ = value;
                RaisePropertyChanged(() => IsSelected);
            }
        }
    }

    public class FriendInviteVM : NotificationObject
    {
        private List<AlphaKeyGroup<StrangerSelect>> strangers_;
        public int TopLimit { get; set; }
        private string filter_ = string.Empty;
        /// <summary>
        /// Each real change raises PropertyChanged, and the pipeline built in Init listens for
        /// events whose name is "Filter" to start a search.
        /// </summary>
        public string Filter
        {
            get { return filter_; }
            set
            {
                if (filter_ == value) return;
                filter_ = value;
                RaisePropertyChanged(() => Filter);
            }
        }//搜索用
        public List<AlphaKeyGroup<StrangerSelect>> Strangers
        {
            get { return strangers_; }
            set
            {
                strangers_ = value;
                RaisePropertyChanged(() => Strangers);
            }
        }
        private ObservableCollection<StrangerSelect> selected_strangers_;
        public ObservableCollection<StrangerSelect> SelectedStrangers
        {
            get { return selected_strangers_; }
            set
            {
                selected_strangers_ = value;
                RaisePropertyChanged(() => SelectedStrangers);
            }
        }
        private List<StrangerSelect> search_result_;
        /// <summary>
        /// One shared empty list, held by every instance, shown whenever there is no search result.
        /// </summary>
        private static List<StrangerSelect> SearchEmpty = new List<StrangerSelect>();
        public List<StrangerSelect> SearchResult
        {
            get { return search_result_; }
            set
            {
                search_result_ = value;
                RaisePropertyChanged(() => SearchResult);
            }
        }

        public FriendInviteVM()
        {
            TopLimit = 200;
            // SearchResult starts as the empty list rather than null, so bindings have a list to
            // show before any search has run.
            SearchResult = SearchEmpty;//关键

            var user = DataCenter.GetService<UserService>();
            SelectedStrangers = new ObservableCollection<StrangerSelect>();
            // Grouping needs the phone book from UserService, so the user data must be loaded
            // before this view model is built.
            Strangers = CreateGroups(user.DataSet.PhoneBookCollection, true);
            Init();
        }

        private void Init()
        {
            var timeSpan = new TimeSpan(0, 0, 0, 0, 200);
            // Each search uses a copy of the current outer group list, so replacing Strangers
            // later does not affect a search already running.
            Func<string, IObservable<List<StrangerSelect>>> search = filter => Observable.Return(SearchStranger(Strangers != null ? Strangers.ToList() : null, filter));
            var observer = from e in Observable.FromEventPattern<PropertyChangedEventHandler, PropertyChangedEventArgs>(handler => (s, eh) => handler(s, eh), _ => this.PropertyChanged += _, _ => this.PropertyChanged -= _)
                           where e.EventArgs.PropertyName == "Filter"
                           select (e.Sender as FriendInviteVM).Filter;
            // Throttle passes a filter on only after 200 ms with no further change, so typing "a"
            // then "ab" quickly runs a single search for "ab". ObserveOn uses the synchronization
            // context that was current when Init ran, so SearchResult is set on that thread.
            observer.Throttle(timeSpan)
            .SelectMany(filter => search(filter))
            .ObserveOn(SynchronizationContext.Current)
            .Subscribe(r =>
            {
                // SearchStranger returns null for a blank filter or no groups, which clears the
                // results back to the shared empty list.
                var res = r != null ? r : SearchEmpty;
                SearchResult = res;
            });
        }
        //点击某人
        public System.Windows.Input.ICommand TapCommand
        {
            // Selecting adds the item to SelectedStrangers and deselecting removes it, so that
            // collection always matches the items whose IsSelected is true; a null parameter is
            // ignored.
            get { return new DelegateCommand<StrangerSelect>(p => { if (p != null) { p.IsSelected = !p.IsSelected; if (p.IsSelected) SelectedStrangers.Add(p); else SelectedStrangers.Remove(p); } }); }
        }
        //短信按钮
        public System.Windows.Input.ICommand StartInviteCommand
        {
            get { return new DelegateCommand(() => { StartInvite(); }); }
        }
        //点击邀请
        private async void StartInvite()
        {
            var session = DataCenter.GetService<SessionService>();
            // Uses the server-provided invite text when it has content, otherwise the text from
            // the app resources.
            var smsContent = string.IsNullOrWhiteSpace(session.DataSet.InviteSmsContent) ? AppResources.Current["FrienInviteSmsContent"] : session.DataSet.InviteSmsContent;
            ChatMessage m;
            m = new ChatMessage();
            m.Body = smsContent;

            foreach (var item in SelectedStrangers)
            {
                // Every selected contact becomes one recipient of a single message.
                m.Recipients.Add(item.Stranger.PhoneNumber);//添加收信人
            }
            try
            {
                await ChatMessageManager.ShowComposeSmsMessageAsync(m);
            }
            catch (Exception ex)
            {
                // An error raised while opening the composer is shown to the user instead of
                // escaping the async void method.
                YxMessageBox.ShowConfirmBox(ex.Message, "", null);
            }
        }
        //创建好友分组
        public static List<AlphaKeyGroup<StrangerSelect>> CreateGroups(CharacterGroupings slg)
        {
            var list = new List<AlphaKeyGroup<StrangerSelect>>();
            foreach (var item in slg)
            {
                // Skips blank labels, and the "..." label is stored under the key "@".
                if (string.IsNullOrWhiteSpace(item.Label)) continue;
                if (item.Label == "...")
                    list.Add(new AlphaKeyGroup<StrangerSelect>("@"));
                else
                    list.Add(new AlphaKeyGroup<StrangerSelect>(item.Label));
            }
            // Sorting puts "#" last and orders the other keys with string.Compare, so keys "B",
            // "#", "A" become "A", "B", "#".
            list.Sort((c1, c2) => { if (c1.Key == "#") return 1; if (c2.Key == "#") return -1; return string.Compare(c1.Key, c2.Key); });
            return list;
        }
        //创建好友分组
        public static List<AlphaKeyGroup<StrangerSelect>> CreateGroups(IEnumerable<Stranger> list, bool sort)
        {
            // The same CharacterGroupings instance supplies both the empty groups and each
            // contact's key, so those keys can match the group keys.
            var ss = new Windows.Globalization.Collation.CharacterGroupings();
            var groups = CreateGroups(ss);
            if (list == null) return groups;
            // When sort is true, contacts are ordered by name before grouping, and grouping keeps
            // that order inside each group. The query is deferred and only runs in the loop below.
            var items = sort ?
                from f in list
                where f.UserState == UserState.kNotPrilalixUser &&
                Utils.IsMobileNumber(f.PhoneNumber)
                let a = new
                {
                    f = f,
                    key = FriendInGroup.GetKey(f.Name, ss)
                }
               select new
               {
                   key = a.key,
                   s = new StrangerSelect { Stranger = a.f, IsSelected = false }
               } into a
               orderby a.s.Stranger.Name
               group a.s by a.key into g
               select new AlphaKeyGroup<StrangerSelect>(g)
               :
                from f in list
                where f.UserState == UserState.kNotPrilalixUser &&
                Utils.IsMobileNumber(f.PhoneNumber)
                let a = new
                {
                    f = f,
                    key = FriendInGroup.GetKey(f.Name, ss)
                }
               select new
               {
                   key = a.key,
                   s = new StrangerSelect { Stranger = a.f, IsSelected = false }
               } into a
               group a.s by a.key into g
               select new AlphaKeyGroup<StrangerSelect>(g);

            // Each filled group replaces the empty group with the same key, so "Anna" with key "A"
            // fills the "A" slot. A group whose key has no slot is dropped, and letters without
            // contacts stay as empty groups.
            foreach (var g in items)
            {
                var index = (groups.FindIndex(c => c.Key == g.Key));//返回g.k所在索引
                if (index != -1)
                    groups[index] = g;
            }
            return groups;
        }
        //搜索好友
        private List<StrangerSelect> SearchStranger(List<AlphaKeyGroup<StrangerSelect>> list, string filter)
        {
            if (list == null || list.Count() == 0 || string.IsNullOrWhiteSpace(filter))
                return null;
            // Groups are flattened, matched through SearchHelper.IsMatch and sorted by name, so
            // results do not keep their letter grouping.
            var items = string.IsNullOrWhiteSpace(filter) ? null : from g in list
                                                                   from fs in g
                                                                   select new { g = g, fs = fs } into a
                                                                   where Service.Helpers.SearchHelper.IsMatch(a.fs.Stranger, filter)
                                                                   orderby a.fs.Stranger.Name
                                                                   select a.fs;
            if (items != null)
                return items.ToList();
            else
                return null;
        }
        //搜索好友
        public void Search_TextChanged(object sender, TextChangedEventArgs e)
        {
        }
    }
}
