/*
 * Backs a public account card page. The constructor looks up the account record for one pid in the
 * shared PublicAccountService dataset, or creates it, asks for fresh profile data, and derives
 * bindable UI state from the follow status and detail info: the app bar state string, the history
 * and authorization visibility, and the auth description. Follow and cancel results come in
 * through OnPACommomCallback, and DataCenter document changes come in through the two change
 * handlers; each handler applies its updates on the main view's dispatcher. OnLoaded and OnUnload
 * must bracket the page's lifetime so the service callback is attached only while the page is
 * shown. The other public methods start user actions: cancelling a follow, clearing messages,
 * sharing the card, and navigating to team or session pages.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using nbiz.provider;
using Windows.ApplicationModel.Core;
using Windows.UI.Core;
using prilalix.Data;
using prilalix.Common;
using prilalix.Common.Controls;
using prilalix.Common.Utilities;
using prilalix.Da;
using prilalix.Service;
using prilalix.Service.Sns.Protocol;
using Windows.UI.Xaml;
using prilalix.View;
using prilalix.Resources;
using prilalix.Service.Helpers;
using Windows.UI.Xaml.Controls;

namespace prilalix.ViewModel
{
    /// <summary>
    /// 公共账号卡片业务逻辑处理
    /// </summary>
    public class PublicAccountCardVM
    {
        /// <summary>
        /// Account id this card shows; it keys the dataset lookup, session service calls, photo
        /// URLs and navigation parameters.
        /// </summary>
        private string _pid;
        /// <summary>
        /// Stays -1 unless the two-argument constructor supplies a request source.
        /// </summary>
        private int _chanel = -1;   //记录请求源[6.0.0.0]
        /// <summary>
        /// When the service has no record, the constructor creates this object and also stores it
        /// in PADictionary under _pid, so state set here lives in the shared dataset.
        /// </summary>
        private PublicAccount _publicAccountInfo;

        public PaDataSet DataSet
        {
            get;
            private set;
        }
        /// <summary>
        /// Set by the caller; read only after a successful follow, where ReportPAFollowEvent maps
        /// it to a statistics event.
        /// </summary>
        public PACardPageNavigateSource NavigationSource { get; set; }

        public PublicAccount PublicAccountInfo
        {
            get
            {
                return _publicAccountInfo;
            }
        }

        #region bindable area
        /// <summary>
        /// Holds the name of an AppBarState member as text, such as "CannotCancelFollow", because
        /// AppBarState is private and callers see only these strings.
        /// </summary>
        NotificationProperty<string> _applicatonBarState = new NotificationProperty<string>();
        public NotificationProperty<string> ApplicationBarState
        {
            get { return _applicatonBarState; }
        }

        /// <summary>
        /// Written only by UpdateHistoryMsgBtnVisibility.
        /// </summary>
        NotificationProperty<Visibility> _historyMsgVisibility = new NotificationProperty<Visibility>();
        public NotificationProperty<Visibility> HistoryMsgVisibility
        {
            get
            {
                return _historyMsgVisibility;
            }
        }

        /// <summary>
        /// Visible only for a followed account that provides friend relationship or location data.
        /// </summary>
        NotificationProperty<Visibility> _authorizationSettingVisibility = new NotificationProperty<Visibility>();
        public NotificationProperty<Visibility> AuthorizationSettingVisibility
        {
            get
            {
                return _authorizationSettingVisibility;
            }
        }

        /// <summary>
        /// Text is IdentifyName and AuthInfo joined by two spaces.
        /// </summary>
        NotificationProperty<string> _authInfoDesc = new NotificationProperty<string>();
        public NotificationProperty<string> AuthInfoDesc
        {
            get
            {
                return _authInfoDesc;
            }
        }
        #endregion

        /// <summary>
        /// Only the member names reach the view, through ToString in SetAppbarState, so renaming a
        /// member changes the published string.
        /// </summary>
        private enum AppBarState
        {
            None = 0,
            Normal = 1,
            CannotCancelFollow = 2,
            CanceledAccount = 3,  //帐号已失效
            ClosedAccount = 4     //帐号已关闭
        }

        public PublicAccountCardVM(string pid)
        {
            // These DataCenter events are subscribed here, removed in OnUnload and added again in
            // OnLoaded.
            DataCenter.PublicAccountInfoHandler += PublicAccountInfoChangedHandler;
            DataCenter.PublicAccountsListHandler += PublicAccountListChangedHandler;
            _pid = pid;
            // DataSet is copied once here; later replacement of the service's DataSet is not seen
            // by this instance.
            var srvPublicAccount = DataCenter.GetService<PublicAccountService>();
            DataSet = srvPublicAccount.DataSet;
            _publicAccountInfo = srvPublicAccount.FindPAccount(_pid);
            // A new PublicAccount is registered under _pid so later lookups in the dataset find
            // this same object.
            if (_publicAccountInfo == null)
            {
                _publicAccountInfo = new PublicAccount(_pid);
                srvPublicAccount.DataSet.PADictionary[_pid] = _publicAccountInfo;
            }
            // BaseInfo must exist before SetAppbarState and the Update methods below, since every
            // one of them reads BaseInfo.FollowStatus.
            _publicAccountInfo.CreateBaseInfo();
            //刷新公共账号资料
            PublicAccountProvider.InvokeGetPublicUinfo(pid);
            //设置AppbarState
            this.SetAppbarState();
            // Team info is checked only for followed accounts; ProcessAfterFollowed does the same
            // once a follow succeeds.
            if (_publicAccountInfo.BaseInfo.FollowStatus == PublicFollowStatusTag.FOLLOWING)
            {
                _publicAccountInfo.CheckPATeamsInfo();
            }
            this.UpdateHistoryMsgBtnVisibility();
            this.UpdateAuthorizationSettingVisibility();
            this.UpdateAuthInfoDesc();
        }
        /// <summary>
        /// The pid constructor runs first, so subscriptions, the profile refresh and the initial UI
        /// state are all in place before _chanel is set.
        /// </summary>
        public PublicAccountCardVM(string pid, int chanel) : this(pid)
        {
            _chanel = chanel;
        }

        /// <summary>
        /// 退订公共账号源自公共账号列表页面
        /// </summary>
        public void UnsubscribePublicAccount()
        {
            // The result arrives later through OnPACommomCallback as CMD_CANCEL_PA, and only while
            // OnLoaded has attached that handler.
            PublicAccountProvider.InvokeCancelFollow(_pid);
        }

        private void UpdateHistoryMsgBtnVisibility()
        {
            // Hidden only when the account is neither followed nor followable; e.g. not following
            // with CanbeFollowed false gives Collapsed, while not following with CanbeFollowed
            // true gives Visible.
            if (_publicAccountInfo.BaseInfo.FollowStatus != PublicFollowStatusTag.FOLLOWING && !_publicAccountInfo.DetailInfo.CanbeFollowed)
            {
                _historyMsgVisibility.RealValue = Visibility.Collapsed;
            }
            else
            {
                _historyMsgVisibility.RealValue = Visibility.Visible;
            }
        }

        private void UpdateAuthInfoDesc()
        {
            _authInfoDesc.RealValue = string.Format("{0}  {1}", _publicAccountInfo.DetailInfo.IdentifyName, _publicAccountInfo.DetailInfo.AuthInfo);
        }

        private void UpdateAuthorizationSettingVisibility()
        {
            //授权设置的显示条件为“已关注”状态，并且设置了授权信息
            if (_publicAccountInfo.BaseInfo.FollowStatus == PublicFollowStatusTag.FOLLOWING)
            {
                // Either flag is enough; e.g. following with only IsProvideLocation set gives
                // Visible.
                if (_publicAccountInfo.DetailInfo.IsProvideFriendRelationship || _publicAccountInfo.DetailInfo.IsProvideLocation)
                {
                    _authorizationSettingVisibility.RealValue = Visibility.Visible;
                }
                else
                {
                    _authorizationSettingVisibility.RealValue = Visibility.Collapsed;
                }
            }
            else
            {
                _authorizationSettingVisibility.RealValue = Visibility.Collapsed;
            }
        }

        public void ClearPAMessages()
        {
            // Nothing is deleted until the user confirms; a cancelled dialog returns with no
            // change.
            YxMessageBox.Show(AppResources.Current["DeleteMsglogTip"], string.Empty,
                delegate(bool confirm)
                {
                    if (!confirm)
                    {
                        return;
                    }
                    var sessionService = DataCenter.GetService<SessionService>();
                    // With no SessionService, nothing is deleted and no toast is shown.
                    if (sessionService != null)
                    {
                        // Stored public session messages for _pid are deleted first, then the
                        // session entry is removed from the list only if one exists.
                        sessionService.DeleteSessionMessage(_pid, MsgLogType.PUBLICSESS, 0);
                        var session = SessionHelper.FindSession(_pid);
                        if (session != null)
                        {
                            SessionHelper.RemoveSession(session);
                        }
                        SlidePrompt.Toast(AppResources.Current["ClearMsglogResultTip"]);
                    }
                });
        }

        /// <summary>
        /// 消息提醒设置修改后立即修改服务器
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void OnMsgRemindStatusChanded(object sender, RoutedEventArgs e)
        {
            var srvPublicAccount = DataCenter.GetService<PublicAccountService>();
            // The server is updated only for subscribed accounts, with the value
            // BaseInfo.ReceieveingMessage holds when the event fires.
            if (srvPublicAccount.IsAccountSubscribed(_pid))
            {
                PublicAccountProvider.InvokeUpdateFollow(_pid, PaUpdateTag.MSG_LEBEL, PublicAccountInfo.BaseInfo.ReceieveingMessage);
            }
        }

        /// <summary>
        /// 查看公共账号下所有交互组
        /// </summary>
        public void ViewInteractionTeams()
        {
            var frame = Window.Current.Content as Frame;
            // Exactly one team opens that team's info page directly with Pid and Tid; zero or
            // several teams open the team list with just the pid.
            if (_publicAccountInfo.TeamsCollection.Count == 1)
            {
                string tid = _publicAccountInfo.TeamsCollection[0].TeamId;
                InteractionTeamPageNavigationParam parameterDictionary = new InteractionTeamPageNavigationParam();
                parameterDictionary.Pid = _pid;
                parameterDictionary.Tid = tid;
                frame.Navigate(typeof(InterActionTeamInfo), parameterDictionary);
            }
            else
            {
                frame.Navigate(typeof(InteractionTeamsList), _pid);
            }
        }

        /// <summary>
        /// 利用回调通知处理关注或退订结果
        /// </summary>
        /// <param name="param"></param>
        public async void OnPACommomCallback(object sender, PublicAccountCommonParam param)
        {
            //关注或退订
            if (param.cid_ == (int)PublicAccountCmd.CMD_FOLLOW_PA)    //关注回调
            {
                // Both handlers change bindable properties, and the cancel path also edits the
                // frame back stack, so they run on the main view's dispatcher; command ids other
                // than these two are ignored.
                await CoreApplication.MainView.CoreWindow.Dispatcher.RunAsync(CoreDispatcherPriority.Normal, () => OnPAFollowed(param));
            }
            else if (param.cid_ == (int)PublicAccountCmd.CMD_CANCEL_PA)    //退订回调
            {
                await CoreApplication.MainView.CoreWindow.Dispatcher.RunAsync(CoreDispatcherPriority.Normal, () => OnPACancelFollowed(param));
            }
        }

        private void OnPAFollowed(PublicAccountCommonParam param)
        {
            // Only error_code_ 200 is acted on; any other code leaves the follow state unchanged
            // and shows no message.
            if (param.error_code_ == 200)
            {
                // FollowStatus is set first because UpdateAuthorizationSettingVisibility reads it.
                _publicAccountInfo.BaseInfo.FollowStatus
                    = PublicFollowStatusTag.FOLLOWING;
                UpdateAuthorizationSettingVisibility();
                ProcessAfterFollowed();
                SlidePrompt.Toast(AppResources.Current["SubscribeSuccess"]);
            }
        }

        private void OnPACancelFollowed(PublicAccountCommonParam param)
        {
            // Enum.Parse accepts a member name or a number in string form; a string that is
            // neither throws ArgumentException inside the dispatched callback.
            PaUpdateTag tag = (PaUpdateTag)Enum.Parse(typeof(PaUpdateTag), param.type_.ToString());
            if (tag == PaUpdateTag.CANCEL_FOLLOW)
            {
                if (param.error_code_ == 200)
                {
                    // Authorization settings are hidden directly, since a non-followed account
                    // never shows them.
                    _publicAccountInfo.BaseInfo.FollowStatus = PublicFollowStatusTag.NOT_FOLLOW;
                    _authorizationSettingVisibility.RealValue = Visibility.Collapsed;
                    // Pages stacked on top of this card since a list or main page are dropped
                    // after unsubscribing.
                    ClearBackStack();
                    SlidePrompt.Toast(AppResources.Current["UnsubscribPublicAccount"]);
                }
            }
        }

        private void ProcessAfterFollowed()
        {
            // Detail info is created first, then team info is checked, and the follow statistics
            // event is reported last.
            _publicAccountInfo.CreateDetailInfo();
            _publicAccountInfo.CheckPATeamsInfo();
            this.ReportPAFollowEvent();
        }

        /// <summary>
        /// 退订会ClearBackStack
        /// </summary>
        public void ClearBackStack()
        {
            // Page types the back navigation may stop at; ClearBackStack stops removing entries at
            // the first one found.
            Type[] candidateGobakPages =
            {
                typeof(PublicAccountList),
                typeof(LookForPublicAccounts),
                typeof(MainPage),
                typeof(PublicAccountSessionList),
                typeof(Moment)
            };

            Func<Type, bool> fnPageAllowGobackTo = pageType =>
            {
                foreach (var type in candidateGobakPages)
                {
                    if (pageType == type)
                        return true;
                }
                return false;
            };

            var frame = Window.Current.Content as Frame;
            // Walks from the newest entry down to index 1, removing entries until one matches.
            // E.g. [MainPage, X, Y] removes Y, then X, and leaves [MainPage]; [A,
            // PublicAccountList, Y] removes Y, then stops at PublicAccountList.
            for (int i = frame.BackStack.Count; i > 1; i--)  //保留backStack[0]这一级上一页[6.0.0.0]
            {
                if (fnPageAllowGobackTo(frame.BackStack[i - 1].SourcePageType))
                {
                    return;
                }
                frame.BackStack.RemoveAt(i - 1);
            }
        }

        /// <summary>
        /// 把公共账号名片分享到朋友圈
        /// </summary>
        public void OnShareCardToSnsMenuItemClick()
        {
            // The dialog shows a UrlShareContent through the ShareContentTemplate resource; the
            // post is made only on LeftButton.
            CustomMessageBox snsInputDlg = new CustomMessageBox();
            snsInputDlg.ContentTemplate = Application.Current.Resources["ShareContentTemplate"] as DataTemplate;
            UrlShareContent paCardShareData = new UrlShareContent();
            paCardShareData.Title = _publicAccountInfo.DetailInfo.Name;
            paCardShareData.Description = _publicAccountInfo.DetailInfo.Signature;
            paCardShareData.Source = _publicAccountInfo.DetailInfo.Name;
            paCardShareData.Thumb = new ThumbInfo();
            // An empty or whitespace Icon gives an empty thumb URL; otherwise the resize suffix is
            // appended to the icon URL.
            paCardShareData.Thumb.FileUrl =
                string.IsNullOrWhiteSpace(_publicAccountInfo.DetailInfo.Icon) ?
                    string.Empty : (_publicAccountInfo.DetailInfo.Icon + Constant.kPhotoUrlResize);
            snsInputDlg.Content = paCardShareData;
            snsInputDlg.Dismissed += (s, arg) =>
            {
                if (arg.Result == CustomMessageBoxResult.LeftButton)
                {
                    // AdditionalWords is read when the dialog is dismissed, not when the content
                    // is built.
                    this.ShareCardToFriendCircle(paCardShareData.AdditionalWords);
                }
            };
            snsInputDlg.Show();
        }

        /// <summary>
        /// 把公共账号名片分享到朋友圈
        /// </summary>
        private async void ShareCardToFriendCircle(string comment)
        {
            // The feed carries the pid, signature and name; Title is the localized label plus a
            // full-width colon and the name, and the image URL comes from GetPhotoURL rather than
            // the Icon field.
            SnsFeedContent feedContent = new SnsFeedContent();
            feedContent.Share = new SnsFeedSDKShare();
            feedContent.PostScript = comment;
            feedContent.Share.SubType = SDKShareSubType.kSDKShareTypePACard;
            feedContent.Share.ShareData = new SnsSDKShareData();
            feedContent.Share.ShareData.Pid = _pid;
            feedContent.Share.ShareData.Description = _publicAccountInfo.DetailInfo.Signature;
            feedContent.Share.ShareData.Source = _publicAccountInfo.DetailInfo.Name;
            feedContent.Share.ShareData.Title = AppResources.Current["SharePublicAccount"] + "：" + _publicAccountInfo.DetailInfo.Name;
            feedContent.Share.ShareData.FeedImage = new SnsFeedImage();
            feedContent.Share.ShareData.FeedImage.Url = PublicAccountProvider.GetPhotoURL(_pid);
            // The awaited result decides between a toast on kSuccess and a confirm box for any
            // other error.
            SnsResult rsp = await SnsHelper.AddFeed(feedContent);
            if (rsp.SnsError == SnsError.kSuccess)
            {
                SlidePrompt.Toast(AppResources.Current["ShareComplete"]);
            }
            else
            {
                YxMessageBox.ShowConfirmBox(AppResources.Current["ShareFailed"]);
            }
            // The share event is reported after both success and failure.
            EventStatistics.ReportEvent(InteractionEvent.PublicAccount.PACardSendSNS);
        }

        public void SendPaCardToFriends()
        {
            // Hands the card to ShareMessageToSessionTask, which is responsible for picking the
            // target sessions.
            ShareMessageToSessionTask.ShareCard(new UserCardMsgInfo()
            {
                ID = _pid,
                CardType = UserCardType.PublicAccount,
                Name = _publicAccountInfo.DetailInfo.Name,
                PhotoUrl = nbiz.provider.PublicAccountProvider.GetPhotoURL(_pid),
            });
        }

        private void SetAppbarState()
        {
            // Order of checks: canceled, then closed, then CanCancelFollow. E.g. a followed
            // account with VA_CLOSED gives "ClosedAccount" whatever CanCancelFollow holds; any
            // non-followed account gives "None" whatever its status.
            if (_publicAccountInfo.BaseInfo.FollowStatus == PublicFollowStatusTag.FOLLOWING)
            {
                if (_publicAccountInfo.DetailInfo.PAccountStatus == PaStatus.VA_CANCELED)
                {
                    this.ApplicationBarState.RealValue = AppBarState.CanceledAccount.ToString();
                }
                else if (_publicAccountInfo.DetailInfo.PAccountStatus == PaStatus.VA_CLOSED)
                {
                    this.ApplicationBarState.RealValue = AppBarState.ClosedAccount.ToString();
                }
                else if (_publicAccountInfo.DetailInfo.CanCancelFollow)
                {
                    this.ApplicationBarState.RealValue = AppBarState.Normal.ToString();
                }
                else
                {
                    this.ApplicationBarState.RealValue = AppBarState.CannotCancelFollow.ToString();
                }
            }
            else
            {
                ApplicationBarState.RealValue = AppBarState.None.ToString();
            }
        }

        /// <summary>
        /// 显示公共账号授权介绍
        /// </summary>
        public void ShowPAAuthDesc()
        {
            PAAuthorityInfo authoItem = new PAAuthorityInfo();
            // PAAuthorityInfo.Create builds the content from AuthorityDesc, and the
            // PAAuthDescTemplate resource renders it.
            authoItem.Create(_publicAccountInfo.DetailInfo.AuthorityDesc);
            var paAuthDescBox = new CommonMessageBox();
            paAuthDescBox.Content = authoItem;
            paAuthDescBox.ContentTemplate = Application.Current.Resources["PAAuthDescTemplate"] as DataTemplate;
            paAuthDescBox.Show(string.Empty, AppResources.Current["PAAuthDescTitle"], CustomMessageBoxButton.Ok);
        }

        public string SessionPageUrl
        {
            get
            {
                // id and stype match the values NavigateToSessionPage passes in its dictionary;
                // stype is SessionType.SESS_PA as formatted by string.Format.
                string ur = string.Format("/View/Session/SessionPage.xaml?id={0}&stype={1}", _pid, SessionType.SESS_PA);
                return ur;
            }
        }

        public void OnLoaded()
        {
            var srvPublicAccount = DataCenter.GetService<PublicAccountService>();
            // The service callback is added without a prior removal, so each OnLoaded needs a
            // matching OnUnload before it is called again.
            srvPublicAccount.PACommonCallbackHandler += this.OnPACommomCallback;
            // Removing before adding keeps one subscription each, whether or not the constructor's
            // or an earlier OnLoaded's subscription is still attached.
            DataCenter.PublicAccountInfoHandler -= PublicAccountInfoChangedHandler;
            DataCenter.PublicAccountsListHandler -= PublicAccountListChangedHandler;
            DataCenter.PublicAccountInfoHandler += PublicAccountInfoChangedHandler;
            DataCenter.PublicAccountsListHandler += PublicAccountListChangedHandler;
        }

        public void OnUnload()
        {
            var srvPublicAccount = DataCenter.GetService<PublicAccountService>();
            // After this, the card gets neither follow results nor document changes until OnLoaded
            // runs again.
            srvPublicAccount.PACommonCallbackHandler -= this.OnPACommomCallback;
            DataCenter.PublicAccountInfoHandler -= PublicAccountInfoChangedHandler;
            DataCenter.PublicAccountsListHandler -= PublicAccountListChangedHandler;
        }

        /// <summary>
        /// Handler of PublicAccountList changed event.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void PublicAccountListChangedHandler(object sender, DocChangedEventArgs e)
        {
            // Any list change refreshes this card. Only a DELETE of this card's pid resets the
            // follow state, config bits and team flag before the refresh.
            await CoreApplication.MainView.CoreWindow.Dispatcher.RunAsync(CoreDispatcherPriority.Normal, delegate
            {
                // ConfigBits is zeroed and HasTeams cleared along with the follow status, so the
                // card shows a non-followed account.
                if (e.DocChangeType == DocChangeType.DELETE && e.ItemId == _pid)
                {
                    _publicAccountInfo.BaseInfo.FollowStatus = PublicFollowStatusTag.NOT_FOLLOW;
                    _publicAccountInfo.BaseInfo.ConfigBits = 0;
                    _publicAccountInfo.HasTeams = false;
                }
                this.UpdateHistoryMsgBtnVisibility();
                this.SetAppbarState();
            });
        }

        /// <summary>
        /// Handler of PublicAccountInfo changed event.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void PublicAccountInfoChangedHandler(object sender, DocChangedEventArgs e)
        {
            // Changes for other pids are filtered out before anything is dispatched.
            if (e.ItemId == _pid)
            {
                await CoreApplication.MainView.CoreWindow.Dispatcher.RunAsync(CoreDispatcherPriority.Normal, delegate
                {
                    SetAppbarState();
                    UpdateHistoryMsgBtnVisibility();
                    // The auth description is rebuilt only when the change tags contain 6u or
                    // 101u; other tag sets refresh only the app bar and history button.
                    if (e.Tags.Contains(6u) || e.Tags.Contains(101u))
                    {
                        UpdateAuthInfoDesc();
                    }
                });
            }
        }

        public void NavigateToSessionPage()
        {
            // Same id and stype as SessionPageUrl, passed as a dictionary instead of a query
            // string.
            ParameterDictionary pars = new ParameterDictionary();
            pars["id"] = _pid;
            pars["stype"] = SessionType.SESS_PA;
            NavigationUtil.Navigate(typeof(prilalix.View.SessionPage), pars, null);
        }

        /// <summary>
        /// 根据页面源上报事件.
        ///         1、[消息页面-公共账号]搜索结果页面，会话窗口，历史消息页，详细公共账号信息页面  --> 【添加公共账号，来源日志统计】
        ///         2、[公共账号消息页面]搜索结果页面，会话窗口，历史消息页，详细公共账号信息页面  --> 【添加公共账号，来源日志统计】
        ///         3、[公共账号详情页]列表页面  --> 【商家公共账号详情页加关注来源】
        ///         4、[公共账号详情页]聊天窗口页  --> 【商家公共账号详情页加关注来源】
        ///         5、[公共账号详情页]搜索结果页面  --> 【商家公共账号详情页加关注来源】
        /// </summary>
        private void ReportPAFollowEvent()
        {
            // E.g. NavigationSource SessionPage selects PAHotSearch, which differs from the
            // starting PAccount and is reported.
            var eventId = InteractionEvent.PublicAccount.PAccount;
            switch (NavigationSource)
            {
                case PACardPageNavigateSource.SessionList:
                    eventId = InteractionEvent.PublicAccount.SessNPAFollow;
                    break;
                case PACardPageNavigateSource.PublicAccountSearch:
                    eventId = InteractionEvent.PublicAccount.SessLookPAFollow;
                    break;
                case PACardPageNavigateSource.PublicAccountList:
                    eventId = InteractionEvent.PublicAccount.HotSearch;
                    break;
                case PACardPageNavigateSource.SessionPage:
                    eventId = InteractionEvent.PublicAccount.PAHotSearch;
                    break;
                case PACardPageNavigateSource.None:
                    break;
                default:
                    eventId = InteractionEvent.PublicAccount.PASearchFollow;
                    break;
            }

            // None, and any source that leaves eventId unchanged, sends no report. Unlisted enum
            // values fall to default and report PASearchFollow.
            if (eventId != InteractionEvent.PublicAccount.PAccount)
            {
                EventStatistics.ReportEvent(eventId);
            }
        }
        #region 发送公众账号名片给朋友
        /// <summary>
        /// 选中了联系人
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="list"></param>
        private void selector_CantactSelected(object sender, ContactSelectedEventArgs e)
        {
            // One friend gets the card directly in a third-party session; several friends instead
            // start a remote team with an empty name and their uids, and no card is sent here.
            if (e.SelectedCantactType == ContactType.Friend)
            {
                var list = e.SelectedObject as List<Friend>;
                // A SelectedObject that is not a List of Friend is ignored, as are contact types
                // other than Friend and Team.
                if (list != null)
                {
                    if (list.Count == 1)
                    {
                        var friend = list[0];
                        SendPaCard(friend.Uid, SessionType.SESS_3RD);
                    }
                    else
                    { //群发
                        List<string> idList = new List<string>();
                        foreach (var f in list)
                        {
                            idList.Add(f.Uid);
                        }
                        TeamHelper.RemoteCreateTeam(string.Empty, idList);
                    }
                }
            }
            else if (e.SelectedCantactType == ContactType.Team)
            {
                var team = e.SelectedObject as Team;
                if (team != null)
                {
                    // The card goes to the team's Tid as a group session; a null team is skipped.
                    this.SendPaCard(team.Tid, SessionType.SESS_GROUP);
                }
            }
        }

        private void SendPaCard(string id, SessionType sessionType)
        {
            // Built and sent on a new task that starts at once; the caller returns before the
            // message is sent.
            new System.Threading.Tasks.Task(() =>
            {
                UserCardMsgInfo content = new UserCardMsgInfo();
                content.ID = _pid;
                content.CardType = UserCardType.PublicAccount;
                content.Name = _publicAccountInfo.DetailInfo.Name;
                content.PhotoUrl = PublicAccountProvider.GetPhotoURL(_pid);
                SessionService sessSrv = DataCenter.GetService<SessionService>();
                sessSrv.SendCardMsg(content, id, sessionType, true);
            }).Start();
        }

        private void teamSrv_CreateTeamHandler(object sender, TeamCommonEventArgs e)
        {
            // Only Error 200 sends the card, to the new team's Tid as a group session; other
            // results are ignored.
            if (e.Error == 200)
            {
                SendPaCard(e.Tid, SessionType.SESS_GROUP);
            }
        }
        #endregion
    }
}
