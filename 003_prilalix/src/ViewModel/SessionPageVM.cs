/*
 * Drives the chat page for one session: it binds the current session held by SessionService, pages
 * message history into the list, and turns user input into text, SMS, voice, media, sticker, card
 * and location messages. OnNavigatedTo reads the navigation parameters, calls SetCurrentSession,
 * and only then loads history, attaches team, typing, media and collection handlers, and builds
 * the page UI; OnNavigatedFrom undoes most of this. SetCurrentSession derives WorkedSessionType,
 * which most checks compare against. SetInputType is the single place that turns an input mode
 * into ChatViewElementVisible flags and tracks whether a custom panel is open. Team mute, typing,
 * friend and public-account menu events return through callbacks and are marshalled onto the UI
 * dispatcher before bound properties change.
 */
namespace prilalix.ViewModel {
    using Windows.UI.Xaml;
    using Windows.UI.Xaml.Controls;
    using Windows.UI.Xaml.Controls.Primitives;
    using Windows.UI.Xaml.Input;
    using Windows.System;
    using Windows.UI.Xaml.Navigation;
    using Windows.Foundation.Collections;
    using System.Collections.Generic;
    using System.Collections.Specialized;
    using System.ComponentModel;
    using System.Globalization;
    using System.IO;
    using System.Linq;
    using System.Threading;
    using System.Threading.Tasks;
    using System.Windows.Input;
    using System;
    using Windows.Foundation;
    using Windows.Storage.Streams;
    using Windows.Storage;
    using Windows.Storage.FileProperties;
    using prilalix.Data;
    using prilalix.Common;
    using nbiz.provider;
    using prilalix.Common.Controls;
    using Json;
    using prilalix.Service;
    using Microsoft.Xaml.Interactivity;
    using Windows.Media.Playback;
    using Windows.Media.Core;
    using Windows.Media.Transcoding;
    using Windows.Storage.AccessCache ;
    using prilalix.View;
    using prilalix.Resources;
    using Windows.ApplicationModel.Core;
    using Windows.UI.Core;
    using prilalix.Common.Utilities;
    using Windows.Phone.UI.Input;
    using ZXing;
    using static prilalix.View.BeginnerGuidePrompt;
    using prilalix.Service.Helpers;
    using prilalix.Da;
    using prilalix.CustomTask;
    using Windows.ApplicationModel.Activation;
    using Windows.ApplicationModel.DataTransfer.ShareTarget;

    /// <summary>
    /// Represents SessionPage's VM
    /// </summary>
    public class SessionPageVM : BaseViewModel {
        #region Fields
        /// <summary>
        /// Backing value of WorkedSessionType. In the code shown it is assigned only at the end of
        /// SetCurrentSession, which may turn tuple and enterprise sessions into kSessionTypeDouble.
        /// It can therefore differ from _incomingSessionTypeFlag.
        /// </summary>
        private SessionType _workedSessionType;


        /// <summary>
        /// 当前会话类型，已经区分单聊
        /// </summary>
        public SessionType WorkedSessionType {
            get { return _workedSessionType; }
            set {
                _workedSessionType = value;
            }
        }

        /// <summary>
        /// A value of -1 means no saved mode. OnNavigatedFrom stores InputType here when the page
        /// is left by forward navigation while a custom panel is open. The next SetInputType call
        /// takes any value greater than zero in place of its own argument and resets the field to
        /// -1, so the panel reopens once on return.
        /// </summary>
        private int _savedSessionPageInputType = -1;

        /// <summary>
        /// The session type exactly as parsed from the "stype" navigation parameter, before
        /// SetCurrentSession maps it. SetupInputStyle reads it to choose SMS or voice input for
        /// mapped sessions. SendForwardedMessage sends pictures and cards with it.
        /// </summary>
        private SessionType _incomingSessionTypeFlag;

        /// <summary>
        /// Set while a history page is loading. The stretching command checks it so that a second
        /// pull does not start an overlapping LoadSessionMsg.
        /// </summary>
        private bool _msgLoading = false;

        /// <summary>
        /// Created lazily by LoadSessionMsg and shared by each load started while it exists. When a
        /// back press is not consumed by a panel, OnBackPressed cancels, disposes and nulls it, and
        /// the next load creates a fresh one.
        /// </summary>
        private CancellationTokenSource _loadMsgCT = null;

        /// <summary>
        /// The item passed under the "forward" navigation key. A ForwardedMessage is sent after the
        /// user confirms; a SessionMsgData is retweeted without a prompt. CheckRelayedMessage reads
        /// it after the first history load.
        /// </summary>
        private object _forwardedMessage = null;

        /// <summary>
        /// Timer that re-runs the team mute check every hour while the user is muted as a team
        /// member. It is created by StartCheckMemberMutedStateTimer and stopped when the member
        /// mute ends or the page is left.
        /// </summary>
        private DispatcherTimer _checkTeamUserSendMsgStateTimer;

        /// <summary>
        /// Holds a 30-second timer only while _typingStatus is TTTyping. UpdateTypingStatus
        /// replaces it, and its tick only stops and clears it.
        /// </summary>
        private DispatcherTimer _typingCheckTimer;

        /// <summary>
        /// The last status accepted by UpdateTypingStatus. An update with the same value returns
        /// early and leaves the timer as it is.
        /// </summary>
        private TypingStatus _typingStatus = TypingStatus.TTCanceled;

        /// <summary>
        /// Whether the public-account menu button shows at the left of the input bar. Every
        /// SetInputType call stores its second argument here and adds kLeftPAMenu when it is true.
        /// Most callers pass this field back in, so the choice persists across mode changes.
        /// </summary>
        private bool _leftPAMenuExist;

        /// <summary>
        /// True while ChatViewElementVisible contains the audio, emoji or media panel flag, and
        /// kept in sync by SetInputType. It decides whether focusing the input box waits 500 ms
        /// first, and whether losing focus folds the input style back.
        /// </summary>
        private bool _customInputPanelShow;

        private DelegateCommand _emojiBtnCommand;
        #endregion
        #region Constructor
        /// <summary>
        /// Captures the session and setting data sets from their DataCenter services once.
        /// SetCurrentSession later copies fresh session state into SessionDataSet when the service
        /// holds a different object.
        /// </summary>
        public SessionPageVM() : base(true) {

            SessionService session = DataCenter.GetService<SessionService>();
            SessionDataSet = session.DataSet;

            SettingService setting = DataCenter.GetService<SettingService>();
            SettingDataSet = setting.DataSet;
        }
        #endregion
        #region Properties
        /// <summary>
        /// represents session'data
        /// </summary>
        public SessionDataSet SessionDataSet {
            get;
            set;
        }

        public SettingDataSet SettingDataSet {
            get;
            private set;
        }

        /// <summary>
        /// represents messages'data
        ///  /// </summary>
        public SessionMsgDataCollection MsgCollection {
            get;
            set;
        }

        /// <summary>
        /// Returns null and logs an error when there is no data set or no current session. Commands
        /// that run before OnNavigatedTo, or after OnNavigatedFrom has cleared the session,
        /// therefore receive a null id.
        /// </summary>
        public string SessionId {
            get {
                if (!CheckCurrentSessionValid()) {
                    prilalix.Service.Helpers.LogHelper.LogErr("Get SessionId Error!");
                    return null;
                }

                return SessionDataSet.CurrentSession.Sid;
            }
        }

        public string SessionPhone {
            get;
            private set;
        }

        /// <summary>
        /// Raised to ask the view to give the input box programmatic focus. Both SetInputBoxFocused
        /// overloads and the header hold command raise it.
        /// </summary>
        public event EventHandler<TextBoxFocusStateArgs> InputBoxFocusStateHandler;

        /// <summary>
        /// Raised to ask the view to scroll the message list. It is sent with kBottom to go to the
        /// end, with kAny together with the number of rows just added, and with kSense for new
        /// messages from others.
        /// </summary>
        public event EventHandler<MsgListViewScrollArgs> MsgListViewScrollHandler;
        #endregion
        #region Methods

        /// <summary>
        /// Points the shared SessionService at the session, mirrors its data into SessionDataSet,
        /// fills SessionPhone and decides WorkedSessionType. For a one-to-one session opened
        /// without a phone number, the number is read from the user's kCommonTelephone property.
        /// </summary>
        public void SetCurrentSession(string id, SessionType type, string phone) {

            SessionService session = DataCenter.GetService<SessionService>();
            if (session == null || session.DataSet == null) {
                LogHelper.LogErr("SetCurrentSession Error!");
                return;
            }

            session.SetCurrentSessionNull();// reset the temp binding sessionID and trpe in service to ensure the data was binded correctly
            session.SetCurrentSession(id, type);

            // The four members are copied only when the view model's data set is a different
            // object from the service's. When both are the same object, the service call has
            // already updated it.
            if (!Object.ReferenceEquals(SessionDataSet, session.DataSet)) {
                SessionDataSet.SessionMsgDatas = session.DataSet.SessionMsgDatas;
                SessionDataSet.CurrentSession = session.DataSet.CurrentSession;
                SessionDataSet.SessionCollection = session.DataSet.SessionCollection;
                SessionDataSet.CurrentSessionUsers = session.DataSet.CurrentSessionUsers;
            }

            if (string.IsNullOrEmpty(phone) && CheckCurrentSessionNormalDouble()) {
                Property p = UsersProvider.GetUserInfo(id);
                string tempPhone = p.get_string((uint)PropertyKey.kCommonTelephone);
                phone = tempPhone;
            }

            this.SessionPhone = phone;

            // Tuple and enterprise one-to-one sessions are handled as ordinary one-to-one chats
            // when the peer is a Friend or a Stranger that is a Prilalix user. Every other case keeps
            // the incoming type.
            if(type == SessionType.kSessionTypeTuple || type == SessionType.kSessionTypeEnterpriseDouble) {
                if(SessionDataSet.CurrentSession.Object is Friend) {
                    WorkedSessionType = SessionType.kSessionTypeDouble;
                } else if(SessionDataSet.CurrentSession.Object is Stranger && UsersHelper.IsPrilalixUser(SessionDataSet.CurrentSession.Object as Stranger)) {
                    WorkedSessionType = SessionType.kSessionTypeDouble;
                } else {
                    WorkedSessionType = type;
                }
            } else {
                WorkedSessionType = type;
            }
        }

        public void OnLoad() {

        }
       

        /// <summary>
        /// Detaches the team and typing handlers only. The message-collection and media-player
        /// handlers are detached in OnNavigatedFrom.
        /// </summary>
        public void Unload() {
            UninitHandlers();
        }

        /// <summary>
        /// Loads a page of history on the UI dispatcher after a 500 ms pause. With first set, it
        /// clears the loaded messages, loads the newest page, scrolls to the bottom and, 500 ms
        /// later, handles any forwarded item. Otherwise it loads the next older page. Nothing is
        /// loaded once the service reports NoHistroyAnymore, but the loading panel is hidden either
        /// way.
        /// </summary>
        private void LoadSessionMsg(bool first) {
            if (_loadMsgCT == null) {
                _loadMsgCT = new CancellationTokenSource();

            }
            var loadTask = CoreApplication.MainView.CoreWindow.Dispatcher.RunAsync(CoreDispatcherPriority.Normal,
                async () => {
                    await Task.Delay(500);
                    SessionService sservice = DataCenter.GetService<SessionService>();
                    if (sservice != null && !sservice.NoHistroyAnymore) {
                        ShowLoadingMsgPanel = true;
                        _msgLoading = true;
                        if (first) {
                            // clear before load
                            sservice.UnloadSessionMsg();
                        }

                        int count = sservice.LoadSessionMsg(first);
                        _msgLoading = false;
                        if (first) {
                            if (MsgListViewScrollHandler != null) {
                                MsgListViewScrollHandler(this, new MsgListViewScrollArgs(ScrollPosTypeEnum.kBottom, 0));
                            }

                            await Task.Delay(500);

                            CheckRelayedMessage();
                        } else {
                            // Example: a pull that brings in 20 older messages gives a count of
                            // 20, and the view receives kAny with 20. A count of 0 sends no scroll
                            // request.
                            if (count > 0) {
                                if (MsgListViewScrollHandler != null) {
                                    MsgListViewScrollHandler(this, new MsgListViewScrollArgs(ScrollPosTypeEnum.kAny, count));
                                }
                            }
                        }
                    }
                    ShowLoadingMsgPanel = false;
                }).AsTask(_loadMsgCT.Token);
        }

        /// <summary>
        /// Handles the item that arrived with navigation, once the first page of history has
        /// loaded.
        /// </summary>
        private async void CheckRelayedMessage() {
            if (_forwardedMessage != null) {
                if (_forwardedMessage is ForwardedMessage) {
                    ForwardedMessage data = (_forwardedMessage as ForwardedMessage);
                    if (data != null) {
                        if (data.MessageType != SessionMsgType.kSessionMsgTypeWebSite) {
                            // Sends only when the dialog returns true, and clears
                            // _forwardedMessage in both cases so that a later load does not ask
                            // again.
                            Action<bool> sureConfirmed = (ret) => {
                                if (ret) {
                                    SendForwardedMessage();
                                }

                                _forwardedMessage = null;
                            };

                            string title = AppResources.Current["ConfirmRelayMessageTo"];
                            string content = "";

                            YxMessageBox.Show(title, content, sureConfirmed);
                        } else {
                            // Web-site items are not sent. After a 500 ms pause the emoji panel
                            // opens and the item is dropped.
                            await Task.Delay(500);
                            SetInputType(SessionPageInputType.InputTypeEmot, _leftPAMenuExist);
                            _forwardedMessage = null;
                        }
                    }
                } else if (_forwardedMessage is prilalix.Data.SessionMsgData) {
                   // A SessionMsgData item is retweeted into this session at once, with no prompt,
                   // using WorkedSessionType.
                   SessionMsgData data = _forwardedMessage as SessionMsgData;

                        SessionService sService = DataCenter.GetService<SessionService>();
                        sService.RetweetSessionMsg(data, SessionId, WorkedSessionType);
                }
            }
        }

        /// <summary>
        /// Sends the pending ForwardedMessage according to its type. A picture is sent from its
        /// Tuple content, using Item1 as the path and passing Item2 as the last argument. A card is
        /// sent from its UserCardMsgInfo. Text is retweeted from the wrapped SessionMsgData.
        /// Pictures and cards use the raw incoming type, text uses WorkedSessionType, and any other
        /// type sends nothing.
        /// </summary>
        private void SendForwardedMessage() {
            ForwardedMessage data = _forwardedMessage as ForwardedMessage;
            SessionService sessionService = DataCenter.GetService<SessionService>();

            if (data.MessageType == (SessionMsgType)MsgLogContentType.kSessionMsgTypePicture) {
                Tuple<string, string> tuple = data.MessageContent as Tuple<string, string>;
                // The file name is the last segment of the path in Item1; a path ending in
                // "a.jpg", for example, gives "a.jpg".
                sessionService.SendImageMsg(System.IO.Path.GetFileName(tuple.Item1), tuple.Item1, SessionId, _incomingSessionTypeFlag, true, 0, "", false, true, tuple.Item2);

            } else if (data.MessageType == SessionMsgType.kSessionMsgTypeContactCard) {
                UserCardMsgInfo info = data.MessageContent as UserCardMsgInfo;
                sessionService.SendCardMsg(info,SessionId, _incomingSessionTypeFlag, true);

            } else if (data.MessageType == SessionMsgType.kSessionMsgTypeText) {
                SessionMsgData msg = data.MessageContent as SessionMsgData;
                SessionService service = DataCenter.GetService<SessionService>();
                service.RetweetSessionMsg(msg, SessionId, WorkedSessionType);
            }
        }

        /// <summary>
        /// UninitHandlers runs first, so calling this twice does not attach the team handlers
        /// twice.
        /// </summary>
        public void InitHandlers() {
            UninitHandlers();

            TeamService ts = DataCenter.GetService<TeamService>();
            ts.TeamCommandHandler += this.TeamCommandHandler;
            ts.TeamMutingStateChangedHandler += OnTeamMutingStateChanged;
            ts.MemberMutingStateChangedHandler += OnMemberMutingStateChanged;
            ts.TeamAdminChangedHandler += OnTeamAdminChanged;

            // The typing callback is registered only when WorkedSessionType is kSessionTypeDouble.
            // Other types keep the null callback left by UninitHandlers.
            if(CheckCurrentSessionType(SessionType.kSessionTypeDouble)) {
                SessionProvider.SetTypingCallBack(this.TypingHandler);
            }
        }

       

