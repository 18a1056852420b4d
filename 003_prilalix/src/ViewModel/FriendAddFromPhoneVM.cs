/*
 * A view model for adding friends from the phone book. It sorts the user service's phone-book
 * contacts into three status groups and turns changes to Filter into a flat, name-sorted
 * SearchResult through a throttled Rx pipeline. Its commands send add-friend, accept or SMS-invite
 * requests, or navigate to a contact page or user card. OnLoad and OnUnload attach and detach the
 * service's add-friend and verify callbacks. On failure those callbacks show a verification dialog
 * or an error tip on the main view's dispatcher.
 */
#region Using Directives
using nbiz.provider;
using System;
using System.Linq;
using System.Threading;
using System.Runtime.CompilerServices;
using System.ComponentModel;
using System.Linq.Expressions;
using Windows.Foundation;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.ApplicationModel.Chat;
using prilalix.Common;
using prilalix.Common.Controls;
using prilalix.Common.Utilities;
using prilalix.Data;
using prilalix.Resources;
using prilalix.Service;
using System.Collections.Generic;
using System.Collections.Concurrent;
using System.Windows.Input;
using Windows.UI.Popups;
using System.Reactive.Linq;
using prilalix.Service.Helpers;
using Windows.ApplicationModel.Core;
using Windows.UI.Core;
using System.Windows;
#endregion

namespace prilalix.ViewModel
{
    public class FriendAddFromPhoneVM : NotificationObject
    {
        /// <summary>
        /// Backing field for SearchResult; the pipeline never stores null here, because null
        /// results are replaced with SearchEmpty.
        /// </summary>
        private List<Stranger> search_result_;
        private string filter_ = string.Empty;
        /// <summary>
        /// One static empty list shared by every instance as the "no matches" value, so anything
        /// that adds to SearchResult would change it for all of them.
        /// </summary>
        private static List<Stranger> SearchEmpty = new List<Stranger>();

        /// <summary>
        /// SearchResult starts as the empty list. Strangers ends up null, not empty groups, when
        /// the phone book is null or has no entries.
        /// </summary>
        public FriendAddFromPhoneVM()
        {
            var user = DataCenter.GetService<UserService>();
            SearchResult = SearchEmpty;
            Strangers = CreateGroups(user.DataSet.PhoneBookCollection, true);
            Init();
        }

        /// <summary>
        /// Set only in the constructor; SearchPhoneBook reads it each time a throttled filter
        /// arrives.
        /// </summary>
        public List<AlphaKeyGroup<Stranger>> Strangers
        {
            get;
            private set;
        }
        /// <summary>
        /// Raises PropertyChanged on every set, even when the same list is assigned again, unlike
        /// Filter.
        /// </summary>
        public List<Stranger> SearchResult
        {
            get { return search_result_; }
            set
            {
                search_result_ = value;
                RaisePropertyChanged(() => SearchResult);
            }
        }
        /// <summary>
        /// The equality check keeps an unchanged value from raising PropertyChanged, so the search
        /// pipeline only sees real edits.
        /// </summary>
        public string Filter
        {
            get { return filter_; }
            set
            {
                if (filter_ == value)
                {
                    return;
                }
                filter_ = value;
                RaisePropertyChanged(() => Filter);
            }
        }
        private void Init()
        {
            // 200 ms throttle: a value is passed on only after Filter has been quiet that long.
            // Typing "a" then "ab" 100 ms apart yields a single search for "ab".
            var filter_duration = new TimeSpan(0, 0, 0, 0, 200);
            Func<string, IObservable<List<Stranger>>> search = (filter) =>
            {
                // Observable.Return takes an already computed value, so the search runs at once on
                // whatever thread delivers the throttled filter. It works on a copy of the group
                // list.
                return Observable.Return(SearchPhoneBook(this.Strangers?.ToList(), filter));
            };
            // Turns this object's own PropertyChanged events into a stream of Filter values,
            // ignoring changes to other properties.
            var changed = Observable.FromEventPattern<PropertyChangedEventHandler, PropertyChangedEventArgs>(
                    handler => (s, e) => handler(s, e),
                    handler => PropertyChanged += handler,
                    handler => PropertyChanged -= handler)
                .Where(e => e.EventArgs.PropertyName == "Filter")
                .Select(e => (e.Sender as FriendAddFromPhoneVM).Filter)
                .Throttle(filter_duration);
            // ObserveOn captures the synchronization context current while the constructor runs,
            // so SearchResult is assigned on that thread and the view is notified there.
            changed.SelectMany(filter => search(filter))
            .ObserveOn(SynchronizationContext.Current)
            .Subscribe(r =>
            {
                var list = r == null ? SearchEmpty : r;
                SearchResult = list;
            });
        }

