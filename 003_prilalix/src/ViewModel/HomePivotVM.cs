/*
 * Backs the home page. The constructor takes each service's data set from DataCenter and builds
 * the five pivot items, each with its control. It also links SessionDataSet's changes to the
 * unread total NewMsgNotify, which is copied into the chats item's Msg. The chat list enters and
 * leaves multiple selection through ChangeToMultipleCommand and LeaveMultipleSelection, which set
 * the selection mode, IsLocked and AppBarStates together. Actions on chats, friends and calls are
 * passed to helper classes. The dial panel keeps CallNumber, and every change to it refilters the
 * phone book into PhoneBookSearchResult. OnBackKeyPress undoes these states one per press before
 * it lets the back key through.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using nbiz.provider;
using prilalix.Common;
using prilalix.Common.Controls;
using prilalix.Common.Utilities;
using prilalix.Data;
using prilalix.Resources;
using prilalix.Service;
using prilalix.Service.Helpers;
using prilalix.View;

namespace prilalix.ViewModel
{
    /// <summary>
    /// View model of the home page (MainPage): the pivot's features, each holding the control of
    /// one pivot item (chats, discover, contacts, me, calls), the services' data sets those
    /// controls bind to, the chat list's commands and its multiple selection, and the dial
    /// panel of the calls item.
    /// </summary>
    public class HomePivotVM : BaseViewModel
    {
        public HomePivotVM()
            : base(true)
        {
            // A data set is null when DataCenter returns no service of that type, because
            // GetDataSet then returns null without calling the selector. SearchPhoneBook and
            // SelectedSessions check for null before they use a data set.
            AuthDataSet = GetDataSet<AuthService, AuthDataSet>(s => s.DataSet);
            SessionDataSet = GetDataSet<SessionService, SessionDataSet>(s => s.DataSet);
            UsersDataSet = GetDataSet<UserService, UsersDataSet>(s => s.DataSet);
            CandidateDataSet = GetDataSet<CandidateService, CandidateDataSet>(s => s.DataSet);
            SettingDataSet = GetDataSet<SettingService, SettingDataSet>(s => s.DataSet);
            SnsDataSet = GetDataSet<SnsService, SnsDataSet>(s => s.DataSet);
            EmoticonDataSet = GetDataSet<StickerService, StickerDataSet>(s => s.StickerDataSet);
            VoipDataSet = GetDataSet<VoipService, VoipDataSet>(s => s.DataSet);

            // Each Feature gets its control instance here, once for each view model, so the pivot
            // items keep the same controls for as long as this view model lives.
            Features = new FeatureCollection
            {
                new Feature { FetureType = FeatureType.kSessionList, Title = AppResources.Current["Session.Text"], UserControl = new SessionList() },
                new Feature { FetureType = FeatureType.kLookFor, Title = AppResources.Current["LookFor.Text"], UserControl = new LookFor() },
                new Feature { FetureType = FeatureType.kAddressList, Title = AppResources.Current["AddressList.Text"], UserControl = new AddressList() },
                new Feature { FetureType = FeatureType.kMine, Title = AppResources.Current["Mine.Text"], UserControl = new Mine() },
                new Feature { FetureType = FeatureType.kVoip, Title = AppResources.Current["Voip.Text"], UserControl = new Voip() },
            };
            // The chats item's header shows the unread total as its Msg.
            PropertyChanged += (s, e) =>
            {
                // NewMsgNotify has no backing field, so raising its change is what updates the
                // header. The handler reads the getter again, and that recomputes the total
                // through SessionHelper at this moment.
                if (e.PropertyName == "NewMsgNotify")
                    Features[FeatureType.kSessionList].Msg = NewMsgNotify;
            };
            // A message arriving, a chat read or the list loaded changes the total.
            SessionDataSet.PropertyChanged += (s, e) =>
            {
                // Other SessionDataSet properties are ignored, so a change that does not touch
                // either of these two names leaves the header count as it was.
                if (e.PropertyName == "UnRead" || e.PropertyName == "SessionCollection")
                    RaisePropertyChanged("NewMsgNotify");
            };
        }

        /// <summary>
        /// The selector runs only when a service was found. For example, if no SnsService is
        /// registered, SnsDataSet stays null instead of the constructor throwing in the lambda.
        /// </summary>
        private static TSet GetDataSet<TService, TSet>(Func<TService, TSet> get)
            where TService : class, IService
            where TSet : class
        {
            TService service = DataCenter.GetService<TService>();
            return service == null ? null : get(service);
        }

        #region Pivot

        public FeatureCollection Features { get; private set; }

        private bool _isBackKeyPressEnable = true;
        /// <summary>
        /// While false, the back key is held on the home page.
        /// </summary>
        public bool IsBackKeyPressEnable
        {
            get { return _isBackKeyPressEnable; }
            set { SetProperty(ref _isBackKeyPressEnable, value); }
        }

        private bool _isLocked;
        /// <summary>
        /// Locks the pivot on its item, as while the chat list is in multiple selection.
        /// </summary>
        public bool IsLocked
        {
            get { return _isLocked; }
            set { SetProperty(ref _isLocked, value); }
        }

        /// <summary>
        /// The unread messages of all chats.
        /// </summary>
        public uint NewMsgNotify
        {
            // The total is computed on every read and never stored. Every edit to unread counts
            // therefore has to be followed by RaisePropertyChanged("NewMsgNotify"), as
            // MarkAsReadCommand, DeleteSessionCommand and OnNavigatedTo do.
            get { return SessionHelper.GetTotalUnread(); }
        }

        /// <summary>
        /// Starts at kSessionListInit, the same state that LeaveMultipleSelection restores.
        /// BarHeightConverter gives a height of 0 only for kInvisible and otherwise gives the
        /// height from its parameter.
        /// </summary>
        private AppBarState _appBarStates = AppBarState.kSessionListInit;
        public AppBarState AppBarStates
        {
            get { return _appBarStates; }
            set { SetProperty(ref _appBarStates, value); }
        }

        private string _tipsState = string.Empty;
        public string TipsState
        {
            get { return _tipsState; }
            set { SetProperty(ref _tipsState, value); }
        }

        private double _searchOpacity = 1.0;
        public double SearchOpacity
        {
            get { return _searchOpacity; }
            set { SetProperty(ref _searchOpacity, value); }
        }

        public override void OnNavigatedTo(Windows.UI.Xaml.Navigation.NavigationEventArgs e)
        {
            base.OnNavigatedTo(e);
            // Raised on every arrival, so the header shows counts that changed while another page
            // was in front.
            RaisePropertyChanged("NewMsgNotify");
            // Opened with true when the saved account signs in again by itself; a redirection
            // registered while the app was closed is followed once that sign-in succeeds.
            AutoLoginProcessor.HandleAutoLogin(e);
        }

        /// <summary>
        /// The back key first leaves the chat list's multiple selection, then closes an open dial
        /// panel; it is held while IsBackKeyPressEnable is false.
        /// </summary>
        public override void OnBackKeyPress(System.ComponentModel.CancelEventArgs e)
        {
            base.OnBackKeyPress(e);
            // Only one state is undone per press. For example, with multiple selection on and the
            // dial panel open, the first press leaves the selection, the second press closes the
            // panel, and the third press goes back unless IsBackKeyPressEnable is false.
            if (SessionListSelectionMode == ListViewSelectionMode.Multiple)
            {
                LeaveMultipleSelection();
                e.Cancel = true;
            }
            else if (DialPanelState == DialPanelVisualState.Open)
            {
                DialPanelState = DialPanelVisualState.Closed;
                e.Cancel = true;
            }
            else if (!IsBackKeyPressEnable)
            {
                e.Cancel = true;
            }
        }

        #endregion

        #region Data sets

        public AuthDataSet AuthDataSet { get; private set; }

        public SessionDataSet SessionDataSet { get; private set; }

        public UsersDataSet UsersDataSet { get; private set; }

        public CandidateDataSet CandidateDataSet { get; private set; }

        public SettingDataSet SettingDataSet { get; private set; }

        public SnsDataSet SnsDataSet { get; private set; }

        public StickerDataSet EmoticonDataSet { get; private set; }

        public VoipDataSet VoipDataSet { get; private set; }

        #endregion

        #region Chat list

        private ListViewSelectionMode _sessionListSelectionMode = ListViewSelectionMode.None;
        public ListViewSelectionMode SessionListSelectionMode
        {
            get { return _sessionListSelectionMode; }
            set { SetProperty(ref _sessionListSelectionMode, value); }
        }

        private bool _isSessionListAllSelected;
        public bool IsSessionListAllSelected
        {
            get { return _isSessionListAllSelected; }
            set { SetProperty(ref _isSessionListAllSelected, value); }
        }

        private IList<object> _sessionListSelectedItems = new List<object>();
        public IList<object> SessionListSelectedItems
        {
            get { return _sessionListSelectedItems; }
            set { SetProperty(ref _sessionListSelectedItems, value); }
        }

        private DataTemplate _sessionListHeaderTemplate;
        public DataTemplate SessionListHeaderTemplate
        {
            get { return _sessionListHeaderTemplate; }
            set { SetProperty(ref _sessionListHeaderTemplate, value); }
        }

        /// <summary>
        /// Resets everything ChangeToMultipleCommand set, and clears the select-all flag. It
        /// assigns a new list rather than clearing the old one, so the property holds a fresh
        /// reference afterwards.
        /// </summary>
        private void LeaveMultipleSelection()
        {
            SessionListSelectionMode = ListViewSelectionMode.None;
            IsSessionListAllSelected = false;
            SessionListSelectedItems = new List<object>();
            IsLocked = false;
            AppBarStates = AppBarState.kSessionListInit;
        }

        /// <summary>
        /// The select-all flag takes priority. While it is set, the whole SessionCollection is used
        /// whatever SessionListSelectedItems holds. Both branches return copies made by ToList, so
        /// the callers' loops never walk the live collection.
        /// </summary>
        private IEnumerable<Session> SelectedSessions()
        {
            if (IsSessionListAllSelected && SessionDataSet != null && SessionDataSet.SessionCollection != null)
            {
                return SessionDataSet.SessionCollection.ToList();
            }
            // Items that are not Session are dropped by OfType, and a null list gives an empty
            // result, so the callers' loops then do nothing.
            return (SessionListSelectedItems ?? new List<object>()).OfType<Session>().ToList();
        }

        /// <summary>
        /// Each read of this and the other command properties builds a new DelegateCommand. The
        /// commands keep no state of their own and work only through this view model's properties.
        /// </summary>
        public ICommand ChangeToMultipleCommand
        {
            get
            {
                return new DelegateCommand(() =>
                {
                    SessionListSelectionMode = ListViewSelectionMode.Multiple;
                    IsLocked = true;
                    AppBarStates = AppBarState.kSessionListSelectionEnabled;
                });
            }
        }

        public ICommand SelectAllCommand
        {
            get
            {
                return new DelegateCommand(() =>
                {
                    // Only the flag is toggled. The selected items list is left as it is, and
                    // SelectedSessions checks the flag before it looks at that list.
                    IsSessionListAllSelected = !IsSessionListAllSelected;
                });
            }
        }

        /// <summary>
        /// Clears the unread count of the selected chats, saves the list, then leaves multiple selection.
        /// </summary>
        public ICommand MarkAsReadCommand
        {
            get
            {
                return new DelegateCommand(() =>
                {
                    foreach (Session session in SelectedSessions())
                    {
                        session.UnRead = 0;
                    }
                    var task = SessionHelper.SaveSessions();
                    LeaveMultipleSelection();
                    // The unread counts of the chosen chats were changed directly, so the header
                    // total has to be recomputed.
                    RaisePropertyChanged("NewMsgNotify");
                });
            }
        }

        /// <summary>
        /// With a chat as parameter removes that chat; without one removes the selected chats and
        /// leaves multiple selection. The chats' messages are deleted too.
        /// </summary>
        public ICommand DeleteSessionCommand
        {
            get
            {
                return new DelegateCommand<object>(p =>
                {
                    // A parameter that is not a Session, such as null from a button without a
                    // parameter, falls through to the selected-chats branch.
                    var session = p as Session;
                    if (session != null)
                    {
                        SessionHelper.RemoveSession(session, true, true);
                    }
                    else
                    {
                        foreach (Session s in SelectedSessions())
                        {
                            SessionHelper.RemoveSession(s, true, true);
                        }
                        // Only the bulk branch leaves multiple selection. Deleting one chat by its
                        // parameter leaves the list's mode unchanged.
                        LeaveMultipleSelection();
                    }
                    RaisePropertyChanged("NewMsgNotify");
                });
            }
        }

        /// <summary>
        /// Pins the chat, or unpins it when it is pinned.
        /// </summary>
        public ICommand PlacedOnTopCommand
        {
            get
            {
                return new DelegateCommand<Session>(session =>
                {
                    if (session != null)
                    {
                        // The opposite of the current state is passed. A chat with PlacedOnTop
                        // true is sent false and unpinned, and an unpinned chat is sent true.
                        SessionHelper.PlaceOnTop(session, !session.PlacedOnTop);
                    }
                });
            }
        }

        /// <summary>
        /// Opens the chat, or the card page of a public account that is private; does nothing in
        /// multiple selection.
        /// </summary>
        public ICommand SessionItemClickCommand
        {
            get
            {
                return new DelegateCommand<object>(p =>
                {
                    // In multiple selection a tap only changes the selection, so no navigation
                    // happens. A null item is ignored as well.
                    if (p == null || SessionListSelectionMode == ListViewSelectionMode.Multiple)
                    {
                        return;
                    }
                    // HomePivotHelper chooses the parameter. A PaCardNavigationParam opens
                    // PublicAccountCard, and any other result is passed to SessionPage.
                    object param = HomePivotHelper.CreateSessionUriParam(p);
                    if (param is PaCardNavigationParam)
                        NavigationUtil.Navigate(typeof(PublicAccountCard), param);
                    else
                        NavigationUtil.Navigate(typeof(SessionPage), param);
                });
            }
        }

        /// <summary>
        /// Shows the beginner guide of the module named by the parameter.
        /// </summary>
        public ICommand BeginnerGuide
        {
            get
            {
                return new DelegateCommand<string>(module =>
                {
                    // The second lambda is the can-execute check, so the command is disabled for a
                    // null, empty or whitespace-only module name.
                    HomePivotHelper.BeginnerGuide(module);
                }, module => !string.IsNullOrWhiteSpace(module));
            }
        }

        /// <summary>
        /// Asks, then deletes the friend from the contacts.
        /// </summary>
        public ICommand DeleteFriendCommand
        {
            get
            {
                return new DelegateCommand<Friend>(friend =>
                {
                    if (friend == null)
                    {
                        return;
                    }
                    // The title argument is an empty string. The callback receives the user's
                    // answer, and nothing is sent unless the answer is true.
                    YxMessageBox.Show(AppResources.Current["DeleteFriendTip"], "", (bool confirm) =>
                    {
                        if (confirm)
                        {
                            // The friend is removed by sending the kDeleted flag for its uid
                            // through UsersProvider, not by changing any collection here.
                            UsersProvider.InvokeModifyFriendFlag(friend.Uid, (uint)FriendBasicFlag.kDeleted);
                        }
                    });
                });
            }
        }

        public ICommand NavigateToStarCoinSquareCommand
        {
            get
            {
                return new DelegateCommand(() => StarCoinHelper.GoStarCoinPage());
            }
        }

        #endregion

        #region Calls

        private DialPanelVisualState _dialPanelState = DialPanelVisualState.Closed;
        public DialPanelVisualState DialPanelState
        {
            get { return _dialPanelState; }
            set { SetProperty(ref _dialPanelState, value); }
        }

        private string _callNumber = string.Empty;
        /// <summary>
        /// The number typed on the dial panel; the phone book contacts whose number holds it
        /// become PhoneBookSearchResult.
        /// </summary>
        public string CallNumber
        {
            get { return _callNumber; }
            set
            {
                // A null value is stored as an empty string, so CallNumber is never null. The
                // search runs only when SetProperty returns true, so assigning the same text again
                // does not refilter.
                if (SetProperty(ref _callNumber, value ?? string.Empty))
                {
                    PhoneBookSearchResult = SearchPhoneBook(_callNumber);
                }
            }
        }

        private List<Stranger> _phoneBookSearchResult = new List<Stranger>();
        public List<Stranger> PhoneBookSearchResult
        {
            get { return _phoneBookSearchResult; }
            set { SetProperty(ref _phoneBookSearchResult, value); }
        }

        private List<Stranger> SearchPhoneBook(string number)
        {
            // An empty number gives an empty result rather than every contact. Clearing the dial
            // box therefore clears the suggestions.
            if (string.IsNullOrEmpty(number) || UsersDataSet == null || UsersDataSet.PhoneBookCollection == null)
            {
                return new List<Stranger>();
            }
            // A contact matches when its number contains the typed text anywhere. For example,
            // "138" matches both "13800001111" and "0213866", and contacts without a number are
            // skipped.
            return UsersDataSet.PhoneBookCollection
                .Where(s => s != null && !string.IsNullOrEmpty(s.PhoneNumber) && s.PhoneNumber.Contains(number))
                .ToList();
        }

        public string CallIntroduceUrl
        {
            get { return VoipHelper.AssembleYxCallIntroUrl(); }
        }

        /// <summary>
        /// Calls the number typed on the dial panel.
        /// </summary>
        public ICommand StartEcpMakeCallCommand
        {
            get
            {
                return new DelegateCommand(() =>
                {
                    // A number of only spaces is treated as no number, so nothing is dialled.
                    if (!string.IsNullOrWhiteSpace(CallNumber))
                    {
                        PrilalixCallHelper.StartEcpMakeCallWithCheckNumber(CallNumber, true);
                    }
                });
            }
        }

        /// <summary>
        /// Calls again the number or conference of a call record; without a record, calls the
        /// number typed on the dial panel.
        /// </summary>
        public ICommand StartYxCallCommand
        {
            get
            {
                return new DelegateCommand<object>(p =>
                {
                    var combined = p as CombinedCallRecord;
                    // A combined record contributes its inner CallRecord. Otherwise the parameter
                    // is used when it is a BaseCallRecord, and anything else falls back to the
                    // typed number.
                    var record = combined != null ? combined.CallRecord : p as BaseCallRecord;
                    if (record != null)
                    {
                        PrilalixCallHelper.StartYxCall(record);
                    }
                    else if (!string.IsNullOrWhiteSpace(CallNumber))
                    {
                        PrilalixCallHelper.StartEcpMakeCallWithCheckNumber(CallNumber, true);
                    }
                });
            }
        }

        public ICommand StartEcpMakeCallFromPhoneBookCommand
        {
            get
            {
                return new DelegateCommand<Stranger>(contact =>
                {
                    if (contact != null && !string.IsNullOrWhiteSpace(contact.PhoneNumber))
                    {
                        PrilalixCallHelper.StartEcpMakeCallWithCheckNumber(contact.PhoneNumber, true);
                    }
                });
            }
        }

        /// <summary>
        /// Starts a conference with the phone book contacts given as parameter.
        /// </summary>
        public ICommand StartEcpMakeConfFromPhoneBookCommand
        {
            get
            {
                return new DelegateCommand<System.Collections.IEnumerable>(contacts =>
                {
                    if (contacts == null)
                    {
                        return;
                    }
                    // Contacts that are not Stranger, or that have no number, are skipped. When
                    // none are left, no conference is started.
                    var numbers = contacts.OfType<Stranger>()
                        .Where(s => !string.IsNullOrWhiteSpace(s.PhoneNumber))
                        .Select(s => s.PhoneNumber)
                        .ToList();
                    if (numbers.Count > 0)
                    {
                        PrilalixCallHelper.StartEcpMakeConference(numbers);
                    }
                });
            }
        }

        /// <summary>
        /// Appends the dial key given as parameter to the number.
        /// </summary>
        public ICommand InputCallNumberCommand
        {
            get
            {
                return new DelegateCommand<string>(key =>
                {
                    if (!string.IsNullOrEmpty(key))
                    {
                        // For example, CallNumber "12" with key "3" becomes "123". Going through
                        // the setter refilters the phone book with the new text.
                        CallNumber = CallNumber + key;
                    }
                });
            }
        }

        public ICommand CallNumberBackSpaceCommand
        {
            get
            {
                return new DelegateCommand(() =>
                {
                    if (!string.IsNullOrEmpty(CallNumber))
                    {
                        // Drops the last character, so "123" becomes "12". Going from "1" to ""
                        // empties PhoneBookSearchResult, and an already empty number is left
                        // alone.
                        CallNumber = CallNumber.Substring(0, CallNumber.Length - 1);
                    }
                });
            }
        }

        public ICommand ToggleDialPanelCommand
        {
            get
            {
                return new DelegateCommand(() =>
                {
                    // Open becomes Closed, and any other state becomes Open.
                    DialPanelState = DialPanelState == DialPanelVisualState.Open ? DialPanelVisualState.Closed : DialPanelVisualState.Open;
                });
            }
        }

        /// <summary>
        /// A tap on the call records while the dial panel is open closes the panel.
        /// </summary>
        public ICommand CallRecordCoverTappedCommand
        {
            get
            {
                return new DelegateCommand(() =>
                {
                    DialPanelState = DialPanelVisualState.Closed;
                });
            }
        }

        public ICommand ViewCallRecordDetailCommand
        {
            get
            {
                return new DelegateCommand<CombinedCallRecord>(record =>
                {
                    if (record != null)
                    {
                        // The whole combined record is passed as the navigation parameter, and
                        // CallRecordDetail receives it as it is.
                        NavigationUtil.Navigate(typeof(CallRecordDetail), record);
                    }
                });
            }
        }

        public ICommand DeleteCallRecordCommand
        {
            get
            {
                return new DelegateCommand<CombinedCallRecord>(record =>
                {
                    if (record != null)
                    {
                        // The combined record is handed over as a whole, and a null parameter is
                        // ignored.
                        VoipHelper.DeleteCallRecords(record);
                    }
                });
            }
        }

        /// <summary>
        /// Opens the page given as parameter (the calls' introduction, CallIntroduceUrl), without
        /// one the beginner guide page of the calls.
        /// </summary>
        public ICommand YxCallNewbieGuideCommand
        {
            get
            {
                return new DelegateCommand<string>(url =>
                {
                    var param = new WebViewerNavigationParam()
                    {
                        ShowPageTitle = true,
                        TargetUrl = url ?? VoipHelper.AssembleYxCallBeginnerGuideUrl()
                    };
                    // A new WebViewerController is created for each navigation.
                    new WebViewerController().Navigate(param);
                });
            }
        }

        #endregion
    }
}