        /// <summary>
        /// For ordinary C# events, removing a handler that is not attached has no effect, so this
        /// can run before any InitHandlers call. The typing callback is set to null in every case.
        /// </summary>
        private void UninitHandlers() {
            var ts = DataCenter.GetService<TeamService>();
            ts.TeamCommandHandler -= this.TeamCommandHandler;
            ts.TeamMutingStateChangedHandler -= OnTeamMutingStateChanged;
            ts.MemberMutingStateChangedHandler -= OnMemberMutingStateChanged;
            ts.TeamAdminChangedHandler -= OnTeamAdminChanged;                

            SessionProvider.SetTypingCallBack(null);
        }

        /// <summary>
        /// The work runs on the UI dispatcher because it changes bound properties. Commands for
        /// another team, or for a session that is not a team, are ignored. A notice change
        /// refreshes the billboard. Removal of a member list that contains the current user shows
        /// the disabled-input panel and turns off hit testing on the function panels.
        /// </summary>
        private void TeamCommandHandler(object sender, TeamCommadEventArgs e) {
            var disp = CoreApplication.MainView.CoreWindow.Dispatcher;
            disp.RunAsync(CoreDispatcherPriority.Normal, delegate() {

                if(CheckCurrentSession(e.Tid, SessionType.kSessionTypeTeam)) {
                    if(e.TeamCommand == TeamCommand.kTeamCommandChangeNotice) {
                        SetupBillboard();
                    } else if(e.TeamCommand == TeamCommand.kTeamCommandRemoveMember) {
                        if(e.Uids!=null && e.Uids.Contains(PrilalixCoreProvider.GetUid())) {
                            DisableInputPanelVisibility = Visibility.Visible;
                            SessionPageFunctionPanelsHitTestVisible = false;
                        }
                        
                    }
                }

            });
        }

        /// <summary>
        /// Shows the typing footer while the peer whose uid matches the current session id is
        /// typing text or voice. kTypingTypeNoText returns the footer to Default.
        /// </summary>
        private void TypingHandler(TypingParam param) {
            var disp = CoreApplication.MainView.CoreWindow.Dispatcher;
            disp.RunAsync(CoreDispatcherPriority.Normal, delegate() {

                if(CheckCurrentSessionId(param.uid_)) {
                    MsgListFooterType = param.type_ == TypingType.kTypingTypeNoText ? MsgListFooterTypeEnum.Default : MsgListFooterTypeEnum.Typing;
                }

            });
        }

        /// <summary>
        /// True only when a current session exists, its Sid is not empty, and the Sid equals
        /// sessionID under an ordinal, case-insensitive comparison. For example, "AbC" matches
        /// "abc".
        /// </summary>
        private bool CheckCurrentSessionId(string sessionID) {
            if(SessionDataSet == null || SessionDataSet.CurrentSession == null) {
                return false;
            }

            if(string.IsNullOrEmpty(SessionDataSet.CurrentSession.Sid)) {
                return false;
            }

            if(string.Compare(SessionDataSet.CurrentSession.Sid, sessionID, StringComparison.OrdinalIgnoreCase) != 0) {
                return false;
            }

            return true;
        }