        /// <summary>
        /// Returns null when there are no groups or the filter is blank or whitespace; the pipeline
        /// then shows the empty list. Otherwise it skips any group keyed by the "Recent.Text"
        /// resource, flattens the rest, keeps contacts SearchHelper.IsMatch accepts, and sorts them
        /// by Name.
        /// </summary>
        private List<Stranger> SearchPhoneBook(List<AlphaKeyGroup<Stranger>> list, string filter) =>
                (list == null || list.Count() == 0) ? null :
                (string.IsNullOrWhiteSpace(filter) ? null : list.Where(g => g.Key != AppResources.Current["Recent.Text"]).SelectMany(g => g.ToList(), (g, fs) => new { g, fs }).Where(a => SearchHelper.IsMatch(a.fs,filter)).OrderBy(a => a.fs.Name).Select(a => a.fs))?.ToList();

        #region CMD

        /// <summary>
        /// Builds a new command on each read; it adds the contact as a phone-book friend under its
        /// own Name.
        /// </summary>
        public ICommand AddFreindCommand
        {
            get
            {
                return new DelegateCommand<Stranger>(
                    p =>
                    {
                        UsersProvider.InvokeAddFriend(p.Sid, FriendSource.SourceMobilebook, p.Name);
                    }
                    );
            }
        }

        public ICommand InviteFriendCommand
        {
            get
            {
                return new DelegateCommand<Stranger>(
                    p =>
                    {
                        InviteFriend(p);
                    }
                    );
            }
        }

        /// <summary>
        /// async void, so the caller can't await it. A blank invite text from the session service
        /// falls back to the resource text, and an exception from the compose call is shown as its
        /// message in a confirm box.
        /// </summary>
        private async void InviteFriend(Stranger p)
        {
            var sessionService = DataCenter.GetService<SessionService>();
            var inviteSmsContent = string.IsNullOrWhiteSpace(sessionService.DataSet.InviteSmsContent) ? AppResources.Current["FrienInviteSmsContent"] : sessionService.DataSet.InviteSmsContent;
            var message=new ChatMessage();
            message.Body = inviteSmsContent;
            message.Recipients.Add(p.PhoneNumber);
            try
            {
                await ChatMessageManager.ShowComposeSmsMessageAsync(message);
            }
            catch(Exception exc)
            {
                YxMessageBox.ShowConfirmBox(exc.Message, "", null);
            }
        }

        public ICommand StrangerCommand
        {
            get
            {
                return new DelegateCommand<Stranger>(p =>
                 {
                     // A stranger gets a request, a received request is accepted, and an unchecked contact or a non-user
                     // falls back to an SMS invite. Other states do nothing.
                     switch (p.UserState)
                     {
                         case UserState.kPrilalixStranger:
                             string name = p.Name;
                             if (p.UserState == UserState.kPrilalixStranger)
                             {
                                 // A stranger found in the address book is added with the
                                 // phone-book source. Its name comes from the address-book entry
                                 // for the linked mobile number, and p.Name is kept when that
                                 // lookup is blank.
                                 if (UsersHelper.IsInPhoneBook(p.Sid))
                                 {
                                     var phone = UsersHelper.GetMobileInAddressBook(p.Sid);
                                     var nameForPhoneBook = UsersHelper.GetNameForPhoneBook(phone);
                                     if (!string.IsNullOrWhiteSpace(nameForPhoneBook))
                                     {
                                         name = nameForPhoneBook;
                                     }
                                     UsersProvider.InvokeAddFriend(p.Sid, FriendSource.SourceMobilebook, name);
                                 }
                                 else
                                 {
                                     // Other strangers are added through the verify variant. The
                                     // source comes from the candidate provider's numeric type,
                                     // cast to FriendSource.
                                     var source = (FriendSource)CandidateProvider.GetCandidateSourceType(p.Sid);
                                     UsersProvider.InvokeAddFriendNewWithVerify(p.Sid, source, name);
                                 }
                             }
                             break;
                         case UserState.kRecieveVerification:
                             // Accepts the received request, passing true and the verify-recover
                             // source.
                             UsersProvider.InvokeAccept(p.Sid, true, FriendSource.SourceVerifyMeRecoverCause);
                             break;
                         case UserState.kUnDefined:
                         case UserState.kNotPrilalixUser:
                             InviteFriend(p);
                             break;
                         default:
                             break;
                     }
                 }

                 );
            }
        }

