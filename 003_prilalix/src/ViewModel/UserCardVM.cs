/*
 * View model behind a user card. It loads the user data set, makes one uid current, and exposes
 * that user's names, candidate state and friend-circle thumbnails for binding. Friend-changing
 * commands record their action in OpType and call the provider. The answer arrives through
 * UpdateFriendHandler, and its handler reads OpType on the UI thread to show a toast, go home or
 * report an error. OnLoaded hooks that handler and the accept-request callback and starts the
 * thumbnail fetch, and OnUnload unhooks both and resets OpType. Most members read
 * DataSet.CurrentUser, so they depend on the uid constructor having set it.
 */
using System;
using System.Collections.ObjectModel;
using Windows.UI.Core;
using Windows.ApplicationModel.Core;
using Windows.UI.Xaml;
using prilalix.Data;
using prilalix.Common;
using prilalix.Resources;
using System.Windows;
using prilalix.Service;
using prilalix.Service.Sns;
using prilalix.Service.Sns.Protocol;
using prilalix.Service.Helpers;
using prilalix.Common.Controls;
using prilalix.Common.Utilities;
using prilalix.View;
using prilalix.Da;
using nbiz.provider;
using Windows.Storage;
using static prilalix.View.BeginnerGuidePrompt;
using Windows.UI.Popups;
using Windows.Phone.UI.Input;
using Windows.UI.Xaml.Media.Imaging;
using Windows.Storage.Pickers;
using Windows.Storage.Streams;
using System.Runtime.InteropServices.WindowsRuntime;

namespace prilalix.ViewModel
{
    public class UserCardVM : NotificationObject
    {
        /// <summary>
        /// Remembers the last friend-changing action on this card. OnModifyFriendFlag receives only
        /// an error code, so it uses this to choose its success toast or to navigate home.
        /// </summary>
        public enum OperatorType {
            None,
            DeleteFriend, 
            SetStarFriend,
            RemoveStarFriend,
            Blacklisted,
            RemoveFromBlacklist,
        };

        private UsersDataSet _dataSet;
        private bool _isInPhoneBook;
        private bool _isCandidateUser;
        private ObservableCollection<ImageInfo> _snsThumbCollection;
        private CandidateDataSet _candidateDataSet;
        private CandidateFriend _candidateFriendInfo;
        private FriendRegistration _friendRegistration;

        /// <summary>
        /// Only the command methods change this, and OnUnload resets it to None.
        /// </summary>
        public OperatorType OpType { get; private set; }

        public UsersDataSet DataSet
        {
            get
            {
                return this._dataSet;
            }
            set
            {
                this.SetProperty(ref _dataSet, value, "DataSet");
            }
        }

        public bool IsInPhoneBook
        {
            get
            {
                return this._isInPhoneBook;
            }
            set
            {
                this.SetProperty(ref _isInPhoneBook, value, "IsInPhoneBook");
            }
        }

        /// <summary>
        /// Reads the data set's current user, so it names whichever user UserService last made
        /// current, not a value stored here.
        /// </summary>
        public String Uid
        {
            get
            {
                return DataSet.CurrentUser.Uid;
            }
        }

        public bool IsCandidateUser
        {
            get
            {
                return this._isCandidateUser;
            }
            set
            {
                this.SetProperty(ref _isCandidateUser, value, "IsCandidateUser");
            }
        }

        private Visibility _friendCircleVisibility = Visibility.Collapsed;
        /// <summary>
        /// Loads users before reading the service's data set, so DataSet refers to loaded data. No
        /// current user is chosen here.
        /// </summary>
        public UserCardVM()
        {
            UserService service = DataCenter.GetService<UserService>();
            service.LoadUsers();

            DataSet = service.DataSet;

            this.OpType = OperatorType.None;

            this.FriendCircleVisibility = Visibility.Collapsed;
        }

        /// <summary>
        /// this() runs first, so DataSet is already assigned when the current user is switched to
        /// uid.
        /// </summary>
        public UserCardVM(String uid) : this()
        {
            UserService service = DataCenter.GetService<UserService>();
            service.SetCurrentUser(uid);
            // Writes the backing field directly, so no change notification is raised during
            // construction.
            _isInPhoneBook = UsersHelper.IsInPhoneBook(uid);

            // Must come after SetCurrentUser, because CheckIsCandidateUser reads Uid from the
            // current user.
            CheckIsCandidateUser();
        }