        private bool CheckCurrentSessionValid() {
            if(SessionDataSet == null || SessionDataSet.CurrentSession == null) {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Compares against the mapped WorkedSessionType, not the current session's own
        /// SessionType. A tuple session whose peer is a Friend therefore counts as
        /// kSessionTypeDouble here.
        /// </summary>
        private bool CheckCurrentSessionType(SessionType type) {
            if(SessionDataSet == null || SessionDataSet.CurrentSession == null) {
                return false;
            }

            if(WorkedSessionType == type) {
                return true;                
            } else {
                return false;
            }
        }

        /// <summary>
        /// Requires both the mapped type and the id to match. The id is compared ordinally and
        /// ignoring case, as in CheckCurrentSessionId.
        /// </summary>
        private bool CheckCurrentSession(string sessionId, SessionType type) {
            if (SessionDataSet == null || SessionDataSet.CurrentSession == null) {
                return false;
            }

            if (WorkedSessionType == type && string.Compare(sessionId, SessionDataSet.CurrentSession.Sid, StringComparison.OrdinalIgnoreCase) == 0) {
                return true;                
            } else {
                return false;
            }           
        }

        /// <summary>
        /// A one-to-one session by WorkedSessionType that is not the file-transfer account. Typing
        /// notices, the phone lookup, the blacklist prompt and the friend tip all depend on this
        /// check.
        /// </summary>
        private bool CheckCurrentSessionNormalDouble() {
            if(!CheckCurrentSessionType(SessionType.kSessionTypeDouble)) {
                return false;
            }

            if(CheckCurrentSessionId(Data.Constant.kFileTransAccount)) {
                return false;
            }

            return true;
        }

        private bool IsFileTransfer() {
            return CheckCurrentSession(Data.Constant.kFileTransAccount, SessionType.kSessionTypeDouble);
        }

        /// <summary>
        /// Applies only to the three one-to-one style types. Any other type returns false before
        /// the Stranger check is reached.
        /// </summary>
        private bool IsPrilalixUser() {
            if(!CheckCurrentSessionType(SessionType.kSessionTypeEnterpriseDouble) &&
                !CheckCurrentSessionType(SessionType.kSessionTypeTuple) &&
                    !CheckCurrentSessionType(SessionType.kSessionTypeDouble)) {
                return false;
            }

            // Any peer object that is not a Stranger counts as a Prilalix user. A Stranger counts
            // only if UsersHelper says so.
            return (!(SessionDataSet.CurrentSession.Object is Stranger)) ||  UsersHelper.IsPrilalixUser(SessionDataSet.CurrentSession.Object as Stranger);
        }

        /// <summary>
        /// Decides whether the double-tap recording tip may show. The setting must be on, and the
        /// session must be either a one-to-one with a friend or a team. The double-tap command
        /// itself also checks team membership.
        /// </summary>
        private bool IsSupportDoubleTapAudio() {
            if(!CheckCurrentSessionValid()) {
                return false;
            }

            if(!SettingHelper.IsDoubleTapRecordVoice()) {
                return false;
            }

            if((WorkedSessionType == SessionType.kSessionTypeDouble && UsersHelper.IsFriend(SessionDataSet.CurrentSession.Sid))
                || WorkedSessionType == SessionType.kSessionTypeTeam) {
                return true;
            } else {
                return false;
            }
        }

        public override void OnNavigatedTo(NavigationEventArgs e) {
            base.OnNavigatedTo(e);

            object phone_number = null;
            object stypeFlag = null;
            object id_iud = null;

            // The parameter must be a ParameterDictionary. A missing key leaves its local value
            // null. "forward" writes straight into _forwardedMessage, which replaces any earlier
            // item.
            ParameterDictionary parameters = (ParameterDictionary)e.Parameter;
            parameters.TryGetValue("phonenumber", out phone_number);
            parameters.TryGetValue("stype", out stypeFlag);
            parameters.TryGetValue("id", out id_iud);

            parameters.TryGetValue("forward", out _forwardedMessage);
            
            try {
                // unreg playing msg data
                MediaPlayer player = BackgroundMediaPlayer.Current;
                player.CurrentStateChanged -= MediaPlayer_CurrentStateChanged;

                player.CurrentStateChanged += MediaPlayer_CurrentStateChanged;
            } catch (Exception ex) {
                LogHelper.LogApp("BackgroundMediaPlayer :{0}", ex.Message);
            }

            // Enum.Parse accepts either the member name or its number, ignoring case, so the
            // caller may pass the enum value or its text.
            _incomingSessionTypeFlag = (SessionType)System.Enum.Parse(typeof(SessionType), stypeFlag.ToString(), true);
            SetCurrentSession((string)id_iud, _incomingSessionTypeFlag, (string)phone_number);

            // send receipt

            SessionService service = DataCenter.GetService<SessionService>();

            // Back navigation sends a receipt and keeps the messages already loaded, hiding the
            // loading panel instead of reloading. Any other mode reloads the newest page.
            if(service != null && e.NavigationMode == NavigationMode.Back) {
                service.SendReceipt();
            }

            if (e.NavigationMode != NavigationMode.Back) {
                LoadSessionMsg(true);
            } else {
                ShowLoadingMsgPanel = false;
            }

            // Subscribed here and removed in OnNavigatedFrom, so new messages drive scrolling only
            // while the page is shown.
            if(service.DataSet.SessionMsgDatas != null) {
                service.DataSet.SessionMsgDatas.CollectionChanged += SessionMsgDatas_CollectionChanged;
            }

            ClearSessionPageBackstack();

            // Only team sessions run the mute check. Every other type clears the disabled panel
            // and the input text.
            if(_incomingSessionTypeFlag == SessionType.kSessionTypeTeam) {
                CheckTeamDisableSendMsgState(id_iud.ToString());
            } else {
                SetTeamSessioInputStateOnTeamMute(false);
            }

            if (_incomingSessionTypeFlag == SessionType.kSessionTypeSubscribe) {
                EventStatistics.ReportEvent(InteractionEvent.PublicAccount.BrowseSessionMessage, null);
            }

            // These calls come after SetCurrentSession because they read WorkedSessionType and the
            // current session.
            InitHandlers();
            InitPageUI();
            CheckFunctionPanelHitTestVisible();

            CehckAndSetPublicAccountMenuInfo(_incomingSessionTypeFlag, SessionId);
        }

        /// <summary>
        /// For any session that is not a public account, removes every back-stack entry except the
        /// oldest. With four entries, indexes 3, 2 and 1 are removed and index 0 remains. With one
        /// entry or none, nothing is removed.
        /// </summary>
        private void ClearSessionPageBackstack() {
            Frame frame = Window.Current.Content as Frame;
            if (_incomingSessionTypeFlag != SessionType.kSessionTypeSubscribe) {
                for (int i = frame.BackStack.Count; i > 1; i--) {
                    frame.BackStack.RemoveAt(i - 1);
                }
            }
        }

        private Visibility _disabledInputPanelVisibility = Visibility.Collapsed;
        public Visibility DisableInputPanelVisibility {
            get {
                return _disabledInputPanelVisibility;
            }

            set {
                SetProperty<Visibility>(ref this._disabledInputPanelVisibility, value);
            }
        }

        /// <summary>
        /// A team-wide mute blocks input only for users who are not team admins. Otherwise the
        /// member's own mute deadline decides, and a remaining mute also starts the hourly
        /// re-check.
        /// </summary>
        private void CheckTeamDisableSendMsgState(string tid) {
            string uid = PrilalixCoreProvider.GetUid();

            if(TeamProvider.IsTeamMuted(tid) && ((!TeamHelper.IsTeamAdmin(uid, tid)))) {
                SetTeamSessioInputStateOnTeamMute(true);
            } else {
                int mutedSecs = GetTeamMemberMutedSeconds(tid);
                SetTeamSessionInputStateOnMemberMute(mutedSecs);
            }
        }

        /// <summary>
        /// Any existing timer is stopped and dropped first, so only one re-check timer runs at a
        /// time.
        /// </summary>
        private void StartCheckMemberMutedStateTimer() {
            if(_checkTeamUserSendMsgStateTimer != null) {
                _checkTeamUserSendMsgStateTimer.Stop();
                _checkTeamUserSendMsgStateTimer = null;
            }

            _checkTeamUserSendMsgStateTimer = new DispatcherTimer();
            _checkTeamUserSendMsgStateTimer.Interval = TimeSpan.FromHours(1);
            _checkTeamUserSendMsgStateTimer.Tick += _checkTeamUserSendMsgStateTimer_Tick;
            _checkTeamUserSendMsgStateTimer.Start();
        }

        

        void _checkTeamUserSendMsgStateTimer_Tick(object sender, object e) {
            CheckTeamDisableSendMsgState(SessionDataSet.CurrentSession.Sid);
        }

        /// <summary>
        /// Converts the member mute deadline with Utils.ToDateTime and compares it with local
        /// DateTime.Now. A deadline still ahead also shows the disabled panel and returns the whole
        /// seconds left; 90.7 seconds, for example, gives 90. A deadline that has passed returns 0
        /// and leaves the panel as it is.
        /// </summary>
        private int GetTeamMemberMutedSeconds(string tid) {
            string uid = PrilalixCoreProvider.GetUid();
            uint deadLine = TeamProvider.GetTeamMemberMuteDeadline(tid, uid);
            DateTime timestamp = prilalix.Common.Utilities.Utils.ToDateTime(deadLine);
            DateTime now = DateTime.Now;
            if(now < timestamp) {
                DisableInputPanelVisibility = Visibility.Visible;
                return (int)(timestamp - now).TotalSeconds;
            } else {
                return 0;
            }
        }

        /// <summary>
        /// The muted state shows the disabled panel with the team-muted tip in the input text.
        /// Unmuting hides the panel and empties the text.
        /// </summary>
        private void SetTeamSessioInputStateOnTeamMute(bool muted) {
            if(muted) {
                DisableInputPanelVisibility = Visibility.Visible;
                InputBoxText = prilalix.Resources.AppResources.Current["TeamMutedSessionTip"];
            } else { 
                DisableInputPanelVisibility = Visibility.Collapsed;
                InputBoxText = string.Empty;
            }
        }

        /// <summary>
        /// Rounds the remaining time to the nearest hour, with a minimum of one. For example, 5400
        /// seconds gives 1.5 + 0.5, which truncates to 2, and 1000 seconds gives about 0.78, which
        /// truncates to 0 and is raised to 1. Zero or negative seconds hide the panel, clear the
        /// text and stop the re-check timer.
        /// </summary>
        private void SetTeamSessionInputStateOnMemberMute(int mutedSecs) {
            if(mutedSecs > 0) {
                DisableInputPanelVisibility = Visibility.Visible;
                string fmt = AppResources.Current["RemainingMutingTimeFormat"];
                int hours = (int)(mutedSecs / 3600.0 + 0.5);
                hours = hours == 0 ? 1 : hours;
                InputBoxText = string.Format(fmt, hours);

                StartCheckMemberMutedStateTimer();
            } else {
                DisableInputPanelVisibility = Visibility.Collapsed;
                InputBoxText = string.Empty;
                if(_checkTeamUserSendMsgStateTimer != null) {
                    _checkTeamUserSendMsgStateTimer.Stop();
                    _checkTeamUserSendMsgStateTimer = null;
                }
            }
        }

        /// <summary>
        /// The team id is checked before dispatching, so events for other teams never reach the UI
        /// thread. Admins are never treated as muted. When the team mute does not apply, the member
        /// deadline is read again in case an individual mute remains.
        /// </summary>
        private void OnTeamMutingStateChanged(object sender, TeamMutedEventArgs e) {
            if(e.Tid != SessionId) {
                return;
            }

            CoreApplication.MainView.CoreWindow.Dispatcher.RunAsync(CoreDispatcherPriority.Normal, () => {
                
                bool muted = e.IsMute && !TeamHelper.IsTeamAdmin(PrilalixCoreProvider.GetUid(), e.Tid);
                SetTeamSessioInputStateOnTeamMute(muted);

                if(!muted) {
                    int mutedSecs = GetTeamMemberMutedSeconds(e.Tid);
                    SetTeamSessionInputStateOnMemberMute(mutedSecs);
                }
                    
            });
        }

        /// <summary>
        /// Only events that target the current user in the current team are handled. The event's
        /// MuteSeconds is used directly instead of reading the deadline.
        /// </summary>
        private void OnMemberMutingStateChanged(object sender, SetMemberMutedEventArgs e) {
            string uid = PrilalixCoreProvider.GetUid();
            if(e.TargetID != uid || e.Tid != SessionId) {
                return;
            }

            CoreApplication.MainView.CoreWindow.Dispatcher.RunAsync(CoreDispatcherPriority.Normal, () => {
                bool muted = TeamProvider.IsTeamMuted(e.Tid) && !TeamHelper.IsTeamAdmin(PrilalixCoreProvider.GetUid(), e.Tid);
                SetTeamSessioInputStateOnTeamMute(muted);
                if(!muted) {
                    SetTeamSessionInputStateOnMemberMute((int)e.MuteSeconds);
                }
                
            });
        }

        /// <summary>
        /// Admin changes can lift or impose the team mute for this user, so a result code of 200
        /// re-runs the full mute check. Any other result is ignored.
        /// </summary>
        private void OnTeamAdminChanged(object sender, TeamAdminChangedEventArgs e) {
            if(e.Tid != SessionId) {
                return;
            }

            CoreApplication.MainView.CoreWindow.Dispatcher.RunAsync(CoreDispatcherPriority.Normal, () => {
                if(e.Error == 200) {
                    CheckTeamDisableSendMsgState(e.Tid);
                }

            });
        }

        /// <summary>
        /// Only Add actions are handled, only the first new item is inspected, and nothing happens
        /// while the service is loading history or when no view listens to the scroll event. Your
        /// own message scrolls to the bottom. A message from someone else clears the typing footer
        /// and sends kSense. Any new message also clears the SMS tip footer.
        /// </summary>
        private void SessionMsgDatas_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e) {
            if(e.Action == NotifyCollectionChangedAction.Add) {

                if (MsgListViewScrollHandler != null) {
                    SessionService service = DataCenter.GetService<SessionService>();
                    if(!service.LoadingMsg) {
                        SessionMsgData newItem = e.NewItems[0] as SessionMsgData;
                        if(newItem.IsMyMsg) {
                            MsgListViewScrollHandler(this, new MsgListViewScrollArgs(ScrollPosTypeEnum.kBottom, 0));
                        } else {
                            if(MsgListFooterType == MsgListFooterTypeEnum.Typing) {
                                MsgListFooterType = MsgListFooterTypeEnum.Default;
                            }
                            MsgListViewScrollHandler(this, new MsgListViewScrollArgs(ScrollPosTypeEnum.kSense, 0));
                        }

                        if(MsgListFooterType == MsgListFooterTypeEnum.SmsTip) {
                            MsgListFooterType = MsgListFooterTypeEnum.Default;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Marks the session read and detaches the handlers added in OnNavigatedTo.
        /// </summary>
        public override void OnNavigatedFrom(NavigationEventArgs e) {
            base.OnNavigatedFrom(e);

            SessionHelper.SetCurrentSessionRead();

            SessionService service = DataCenter.GetService<SessionService>();
            // Forward navigation keeps the current session in the service and remembers an open
            // custom panel, so returning restores both. Back navigation and other modes clear the
            // current session.
            if (e.NavigationMode == NavigationMode.New) {
                service.NavigateFromSessionPageWithNew = true;

                if(_customInputPanelShow) {
                    _savedSessionPageInputType = (int)InputType;
                }
            } else {
                service.SetCurrentSessionNull();
            }

            // pause msg data observe
            if(_playdingData != null) {
                // Pauses only when the remembered item is audio or of content type 1002 and its
                // recorded state lies strictly between Closed and Paused. In MediaPlayerState that
                // range is Opening, Buffering and Playing.
                if(_playdingData.MsglogContentType == MsgLogContentType.kSessionMsgTypeAudio ||
                    (int)_playdingData.MsglogContentType == 1002) {
                    if(_playdingData.MediaPlayState > MediaPlayerState.Closed && _playdingData.MediaPlayState < MediaPlayerState.Paused) {
                        BackgroundMediaPlayer.Current.Pause();
                    }
                }
            }

            if(service.DataSet.SessionMsgDatas != null) {
                service.DataSet.SessionMsgDatas.CollectionChanged -= SessionMsgDatas_CollectionChanged;
            }

            if(_checkTeamUserSendMsgStateTimer != null) {
                _checkTeamUserSendMsgStateTimer.Stop();
                _checkTeamUserSendMsgStateTimer = null;
            }

            try {
                MediaPlayer player = BackgroundMediaPlayer.Current;
                player.CurrentStateChanged -= MediaPlayer_CurrentStateChanged;
            } catch (Exception ex) {
                LogHelper.LogApp("BackgroundMediaPlayer OnNavigatedFrom :{0}", ex.Message);
            }
        }

        /// <summary>
        /// A back press counts as handled when PutInputPanelAway folds an open audio, emoji or
        /// media panel. Only a press that is not handled cancels a pending history load. The
        /// public-account menu panel is closed in both cases.
        /// </summary>
        public override void OnBackPressed(object sender, BackPressedEventArgs e) {
            e.Handled = PutInputPanelAway();
            if(!e.Handled && _loadMsgCT != null) {
                _loadMsgCT.Cancel();
                _loadMsgCT.Dispose();
                _loadMsgCT = null;
            }

            CloseMenuPanel();
        }

        private DelegateCommand<StretchingCompletedEventArgs> _msgListViewStretchingCompletedCommand;

        /// <summary>
        /// Loads an older page when the list is pulled down by more than 10 and no load is running.
        /// A pull of 8, for example, does nothing.
        /// </summary>
        public DelegateCommand<StretchingCompletedEventArgs> MsgListViewStretchingCompletedCommand {
            get {
                if (_msgListViewStretchingCompletedCommand == null)
                    _msgListViewStretchingCompletedCommand = new DelegateCommand<StretchingCompletedEventArgs>((StretchingCompletedEventArgs args) => {

                        if(!_msgLoading && args.Type == StretchingType.kDown && args.MaxStretching > 10) {
                            LoadSessionMsg(false);
                        }

                    });
                return _msgListViewStretchingCompletedCommand;
            }
        }

        private ICommand _msgListHeaderTappedCommand;
        /// <summary>
        /// Opens the sender's card from an avatar tap. Public accounts get a PaCardNavigationParam
        /// marked as coming from the session page; everyone else gets the bare sender id. Anything
        /// that is not a SessionMsgData is ignored.
        /// </summary>
        public ICommand MsgListHeaderTappedCommand {
            get {
                if (_msgListHeaderTappedCommand == null) {
                    this._msgListHeaderTappedCommand = new DelegateCommand<Object>((value) => {
                        SessionMsgData msg = value as SessionMsgData;
                        if(msg == null) {
                            return;
                        }

                        Frame frame = Window.Current.Content as Frame;
                        if (msg.Object is PublicAccount){
                            PaCardNavigationParam param = new PaCardNavigationParam();
                            param.Source = PACardPageNavigateSource.SessionPage;
                            param.Pid = msg.SenderID;
                            frame.Navigate(typeof(PublicAccountCard), param);
                        } else {
                            frame.Navigate(typeof(UserCard), msg.SenderID);
                        }
                    });
                }
                return _msgListHeaderTappedCommand;
            }
        }

        private ICommand _msgListHeaderHoldCommand;

        // 为了过滤一次hold 操作所生成的2次事件
        private bool _forNow = true;
        public ICommand MsgListHeaderHoldCommand {
            get {
                if (_msgListHeaderHoldCommand == null) {
                    this._msgListHeaderHoldCommand = new DelegateCommand<object>((value) => {
                        if(_forNow) {
                            _forNow = !_forNow;
                            SessionMsgData msg = value as SessionMsgData;
                            string name = UsersProvider.GetUserShowname(msg.SenderID);
                            int len = this.InputBoxText == null ? 0  : this.InputBoxText.Length;
                            this.InputBoxText = this.InputBoxText == null ? "@" + name : this.InputBoxText + "@" + name;
                            if(len == 0) {
                                this.InputBoxText += " "; // 调皮的留出1格元空间，供键盘精灵输出英文字母
                            }
                            if(InputBoxFocusStateHandler != null) {
                                InputBoxFocusStateHandler(this, new TextBoxFocusStateArgs(Windows.UI.Xaml.FocusState.Programmatic));
                            }
                        } else {
                            _forNow = !_forNow;
                        }
                    });
                }
                return _msgListHeaderHoldCommand;
            }
        }

        ICommand _onLayerPointerExitedCommand;
        /// <summary>
        /// Folds the open panel when the pointer leaves the overlay layer. The fold happens only
        /// while InputPanelUnFold is true.
        /// </summary>
        public ICommand OnLayerPointerExitedCommand {
            get {
                if(_onLayerPointerExitedCommand == null) {
                    this._onLayerPointerExitedCommand = new DelegateCommand<object>((args) => {
                        if(InputPanelUnFold) {
                            PutInputPanelAway();
                        }

                    });
                }

                return _onLayerPointerExitedCommand;
            }
        }

        #region Navigations

        /// <summary>
        /// point setting view
        /// </summary>
        public ICommand SessionPageSetTapCommand {
            // A new command is created on every get. It switches on the session's own SessionType,
            // not WorkedSessionType, so an unlisted type such as a tuple session only logs and
            // navigates nowhere. Public accounts receive a PaCardNavigationParam instead of the
            // bare id.
            get {
                return new DelegateCommand<Object>(
                        (e) => {
                            if (!CheckCurrentSessionValid()) {
                                return;
                            }

                            Type gotoPage = null;
                            object pid = SessionDataSet.CurrentSession.Sid;

                            switch(SessionDataSet.CurrentSession.SessionType) {
                                case SessionType.kSessionTypeDouble:
                                    gotoPage = typeof(DoubleSessionInfo);
                                    break;

                                case SessionType.kSessionTypeTeam:
                                    gotoPage = typeof(TeamSessionInfo);
                                    break;

                                case SessionType.kSessionTypeSubscribe:
                                    gotoPage = typeof(PublicAccountCard);
                                    PaCardNavigationParam p = new PaCardNavigationParam();
                                    p.Pid = SessionDataSet.CurrentSession.Sid;
                                    p.Source = PACardPageNavigateSource.SessionPage;
                                    pid = p;
                                    break;

                                default:
                                    LogHelper.LogErr("SessionSet_Click Type Not Support ! {0}", SessionDataSet.CurrentSession.SessionType.ToString());
                                    break;
                            }

                            if(gotoPage != null) {
                                NavigationUtil.Navigate(gotoPage, pid, null);
                            }
                        });
            }
        }
        #endregion

        /// <summary>
        /// Scrolls to the bottom, then clears the stored tip text and hides the new-message tip for
        /// this session.
        /// </summary>
        public ICommand NewMsgPanelTipTappedCommand {
            get {
                return new DelegateCommand<object>(
                    (args) => {
                        if(MsgListViewScrollHandler != null) {
                            MsgListViewScrollHandler(this, new MsgListViewScrollArgs(ScrollPosTypeEnum.kBottom, 0));
                        }

                        SessionService service = DataCenter.GetService<SessionService>();
                        service.SetLastNewMsgTip("");
                        service.SetNewMsgTipVisible(SessionId, false);
                    });
            }
        }

        /// <summary>
        /// Records the team in the service's list of boards not to show and hides the billboard.
        /// SetupBillboard consults that list through NeedShowTeamBoardList on later visits.
        /// </summary>
        public ICommand TeamBoardCloseCommand {
            get {
                return new DelegateCommand<object>(
                    (args) => {
                        SessionService service = DataCenter.GetService<SessionService>();
                        if(service != null && CheckCurrentSessionType(SessionType.kSessionTypeTeam)) {
                            service.AddDontShowTeamBoardList(SessionDataSet.CurrentSession.Sid);
                            ShowBillboard = false;
                        }
                    });
            }
        }

        /// <summary>
        /// Opens the board editor when the team's board content is empty, and the board viewer
        /// otherwise. Both are keyed by BillboardTid.
        /// </summary>
        public ICommand TeamBoardTapCommand {
            get {
                return new DelegateCommand<object>(
                (args) => {
                    Frame frame = Window.Current.Content as Frame;
                    if (frame != null) {
                        var service = DataCenter.GetService<TeamService>();
                        TeamsDataSet teams = service.DataSet;
                        Team team = Utils.TryGetValue(teams.TeamCollection, BillboardTid);
                        if (string.IsNullOrEmpty(team.TeamBoardInfomation.TeamBoardContent)) {
                            frame.Navigate(typeof(PublishTeamBoard), BillboardTid);
                        } else {
                            frame.Navigate(typeof(TeamBoard), BillboardTid);
                        }
                    }
                    });
            }
        }

        /// <summary>
        /// Writing kFirstOpenSession hides the tip on later visits, because SetupDoublieTapAudioTip
        /// checks only whether the key exists.
        /// </summary>
        public ICommand DoubleTapAudioTipTapCommand {
            get {
                return new DelegateCommand<object>(
                    (args) => {
                        ShowDoubleTapAudioTip = false;
                        SettingHelper.SetValue(Data.Constant.kFirstOpenSession, 1);
                    });
            }
        }

        /// <summary>
        /// Clears the SMS tip footer before starting the beginner guide for turning a chat message
        /// into SMS.
        /// </summary>
        public ICommand SendSmsTipTappedCommand {
            get {
                return new DelegateCommand<object>(
                    (value) => {
                        MsgListFooterType = MsgListFooterTypeEnum.Default;
                        HomePivotHelper.BeginnerGuide(BeginnerGuideModule.kTranformSMS, null, false);
                    });
            }
        }

        /// <summary>
        /// Clears the voice status tip, then asks the provider to send the voice message for the
        /// current session.
        /// </summary>
        public ICommand VoiceStatusTipTappedCommand {
            get {
                return new DelegateCommand<object>(
                    (value) => {
                        SessionDataSet.VoiceStatusTip = null;
                        VoicemsgProvider.InvokeRequestSendVoiceMsg(SessionDataSet.CurrentSession.Sid);
                    });
            }
        }

        public ICommand TextViewerCommand {
            get {
                return new DelegateCommand<string>(
                    (p) => {
                        string text = p;
                        NavigationUtil.Navigate(typeof(TextViewer), text, null);
                    });
            }
        }

        /// <summary>
        /// Bound to a CheckBox on a message. A checked box, or a message not in SendError, does
        /// nothing. Otherwise the failed message is deleted first and then resent under its
        /// SessionID and SessionType.
        /// </summary>
        public ICommand RetryCommand {
            get {
                return new DelegateCommand<object>(
                    (p) => {
                        if(p == null) {
                            return;
                        }

                        SessionMsgData msgdata = ((p as CheckBox).DataContext as SessionMsgData);
                        if(msgdata == null) {
                            return;
                        }

                        if((p as CheckBox).IsChecked == true) {
                            return;
                        }

                        if(msgdata.CustomLogStatus == MsgDataCustomLogStatus.SendError) {

                            prilalix.Service.SessionService sessionService = DataCenter.GetService<prilalix.Service.SessionService>();
                            if(sessionService != null) {
                                sessionService.DeleteSessionMsg(msgdata.SessionID, msgdata.ClientMsgID, msgdata.MsglogContentType);
                                sessionService.ResendMsg(msgdata, msgdata.SessionID, msgdata.SessionType);
                            }
                        }
                    });
            }
        }

        /// <summary>
        /// 双击录音引导开关
        /// </summary>
        private bool _doubleTapToAudioRecordProcess = false;

        private DelegateCommand<DoubleTappedRoutedEventArgs> _msgListViewDoubleTappedCommand;
        /// <summary>
        /// Starts one auto recording at a time when double-tap recording is on. It requires either
        /// a one-to-one with a friend or a team the user belongs to. _doubleTapToAudioRecordProcess
        /// blocks further taps until the task completes.
        /// </summary>
        public DelegateCommand<DoubleTappedRoutedEventArgs> MsgListViewDoubleTappedCommand {
           get {
               if (_msgListViewDoubleTappedCommand == null) {
                    this._msgListViewDoubleTappedCommand = new DelegateCommand<DoubleTappedRoutedEventArgs>((args) => {
                        if (SettingHelper.IsDoubleTapRecordVoice() && !_doubleTapToAudioRecordProcess) {
                            if ((WorkedSessionType == SessionType.kSessionTypeDouble && UsersHelper.IsFriend(SessionId)) || (WorkedSessionType == SessionType.kSessionTypeTeam && TeamProvider.IsMyTeam(SessionId))) {
                                _doubleTapToAudioRecordProcess = true;
                                AudioRecordAutoTask autoTask = new AudioRecordAutoTask();
                                autoTask.Completed += AudioRecordAutoTask_Completed;
                                autoTask.StatusChanged += AudioRecordAutoTask_StatusChanged;
                                autoTask.Show();

                                EventStatistics.ReportEvent(InteractionEvent.AudioMessage.DoubleClickAudio, null);
                            }
                        }
                    });
                }
                return _msgListViewDoubleTappedCommand;
            }
        }

        void AudioRecordAutoTask_StatusChanged(object sender, AudioRecordStatusChangedArgs e) {
            DoAudioRecordStatusChanged(e);
        }

        /// <summary>
        /// Turns recorder states into typing notices: Started sends kTypingTypeVoice and Stopped
        /// sends kTypingTypeNoText. SendTypingType drops both outside plain one-to-one sessions. A
        /// null argument and any other status send nothing.
        /// </summary>
        private void DoAudioRecordStatusChanged(AudioRecordStatusChangedArgs arg) {
            if(arg != null) {
                if(arg.AudioRecordStatus == AudioRecordStatus.Stopped) {
                    SendTypingType(TypingType.kTypingTypeNoText);
                } else if(arg.AudioRecordStatus == AudioRecordStatus.Started) {
                    SendTypingType(TypingType.kTypingTypeVoice);
                }
            }
        }

        /// <summary>
        /// Clears the double-tap guard before sending, so another double tap can start a new
        /// recording. Statistics are reported only for AAC recordings.
        /// </summary>
        void AudioRecordAutoTask_Completed(object sender, AudioRecordCompletedArgs e) {
            _doubleTapToAudioRecordProcess = false;
            DoAudioRecordCompleted(e);

            if(e != null && e.Format == AudioRecordFormat.Aac) {
                if(e.Confirm) {
                    EventStatistics.ReportEvent(InteractionEvent.AudioMessage.DoubleClickAudioSend, null);
                } else {
                    EventStatistics.ReportEvent(InteractionEvent.AudioMessage.DoubleClickAudioCancel, null);
                }
            }
        }

        /// <summary>
        /// Sends only confirmed recordings. AAC goes out as an audio message and AMR as a voice
        /// message, and AMR maps an enterprise session to the tuple type. Durations are sent in
        /// milliseconds; a 3-second recording, for example, gives 3000. The file's MD5 is computed
        /// before either send.
        /// </summary>
        private void DoAudioRecordCompleted(AudioRecordCompletedArgs arg) {
            if(arg != null && arg.Confirm) {
                SessionService sessionService = DataCenter.GetService<SessionService>();
                string md5 = ToolProvider.GetFileMD5(arg.FilePath);
                if(arg.Format == AudioRecordFormat.Aac) {
                    sessionService.SendAudioMsg(arg.FileName, arg.FilePath, SessionId, WorkedSessionType, arg.FileLength, md5, arg.Second * 1000, false, "");
                } else if(arg.Format == AudioRecordFormat.Amr) {
                    SessionType realSessionType = (WorkedSessionType == SessionType.kSessionTypeEnterpriseDouble ? SessionType.kSessionTypeTuple : WorkedSessionType);
                    sessionService.SendVoiceMsg(arg.FileName, arg.FilePath, SessionId, realSessionType, arg.FileLength, md5, arg.Second * 1000, false, "");
                }
            }
        }

        private ChatViewElementEnum _chatViewElementEnum;
        public ChatViewElementEnum ChatViewElementVisible {
            get {
                return _chatViewElementEnum;
            }
            set {
                _chatViewElementEnum = value;
                RaisePropertyChanged(() => ChatViewElementVisible);
            }
        }

        private DelegateCommand<RoutedEventArgs> _inputboxGotFocusCommand;
        public DelegateCommand<RoutedEventArgs> InputBoxGotFocusCommand {
            get {
                if (this._inputboxGotFocusCommand == null) {
                    this._inputboxGotFocusCommand = new DelegateCommand<RoutedEventArgs>((args) => {
                    });
                }
                return _inputboxGotFocusCommand;
            }
        }

        private DelegateCommand<RoutedEventArgs> _inputboxLostFocusCommand;
        /// <summary>
        /// Saves the caret position so that emoji keyboard output lands where the caret was, shows
        /// the mask and hides the keyboard placeholder. The input style is folded back only when no
        /// custom panel is open.
        /// </summary>
        public DelegateCommand<RoutedEventArgs> InputBoxLostFocusCommand {
            get {
                if (this._inputboxLostFocusCommand == null) {
                    this._inputboxLostFocusCommand = new DelegateCommand<RoutedEventArgs>((args) => {
                        var tbox = (args.OriginalSource as TextBox);
                        if(tbox == null) {
                            return;
                        }
                        
                        _inputSelectionStart = tbox.SelectionStart;
                        InputBoxMaskVisible = true;
                        KBPlaceHolderPanelVisible = false;
                        if(!_customInputPanelShow) {
                            RestoreInputStyle(InputType);
                        }
                    });
                }
                return _inputboxLostFocusCommand;
            }
        }

        private DelegateCommand<TextChangedEventArgs> _inputboxTextChangedCommand;
        /// <summary>
        /// Sends typing notices only in plain one-to-one sessions. Empty text sends
        /// kTypingTypeNoText and any other text sends kTypingTypeText.
        /// </summary>
        public DelegateCommand<TextChangedEventArgs> InputBoxTextChangedCommand {
            get {
                if (this._inputboxTextChangedCommand == null) {
                    this._inputboxTextChangedCommand = new DelegateCommand<TextChangedEventArgs>((e) => {
                        if (!CheckCurrentSessionNormalDouble()) {
                            return;
                        }
                        if (string.IsNullOrEmpty(InputBoxText)) {
                            SendTypingType(TypingType.kTypingTypeNoText);
                        }
                        else {
                            SendTypingType(TypingType.kTypingTypeText);
                        }
                    });
                }
                return _inputboxTextChangedCommand;
            }
        }

        private DelegateCommand<KeyRoutedEventArgs> _inputboxKeyUpCommand;
        /// <summary>
        /// Enter sends the text. In the two SMS modes a toast warns when the text is exactly 100
        /// characters long; at 99, for example, nothing shows. Each key up resets
        /// _inputSelectionStart to 0, so the next emoji goes to the front unless a focus loss
        /// records a new caret position.
        /// </summary>
        public DelegateCommand<KeyRoutedEventArgs> InputBoxKeyUpCommand {
            get {
                if (this._inputboxKeyUpCommand == null) {
                    this._inputboxKeyUpCommand = new DelegateCommand<KeyRoutedEventArgs>((e) => {
                        if (e.Key == VirtualKey.Enter) {
                            SendTextMsg();
                        }

                        if(InputType == SessionPageInputType.InputTypeSMS || InputType == SessionPageInputType.InputTypeUnPrilalixSMS) {
                            if(!string.IsNullOrEmpty(InputBoxText) && InputBoxText.Length == 100 ) {
                                SlidePrompt.Toast(AppResources.Current["SessionPageSmsOverNumbers"], 1000);
                            }
                        }

                        _inputSelectionStart = 0;
                    });
                }
                return _inputboxKeyUpCommand;
            }
        }

        /// <summary>
        /// Blank or whitespace-only text is not sent. When the service exists, the box is emptied
        /// after sending.
        /// </summary>
        private void SendTextMsg() {
            if(string.IsNullOrWhiteSpace(InputBoxText)) {
                return;
            }

            SessionService sevice = DataCenter.GetService<SessionService>();
            if(sevice != null) {
                // Free-SMS and non-Prilalix input modes send as SMS. Every other mode sends a chat
                // message.
                if(InputType == SessionPageInputType.InputTypeSMS || InputType == SessionPageInputType.InputTypeUnPrilalixSMS || InputType == SessionPageInputType.InputTypeUnPrilalixVoice) {
                    sevice.SendSMSMsg(InputBoxText, SessionId, WorkedSessionType, false);
                } else {
                    sevice.SendTextMsg(InputBoxText, SessionId, WorkedSessionType, false);

                    // After a chat text, when CheckLocalPhone is true, a timer starts that may
                    // later offer the SMS tip if the message is still undelivered.
                    if(sevice.CheckLocalPhone()) {
                        StartCheckSmsTimer();
                    }
                }
                InputBoxText = null;
            }
        }

        private DispatcherTimer _checkSMSTimer = null;

        private void StopCheckSmsTimer() {
            if (_checkSMSTimer != null) {
                _checkSMSTimer.Stop();
                _checkSMSTimer = null;
            }
        }

        /// <summary>
        /// A negative interval, which is the default, uses kCheckSendSmsTipSeconds. Any running
        /// timer is stopped first, so only one check is pending.
        /// </summary>
        private void StartCheckSmsTimer(int interval_seconds = -1) {

            StopCheckSmsTimer();

            _checkSMSTimer = new DispatcherTimer();
            _checkSMSTimer.Interval = interval_seconds < 0 ? TimeSpan.FromSeconds(Constant.kCheckSendSmsTipSeconds) : TimeSpan.FromSeconds(interval_seconds);
            _checkSMSTimer.Tick += CheckSMS_Tick;

            _checkSMSTimer.Start();
        }

        /// <summary>
        /// The timer fires once: it is stopped before the check runs, and the check is made with
        /// observerTime set so that it cannot reschedule itself.
        /// </summary>
        private void CheckSMS_Tick(object sender, object e) {
            StopCheckSmsTimer();
            CheckSmsTipShow(true);
        }

        /// <summary>
        /// Offers the SMS tip only in one-to-one sessions with a phone-book contact. The last
        /// message must be your own text that has not reached the server or the peer.
        /// </summary>
        private void CheckSmsTipShow(bool observerTime = false) {
            if (string.IsNullOrEmpty(SessionId) || WorkedSessionType != SessionType.kSessionTypeDouble || !UsersHelper.IsInPhoneBook(SessionId) || SessionDataSet.SessionMsgDatas.Count == 0) {
                return;
            }

            SessionMsgData last_data = SessionDataSet.SessionMsgDatas[SessionDataSet.SessionMsgDatas.Count - 1];
            if (last_data.SenderID != PrilalixCoreProvider.GetUid() || (int)last_data.MsglogContentType != (int)MsgLogContentType.kSessionMsgTypeText) {
                return;
            }

            if (last_data.MsglogStatus == MsgLogStatus.kMsgStatus_ReceiptRecvServer || last_data.MsglogStatus == MsgLogStatus.kMsgStatus_ReceiptRecvClient) {
                return;
            }

            // Seconds since the last message was sent. Without observerTime, a message that is
            // still recent schedules a check for the time remaining. With a limit of K seconds, a
            // message sent 10 seconds ago waits K − 10 seconds.
            long interval_snd = prilalix.Common.Utilities.TimeUtil.GetCurrentTimeStamp() - prilalix.Common.Utilities.TimeUtil.GetTimetagFromDateTime(last_data.MsgTime);
            if (!observerTime && interval_snd <= Constant.kCheckSendSmsTipSeconds) {
                StartCheckSmsTimer((int)(Constant.kCheckSendSmsTipSeconds - interval_snd));
                return;
            }

            MsgListFooterType = MsgListFooterTypeEnum.SmsTip;
	        if (MsgListViewScrollHandler != null) {
                MsgListViewScrollHandler(this, new MsgListViewScrollArgs(ScrollPosTypeEnum.kBottom, 0));
            }

            // Any later change to the message's MsglogStatus returns the footer to Default.
            last_data.PropertyChanged += LastData_PropertyChanged;

        }

        /// <summary>
        /// Reacts only to the MsglogStatus property name; other property changes leave the footer
        /// as it is.
        /// </summary>
        private void LastData_PropertyChanged(object sender, PropertyChangedEventArgs e) {
            if(e.PropertyName == "MsglogStatus") {
                MsgListFooterType = MsgListFooterTypeEnum.Default;    
            }
        }

        private DelegateCommand<EmojiKBOutputArgs> _emojiKBOutputCommand;
        /// <summary>
        /// Emoji entries insert their text at _inputSelectionStart and advance it. Backspace
        /// removes the emoji before that position. Stickers are sent at once as messages.
        /// </summary>
        public DelegateCommand<EmojiKBOutputArgs> EmojiKBOutputCommand {
            get {
                if (this._emojiKBOutputCommand == null) {
                    _emojiKBOutputCommand = new DelegateCommand<EmojiKBOutputArgs>((args) => {
                        if(args.Item.Type == StickerDataType.Emoji) {
                            // Example: with "ab" and a position of 1, inserting a 7-character code
                            // gives "a" + code + "b", and the position moves to 8.
                            string leftpart = string.IsNullOrEmpty(InputBoxText) ? string.Empty : InputBoxText.Substring(0,_inputSelectionStart);
                            string rightpart = !string.IsNullOrEmpty(InputBoxText) ? InputBoxText.Substring(_inputSelectionStart, InputBoxText.Length - _inputSelectionStart) : "";
                            InputBoxText = leftpart + args.Item.Desc + rightpart;
                            _inputSelectionStart += args.Item.Desc.Length;
                        } else if(args.Item.Type == StickerDataType.Backspace) {
                            if(string.IsNullOrEmpty(InputBoxText)) {
                                return;
                            }

                            int oldLen = InputBoxText.Length;
                            // The position moves back by however many characters were removed.
                            // Going from 9 characters to 2, for example, moves it back by 7.
                            InputBoxText = StickerUtil.DeleteLastEmoji(InputBoxText,_inputSelectionStart);

                            int newLen = InputBoxText.Length;
                            _inputSelectionStart -= (oldLen - newLen); 
                        } else if(args.Item.Type == StickerDataType.Sticker) {
                            SessionService sSessionService = DataCenter.GetService<SessionService>();
                            StickerService stickerService = DataCenter.GetService<StickerService>();
                            if(sSessionService != null && stickerService != null) {
                                string imgUrl = null;
                                // The URL is filled in through the out argument and may stay null.
                                stickerService.QueryStickerUrl(args.Item.StickerFullName, out imgUrl);
                                sSessionService.SendStickerMsg(args.Item.StickerFullName, args.Item.SourceFilePath, imgUrl, SessionId, WorkedSessionType, false);
                            }
                        }
                    });
                }

                return _emojiKBOutputCommand;
            }
        }

        /// <summary>
        /// 用来控制在什么位置输出emoji
        /// </summary>
        private int _inputSelectionStart = 0;

        private DelegateCommand<EmojiKBFunctionArgs> _emojiKBFunctionCommand;
        /// <summary>
        /// The keyboard's Enter function sends the text. Any function call resets the insertion
        /// position to the start.
        /// </summary>
        public DelegateCommand<EmojiKBFunctionArgs> EmojiKBFunctionCommand {
            get {
                if (this._emojiKBFunctionCommand == null) {
                    _emojiKBFunctionCommand = new DelegateCommand<EmojiKBFunctionArgs>((args) => {
                        if(args.FuncType == EmojiFunctionType.Enter) {
                            SendTextMsg();
                        }

                        _inputSelectionStart = 0;
                    });
                }

                return _emojiKBFunctionCommand;
            }
        }

        private DelegateCommand<RoutedEventArgs> _mediaBtnCommand;
        /// <summary>
        /// Acts as a toggle: pressing it while the media panel is open folds the panel, and
        /// pressing it otherwise opens the media panel.
        /// </summary>
        public ICommand MediaBtnCommand {
            get {
                if(_mediaBtnCommand == null) {
                    _mediaBtnCommand = new DelegateCommand<RoutedEventArgs>((args) => {
                        if(InputType == SessionPageInputType.InputTypeMedia) {
                            RestoreInputStyle(SessionPageInputType.InputTypeMedia);
                        } else {
                            SetInputType(SessionPageInputType.InputTypeMedia, _leftPAMenuExist);
                        }
                    });
                }

                return _mediaBtnCommand;
            }
        }

        private DelegateCommand<RoutedEventArgs> _emotBtnCommand;
        public ICommand EmotBtnCommand {
            get {
                if(this._emotBtnCommand == null) {
                    this._emotBtnCommand = new DelegateCommand<RoutedEventArgs>((args) => {
                        SetInputType(SessionPageInputType.InputTypeEmot, _leftPAMenuExist);
                    });
                }

                return this._emotBtnCommand;
            }
        }

        private DelegateCommand<RoutedEventArgs> _kbBtnCommand;
        /// <summary>
        /// Folds the current panel through RestoreInputStyle and requests focus at once, without
        /// the 500 ms wait.
        /// </summary>
        public ICommand KBBtnCommand {
            get {
                if(this._kbBtnCommand == null) {
                    this._kbBtnCommand = new DelegateCommand<RoutedEventArgs>((args) => {
                        SetInputBoxFocused(false);
                    });
                }

                return _kbBtnCommand;
            }
        }

        private DelegateCommand<RoutedEventArgs> _audioBtnCommand;
        public ICommand AudioBtnCommand {
            get {
                if(_audioBtnCommand == null) {
                    _audioBtnCommand = new DelegateCommand<RoutedEventArgs>((args) => {
                        SetInputType(SessionPageInputType.InputTypeAudio, _leftPAMenuExist);
                    });
                }

                return _audioBtnCommand;
            }
        }

        private DelegateCommand<RoutedEventArgs> _telBtnCommand;
        public ICommand TelBtnCommand {
            get {
                if(_telBtnCommand == null) {
                    _telBtnCommand = new DelegateCommand<RoutedEventArgs>((args) => {
                        SetInputType(SessionPageInputType.InputTypeUnPrilalixVoice, _leftPAMenuExist);
                    });
                }

                return _telBtnCommand;
            }
        }

        private DelegateCommand<RoutedEventArgs> _cancelSmsBtnCommand;
        public ICommand CancelSmsBtnCommand {
            get {
                if(_cancelSmsBtnCommand == null) {
                    _cancelSmsBtnCommand = new DelegateCommand<RoutedEventArgs>((args) => {
                        SetInputType(SessionPageInputType.InputTypeNormal, _leftPAMenuExist);
                    });
                }
                return _cancelSmsBtnCommand;
            }
        }

        private DelegateCommand<RoutedEventArgs> _smsBtnCommand;
        public ICommand SmsBtnCommand {
            get {
                if(_smsBtnCommand == null) {
                    _smsBtnCommand = new DelegateCommand<RoutedEventArgs>((args) => {
                        // The 500 ms wait before focusing applies only when no custom panel was
                        // open.
                        SetInputBoxFocused(SessionPageInputType.InputTypeUnPrilalixSMS, !_customInputPanelShow);
                        EventStatistics.ReportEvent(InteractionEvent.FreeSMS.SmsEntryMessage, null);
                    });
                }
                return _smsBtnCommand;
            }
        }

        private DelegateCommand<RoutedEventArgs> _switchToMenuBtnCommand;
        public ICommand SwitchToMenuBtnCommand {
            get {
                if(_switchToMenuBtnCommand == null) {
                    _switchToMenuBtnCommand = new DelegateCommand<RoutedEventArgs>((args) => {
                        SetInputType(SessionPageInputType.InputTypePAmenu, _leftPAMenuExist);
                    });
                }
                return _switchToMenuBtnCommand;
            }
        }

        private DelegateCommand<AudioRecordStatusChangedArgs> _audioRecordStatusChangedCommand;
        public DelegateCommand<AudioRecordStatusChangedArgs> AudioRecordStatusChangedCommand {
            get {
                if(_audioRecordStatusChangedCommand == null) {
                    _audioRecordStatusChangedCommand = new DelegateCommand<AudioRecordStatusChangedArgs>((arg) => {
                        DoAudioRecordStatusChanged(arg);
                    });
                }

                return _audioRecordStatusChangedCommand;
            }
        }

        private DelegateCommand<AudioRecordCompletedArgs> _audioRecordCompletedCommand;
        /// <summary>
        /// Shares the sending path with the double-tap task, but reports the single-click send or
        /// cancel events. Events are reported only for AAC recordings.
        /// </summary>
        public DelegateCommand<AudioRecordCompletedArgs> AudioRecordCompletedCommand {
            get {
                if(_audioRecordCompletedCommand == null) {
                    _audioRecordCompletedCommand = new DelegateCommand<AudioRecordCompletedArgs>((arg) => {
                        DoAudioRecordCompleted(arg);
                        if(arg != null && arg.Format == AudioRecordFormat.Aac) {
                            if(arg.Confirm) {
                                EventStatistics.ReportEvent(InteractionEvent.AudioMessage.SingleClickAudioSend, null);
                            } else {
                               EventStatistics.ReportEvent(InteractionEvent.AudioMessage.SingleClickAudioCancel, null);
                            }
                        }
                    });
                }

                return _audioRecordCompletedCommand;
            }
        }

        private DelegateCommand<MediaKBEventArgs> _mediaKBClickCommand;
        /// <summary>
        /// The media function is deferred onto the UI dispatcher.
        /// </summary>
        public DelegateCommand<MediaKBEventArgs> MediaKBClickCommand {
            get {
                if(_mediaKBClickCommand == null) {
                    _mediaKBClickCommand = new DelegateCommand<MediaKBEventArgs>((args) => {
                        var disp = CoreApplication.MainView.CoreWindow.Dispatcher;
                        disp.RunAsync(CoreDispatcherPriority.Normal, delegate () {
                            InvokeMediaFunction(args);
                        });
                    });
                }

                return _mediaKBClickCommand;
            }
        }

        /// <summary>
        /// Opens the picker or task for the chosen function, and each result arrives in its own
        /// Completed handler. The album allows up to 9 images. SMS and telephone only switch the
        /// input mode. Unlisted functions do nothing.
        /// </summary>
        private void InvokeMediaFunction(MediaKBEventArgs args) {
            switch(args.FunctionID) {
                case FunctionEnum.kPhotoAlbum:
                    PhotoHubPicker photoHubPicker = new PhotoHubPicker();
                    photoHubPicker.SelectLimit = 9;
                    photoHubPicker.ComfirmText = "发送";
                    photoHubPicker.Completed += PhotoHubPicker_Completed;
                    photoHubPicker.Show();
                    break;

                case FunctionEnum.kPhoto:
                    CameraCapturePicker photoCapturePicker = new CameraCapturePicker();
                    photoCapturePicker.ConfirmText = "发送";
                    photoCapturePicker.CancelText = AppResources.Current["CameraRecapture"];
                    photoCapturePicker.Completed += CameraCapturePicker_Completed;
                    photoCapturePicker.Show();
                    break;

                case FunctionEnum.kLocation:
                    MapControlTask mapControlTask = new MapControlTask();
                    mapControlTask.Completed += MapControlTask_Completed;
                    mapControlTask.Show();

                    break;

                case FunctionEnum.kNameCard:
                    ContactsSelector selector = new ContactsSelector(ContactSelectorMode.Single, false);
                    selector.ContactSelected += ContactsSelector_ContactSelected;
                    selector.Show();

                    break;

                case FunctionEnum.kMusic:
                    MusicSearchTask musicSearchTask = new MusicSearchTask();
                    musicSearchTask.Completed += MusicSearchTask_Completed;
                    musicSearchTask.Show();

                    break;

                case FunctionEnum.kSMS:
                    SetInputBoxFocused(SessionPageInputType.InputTypeSMS, !_customInputPanelShow);
                    EventStatistics.ReportEvent(InteractionEvent.FreeSMS.SmsEntryPlus, null);
                    break;

                case FunctionEnum.kTel : {
                        SetInputType(SessionPageInputType.InputTypeVoice, _leftPAMenuExist);
                        EventStatistics.ReportEvent(InteractionEvent.TelephoneMessage.VoiceEntryPlus, null);
                    }
                    break;
            }
        }

        /// <summary>
        /// Switches the mode, unfolds the panel, shows the keyboard placeholder and hides the mask
        /// before requesting focus. The optional 500 ms wait comes before the focus request.
        /// </summary>
        private async void SetInputBoxFocused(SessionPageInputType inputType, bool needWaitaWhile = true) {
                        
            SetInputType(inputType, _leftPAMenuExist);
            InputPanelUnFold = true;
            KBPlaceHolderPanelVisible = true;
            InputBoxMaskVisible = false;
            if(needWaitaWhile) {
                await Task.Delay(500);
            }

            if(InputBoxFocusStateHandler != null) {
                InputBoxFocusStateHandler(this, new TextBoxFocusStateArgs(Windows.UI.Xaml.FocusState.Programmatic));
            }

        }

        #region Media Kb Events

        /// <summary>
        /// Copies the chosen track's fields into a CloudMusicMsgInfo and sends it. Cancelled
        /// searches and null results send nothing.
        /// </summary>
        private void MusicSearchTask_Completed(object sender, MusicSearchTaskEventArgs e) {
            if(e != null && e.Confirm) {
                SessionService service = DataCenter.GetService<SessionService>();
                CloudMusicMsgInfo data = new CloudMusicMsgInfo();
                data.PicUrl = e.PicUrl;
                data.ID = e.ID;
                data.Name = e.Name;
                data.Artists = e.Artists;
                data.AlbumID = e.AlbumID;
                data.Audio = e.Audio;
                data.Album = e.Album;
                service.SendCloudMusicMsg(data, SessionId, WorkedSessionType, false);
            }
        }

        private void ContactsSelector_ContactSelected(object sender, ContactSelectedEventArgs e) {
            if(e != null && e.SelectedObject != null) {
                    // Only Prilalix contacts that are Friends are sent as cards. Other selections are
                    // ignored.
                    if(e.SelectedCantactType == ContactType.Friend && e.SelectedObject is Friend) {
                     SessionService service = DataCenter.GetService<SessionService>();
                     UserCardMsgInfo data = new UserCardMsgInfo();
                     data.CardType = UserCardType.PrilalixUser;
                     data.ID = (e.SelectedObject as Friend).Uid;
                     service.SendCardMsg(data, SessionId, WorkedSessionType, false);
                }
            }
        }

        /// <summary>
        /// A video keeps a 150-pixel thumbnail moved to the media cache under the video's MD5 and
        /// is then sent with its size, MD5 and duration. Errors on the video path are swallowed. A
        /// photo is resized to the device's longer side and sent.
        /// </summary>
        private async void CameraCapturePicker_Completed(object sender, CameraCapturePickerCompletedEventArgs args) {
            if(args != null && args.IsVideo) {
                try {
                    VideoFileResult videoResult = await PhotoHubHelper.GetVideoFile(args.File);
                    if(videoResult != null) {
                        PhotoFileResult photoResult = await PhotoHubHelper.GetPhotoFile(args.FilePath, ThumbnailMode.SingleItem, 150, ThumbnailOptions.ResizeThumbnail, false);
                        string targetDir;
                        PrilalixCoreProvider.GetUserCacheDirectory(UserCacheDirectoryType.kMediaDir, out targetDir);
                        targetDir += videoResult.MD5;
                        await prilalix.Common.StoreFileAccess.MoveFileAsync(photoResult.FilePath, targetDir);

                        SessionService service = DataCenter.GetService<SessionService>();
                        service.SendVideoMsg(Path.GetFileName(videoResult.FilePath), videoResult.FilePath, SessionId, WorkedSessionType, (long)videoResult.FileSize, videoResult.MD5, (int)videoResult.Duration, false, "");
                    }
                } catch(Exception) {

                }

            } else if(args != null){
                // The longer screen side bounds the photo. A 720 × 1280 screen, for example, gives
                // 1280.
                uint maxValue = (uint)Math.Max(DeviceUtil.GetDeviceResolutionWidth(), DeviceUtil.GetDeviceResolutionHeight());
                PhotoFileResult result = await PhotoHubHelper.GetPhotoFile(args.FilePath, ThumbnailMode.SingleItem, maxValue, ThumbnailOptions.ResizeThumbnail, false);
                PhotoFileResult result1 = result;

                SessionService service = DataCenter.GetService<SessionService>();
                service.SendImageMsg(Path.GetFileName(result1.FilePath), result1.FilePath, SessionId, WorkedSessionType, false, (long)result1.FileSize, result1.MD5, true, false, "");
            }
        }

        /// <summary>
        /// Sends the selected images one after another in selection order. Images marked to use the
        /// original skip resizing; the rest are scaled to the device's longer screen side.
        /// </summary>
        private async void PhotoHubPicker_Completed(object sender, PhotoHubPickerCompletedEventArgs args) {
            if(args != null && args.SelectedItems != null && args.SelectedItems.Count > 0) {
                int count = 0;
                uint maxValue = (uint)Math.Max(DeviceUtil.GetDeviceResolutionWidth(), DeviceUtil.GetDeviceResolutionHeight());
                foreach (var item in args.SelectedItems) {
                    count++;
                    Media media = item as Media;
                    PhotoFileResult result = await PhotoHubHelper.GetPhotoFile(media.Path, ThumbnailMode.SingleItem, maxValue, 
                        media.IsUseOrignal ? ThumbnailOptions.None : ThumbnailOptions.ResizeThumbnail, media.IsUseOrignal);

                    PhotoFileResult result1 = result;
                    result = await PhotoHubHelper.GetPhotoFile(media.Path, ThumbnailMode.SingleItem, 320, ThumbnailOptions.ResizeThumbnail, false);

                    SessionService service = DataCenter.GetService<SessionService>();
                    // The flag in this position is true only for the last image; with three
                    // images, for example, only the third call passes true.
                    service.SendImageMsg(Path.GetFileName(result1.FilePath), result1.FilePath, SessionId, WorkedSessionType, media.IsUseOrignal, (long)result1.FileSize, result1.MD5, count == args.SelectedItems.Count, false, "");
                }
            }
        }

        /// <summary>
        /// A confirmed pick sends the coordinates, zoom level and description. A cancel with the
        /// error code 2147500036 opens the system location settings, and any other cancel does
        /// nothing.
        /// </summary>
        private void MapControlTask_Completed(object sender, MapTaskArgs e) {
            if(e == null) {
                return;
            }

            if(e.Confirm) {
                SessionService service = DataCenter.GetService<SessionService>();

                LocationMsgInfo info = new LocationMsgInfo();
                info.Latitude = e.Latitude;
                info.Longitude = e.Longitude;
                info.Zoomlevel = e.ZoomLevel;
                service.SendLocationMsg(info, e.Desc, SessionId, WorkedSessionType, false);
            } else {
                if(e.Error == 2147500036) {
                    GotoLocationSet();
                }
            }
        }

        /// <summary>
        /// Opens the system location settings through the ms-settings-location URI scheme. The
        /// launch result is not used.
        /// </summary>
        private async void GotoLocationSet() {
            bool value = await Windows.System.Launcher.LaunchUriAsync(new Uri("ms-settings-location:"));
            
        }

        #endregion

        private DelegateCommand<Object> _msgTapped = null;

        /// <summary>
        /// The tap is deferred onto the UI dispatcher so that the async handling can await picker
        /// and sticker lookups.
        /// </summary>
        public DelegateCommand<Object> MsgTapped {
            get {
                if(_msgTapped == null) {
                    _msgTapped = new DelegateCommand<Object>((e) => {
                        var disp = CoreApplication.MainView.CoreWindow.Dispatcher;
                        disp.RunAsync(CoreDispatcherPriority.Normal, async () => {
                            await InvokeMsgTapCommand(e);
                        });
                    });
                }

                return _msgTapped;
            }
        }

        /// <summary>
        /// Opens a viewer, player or page according to the message's content type. After the
        /// switch, including after an early break, the tap is reported for public-account messages.
        /// </summary>
        private async Task InvokeMsgTapCommand(Object e) {
            SessionMsgData data = e as SessionMsgData;

            switch(data.MsglogContentType) {
                case MsgLogContentType.kSessionMsgTypeTeamMusicAudio:
                case MsgLogContentType.kSessionMsgTypeAudio:
                    PlayAudio(data, false);
                    break;

                case MsgLogContentType.kSessionMsgTypeMusicAudio:
                    PlayAudio(data, true);
                    break;

                case MsgLogContentType.kSessionMsgTypeVideo:
                    VideoPlayerPicker vedioPicker = new VideoPlayerPicker();
                    // Without a MediaURI the video plays from the user's media cache path plus
                    // MediaName, and that path is also stored as LocalMediaFile.
                    if(string.IsNullOrEmpty(data.MediaURI)) {
                        string mediaDir;
                        PrilalixCoreProvider.GetUserCacheDirectory(UserCacheDirectoryType.kMediaDir, out mediaDir);
                        vedioPicker.Source = new Uri(mediaDir + data.MediaName);
                        data.LocalMediaFile = mediaDir + data.MediaName;
                    } else {
                        vedioPicker.Source = new Uri(data.MediaURI);
                    }

                    vedioPicker.MessageContent = data;
                    vedioPicker.Click += VideoPlayerBottomButton_Click;
                    vedioPicker.Show();

                    break;

                case MsgLogContentType.kSessionMsgTypeLocation:
                    // The MediaURI holds three comma-separated numbers parsed with the invariant
                    // culture, so "." is read as the decimal separator under any locale.
                    string[] location = data.MediaURI.Split(',');
                    MapTaskArgs mapTaskArgs = new MapTaskArgs(Convert.ToDouble(location[0], CultureInfo.InvariantCulture), Convert.ToDouble(location[1], CultureInfo.InvariantCulture), Convert.ToDouble(location[2], CultureInfo.InvariantCulture), data.MsgBody, true, 200);
                    MapControlTask mapTask = new MapControlTask(mapTaskArgs);
                    mapTask.Show();
                    break;

                case MsgLogContentType.kSessionMsgTypePicture:
                    ShowImageViewer(data);
                    break;

                case MsgLogContentType.kSessionMsgTypeContactCard:

                    Frame frame = Window.Current.Content as Frame;
                    if (data.MsgbodyJsonType == (uint)UserCardType.PublicAccount) {
                        PaCardNavigationParam param = new PaCardNavigationParam();
                        param.Pid = data.MsgbodyJsonID;
                        param.Source = PACardPageNavigateSource.SessionPage;
                        frame.Navigate(typeof(PublicAccountCard), param);
                    } else {
                        frame.Navigate(typeof(UserCard), data.MsgbodyJsonID);
                    }
                    break;

                case MsgLogContentType.kSessionMsgTypeFile:
                    FileDetailShow fileDetailShow = new FileDetailShow();
                    fileDetailShow.Show(data);
                    break;

                case MsgLogContentType.kSessionMsgTypeChartlet:
                    StickerService stickerService = DataCenter.GetService<StickerService>();
                    
                    // A chartlet name must contain '/'. Everything before the first slash names
                    // the sticker set; "pack/item", for example, gives "pack". Without a slash
                    // nothing opens.
                    int found = data.MediaName.IndexOf('/');
                    if(found == -1) {
                        break;
                    }

                    string stickerName = data.MediaName.Substring(0, found);
                    StickerShopListItemData item = await StickerManager.GetChartletDataByName(stickerName);
                    if(item == null) {
                        SlidePrompt.Toast("该套表情已下架", 2000);
                        break;
                    }
                    StickerDetailShow stickerDetailShow = new StickerDetailShow();
                    stickerDetailShow.ShowStickerInfo(item);
                    break;

                case MsgLogContentType.kSessionMsgTypeWebSite:
                    // The JSON type decides the action: 23 shows the image viewer, 22 opens the
                    // web page, 21 does nothing, and any other value plays the content as music.
                    if (data.MsgbodyJsonType == 23){
                        ShowImageViewer(data);
                    } else if (data.MsgbodyJsonType == 22) {
                        WebViewerController wvc = new WebViewerController();
                        WebViewerNavigationParam param = new WebViewerNavigationParam();
                        param.TargetUrl = data.MsgbodyJsonUri;
                        wvc.Navigate(param);
                    } else if (data.MsgbodyJsonType != 21) {
                        PlayAudio(data, true);
                    }
                    break;
            }

            ReportPAMessageTappedEvent(data, PAMsgOperateType.ViewMsg);
        }

        /// <summary>
        /// Only the "kSendToFriend" button shares the video message. Other buttons, and pickers
        /// whose content is not a SessionMsgData, are ignored.
        /// </summary>
        private void VideoPlayerBottomButton_Click(object sender, AppBarClickEventArgs e) {
            if(e != null && e.Tag as string == "kSendToFriend") {
                VideoPlayerPicker pickSender = sender as VideoPlayerPicker;
                SessionMsgData data = pickSender.MessageContent as SessionMsgData;
                if(data != null) {
                    ShareMessageToSessionTask.ShareSessionVideoMsg(data);
                }
            }
        }

        /// <summary>
        /// Player events arrive off the UI thread, so the state update is dispatched. The playing
        /// message is found again on each change so that its bound MediaPlayState follows the
        /// player.
        /// </summary>
        private async void MediaPlayer_CurrentStateChanged(MediaPlayer sender, object args) {
            await CoreApplication.MainView.CoreWindow.Dispatcher.RunAsync(CoreDispatcherPriority.Normal, () => {
                FindPlayingMsgData();
                if(_playdingData != null) {
                    _playdingData.MediaPlayState = sender.CurrentState;
                }
            });
        }

        private SessionMsgData _playdingData;

        /// <summary>
        /// Returns the cached item when there is one. Otherwise it recovers only music tracks: a
        /// tag starting with kBackgroundMusicTrackPrefix loses that prefix, and the rest is matched
        /// against ClientMsgID in the loaded messages.
        /// </summary>
        private SessionMsgData FindPlayingMsgData() {
            if(_playdingData == null) {
                if(prilalix.Common.Controls.MediaPlayerHelper.CurrentTrackInfo != null && !string.IsNullOrEmpty(prilalix.Common.Controls.MediaPlayerHelper.CurrentTrackInfo.Tag)) {
                    if(prilalix.Common.Controls.MediaPlayerHelper.CurrentTrackInfo.Tag.IndexOf(Constant.kBackgroundMusicTrackPrefix) == 0) {
                        string tag = prilalix.Common.Controls.MediaPlayerHelper.CurrentTrackInfo.Tag.Substring(Constant.kBackgroundMusicTrackPrefix.Length);

                        SessionService service = DataCenter.GetService<SessionService>();
                        if(service != null && service.DataSet.CurrentSession != null && service.DataSet.SessionMsgDatas != null) {
                            _playdingData = service.DataSet.SessionMsgDatas.FirstOrDefault(item => item.ClientMsgID == tag);
                        }
                    }
                }
            }

            return _playdingData;
        }

        /// <summary>
        /// Toggles playback of a message. Tapping the item that is playing pauses it and returns.
        /// When another item is playing, it is paused first, but if that item cannot be identified
        /// nothing starts. Exceptions are swallowed.
        /// </summary>
        private void PlayAudio(SessionMsgData data, bool isMusic) {
            try {
                MediaPlayer player = BackgroundMediaPlayer.Current;

                // Music tags carry the prefix and voice tags are the bare ClientMsgID, which lets
                // FindPlayingMsgData tell them apart.
                string currentMusicTag = isMusic ? Constant.kBackgroundMusicTrackPrefix + data.ClientMsgID : data.ClientMsgID;
                if(player.CurrentState > MediaPlayerState.Closed && player.CurrentState < MediaPlayerState.Paused) {
                    if(data.MediaPlayState > MediaPlayerState.Closed && data.MediaPlayState < MediaPlayerState.Paused) {
                        data.MediaPlayState = MediaPlayerState.Paused;
                        _playdingData = null;
                        player.Pause();
                        return;
                    } else {
                        FindPlayingMsgData();
                        if(_playdingData == null) {
                            return;
                        }

                        _playdingData.MediaPlayState = MediaPlayerState.Paused;
                        _playdingData = null;
                        player.Pause();
                    }
                }
                
                // Also pauses a cached item that still counts as active while the player is
                // active.
                if(_playdingData != null && _playdingData.MediaPlayState > MediaPlayerState.Closed && _playdingData.MediaPlayState < MediaPlayerState.Paused) {
                    if(player.CurrentState > MediaPlayerState.Closed && player.CurrentState < MediaPlayerState.Paused) {
                        _playdingData.MediaPlayState = MediaPlayerState.Paused;
                        _playdingData = null;
                        player.Pause();
                    }
                }

                MediaPlayerHelper.CurrentTrackInfo = new TrackInfo() {
                    Source = isMusic ? data.MsgbodyJsonContentUri : null,
                    Title = isMusic ? data.MsgbodyJsonName : null,
                    Artist = isMusic ? data.MsgbodyJsonDesc : null,
                    Tag = currentMusicTag
                };
                
                player.SetUriSource(new Uri(isMusic ? data.MsgbodyJsonContentUri : data.LocalMediaFile));
                player.Play();

                var valueSet = new ValueSet();
                valueSet["Title"] = data.MsgbodyJsonName;
                valueSet["Artist"] = data.MsgbodyJsonDesc;

                BackgroundMediaPlayer.SendMessageToBackground(valueSet);

                // Playing a voice message marks it read in memory and in the message log.
                if(!isMusic) {
                    data.MsglogSubStatus = MsgLogSubStatus.kVoiceStatusReaded;
                    MsgLogProvider.SetMsglogSubStatus(data.ClientMsgID, MsgLogSubStatus.kVoiceStatusReaded);
                }

                _playdingData = data;
            } catch(Exception) {
            }
        }

        /// <summary>
        /// Builds the viewer list from all image messages and starts at the first one whose MsgTime
        /// equals the tapped message's. When none matches, the viewer starts at index 0.
        /// </summary>
        private void ShowImageViewer(SessionMsgData data) {
            SessionService service = DataCenter.GetService<SessionService>();

            List<SessionMsgData> list = service.GetImageMsgs();
            int pre = 0;
            SessionMsgData msg = list.FirstOrDefault( item => item.MsgTime == data.MsgTime);
            if(msg != null) {
                pre = list.IndexOf(msg);
            }

            List<string> urlList = new List<string>();
            foreach(SessionMsgData i in list) {
                urlList.Add(i.MediaURI);
            }

            WebImageViewerParam par = new WebImageViewerParam();
            par.Index = pre.ToString();
            par.ImageUrlList = urlList;
            Frame frame = Window.Current.Content as Frame;
            frame.Navigate(typeof(WebImageViewer), par); 
        }

        private DelegateCommand<Object> _msgHolding;
        /// <summary>
        /// Acts only when holding starts, so one hold builds one menu. Resend appears for failed
        /// messages, retweet when ShowRetweetMenu allows, the bulletin entry for team text, delete
        /// always, and SMS when ShowSmsMenu allows. The menu is attached to and shown on the held
        /// element.
        /// </summary>
        public DelegateCommand<Object> MsgHolding {
            get {
                if (_msgHolding == null) {
                    this._msgHolding = new DelegateCommand<Object>((e) => {
                        if (e == null || (e as HoldingRoutedEventArgs).HoldingState != Windows.UI.Input.HoldingState.Started)
                            return;

                        SessionMsgData data = ((e as HoldingRoutedEventArgs).OriginalSource as FrameworkElement).DataContext as SessionMsgData;
                        if (data == null) {
                            return;
                        }
                        
                        MenuFlyout menuFlyout = new MenuFlyout();

                        if(data.CustomLogStatus == MsgDataCustomLogStatus.SendError) {
                            MenuFlyoutItem resendItem = new MenuFlyoutItem() { Text = "重发", Command = ResendCommand, CommandParameter = data };
                            menuFlyout.Items.Add(resendItem);
                        }

                        if(ShowRetweetMenu(data)) {
                            MenuFlyoutItem retweetItem = new MenuFlyoutItem() { Text = "转发", Command = RetweetCommand, CommandParameter = data };
                            menuFlyout.Items.Add(retweetItem);
                        }

                        if(data.MsglogContentType == MsgLogContentType.kSessionMsgTypeText && data.SessionType == SessionType.kSessionTypeTeam) {
                            MenuFlyoutItem bulletinItem = new MenuFlyoutItem() { Text = "转为群公告", Command = BulletinCommand, CommandParameter = data };
                            menuFlyout.Items.Add(bulletinItem);
                        }

                        MenuFlyoutItem deleteItem = new MenuFlyoutItem() { Text = "删除", Command = DelCommand, CommandParameter = data };
                        menuFlyout.Items.Add(deleteItem);

                        if(ShowSmsMenu(data)) {
                            MenuFlyoutItem smsItem = new MenuFlyoutItem() { Text = "转为免费短信", Command = SmsCommand, CommandParameter = data };
                            menuFlyout.Items.Add(smsItem);
                        }

                        FlyoutBase.SetAttachedFlyout((FrameworkElement)(e as HoldingRoutedEventArgs).OriginalSource, menuFlyout);
                        FlyoutBase.ShowAttachedFlyout((FrameworkElement)(e as HoldingRoutedEventArgs).OriginalSource);
                    });
                }
                return _msgHolding;
            }
        }

        /// <summary>
        /// Offered only for your own text in a one-to-one session whose peer's telephone number is
        /// found in the phone book.
        /// </summary>
        private bool ShowSmsMenu(SessionMsgData data) {
            if(data.MsglogContentType == MsgLogContentType.kSessionMsgTypeText 
                && data.SessionType == SessionType.kSessionTypeDouble
                    && data.IsMyMsg) {

                Property p = UsersProvider.GetUserInfo(data.SessionID);
                string phone = p.get_string((uint)PropertyKey.kCommonTelephone);
                if(UsersHelper.IsMobileInPhoneBook(phone)) {
                    return true;
                }
            } 
            return false;
        }

        /// <summary>
        /// Audio is retweetable only when it is received in a public-account session. Content types
        /// 1001, 1002 and 9000, video and mixed pictures never are, and every other type is.
        /// </summary>
        private bool ShowRetweetMenu(SessionMsgData data) {
            if(data.MsglogContentType == MsgLogContentType.kSessionMsgTypeAudio) {
                if(data.SessionType == SessionType.kSessionTypeSubscribe && !data.IsMyMsg) {
                    return true;
                } else {
                    return false;
                }
            } else if((int)data.MsglogContentType == 1001 || 
                    (int)data.MsglogContentType == 1002 || 
                    data.MsglogContentType == MsgLogContentType.kSessionMsgTypeVideo || 
                    (int)data.MsglogContentType == 9000 || 
                    data.MsglogContentType == MsgLogContentType.kSessionMsgTypePictureMixed) {
                
                return false;
            }

            return true;
        }

        DelegateCommand<SessionMsgData> _resendCommand;
        /// <summary>
        /// Deletes the failed copy and then resends it to the message's ReceiverID.
        /// </summary>
        private ICommand ResendCommand {
            get {
                if(_resendCommand == null) {
                    _resendCommand = new DelegateCommand<SessionMsgData>((data) => {
                        SessionService service = DataCenter.GetService<SessionService>();
                        if(service != null && data != null) {
                            service.DeleteSessionMsg(data.SessionID, data.ClientMsgID, data.MsglogContentType); 
                            service.ResendMsg(data, data.ReceiverID, data.SessionType);
                        }
                    });
                }

                return _resendCommand;
            }
        }

        DelegateCommand<SessionMsgData> _copyCommand;
        private ICommand CopyCommand {
            get {
                if(_copyCommand == null) {
                    _copyCommand = new DelegateCommand<SessionMsgData>((data) => {
                       

                    });
                }

                return _copyCommand;
            }
        }

        DelegateCommand<SessionMsgData> _retweetCommand;
        /// <summary>
        /// Passes the message to the service's retweet handling. Null messages are ignored.
        /// </summary>
        private ICommand RetweetCommand {
            get {
                if(_retweetCommand == null) {
                    _retweetCommand = new DelegateCommand<SessionMsgData>((data) => {
                        SessionService service = DataCenter.GetService<SessionService>();

                        if(service != null && data != null) {
                            service.RetweetMsg(data);
                        }
                    });
                }

                return _retweetCommand;
            }
        }

        DelegateCommand<SessionMsgData> _bulletinCommand;
        /// <summary>
        /// Builds the board JSON from the message body, the current uid and the creator name, and
        /// saves it as the team's board info. The team id is the message's ReceiverID.
        /// </summary>
        private ICommand BulletinCommand {
            get {
                if(_bulletinCommand == null) {
                    _bulletinCommand = new DelegateCommand<SessionMsgData>((data) => {
                        if(data == null) {
                            return;
                        }

                        Property property = new Property();
                        Dictionary<string, object> dict = new Dictionary<string, object>();
                        string uid = PrilalixCoreProvider.GetUid();
                        dict[TeamBoardInfo.Body] = data.MsgBody;
                        dict[TeamBoardInfo.Uid] = uid;
                        dict[TeamBoardInfo.Nick] = TeamBoardInfo.GetTeamBoardCreatorName(uid, data.ReceiverID);
                        string json = JsonParser.ToJson(dict);
                        property.put_string((uint)PropertySchema.TeamBoardKey.kTeamBoardInfo, json);

                        // The callback is registered before the update is invoked, and
                        // OnModifyBoardInfoCompleted removes it again.
                        TeamProvider.SetUpdateTeamInfoCallback(OnModifyBoardInfoCompleted);
                        TeamProvider.InvokeUpdateTeamInfo(data.ReceiverID, property);

                        EventStatistics.ReportEvent(InteractionEvent.Team.TransTeamBoard, null);
                    });
                }

                return _bulletinCommand;
            }
        }

        /// <summary>
        /// Clears the callback first so that later team updates do not reach this page. Any result
        /// other than 200 logs an error and shows a failure toast.
        /// </summary>
        private void OnModifyBoardInfoCompleted(UpdateTeamParam param) {
            TeamProvider.SetUpdateTeamInfoCallback(null);
            if(param.error_ != 200) {
                LogHelper.LogErr("TextBubble Bulletin Error.");

                SlidePrompt.Toast(AppResources.Current["PublishTeamBoardFailed"], 1000);
            }
        }

        DelegateCommand<SessionMsgData> _delCommand;
        /// <summary>
        /// Deletes the message by session, client id and content type. Null messages are ignored.
        /// </summary>
        private ICommand DelCommand {
            get {
                if(_delCommand == null) {
                    _delCommand = new DelegateCommand<SessionMsgData>((data) => {
                        SessionService service = DataCenter.GetService<SessionService>();
                        if(service != null && data != null) {
                            service.DeleteSessionMsg(data.SessionID, data.ClientMsgID, data.MsglogContentType);
                        }

                    });
                }

                return _delCommand;
            }
        }

        DelegateCommand<SessionMsgData> _smsCommand;
        /// <summary>
        /// Resends the text of the message as SMS to its ReceiverID, after reporting the statistics
        /// event.
        /// </summary>
        private ICommand SmsCommand {
            get {
                if(_smsCommand == null) {
                    _smsCommand = new DelegateCommand<SessionMsgData>((data) => {
                        SessionService service = DataCenter.GetService<SessionService>();
                        if(service != null && data != null) {
                            EventStatistics.ReportEvent(InteractionEvent.P2PMessage.P2PTextToSMS, null);
                            service.SendSMSMsg(data.MsgBody, data.ReceiverID, data.SessionType, false);
                        }
                    });
                }
                return _smsCommand;
            }
        }

        /// <summary>
        /// Reports only for public-account messages, and only video or audio taps and retweets
        /// produce an event.
        /// </summary>
        private void ReportPAMessageTappedEvent(SessionMsgData data, PAMsgOperateType opType) {
            if(data.MsglogType != MsgLogType.kSessionTypeSubscribe) {
                return;
            }

            InteractionEvent.PublicAccount eve = InteractionEvent.PublicAccount.BrowseSessionMessage;

            switch(data.MsglogContentType) {
                case MsgLogContentType.kSessionMsgTypeVideo:

                    if(opType == PAMsgOperateType.ViewMsg) {
                        eve = InteractionEvent.PublicAccount.PAVideoPlay;
                    }

                    if(opType == PAMsgOperateType.Retweet) {
                        eve = InteractionEvent.PublicAccount.PAVideoSendFriend;
                    }

                    break;

                case MsgLogContentType.kSessionMsgTypeAudio:

                    if(opType == PAMsgOperateType.ViewMsg) {
                        eve = InteractionEvent.PublicAccount.PAAudioPlay;
                    }

                    if(opType == PAMsgOperateType.Retweet) {
                        eve = InteractionEvent.PublicAccount.PAAudioSendFriend;
                    }

                    break;

                default:
                    break;
            }

            // BrowseSessionMessage acts as the "no event" marker, so unmatched types report nothing.
            if(eve != InteractionEvent.PublicAccount.BrowseSessionMessage) {
                EventStatistics.ReportEvent(eve, null);
            }
        }
        
        /// <summary>
        /// Sends without the session and type checks that SendTypingType applies.
        /// </summary>
        public void InvokeSendTypingType(string sessionID, TypingType typingType) {
            SessionProvider.InvokeSendTypingState(sessionID, typingType);
        }
        #endregion
        #region MenuUI

        private List<PublicAccountMenuData> _paMenuData;
        /// <summary>
        /// Menu data for the public-account menu panel. It is filled by InitPaMenuData from a menu
        /// string.
        /// </summary>
        public List<PublicAccountMenuData> PAMenuData {
            get { return _paMenuData; }
            set {
                SetProperty<List<PublicAccountMenuData>>(ref _paMenuData, value);
            }
        }

        /// <summary>
        /// Only public-account sessions with a known account get a menu. The dynamic menu is
        /// requested and the stored menu is shown at once. A newer menu arrives later through
        /// OnGetPADynamicMenuFinished.
        /// </summary>
        private void CehckAndSetPublicAccountMenuInfo(SessionType type, string sessionID) {
            if (type != SessionType.kSessionTypeSubscribe) {
                return;
            }

            PublicAccountService paService = DataCenter.GetService<PublicAccountService>();
            PublicAccount pa = paService.FindPAccount(sessionID);
            if (pa != null) {
                PublicAccountProvider.InvokeGetDyncMenu(sessionID);
                PublicAccountProvider.SetGetPADynamicMenuFinishedCallback(OnGetPADynamicMenuFinished);
            }

            if (pa != null && !string.IsNullOrEmpty(pa.DetailInfo.Menu)) {
                InitPaMenuData(pa.DetailInfo.Menu);
            }
        }

        /// <summary>
        /// Rebuilds the menu on the UI thread only when the fetched text differs from the stored
        /// menu.
        /// </summary>
        private async void OnGetPADynamicMenuFinished(nbiz.provider.PublicAccountGetDyncMenuParam param) {
            string newMenu = PublicAccountProvider.GetPublicAccountDyncMenu(param.pid_);
            PublicAccountService service = DataCenter.GetService<PublicAccountService>();
            var pa = service.FindPAccount(param.pid_);
            if(pa != null) {
                if(pa.DetailInfo.Menu != newMenu) {
                    await CoreApplication.MainView.CoreWindow.Dispatcher.RunAsync(CoreDispatcherPriority.Normal, delegate () {
                        InitPaMenuData(newMenu);
                    });
                }
            }
        }

        /// <summary>
        /// A menu that cannot be parsed is logged and leaves the input mode unchanged. On success
        /// the input switches to the public-account menu.
        /// </summary>
        private void InitPaMenuData(string menu) {
            try {
                PAMenuData = PAMenuBuilder.CreateMenus(menu);

                SetInputType(SessionPageInputType.InputTypePAmenu, _leftPAMenuExist);
            } catch(Exception ex) {
                LogHelper.LogApp("PAMenuUI.CreateMenusUI failed,Menu:{0},Exception:{1}", menu, ex.Message);
            }
        }
        /// <summary>
        /// Returns to normal input with the menu button kept at the left.
        /// </summary>
        public void OnInputPanelChanged() {
            SetInputType(SessionPageInputType.InputTypeNormal, true);
        }

        /// <summary>
        /// Does nothing until a menu has been built. The panel is then found by the name
        /// "PublicAccountMenuPanel" in the current SessionPage.
        /// </summary>
        private void CloseMenuPanel() {
            if (_paMenuData != null) {
                Frame frame = Window.Current.Content as Frame;
                SessionPage _ctrl = frame.Content as SessionPage;
                if (_ctrl != null) {
                    prilalix.Common.Controls.PublicAccountMenuUI paUI = _ctrl.FindName("PublicAccountMenuPanel") as PublicAccountMenuUI;
                    if (paUI != null) {
                        paUI.CloseMenuPanel();
                    }
                }
            }
        }
        #endregion

        #region Page UI
        /// <summary>
        /// Rebuilds the billboard, relation tip, input mode, double-tap tip and blacklist prompt
        /// from the current session. The blacklist check comes last because it may open a dialog
        /// that navigates back.
        /// </summary>
        public void InitPageUI() {
            SetupBillboard();
            SetupHeaderRelationPanel();
            SetupInputStyle();

            SetupDoublieTapAudioTip();

            VerifyBlacklist();
        }

        private MsgListFooterTypeEnum _msgListFooterType;
        /// <summary>
        /// Raises PropertyChanged on every set, even when the value is unchanged.
        /// </summary>
        public MsgListFooterTypeEnum MsgListFooterType {
            get {
                return _msgListFooterType;
            }
            set {
                _msgListFooterType = value;
                RaisePropertyChanged(() => MsgListFooterType);
            }
        }

        private bool _showBillboard = false;
        /// <summary>
        /// Skips notification when the value is unchanged.
        /// </summary>
        public bool ShowBillboard {
            get {
                return _showBillboard;
            }
            set {
                if (_showBillboard == value) {
                    return;
                }
                _showBillboard = value;
                RaisePropertyChanged(() => ShowBillboard);
            }
        }

        private string _billboardTitile;
        public string BillboardTitle {
            get {
                return _billboardTitile;
            }
            set {
                _billboardTitile = value;
                RaisePropertyChanged(() => BillboardTitle);
            }
        }
        
        private string _billboardContent;
        public string BillboardContent {
            get {
                return _billboardContent;
            }
            set {
                _billboardContent = value;
                RaisePropertyChanged(() => BillboardContent);
            }
        }

        private string _billboardTid;
        public string BillboardTid {
            get {
                return _billboardTid;
            }
            set {
                _billboardTid = value;
                RaisePropertyChanged(() => BillboardTid);
            }
        }

        /// <summary>
        /// Does the same as TeamBoardCloseCommand, for callers that attach a routed event handler.
        /// </summary>
        public void ShutdownBillboard(object sender, RoutedEventArgs e) {
            SessionService service = DataCenter.GetService<SessionService>();
            if(service != null && CheckCurrentSessionType(SessionType.kSessionTypeTeam)) {
                service.AddDontShowTeamBoardList(SessionDataSet.CurrentSession.Sid);
                ShowBillboard = false;
            }
        }

        /// <summary>
        /// Shows the board only for a team session whose Team has board content and which the
        /// service has not been told to hide. Otherwise all billboard fields are cleared.
        /// </summary>
        private void SetupBillboard() {
            var service = DataCenter.GetService<SessionService>();
            if(service != null && CheckCurrentSessionType(SessionType.kSessionTypeTeam) && 
                SessionDataSet.CurrentSession.Object is Team && !string.IsNullOrEmpty((SessionDataSet.CurrentSession.Object as Team).TeamBoardInfomation.TeamBoardContent) && service.NeedShowTeamBoardList(SessionDataSet.CurrentSession.Sid)) {
                BillboardTitle = (SessionDataSet.CurrentSession.Object as Team).TeamBoardInfomation.TeamBoardTitle;
                BillboardContent = (SessionDataSet.CurrentSession.Object as Team).TeamBoardInfomation.TeamBoardContent;
                BillboardTid = (SessionDataSet.CurrentSession.Object as Team).Tid;
                ShowBillboard = true;
            } else {
                BillboardTitle = null;
                BillboardContent = null;
                BillboardTid = null;
                ShowBillboard = false;
            }
        }

        public bool ShowEarphoneModeIcon {
            get {
                return SettingHelper.IsInEarPhoneModel();
            }
            
        }

        /// <summary>
        /// Tuple and enterprise sessions with a peer who is not a Prilalix user, and the
        /// file-transfer account, return false. Without a current session the result is true.
        /// </summary>
        public bool ShowSessionSetPanel {
            get {
                if(CheckCurrentSessionValid()) {
                    if (SessionDataSet.CurrentSession.SessionType == SessionType.kSessionTypeTuple || SessionDataSet.CurrentSession.SessionType == SessionType.kSessionTypeEnterpriseDouble) {
                        // Non-Prilalix peers in tuple or enterprise sessions get no settings entry,
                        // and neither does the file-transfer account.
                        if (UsersHelper.IsPrilalixUser(SessionDataSet.CurrentSession.Object as Stranger) == false) {
                            return false;
                        }
                    }

                    if (IsFileTransfer()) {
                        return false;
                    }
                }
                return true;
            }
        }

        bool _functionPanelHitTestVisible = true;
        public bool SessionPageFunctionPanelsHitTestVisible {
            get { return _functionPanelHitTestVisible; }
            set {
                SetProperty<bool>(ref this._functionPanelHitTestVisible, value);
            }
        }

        /// <summary>
        /// Hit testing stays on only for a valid session, and for team sessions only when the user
        /// belongs to the team.
        /// </summary>
        private void CheckFunctionPanelHitTestVisible() {
                bool tempvisibility = true;
                if (!CheckCurrentSessionValid()) {
                    tempvisibility = false;
                }

                if (SessionDataSet.CurrentSession.SessionType == SessionType.kSessionTypeTeam && !TeamProvider.IsMyTeam(SessionDataSet.CurrentSession.Sid)) {
                    tempvisibility = false;
                }
                SessionPageFunctionPanelsHitTestVisible = tempvisibility;
        }

        private bool _showLoadingMsgPanel = true;
        /// <summary>
        /// Starts as true so that the loading panel shows until the first load or a back navigation
        /// hides it.
        /// </summary>
        public bool ShowLoadingMsgPanel {
            get {
                return _showLoadingMsgPanel;
            }
            set {
                if (_showLoadingMsgPanel == value) {
                    return;
                }
                _showLoadingMsgPanel = value;
                RaisePropertyChanged(() => ShowLoadingMsgPanel);
            }
        }
        #endregion

        #region Typing Status

        /// <summary>
        /// 更新TypingStatus
        /// </summary>
        /// <param name="typingStatus"></param>
        public void UpdateTypingStatus(TypingStatus typingStatus) {
            // Any running timer is stopped on each change. Only TTTyping starts a new 30-second
            // timer.
            if(typingStatus == _typingStatus) {
                return;
            }

            if(_typingCheckTimer != null) {
                _typingCheckTimer.Stop();
                _typingCheckTimer = null;
            }

            if(typingStatus == TypingStatus.TTTyping) {
                TimerToCheckTypingStatus();
            }

            _typingStatus = typingStatus;
        }

        /// <summary>
        /// 发送正在输入，正在说话，未输入等状态信息
        /// </summary>
        /// <param name="typingType"></param>
        public void SendTypingType(TypingType typingType) {
            // Typing notices go only to plain one-to-one sessions.
            if(!CheckCurrentSessionNormalDouble()) {
                return;
            }

            InvokeSendTypingType(SessionDataSet.CurrentSession.Sid, typingType);
        }

        /// <summary>
        /// 定时器，用来检测自己的typing状态
        /// </summary>
        private void TimerToCheckTypingStatus() {
            // The timer must already be cleared, which UpdateTypingStatus does before calling
            // this; otherwise an exception is thrown.
            if(_typingCheckTimer != null) {
                throw new System.Exception("Error Call Method : U Need Call Method (UpdateTypingStatus)");
            }

            _typingCheckTimer = new DispatcherTimer();
            _typingCheckTimer.Interval = TimeSpan.FromMilliseconds(30000);
            _typingCheckTimer.Tick += UpdateTypingStatusCanceled;

            _typingCheckTimer.Start();
        }

        /// <summary>
        /// Stops and drops the timer. _typingStatus itself is not changed here.
        /// </summary>
        private void UpdateTypingStatusCanceled(object sender, object e) {
            if(_typingCheckTimer == null) {
                return;
            }

            _typingCheckTimer.Stop();
            _typingCheckTimer = null;
        }

        #endregion

        private UserTipTypeEnum _userTipType;
        /// <summary>
        /// Raises PropertyChanged on every set.
        /// </summary>
        public UserTipTypeEnum UserTipType {
            get {
                return _userTipType;
            }
            set {
                _userTipType = value;
                RaisePropertyChanged(() => UserTipType);
            }
        }

        /// <summary>
        /// Tuple or enterprise peers who are not Prilalix users get the invite tip and skip the
        /// friend check. A one-to-one peer who is not a friend gets the add-friend tip, and the add
        /// handlers are attached to watch the outcome.
        /// </summary>
        private void SetupHeaderRelationPanel() {
            if(CheckCurrentSessionValid()) {
                // A non-Prilalix peer shows the invite tip and skips the friend check.
                if(SessionDataSet.CurrentSession.SessionType == SessionType.kSessionTypeTuple || SessionDataSet.CurrentSession.SessionType == SessionType.kSessionTypeEnterpriseDouble) {
                    if (UsersHelper.IsPrilalixUser(SessionDataSet.CurrentSession.Object as Stranger) == false) {
                        UserTipType = UserTipTypeEnum.NotPrilalixUserTip;
                        return;
                    }
                }

                if(CheckCurrentSessionNormalDouble()) {
                    if (UsersHelper.IsFriend(SessionDataSet.CurrentSession.Object as Friend) == false) {
                        UserTipType = UserTipTypeEnum.NotFriendTip;
                        InitUserAddHandler();
                    }
                }
            }
        }

        /// <summary>
        /// The tip shows only where double-tap recording is supported and kFirstOpenSession has
        /// never been written.
        /// </summary>
        private void SetupDoublieTapAudioTip() {
            if(IsSupportDoubleTapAudio()) {
                if(!SettingHelper.ExistKey(Data.Constant.kFirstOpenSession)) {
                    ShowDoubleTapAudioTip = true;
                } else {
                    ShowDoubleTapAudioTip = false;
                }
            } else {
                ShowDoubleTapAudioTip = false;
            }
        }

        private bool _showDoubleTapAudioTip;
        public bool ShowDoubleTapAudioTip {
            get {
                return _showDoubleTapAudioTip;
            }
            set {
                if(_showDoubleTapAudioTip == value) {
                    return;
                }
                _showDoubleTapAudioTip = value;
                RaisePropertyChanged(() => ShowDoubleTapAudioTip);
            }
        }

        private SessionPageInputType _sessionPageInputType;
        /// <summary>
        /// Notifies only on real changes.
        /// </summary>
        public SessionPageInputType InputType {
            get {
                return _sessionPageInputType;
            }
            set {
                if(_sessionPageInputType != value) {
                    _sessionPageInputType = value;

                    RaisePropertyChanged(() => InputType);
                }
            }
        }

        private void SetupInputStyle() {
            // Enterprise sessions default to SMS input and tuple sessions to voice input. The
            // non-Prilalix variants apply when the peer is not a Prilalix user. A one-to-one session
            // mapped from those types keeps the matching mode.
            if(CheckCurrentSessionType(SessionType.kSessionTypeEnterpriseDouble)) {
                if (IsPrilalixUser()) {
                    SetInputType(SessionPageInputType.InputTypeSMS, _leftPAMenuExist);
                } else {
                    SetInputType(SessionPageInputType.InputTypeUnPrilalixSMS, _leftPAMenuExist);
                }
            } else if(CheckCurrentSessionType(SessionType.kSessionTypeTuple)) {
                if (IsPrilalixUser()) {
                    SetInputType(SessionPageInputType.InputTypeVoice, _leftPAMenuExist);
                } else {
                    SetInputType(SessionPageInputType.InputTypeUnPrilalixVoice, _leftPAMenuExist);
                }
            } else if(CheckCurrentSessionNormalDouble()) {
                // The incoming flag is used here because the mapped WorkedSessionType no longer
                // shows whether the session arrived as enterprise or tuple.
                if(_incomingSessionTypeFlag == SessionType.kSessionTypeEnterpriseDouble) {
                    SetInputType(SessionPageInputType.InputTypeSMS, _leftPAMenuExist);
                    return;
                } else if(_incomingSessionTypeFlag == SessionType.kSessionTypeTuple) {
                    SetInputType(SessionPageInputType.InputTypeVoice, _leftPAMenuExist);
                    return;
                }
                SetInputType(SessionPageInputType.InputTypeNormal, _leftPAMenuExist);                
            }else{
                SetInputType(SessionPageInputType.InputTypeNormal, _leftPAMenuExist);
            }
        }        

        /// <summary>
        /// Folds the panel back to its resting mode. Emoji, media, voice and audio return to
        /// normal. The non-Prilalix voice and SMS modes swap with each other. Other modes are left
        /// unchanged.
        /// </summary>
        private void RestoreInputStyle(SessionPageInputType type) {
            // Example: folding the emoji panel gives InputTypeNormal, while InputTypeSMS stays as
            // it is. InputPanelUnFold is cleared first, but SetInputType sets it again for
            // unfolded modes such as InputTypeUnPrilalixVoice.
            InputPanelUnFold = false;
            switch(type) {
                case SessionPageInputType.InputTypeEmot:
                case SessionPageInputType.InputTypeMedia:
                case SessionPageInputType.InputTypeVoice:
                case SessionPageInputType.InputTypeAudio:
                    SetInputType(SessionPageInputType.InputTypeNormal, _leftPAMenuExist);
                    break;
                case SessionPageInputType.InputTypeUnPrilalixVoice:
                    SetInputType(SessionPageInputType.InputTypeUnPrilalixSMS, _leftPAMenuExist);
                    break;
                case SessionPageInputType.InputTypeUnPrilalixSMS:
                    SetInputType(SessionPageInputType.InputTypeUnPrilalixVoice, _leftPAMenuExist);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Turns a mode into the set of visible elements, stores the menu-button choice and updates
        /// _customInputPanelShow. A saved mode left by OnNavigatedFrom takes precedence over the
        /// requested type.
        /// </summary>
        private void SetInputType(SessionPageInputType type, bool leftPAMenuExist) {
            if(_savedSessionPageInputType > 0) {
                type = (SessionPageInputType)_savedSessionPageInputType;
                _savedSessionPageInputType = -1;
            }

            KBPlaceHolderPanelVisible = false;

            InputType = type;
            _leftPAMenuExist = leftPAMenuExist;

            // Each case combines left button, right button and panel flags. For example, the emoji
            // mode shows the audio button on the left, the keyboard and media buttons on the
            // right, and the emoji panel.
            switch(type) {
                case SessionPageInputType.InputTypeVoice:
                case SessionPageInputType.InputTypeAudio:
                    ChatViewElementVisible = ChatViewElementEnum.kLeftKB | ChatViewElementEnum.kRightEmot | ChatViewElementEnum.kRightMedia | ChatViewElementEnum.kAudioPanel;
                    InputPanelUnFold = true;
                    break;
                case SessionPageInputType.InputTypeEmot:
                    ChatViewElementVisible = ChatViewElementEnum.kLeftAudio | ChatViewElementEnum.kRightKB | ChatViewElementEnum.kRightMedia | ChatViewElementEnum.kEmotPanel;
                    InputPanelUnFold = true;
                    break;
                case SessionPageInputType.InputTypeMedia:
                    ChatViewElementVisible = ChatViewElementEnum.kLeftAudio | ChatViewElementEnum.kRightEmot | ChatViewElementEnum.kRightMedia | ChatViewElementEnum.kMediaPanel;
                    InputPanelUnFold = true;
                    break;
                case SessionPageInputType.InputTypeSMS:
                    ChatViewElementVisible = ChatViewElementEnum.kLeftCancelSms | ChatViewElementEnum.kRightNone;
                    break;
                case SessionPageInputType.InputTypeUnPrilalixVoice:
                    ChatViewElementVisible = ChatViewElementEnum.kLeftSms | ChatViewElementEnum.kRightNone | ChatViewElementEnum.kAudioPanel;
                    InputPanelUnFold = true;
                    break;
                case SessionPageInputType.InputTypeUnPrilalixSMS:
                    ChatViewElementVisible = ChatViewElementEnum.kLeftTel | ChatViewElementEnum.kRightNone;
                    break;
                case SessionPageInputType.InputTypePAmenu:
                    ChatViewElementVisible = ChatViewElementEnum.kPAMenu;
                    break;
                case SessionPageInputType.InputTypeNormal:
                default:
                    ChatViewElementVisible = ChatViewElementEnum.kLeftAudio | ChatViewElementEnum.kRightEmot | ChatViewElementEnum.kRightMedia;
                    InputPanelUnFold = false;
                    break;
            }

            if(_leftPAMenuExist) {
                ChatViewElementVisible |= ChatViewElementEnum.kLeftPAMenu;
            }

            // The three panel flags decide whether a custom panel counts as open.
            // PutInputPanelAway and the focus commands read that state.
            if(BitUtil.IsFlagExists((uint)ChatViewElementVisible, (uint)ChatViewElementEnum.kAudioPanel) 
                || BitUtil.IsFlagExists((uint)ChatViewElementVisible, (uint)ChatViewElementEnum.kEmotPanel)
                || BitUtil.IsFlagExists((uint)ChatViewElementVisible, (uint)ChatViewElementEnum.kMediaPanel)) {
                KBPlaceHolderPanelVisible = false;

                _customInputPanelShow = true;
            } else {
                _customInputPanelShow = false;
            }
        }

        bool _inputPanelUnfold = false;
        /// <summary>
        /// Notifies only on real changes.
        /// </summary>
        public bool InputPanelUnFold {
            get {
                return _inputPanelUnfold;
            }
            set {
                if(_inputPanelUnfold != value) {
                    _inputPanelUnfold = value;
                    RaisePropertyChanged(() => InputPanelUnFold);
                }
            }
        }

        /// <summary>
        /// Folds the panel and returns true when the audio, emoji or media panel is open. Otherwise
        /// it returns false, and OnBackPressed then lets the back press through.
        /// </summary>
        private bool PutInputPanelAway() {
            KBPlaceHolderPanelVisible = false;

            if (BitUtil.IsFlagExists((uint)ChatViewElementVisible, (uint)ChatViewElementEnum.kAudioPanel)) {
                RestoreInputStyle(InputType);
                return true;
            } else if (BitUtil.IsFlagExists((uint)ChatViewElementVisible, (uint)ChatViewElementEnum.kEmotPanel)) {
                RestoreInputStyle(InputType);
                return true;
            } else if (BitUtil.IsFlagExists((uint)ChatViewElementVisible, (uint)ChatViewElementEnum.kMediaPanel)) {
                RestoreInputStyle(InputType);
                return true;
            } else {
                return false;
            }
        }

        private string _inputBoxText;
        /// <summary>
        /// Raises PropertyChanged on every set, including null after a send.
        /// </summary>
        public string InputBoxText {
            get {
                return _inputBoxText;
            }
            set {
                _inputBoxText = value;
                RaisePropertyChanged(() => InputBoxText); 
            }
        }

        private bool _inputBoxMaskVisible = true;
        /// <summary>
        /// Starts as true, so the mask covers the input box until focus is requested.
        /// </summary>
        public bool InputBoxMaskVisible {
            get {
                return _inputBoxMaskVisible;
            }
            set {
                if(_inputBoxMaskVisible != value) {
                    _inputBoxMaskVisible = value;
                    RaisePropertyChanged(() => InputBoxMaskVisible);
                }
            }
        }

        private bool _kbPlaceHolderPanelVisible;
        /// <summary>
        /// Notifies only on real changes.
        /// </summary>
        public bool KBPlaceHolderPanelVisible {
            get {
                return _kbPlaceHolderPanelVisible;
            }
            set {
                if(_kbPlaceHolderPanelVisible != value) {
                    _kbPlaceHolderPanelVisible = value;
                    RaisePropertyChanged(() => KBPlaceHolderPanelVisible);
                }
            }
        }

        /// <summary>
        /// A new command is created on every get. It waits 500 ms before focusing only when no
        /// custom panel was open.
        /// </summary>
        public ICommand OnInputBoxMaskLayerPointerExitedCommand {
            get {
                return new DelegateCommand<object>((e) => {
                    SetInputBoxFocused(!_customInputPanelShow);
                });
            }
        }

        /// <summary>
        /// Folds the current panel, then unfolds the input area and requests focus, with an
        /// optional 500 ms wait first.
        /// </summary>
        private async void SetInputBoxFocused(bool needWaitaWhile = true) {
            RestoreInputStyle(InputType);
            InputPanelUnFold = true;
            KBPlaceHolderPanelVisible = true;
            InputBoxMaskVisible = false;
            if(needWaitaWhile) {
                await Task.Delay(500);
            }

            if(InputBoxFocusStateHandler != null) {
                InputBoxFocusStateHandler(this, new TextBoxFocusStateArgs(Windows.UI.Xaml.FocusState.Programmatic));
            }
        }

        #region User Tip
        /// <summary>
        /// Removes the handlers before adding them, so repeated setup keeps one subscription for
        /// each event.
        /// </summary>
        private void InitUserAddHandler() {
            UninitUserAddHandler();

            UserService service = DataCenter.GetService<UserService>();
            if(service != null) {
                service.AddFriendHandler += OnAddFriendCallback;
                service.AddFriendWithVerifyHandler += OnAddFriendWithVirifyCallback;
                service.VerifyHandler += OnVerifyCallback;
            }
        }

        private void UninitUserAddHandler() {
            UserService service = DataCenter.GetService<UserService>();
            if(service != null) {
                service.AddFriendHandler -= OnAddFriendCallback;
                service.AddFriendWithVerifyHandler -= OnAddFriendWithVirifyCallback;
                service.VerifyHandler -= OnVerifyCallback;
            }
        }

        /// <summary>
        /// For a blacklisted one-to-one peer, asks whether to remove them from the blacklist. The
        /// left button removes them, and any other result navigates back.
        /// </summary>
        private void VerifyBlacklist() {
            if(!CheckCurrentSessionNormalDouble()) {
                return;
            }

            if(UsersHelper.IsInBlackList(SessionDataSet.CurrentSession.Object as Friend)) {
                CommonMessageBox message = new CommonMessageBox();
                message.Message = AppResources.Current["SessionTipRemoveBlacklist"];
                message.LeftButtonContent = AppResources.Current["SessionTipRemoveBlacklistAffirm"];
                message.RightButtonContent = AppResources.Current["Cancel"];
                message.IsFullScreen = false;

                message.Dismissed += (ss, args) => {
                    if(args.Result == CustomMessageBoxResult.LeftButton) {
                        RemoveUserFromBlackList();
                    } else {
                        NavigationUtil.GoBack();
                    }
                };
                message.Show();
            }
        }

        /// <summary>
        /// Clears the blacklist flag on the current peer and confirms with a toast.
        /// </summary>
        private void RemoveUserFromBlackList() {
            UsersHelper.ModifyUserExTypeFlag(SessionDataSet.CurrentSession.Sid, FriendExFlag.kFriendInBlackList, false);
            SlidePrompt.Toast(AppResources.Current["SessionRemoveBlacklistSuccuss"], 2000);
        }

        /// <summary>
        /// A phone-book contact is added with the phone source and, when one exists, the phone-book
        /// name for SessionPhone. Anyone else is added with verification, using the candidate's
        /// source type. The default name is the Stranger's name, or empty.
        /// </summary>
        public ICommand RelationTipAddButtonClickCommand {
            get {
                return new DelegateCommand<Object>((e) => {
                    if(!CheckCurrentSessionValid()) {
                        return;
                    }

                    string name = string.Empty;
                    if(SessionDataSet.CurrentSession.Object is Stranger) {
                        name = (SessionDataSet.CurrentSession.Object as Stranger).Name;
                    }

                    if(UsersHelper.IsInPhoneBook(SessionDataSet.CurrentSession.Sid) ){
                        UsersHelper.GetMobileInAddressBook(SessionDataSet.CurrentSession.Sid);
                        string nameForPhoneBook = UsersHelper.GetNameForPhoneBook(SessionPhone);
                        if(!string.IsNullOrWhiteSpace(nameForPhoneBook)) {
                            name = nameForPhoneBook;
                        }

                        UsersProvider.InvokeAddFriend(SessionDataSet.CurrentSession.Sid, FriendSource.kFriendSourcePhone, name);
                    } else {
                        // The candidate source value is cast through int into FriendSource.
                        FriendSource friendSource =  (FriendSource)((int)CandidateProvider.GetCandidateSourceType(SessionDataSet.CurrentSession.Sid));                        
                        UsersProvider.InvokeAddFriendNewWithVerify(SessionDataSet.CurrentSession.Sid, friendSource, name);
                    }

                });
            }
        }

        public ICommand RelationTipInviteButtonClickCommand {
            get {
                return new DelegateCommand<Object>((e) => {
                });
            }
        }

        /// <summary>
        /// Success clears the tip. kResponseCodeUserForbidden starts friend verification. Any other
        /// result shows a failure toast and is logged when an error text exists.
        /// </summary>
        private void OnAddFriendWithVirifyCallback(object sender, AddFriendEventArgs e) {
            CoreApplication.MainView.CoreWindow.Dispatcher.RunAsync(
                CoreDispatcherPriority.Normal, () => {
                    if(e.Error == (uint)ResponseCode.kResponseCodeSuccess) {
                        UserTipType = UserTipTypeEnum.Default;
                        return;
                    }
                    else if (e.Error == ((uint)ResponseCode.kResponseCodeUserForbidden))
                    {
                        SessionService service = DataCenter.GetService<SessionService>();
                        if (service != null)
                        {
                            service.InvokeFriendVerify(e.Idn);
                        }
                    }
                    else {
                        string error = UsersHelper.AddFriendErrorTip((ResponseCode)e.Error);

                        if(!string.IsNullOrWhiteSpace(error)) {
                            SlidePrompt.Toast("添加好友失败", 1000);
                            LogHelper.LogApp("SessionPage Add Friend Failed : {0}", error);
                        }
                    }
                }
            );

        }

        /// <summary>
        /// Success clears the tip. kResponseCodeAddGoToVerify starts friend verification. Any other
        /// result shows a failure toast and is logged when an error text exists.
        /// </summary>
        private void OnAddFriendCallback(object sender, AddFriendEventArgs e) {
            CoreApplication.MainView.CoreWindow.Dispatcher.RunAsync(
                CoreDispatcherPriority.Normal, () => {
                    if(e.Error == (uint)ResponseCode.kResponseCodeSuccess) {
                        UserTipType = UserTipTypeEnum.Default;
                        return;
                    }else if (e.Error == (uint)ResponseCode.kResponseCodeAddGoToVerify) {
                        SessionService service = DataCenter.GetService<SessionService>();
                        if(service != null) {
                            service.InvokeFriendVerify(e.Idn);
                        }
                    } else {
                        string error = UsersHelper.AddFriendErrorTip((ResponseCode)e.Error);

                        if(!string.IsNullOrWhiteSpace(error)) {
                            SlidePrompt.Toast("添加好友失败", 1000);
                            LogHelper.LogApp("SessionPage Add Friend Failed : {0}", error);
                        }
                    }
                }
            );
        }

        /// <summary>
        /// Forbidden or banned results show the verify error tip. Every other result is treated as
        /// sent and clears the tip.
        /// </summary>
        private void OnVerifyCallback(object sender, AddFriendEventArgs e) {
            CoreApplication.MainView.CoreWindow.Dispatcher.RunAsync(
                CoreDispatcherPriority.Normal, () => {
                    if(e.Error == (uint)ResponseCode.kResponseCodeUserForbidden || e.Error == (uint)ResponseCode.kResponseCodeFriendshipBan)  {
                        string text = AppResources.Current["VerifyErrorTip"];
                        SlidePrompt.Toast(text, 1000);
                        LogHelper.LogApp("SessionPage Friend Verify Failed : {0}", "TODO");
                    } else {
                       SlidePrompt.Toast("发送成功", 1000);
                       UserTipType = UserTipTypeEnum.Default;
                    }
                }
            );
        }
        #endregion

        /// <summary>
        /// Operation passed to ReportPAMessageTappedEvent: tapping a message or retweeting it.
        /// </summary>
        private enum PAMsgOperateType {
            ViewMsg = 0,
            Retweet = 1,
        }
    }
}