        public ICommand StrangerTappedCommand
        {
            get
            {
                return new DelegateCommand<Stranger>(p =>
                {
                    // Contacts who are not users have no account to show, so they open the contact by phone
                    // number. Every other state opens the user card by Sid.
                    if (p.UserState == UserState.kNotPrilalixUser)
                    {
                        NavigationUtil.Navigate(typeof(View.PhoneContacts), p.PhoneNumber);
                    }
                    else
                    {
                        NavigationUtil.Navigate(typeof(View.UserCard), p.Sid);
                    }
                }
                );
            }
        }

        #endregion

        #region Func

        /// <summary>
        /// Maps a contact's state to its group key. Friends go to Added, the six pending or
        /// stranger states to NotAdd, and every other state, undefined and non-user included, to
        /// InviteToPrilalix. Groups are later matched by this text, so the three resource strings
        /// must differ.
        /// </summary>
        static string GetKey(Stranger s)
        {
            var key = string.Empty;
            switch (s.UserState)
            {
                case UserState.kPrilalixFriend:
                    key = AppResources.Current["Added"];
                    break;
                case UserState.kInvokingAddUser:
                case UserState.kSendingVerification:
                case UserState.kPrilalixStranger:
                case UserState.kWaitingVerification:
                case UserState.kAcceptingVerification:
                case UserState.kRecieveVerification:
                    key = AppResources.Current["NotAdd"];
                    break;
                default:
                    key = AppResources.Current["InviteToPrilalix"];
                    break;
            }
            return key;
        }

        /// <summary>
        /// Returns a new list of three empty groups in the display order NotAdd, InviteToPrilalix,
        /// Added.
        /// </summary>
        static List<AlphaKeyGroup<Stranger>> CreateGroups()
        {
            List<AlphaKeyGroup<Stranger>> result;
                result = new List<AlphaKeyGroup<Stranger>>
               {
                   new AlphaKeyGroup<Stranger>(AppResources.Current["NotAdd"]),
                   new AlphaKeyGroup<Stranger>(AppResources.Current["InviteToPrilalix"]),
                   new AlphaKeyGroup<Stranger>(AppResources.Current["Added"]),
               };
            return result;
        }

        /// <summary>
        /// Returns null for a null or empty list, not empty groups. Otherwise it returns the three
        /// groups in the fixed order NotAdd, InviteToPrilalix, Added, and groups with no members
        /// stay empty.
        /// </summary>
        static List<AlphaKeyGroup<Stranger>> CreateGroups(IEnumerable<Stranger> list, bool sort)
        {
            if (list == null || list.Count() == 0)
            {
                return null;
            }
            // The fixed three-slot list is built first, so the output order does not depend on the
            // order in which GroupBy meets the keys.
            var result = CreateGroups();
            // With sort, contacts are ordered by Name before grouping; GroupBy keeps source order
            // inside each group, so members come out name-sorted. Without sort they keep the phone
            // book's order.
            var groups = sort ? list.Select(s => new { s, key = GetKey(s) }).OrderBy(a => a.s.Name).GroupBy(a => a.key, a => a.s).Select(g => new AlphaKeyGroup<Stranger>(g)) :
                list.Select(s => new { s, key = GetKey(s) }).GroupBy(a => a.key, a => a.s).Select(g => new AlphaKeyGroup<Stranger>(g));
            foreach (var g in groups)
            {
                // Each computed group replaces the empty slot with the same key text. A key with
                // no slot is dropped, and slots with no contacts stay empty.
                var index = result.FindIndex(c => c.Key == g.Key);
                if (index != -1)
                {
                    result[index] = g;
                }
            }
            return result;
        }

        #endregion

        /// <summary>
        /// The verification text box takes at most 20 characters.
        /// </summary>
        private void ShowVerify(string uid, FriendSource source)
        {
            var textBox = new CustomTextBox();
            textBox.MaxLength = 20;
            textBox.Style = Application.Current.Resources["CustomSearchTextBoxStyle"] as Style;
            var dialog = new CustomMessageBox()
            {
                Caption = AppResources.Current["SendFriendVerify"],
                Message = AppResources.Current["AddFriendTip"],
                Content = textBox
            };
            // Only the left button sends the request, using the typed text or the default request
            // tip when the box is blank. Any other dismissal sends nothing.
            dialog.Dismissed += (s1, e1) =>
            {
                switch (e1.Result)
                {
                    case CustomMessageBoxResult.LeftButton:
                        var verifyContent = AppResources.Current["FriendAddRequestDefualtTip"];
                        if (!string.IsNullOrWhiteSpace(textBox.Text))
                        {
                            verifyContent = textBox.Text;
                        }
                        UsersProvider.InvokeVerify(uid, verifyContent, source);
                        break;
                }
            };
            dialog.Show();
        }