        /// <summary>
        /// Only touches candidate state for non-friends with a pending candidate entry; otherwise
        /// IsCandidateUser keeps its default of false. Only the kRecieveVerification state counts as a
        /// request awaiting acceptance.
        /// </summary>
        void CheckIsCandidateUser()
        {
            if (CandidateProvider.HasCandidate(this.Uid) && !UsersHelper.IsFriend(this.Uid))
            {
                CandidateService cs = DataCenter.GetService<CandidateService>();
                // Refreshes before reading the data set, so the entry for this uid comes from the
                // latest candidate list.
                cs.RefreshCandidates();
                this._candidateDataSet = cs.DataSet;
                this.CandidateFriendInfo = this._candidateDataSet.Candidates[this.Uid];
                if (this.CandidateFriendInfo != null)
                {
                    if (this.CandidateFriendInfo.UserState == UserState.kRecieveVerification)
                    {
                        this.IsCandidateUser = true;
                    }
                    else
                    {
                        this.IsCandidateUser = false;
                    }
                }
                else
                {
                    this.IsCandidateUser = false;
                }
            }
        }

        public ObservableCollection<ImageInfo> SNSThumbCollection
        {
            get
            {
                return this._snsThumbCollection;
            }
            set
            {
                this.SetProperty(ref _snsThumbCollection, value, "SNSThumbCollection");
            }
        }

        public CandidateDataSet CandidateUsersDataSet
        {
            get
            {
                return _candidateDataSet;
            }
        }

        public CandidateFriend CandidateFriendInfo
        {
            get
            {
                return this._candidateFriendInfo;
            }
            private set
            {
                this.SetProperty(ref _candidateFriendInfo, value, "CandidateFriendInfo");
            }
        }

        public Visibility FriendCircleVisibility
        {
            get
            {
                return _friendCircleVisibility;
            }
            set
            {
                this.SetProperty(ref _friendCircleVisibility, value, "FriendCircleVisibility");
            }
        }

        /// <summary>
        /// A non-empty alias wins. A null or empty alias falls back to the nickname from the user
        /// info.
        /// </summary>
        public String DisplayName
        {
            get
            {
                if (!string.IsNullOrEmpty(DataSet.CurrentUser.Alias))
                {
                    return DataSet.CurrentUser.Alias;
                }
                return DataSet.CurrentUser.UserInfo.Nick;
            }
        }

        /// <summary>
        /// Runs as async void with no caller waiting. Nothing is shown when the user is SNS-blocked
        /// or blacklisted, when no snser can be made, when the call fails, or when no images come
        /// back. Only a successful, non-empty result replaces SNSThumbCollection and makes the
        /// section visible.
        /// </summary>
        public async void GetFriendCircleImages(String uid)
        {
            if (UsersHelper.IsInSNSBlockedList(uid) || UsersHelper.IsInBlackList(uid))
                return;

            Snser snser = SnsHelper.CreateSnser(uid);
            if (snser == null)
                return;

            SnsResult result = await SnsHelper.GetUserImages(snser);
            if ((int)result.SnsError == (int)SnsErrorCode.Succ)
            {
                Data.SnsUserImages args = result.Args as Data.SnsUserImages;
                if (args != null && args.Images != null && args.Images.Count > 0)
                {
                    // A fresh collection is built each time. OnLoaded fetches only while the
                    // collection is null, so an empty result leaves it null and the next load
                    // tries again.
                    this.SNSThumbCollection = new ObservableCollection<ImageInfo>();
                    this.FriendCircleVisibility = Visibility.Visible;
                    for (int i = 0; i < args.Images.Count; i++)
                    {
                        ImageInfo image = new ImageInfo();
                        image.SavedPath = "image\\snsthumb"; // since this method is to get snsthumbs
                        // Requests a 200x200 version: a URL u becomes u?resize=200x200, and that
                        // same string is passed to CheckImage.
                        image.Url = args.Images[i].Url + "?resize=200x200";
                        image.CheckImage(image.Url);
                        SNSThumbCollection.Add(image);
                    }
                }
            }
        }

        public void ShwoPersonalMainPage()
        {
            MomentHelper.NavigateToHomePage(Uid, SnserType.kSNSerTYpeUser);
        }

        /// <summary>
        /// Creates a start tile for the current user only if none exists for this uid. Otherwise a
        /// toast is shown for 2000 ms.
        /// </summary>
        public void CreateTile()
        {
            if (!ShellTileTool.TileExists(Uid))
            {
                ShellTileTool tool = new ShellTileTool(DataSet.CurrentUser);
                tool.CreateUserTile();
            }
            else
            {
                SlidePrompt.Toast(AppResources.Current["TileAlreadyExist"], 2000);
            }
        }
        
        /// <summary>
        /// Pairs with OnUnload. Each load adds one subscription to UpdateFriendHandler, so loading
        /// twice without unloading runs OnModifyFriendFlag twice per update.
        /// </summary>
        public void OnLoaded(object sender, RoutedEventArgs e)
        {
            UsersProvider.SetAcceptCallback(AcceptAddFriendRequestCallback);
            UserService service = DataCenter.GetService<UserService>();
            service.UpdateFriendHandler += OnModifyFriendFlag;
            
            // Thumbnails are fetched only when logged in and not yet loaded, so returning to the
            // page does not refetch a filled collection.
            if (PrilalixCoreProvider.IsLogin() && SNSThumbCollection == null)
            {
                this.GetFriendCircleImages(Uid);
            }
        }

        /// <summary>
        /// Clears OpType and detaches the accept callback and the update handler, so results that
        /// arrive later no longer touch this card.
        /// </summary>
        public void OnUnload(object sender, RoutedEventArgs e)
        {
            this.OpType = OperatorType.None;
            UsersProvider.SetAcceptCallback(null);
            UserService service = DataCenter.GetService<UserService>();
            service.UpdateFriendHandler -= OnModifyFriendFlag;
        }

        /// <summary>
        /// The confirmation box is opened on the main view's dispatcher. The deleted flag is sent
        /// and OpType set only on confirm, and a successful result later navigates home.
        /// </summary>
        async public void DeleteFriend()
        {
            await CoreApplication.MainView.CoreWindow.Dispatcher.RunAsync(CoreDispatcherPriority.Normal, () =>
            {
                YxMessageBox.Show(AppResources.Current["DeleteFriendTip"], "", (bool confirm) =>
                {
                    if (confirm)
                    {
                        UsersProvider.InvokeModifyFriendFlag(Uid, (uint)FriendBasicFlag.kDeleted);
                        OpType = OperatorType.DeleteFriend;
                    }
                });
            });
        }

        /// <summary>
        /// Asks for confirmation first, unlike RemoveFromBlacklist, which acts at once.
        /// </summary>
        public void BlackListedFriend()
        {
            YxMessageBox.Show(AppResources.Current["BlackListedFriendTip"], "", (bool confirm) =>
            {
                if (confirm)
                {
                    UsersHelper.ModifyUserExTypeFlag(Uid, FriendExFlag.kBlacklisted, true);
                    OpType = OperatorType.Blacklisted;
                }

            });
        }

        public void RemoveFromBlacklist()
        {
            UsersHelper.ModifyUserExTypeFlag(Uid, FriendExFlag.kBlacklisted, false);
            OpType = OperatorType.RemoveFromBlacklist;
        }
       
        /// <summary>
        /// The outcome arrives through AcceptAddFriendRequestCallback, which is registered only
        /// while the card is loaded.
        /// </summary>
        public void AcceptAddFriendRequest()
        {
            UsersProvider.InvokeAccept(Uid, true, FriendSource.kFriendSourceConfirmAdd);
        }

        /// <summary>
        /// On success this clears IsCandidateUser on the UI thread, which hides the accept option.
        /// Any error leaves the candidate state unchanged.
        /// </summary>
        private async void AcceptAddFriendRequestCallback(AddFriendParam param)
        {
            if (param.error_ == (uint)BizError.NoError)
            {
                await CoreApplication.MainView.CoreWindow.Dispatcher.RunAsync(CoreDispatcherPriority.Normal, () =>
                {
                    this.IsCandidateUser = false;
                });
            }
        }

        /// <summary>
        /// Shares a card built from the current uid, the display name and the provider's photo URL.
        /// </summary>
        public void SendCardToFriend()
        {
            var card = new UserCardMsgInfo()
            {
                ID = this.Uid,
                CardType = Data.UserCardType.PrilalixUser,
                Name = this.DisplayName,
                PhotoUrl = UsersProvider.GetUserPhotoURL(this.Uid)
            };
            ShareMessageToSessionTask.ShareCard(card);
        }

        /// <summary>
        /// Toggles between star friend and normal friend: star becomes normal with
        /// RemoveStarFriend, and normal becomes star with SetStarFriend. Any other flag is sent
        /// back unchanged, and OpType keeps its previous value.
        /// </summary>
        public void StarFlagFriendChanged()
        {
            uint flag = DataSet.CurrentUser.BasicType;
            if (flag == (uint)FriendBasicFlag.kStarFriend)
            {
                flag = (uint)FriendBasicFlag.kNormalFriend;
                this.OpType = OperatorType.RemoveStarFriend;
            }
            else if (flag == (uint)FriendBasicFlag.kNormalFriend)
            {
                flag = (uint)FriendBasicFlag.kStarFriend;
                this.OpType = OperatorType.SetStarFriend;
            }
            UsersHelper.ModifyUserBasicTypeFlag(Uid, (FriendBasicFlag)flag);
        }