        public void Search_TextChanged(object sender, TextChangedEventArgs e)
        {
        }
        #region 添加好友
        /// <summary>
        /// Success needs no action. Failures are handled on the main view's dispatcher because they
        /// open dialogs; RunAsync is not awaited, so this returns before the dialog shows.
        /// </summary>
        private void OnAddFriendWithVirifyCallback(object sender, AddFriendEventArgs e)
        {
            if (e.Error == (uint)(ResponseCode.Success))
            {
                return;
            }
            CoreApplication.MainView.CoreWindow.Dispatcher.RunAsync(Windows.UI.Core.CoreDispatcherPriority.Normal, () =>
            {
                // RequestForbidden on this path means verification is required, so the verify
                // dialog opens for the same user id. Other errors show a tip only when UsersHelper
                // yields non-blank text.
                if (e.Error == (uint)ResponseCode.RequestForbidden)
                {
                    ShowVerify(e.Idn, FriendSource.SourceVerifyMeRecoverCause);
                }
                else
                {
                    var tip = UsersHelper.AddFriendErrorTip((ResponseCode)e.Error);
                    if (!string.IsNullOrWhiteSpace(tip))
                    {
                        YxMessageBox.ShowConfirmBox(tip, "", null);
                    }
                }
            });
        }

        void OnAddFriendCallback(object sender, AddFriendEventArgs e)
        {
            if (e.Error == (uint)(ResponseCode.Success))
            {
                return;
            }
            CoreApplication.MainView.CoreWindow.Dispatcher.RunAsync(Windows.UI.Core.CoreDispatcherPriority.Normal, () =>
            {
                // Unlike the with-verify callback, this path logs every failure and treats
                // VerifyNeeded, not RequestForbidden, as the trigger for the verify dialog.
                LogHelper.LogApp("OnAddFriendCallback failed uid:{0},error: {1}", e.Idn, e.Error);
                if (e.Error == (uint)ResponseCode.VerifyNeeded)
                {
                    ShowVerify(e.Idn, FriendSource.SourceVerifyMeRecoverCause);
                    return;
                }
                var tip = UsersHelper.AddFriendErrorTip((ResponseCode)e.Error);
                if (!string.IsNullOrWhiteSpace(tip))
                {
                    YxMessageBox.ShowConfirmBox(tip, "", null);
                }
            });
        }

        void OnVerifyCallback(object sender, AddFriendEventArgs e)
        {
            // Only RequestForbidden and YxIdInvalid produce the generic verify error tip; any
            // other result, success included, is ignored.
            if (e.Error == (uint)(ResponseCode.RequestForbidden) || e.Error == (uint)(ResponseCode.YxIdInvalid))
            {
                CoreApplication.MainView.CoreWindow.Dispatcher.RunAsync(Windows.UI.Core.CoreDispatcherPriority.Normal, () =>
                {
                    var tip = AppResources.Current["VerifyErrorTip"];
                    YxMessageBox.ShowConfirmBox(tip, "", null);
                });
            }
        }
        #endregion
        /// <summary>
        /// Each call attaches the handlers again, so calling it twice without OnUnload runs every
        /// callback twice. Until OnUnload, the service's events also keep this view model
        /// reachable.
        /// </summary>
        public void OnLoad()
        {
            var user = DataCenter.GetService<UserService>();
            if (user == null)
            {
                return;
            }
            user.AddFriendWithVerifyHandler += OnAddFriendWithVirifyCallback;
            user.AddFriendHandler += OnAddFriendCallback;
            user.VerifyHandler += OnVerifyCallback;
        }

        /// <summary>
        /// Detaches the same three handlers; removing one that is not attached does nothing.
        /// </summary>
        public void OnUnload()
        {
            var user = DataCenter.GetService<UserService>();
            if (user == null)
            {
                return;
            }
            user.AddFriendWithVerifyHandler -= OnAddFriendWithVirifyCallback;
            user.AddFriendHandler -= OnAddFriendCallback;
            user.VerifyHandler -= OnVerifyCallback;
        }
    }
}