        /// <summary>
        /// Creates one FriendRegistration for this uid on first use and reuses it on later calls.
        /// </summary>
        public void AddNewFriend()
        {
            if (_friendRegistration == null)
            {
                _friendRegistration = new FriendRegistration(Uid);
            }
            _friendRegistration.AddFriend();
        }

        /// <summary>
        /// Handles the result of every friend-flag change made through UserService. The work runs
        /// on the main view's dispatcher so that navigation, toasts and message boxes happen on the
        /// UI thread.
        /// </summary>
        async public void OnModifyFriendFlag(object sender, UpdateFriendEventArgs e)
        {
            await CoreApplication.MainView.CoreWindow.Dispatcher.RunAsync(CoreDispatcherPriority.Normal, () =>
            {
                // On success, OpType picks the reaction: deletion leaves the card for home, the
                // other actions show a one-second toast, and None shows nothing.
                if (e.Error == (uint)BizError.NoError)
                {
                    if (this.OpType == OperatorType.DeleteFriend)
                    {
                        HomePivotHelper.GoHome();
                    }
                    else if (this.OpType == OperatorType.SetStarFriend)
                    {
                        SlidePrompt.Toast(AppResources.Current["SetStarFriendTip"], 1000);
                    }
                    else if (this.OpType == OperatorType.RemoveStarFriend)
                    {
                        SlidePrompt.Toast(AppResources.Current["RemoveStarFriendTip"], 1000);
                    }
                    else if (this.OpType == OperatorType.Blacklisted)
                    {
                        SlidePrompt.Toast(AppResources.Current["AddToBlacklistTip"], 1000);
                    }
                    else if (this.OpType == OperatorType.RemoveFromBlacklist)
                    {
                        SlidePrompt.Toast(AppResources.Current["RemoveFromBlacklistTip"], 1000);
                    }
                }
                else
                {
                    // Network errors get their own message, and every other code shares the
                    // generic failure text. The error code and OpType are logged in both cases.
                    string errText = AppResources.Current["ModifyFriendTagFailed"];
                    if (e.Error == (uint)BizError.ErrNetwork)
                    {
                        errText = AppResources.Current["LoginNetError"];
                    }
                    LogProvider.LogApp(OpType.ToString() + ":errorCode:" + e.Error.ToString());
                    YxMessageBox.ShowConfirmBox(errText, "");
                }
            });
        }

        /// <summary>
        /// The navigation to a free SMS session is passed to BeginnerGuide as a callback. It sends
        /// the user's mobile number and the session type as text, and reports the entry to
        /// statistics.
        /// </summary>
        public void FreeSMSBeginnerGuid()
        {
            HomePivotHelper.BeginnerGuide(BeginnerGuideModule.kFreeSMS, () =>
            {
                Data.ParameterDictionary parameters = new Data.ParameterDictionary();
                parameters.Add("id", Uid);
                parameters.Add("stype", SessionType.kFreeSMS.ToString());
                parameters.Add("phonenumber", DataSet.CurrentUser.UserInfo.Mobile);
                NavigationUtil.Navigate(typeof(SessionPage), parameters);
                EventStatistics.ReportEvent(InteractionEvent.FreeSMS.SmsEntryProfile);
            });
        }

        /// <summary>
        /// Same as FreeSMSBeginnerGuid, but it opens a plain SMS session under the
        /// telephone-message guide and reports a different event.
        /// </summary>
        public void TelMsgBeginnerGuid()
        {
            HomePivotHelper.BeginnerGuide(BeginnerGuideModule.kTelMsg, () =>
                {
                    Data.ParameterDictionary parameters = new Data.ParameterDictionary();
                    parameters.Add("id", Uid);
                    parameters.Add("stype", SessionType.kSMS.ToString());
                    parameters.Add("phonenumber", DataSet.CurrentUser.UserInfo.Mobile);
                    NavigationUtil.Navigate(typeof(SessionPage), parameters);
                    EventStatistics.ReportEvent(InteractionEvent.TelephoneMessage.VoiceEntryProfile);
                });
        }

        /// <summary>
        /// Opens the chat session for this user. Here stype holds the enum value itself.
        /// </summary>
        public void NavigatToSessionPage()
        {
            Data.ParameterDictionary parameters = new Data.ParameterDictionary();
            parameters["id"] = this.Uid;
            parameters["stype"] = SessionType.kChat;
            NavigationUtil.Navigate(typeof(SessionPage), parameters);
        }

        /// <summary>
        /// Builds a new parameter object on each read, describing this user as a user-type snser.
        /// </summary>
        public MomentRightNavigationParam MomentPrivilegeParam
        {
            get
            {
                return new MomentRightNavigationParam()
                {
                    Uid = this.Uid,
                    SType = SnserType.kSNSerTYpeUser
                };
            }
        }
    }
}
