/*
 * Backs a team information page: the constructor reads the team's stored state and the current
 * user's role, nickname and settings from the team service data set and TeamProvider, and can
 * start a background load of the member list. User actions such as renaming, inviting, quitting,
 * muting or clearing history send requests through TeamProvider or open dialogs. Results come back
 * through TeamService events and TeamProvider callbacks that are attached in OnNavigatedTo and
 * detached in OnNavigatedFrom, and each handler moves its UI work onto the main view's dispatcher.
 * A name edit keeps its submitted text in _tempNameValue until the matching team command arrives
 * and applies it.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows.Input;
using prilalix.Common;
using prilalix.Common.Controls;
using prilalix.Common.Utilities;
using prilalix.Data;
using prilalix.Resources;
using prilalix.Service;
using prilalix.Service.Helpers;
using prilalix.View;
using nbiz.provider;
using Windows.UI.Core;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.ApplicationModel.Core;

namespace prilalix.ViewModel
{
	/// <summary>
	/// Holds the page state for the team identified by _tid, which every request and event filter
	/// uses.
	/// </summary>
	public class TeamInfoVM : BaseViewModel
	{
		private string _tid;
		/// <summary>
		/// Filled by TeamProvider.GetAllTeamUsers on a background task, then kept in step by the
		/// invite and kick handlers; the invite picker uses it to hide people who are already
		/// members.
		/// </summary>
		private List<string> _teamMemberUidList = new List<string>();
		private TeamsDataSet _teamSet;
		private Team _thisTeam;
		private bool _newMsgNotify;
		private bool _isSavedInAB;
		private string _myCardNameInTeam;
		private string _teamName;
		private TeamMemberList _membersList;
		private TeamUserType _myRoleInTeam;
		private Visibility _inviteUserVisibility;
		private bool _inSearchMode;
		/// <summary>
		/// Shared by both edit dialogs: it holds the last accepted text from either one, and
		/// TeamCommandHandler copies it into TeamName or MyCardNameInTeam.
		/// </summary>
		private string _tempNameValue;

		// Properties.
		public TeamMemberList MembersList
		{
			get { return _membersList; }
			set { SetProperty(ref _membersList, value); }
		}

		public TeamUserType MyRoleInTeam
		{
			get { return _myRoleInTeam; }
			set { SetProperty(ref _myRoleInTeam, value); }
		}

		public Team ThisTeam
		{
			get { return _thisTeam; }
		}

		public bool NewMsgNotify
		{
			get { return _newMsgNotify; }
			// Goes through no SetProperty, so the provider is called only when the value really
			// changes and no change notification is raised.
			set
			{
				if (_newMsgNotify != value)
				{
					_newMsgNotify = value;
					TeamProvider.InvokeSetMsgNotify(_tid, value);
				}
			}
		}

		public bool IsSavedInAB
		{
			get { return _isSavedInAB; }
			// Same pattern as NewMsgNotify: the address-book request is sent only on an actual
			// change.
			set
			{
				if (_isSavedInAB != value)
				{
					_isSavedInAB = value;
					TeamProvider.InvokeSaveTeamToAB(_tid, value);
				}
			}
		}

		public string MyCardNameInTeam
		{
			get { return _myCardNameInTeam; }
			set { SetProperty(ref _myCardNameInTeam, value); }
		}

		public string TeamName
		{
			get { return _teamName; }
			set { SetProperty(ref _teamName, value); }
		}

		public Visibility InviteUserVisibility
		{
			get { return _inviteUserVisibility; }
			set { SetProperty(ref _inviteUserVisibility, value); }
		}

		public bool InSearchMode
		{
			get { return _inSearchMode; }
			set { SetProperty(ref _inSearchMode, value); }
		}

		// Constructors.
		public TeamInfoVM(string tid)
		{
			_tid = tid;
			// InitTeamParams computes the same role again and stores it straight into
			// _myRoleInTeam.
			MyRoleInTeam = (TeamUserType)TeamProvider.GetUserType(tid, PrilalixCoreProvider.GetUid());
			InitTeamParams();
		}

		/// <summary>
		/// The tid constructor runs first, so the member load starts only after the team parameters
		/// exist.
		/// </summary>
		public TeamInfoVM(string tid, bool isNeedTeamMembers)
			:this(tid)
		{
			if (isNeedTeamMembers)
			{
				InitTeamMembers();
			}
		}

		public void InitTeamMembers()
		{
			// The fetch runs off the UI thread because GetAllTeamUsers fills _teamMemberUidList
			// synchronously; the continuation runs whether the fetch succeeded or not.
			Task.Factory.StartNew(() =>
				{
					TeamProvider.GetAllTeamUsers(_tid, _teamMemberUidList);

				})
				.ContinueWith(async (task) =>
					{
						// MembersList is bound to the view, so it is built on the main view
						// dispatcher.
						await CoreApplication.MainView.CoreWindow.Dispatcher.RunAsync(CoreDispatcherPriority.Normal, InitTeamMemberList);
					});
		}

		private void InitTeamMemberList()
		{
			MembersList = new TeamMemberList(_tid);
		}

		// Private methods.
		private void InitTeamParams()
		{
			TeamService service = DataCenter.GetService<TeamService>();
			_teamSet = service.DataSet;
			// A missing entry gives null, and Team.Create is then used as a fallback so later
			// reads of _thisTeam never hit null.
			_thisTeam = _teamSet.TeamCollection.TryGetValue(_tid);
			if (_thisTeam == null)
			{
				_thisTeam = Team.Create(_tid);
			}

			// 在通讯录中保存
			_isSavedInAB = _thisTeam.IsInAddressBook;
			string uid = PrilalixCoreProvider.GetUid();

			_myRoleInTeam = (TeamUserType)TeamProvider.GetUserType(_tid, uid);
			
			TeamMember teamMember = TeamMember.Create(_tid, uid);
			UsersHelper.CreateUserInfo(teamMember);
			// An empty nick is replaced by the NoSetting resource text; the edit dialogs later
			// compare against that text so the placeholder is not prefilled.
			_myCardNameInTeam = teamMember.Nick;
			if (string.IsNullOrEmpty(_myCardNameInTeam))
			{
				_myCardNameInTeam = AppResources.Current["NoSetting"];
			}

			// 消息提醒
			_newMsgNotify = _thisTeam.NewMsgNotify;
			
			// 群名
			_teamName = TeamProvider.GetTeamName(_tid);
			if (string.IsNullOrEmpty(_teamName))
			{
				_teamName = AppResources.Current["NoSetting"];
			}

			// This has to run last because it reads _thisTeam.TypeOfTeam.
			CheckEntryVisibility();
		}

		private void CheckEntryVisibility()
		{
			// Example: a Discuss team hides the invite entry; an Advanced team hides it unless the
			// current user is an admin; every other team type shows it.
			if (_thisTeam.TypeOfTeam == TeamType.Discuss || (_thisTeam.TypeOfTeam == TeamType.Advanced && !TeamHelper.IsTeamAdmin(PrilalixCoreProvider.GetUid(), _tid)))
			{
				InviteUserVisibility = Visibility.Collapsed;
			}
			else
			{
				InviteUserVisibility = Visibility.Visible;
			}
		}

		public void InviteUserToJoinTeam()
		{
			ContactsSelector selector = new ContactsSelector(false);
			selector.TeamItemVisibility = Visibility.Collapsed;
			// If the background member fetch has not finished yet, the list can still be empty and
			// nobody is excluded.
			selector.ExcludedFriends.AddRange(_teamMemberUidList);
			selector.ContactSelected += selector_CantactSelected;
			selector.Show();
		}

		public void SearchMember()
		{
			InSearchMode = true;
		}

		void selector_CantactSelected(object sender, ContactSelectedEventArgs e)
		{
			// Only Friend selections are handled; any other selection type is ignored.
			if (e.SelectedCantactType == ContactType.Friend)
			{
				List<Friend> selectedFriends = e.SelectedObject as List<Friend>;
				List<string> uids = new List<string>();
				foreach (var friend in selectedFriends)
				{
					uids.Add(friend.Uid);
				}
				TeamHelper.InviteUserToJoinTeam(_tid, uids);
			}
		}

		public void SaveTeamToAddressBook()
		{
			// Toggles based on the team's own IsInAddressBook flag, not on _isSavedInAB.
			TeamProvider.InvokeSaveTeamToAB(ThisTeam.Tid, !ThisTeam.IsInAddressBook);
		}

		public void NaivgateToSessionPage()
		{
			DoNavigateToSessionPage(_tid, SessionType.Team);
		}

		void DoNavigateToSessionPage(string id, SessionType sessionType)
		{
			var paramDict = new ParameterDictionary();
			paramDict["id"] = id;
			paramDict["stype"] = sessionType;
			NavigationUtil.Navigate(typeof(SessionPage), paramDict);
		}

		public void ModifyTeamName()
		{
			// Discuss teams cannot be renamed here, so the method returns without showing
			// anything.
			if (_thisTeam.TypeOfTeam == TeamType.Discuss)
				return;
			var editorMsgBox = new EditorMessageBox()
			{
				Caption = AppResources.Current["TeamName"],
				MaxCharCount = 32,
			};
			if (_teamName != AppResources.Current["NoSetting"])
			{
				editorMsgBox.Text = _teamName;
			}

			editorMsgBox.OnMessageBoxDismissed += (s, e) =>
				{
					// A request is sent only for non-blank text, a name different from
					// ThisTeam.Name, and the left button. Example: pressing the left button with
					// the current name unchanged sends nothing.
					if (!string.IsNullOrWhiteSpace(e.Text) && e.Text != ThisTeam.Name
						&& e.Result == CustomMessageBoxResult.LeftButton)
					{
						Property prop = new Property();
						// The new name goes into a Property under key 2u, which is what
						// InvokeUpdateTeamInfo receives.
						prop.put_string(2u, e.Text);
						TeamProvider.InvokeUpdateTeamInfo(_tid, prop);
						// TeamName stays unchanged until TEAM_COMMAND_MODIFY_TEAMNAME arrives; a
						// failure is reported by OnTeamInfoUpdated instead.
						_tempNameValue = e.Text;
					}
				};
			editorMsgBox.Show();
		}

		public void ModifyMyNicknameInTeam()
		{
			if (_thisTeam.TypeOfTeam == TeamType.Discuss)
				return;
			var editorMsgBox = new EditorMessageBox()
			{
				Caption = AppResources.Current["NicknameInTeam"],
				MaxCharCount  = 32,
			};
			if (_myCardNameInTeam != AppResources.Current["NoSetting"])
			{
				editorMsgBox.Text = _myCardNameInTeam;
			}

			editorMsgBox.OnMessageBoxDismissed += (s, e) =>
			{
				// This compares against _myCardNameInTeam, which can hold the NoSetting
				// placeholder; the result arrives as TEAM_COMMAND_MODIFY_MEMBERNICK or through
				// OnTeamConfigUpdated.
				if (!string.IsNullOrWhiteSpace(e.Text) && e.Text != _myCardNameInTeam
					&& e.Result == CustomMessageBoxResult.LeftButton)
				{
					TeamProvider.InvokeUpdateTeamCard(_tid, e.Text);
					_tempNameValue = e.Text;
				}
			};
			editorMsgBox.Show();
		}

		public void GotoTeamboardPage()
		{
			Type targetType = typeof(TeamBoard);
			// With an empty board, the publish page opens when the team type is not Normal or the
			// user is an admin. Example: a Normal team, a non-admin user and an empty board still
			// lead to TeamBoard.
			if (string.IsNullOrEmpty(ThisTeam.TeamBoardInfomation.TeamBoardContent))
			{
				if (this._thisTeam.TypeOfTeam != TeamType.Normal || TeamHelper.IsTeamAdmin(PrilalixCoreProvider.GetUid(), _tid))
				{
					targetType = typeof(PublishTeamBoard);
				}
			}

			Frame rootFrame = Window.Current.Content as Frame;
			// The page receives the team id as its navigation parameter.
			rootFrame.Navigate(targetType,_tid);
		}

		public void QuitTeam()
		{
			// An owner first picks a member to receive ownership; the transfer and the exit are
			// then handled by OnTeamOwnerSelected and OnTransferTeamOwnerAndExit.
			if (this.MyRoleInTeam == TeamUserType.OWNER)
			{
				new TeamMemberSelector(_tid)
				{
					OnMemberSelected = OnTeamOwnerSelected
				}.Show();
			}
			else
			{
				string message = AppResources.Current["QuitTeamTip"];
				string caption = "";
				// Leaving is requested only after confirmation, and the result arrives in
				// OnQuitTeamCallback.
				Action<bool> action = (confirm) =>
					{
						if (confirm)
						{
							TeamProvider.InvokeLeaveTeam(_tid);
						}
					};
				YxMessageBox.Show(message, caption, action);
			}
		}

		void OnTeamOwnerSelected(TeamMemberSelector sender, TeamMember member)
		{
			sender.Close();
			// The picker is closed before the transfer request is sent; the request passes true
			// along with the new owner's uid.
			TeamProvider.InvokeTransferTeam(_tid, member.Uid, true);
		}

		public void SetTeamMuted()
		{
			// The new mute state is the inverse of the team's current TeamMuted flag.
			TeamProvider.InvokeSetTeamMute(_tid, !_thisTeam.TeamMuted);
		}

		public ICommand ShowMemberActionSheetCommand
		{
			get
			{
				// A new command is built on every read; it opens the action sheet for the member
				// passed as the command parameter.
				return new DelegateCommand<TeamMember>(
					(member) =>
					{
						TeamMemberOperation op = new TeamMemberOperation(member.Tid);
						op.ShowMemberActionSheet(member);
					}
				);
			}
		}
		
		public void ClearTeamMsglog()
		{
			YxMessageBox.Show(AppResources.Current["DeleteMsglogTip"], "", delegate(bool confirm)
			{
				if (confirm)
				{
					SessionService service = DataCenter.GetService<SessionService>();
					if (service != null)
					{
						// After the stored messages are deleted, the session's preview text and
						// unread count are reset in memory so the list updates at once.
						service.DeleteSessionMessage(_tid, MsgLogType.Team, 0);
                        var session = SessionHelper.FindSession(_tid);
                        if(null != session)
                        {
                            session.Content = string.Empty;
                            session.UnRead = 0;
                        }
						Frame rootFrame = Window.Current.Content as Frame;
						// The handler is attached before Navigate so it sees the MainPage arrival,
						// and it detaches itself after one run.
						rootFrame.Navigated += OnHomePageNavigated;
						rootFrame.Navigate(typeof(MainPage));
					}
				}
			});
		}

		void OnHomePageNavigated(object sender, Windows.UI.Xaml.Navigation.NavigationEventArgs e)
		{
			Frame rootFrame = Window.Current.Content as Frame;
			rootFrame.Navigated -= OnHomePageNavigated;
			MainPage page = e.Content as MainPage;
			if (page != null)
			{
				// The toast is shown only if the navigation actually landed on a MainPage.
				SlidePrompt.Toast(AppResources.Current["MsgLogClearedTip"], 1000);
			}
		}

		// Override methods.
		public override void OnNavigatedTo(Windows.UI.Xaml.Navigation.NavigationEventArgs e)
		{
			base.OnNavigatedTo(e);

			TeamService service = DataCenter.GetService<TeamService>();
			// Each subscription here has a matching removal in OnNavigatedFrom.
			// TransferTeamCallback is assigned with =, so it replaces any earlier handler while
			// this page is active.
			service.InviteUserHandler += team_service_InviteUserHandler;
			service.TeamCommandHandler += team_service_TeamCommandHandler;
			service.TeamAdminChangedHandler += OnTeamAdminChanged;
			service.SetMemberMutedEventhandler += team_service_SetMemberMutedEventhandler;
			service.MemberMutingStateChangedHandler += team_service_MemberMutingStateChangedHandler;

			TeamProvider.SetKickUserCallback(OnKickUserFromTeam);
			TeamProvider.SetLeaveTeamCallback(OnQuitTeamCallback);
			TeamProvider.SetUpdateTeamInfoCallback(OnTeamInfoUpdated);
			TeamProvider.SetUpdateTeamConfigCallback(OnTeamConfigUpdated);
			TeamProvider.TransferTeamCallback = OnTransferTeamOwnerAndExit;
		}

		async void team_service_TeamCommandHandler(object sender, TeamCommadEventArgs e)
		{
			// Events for other teams are dropped before any dispatcher work is done.
			if (e.Tid == _tid)
			{
				await CoreApplication.MainView.CoreWindow.Dispatcher.RunAsync(CoreDispatcherPriority.Normal,() =>
					{
						// Invited uids are appended to both lists without a duplicate check; the
						// member list is skipped if it has not been built yet.
						if (e.TeamCommand == TeamCommand.TEAM_COMMAND_INVITE_USE)
						{
							foreach (var uid in e.Uids)
							{
								_teamMemberUidList.Add(uid);
								if (MembersList != null)
								{
									MembersList.Add(uid);
								}
							}
						}
						if (e.TeamCommand == TeamCommand.TEAM_COMMAND_MODIFY_MEMBERNICK)
						{
							// This applies whatever _tempNameValue last held, so a name only shows
							// up after the service confirms the command.
							MyCardNameInTeam = _tempNameValue;
						}
						else if (e.TeamCommand == TeamCommand.TEAM_COMMAND_MODIFY_TEAMNAME)
						{
							TeamName = _tempNameValue;
						}
					});
			}
		}

		async void team_service_InviteUserHandler(object sender, TeamInviteUserEventArgs e)
		{
			// 200 counts as success; only other codes lead to the failure dialog.
			if (e.Error != 200)
			{
				await CoreApplication.MainView.CoreWindow.Dispatcher.RunAsync(CoreDispatcherPriority.Normal, () =>
					{
						InviteUserFailed(e.Tid, e.Uids, e.Error);
					});
			}
		}

		void InviteUserFailed(string tid, IList<string> uids, uint errerCode)
		{ 
			// Only code 812 gives a message, and other failure codes are silent. With one uid the
			// message names that user; with several it uses a generic text.
			if (errerCode == 812)
			{
				var messageBox = new CommonMessageBox
				{
					Caption = AppResources.Current["InviteUserToJoinTeamFailed"],
					LeftButtonContent = AppResources.Current["AlreadyKown"],
					Mode = CustomMessageBoxButton.Ok,
				};
				if(uids.Count == 1)
				{
					string showname = UsersProvider.GetUserShowname(uids[0]);
					messageBox.Message = string.Format(AppResources.Current["InviteUserToJoinTeamFailedTipFormat"], showname);
				}
				else
				{
					messageBox.Message = AppResources.Current["TeamOwnerForbidSomeone"];
				}
				messageBox.Show();
			}
		}

		async void OnKickUserFromTeam(KickUserParam param)
		{
			// A member is removed only for a successful kick in this team; the RemovedUids entry
			// for the team is dropped whenever the tid matches, whatever the error.
			if (param.error_ == 200 && param.tid_ == _tid)
			{
				await CoreApplication.MainView.CoreWindow.Dispatcher.RunAsync(CoreDispatcherPriority.Normal, () =>
				{
					if (MembersList != null)
					{
						MembersList.Remove(param.uid_);
					}
					_teamMemberUidList.Remove(param.uid_);
				});
			}
			if (param.tid_ == _tid)
			{
				TeamUser.RemovedUids.Remove(_tid);
			}
		}

		async void OnTeamAdminChanged(object sender, TeamAdminChangedEventArgs param)
		{
			// The tid is checked only on the success path, so a failure toast appears for an admin
			// change on any team.
			await CoreApplication.MainView.CoreWindow.Dispatcher.RunAsync(CoreDispatcherPriority.Normal, () =>
			{
				if (param.Error == 200)
				{
					if (param.Tid == _tid && MembersList != null)
					{
						foreach (var uid in param.Uids)
						{
							// Skipped while MembersList has not been built, as in the other
							// handlers.
							MembersList.ChangeAdmin(uid, param.IsAdmin);
						}
					}
				}
				else
				{
					SlidePrompt.Toast(AppResources.Current["SetTeamAdminFailed"], 2000);
				}
			});
		}

		async void OnQuitTeamCallback(LeaveTeamParam param)
		{
			await CoreApplication.MainView.CoreWindow.Dispatcher.RunAsync(CoreDispatcherPriority.Normal, () =>
			{
				// After a successful leave the app goes home; otherwise a confirm box reports the
				// failure.
				if (param.error_ == 200)
				{
					HomePivotHelper.GoHome();
				}
				else
				{
					YxMessageBox.ShowConfirmBox(AppResources.Current["LeaveTeamFailedTip"]);
				}
			});
		}

		async void OnTeamInfoUpdated(UpdateTeamParam param)
		{
			if (param.tid_ == _tid)
			{
				await CoreApplication.MainView.CoreWindow.Dispatcher.RunAsync(CoreDispatcherPriority.Normal, () =>
				{
					if (param.error_ != 200)
					{
						SlidePrompt.Toast(AppResources.Current["ModifyTeamNameFailed"], 2000);
					}
				});
			}
		}

		async void OnTeamConfigUpdated(TeamCommonParam param)
		{
			if (param.tid_ == _tid)
			{
				await CoreApplication.MainView.CoreWindow.Dispatcher.RunAsync(CoreDispatcherPriority.Normal, () =>
				{
					if (param.error_ != 200)
					{
						SlidePrompt.Toast(AppResources.Current["ModifyTeamCardNameFailed"], 2000);
					}
				});
			}
		}

		async void OnTransferTeamOwnerAndExit(TransferTeamParam param)
		{
			await CoreApplication.MainView.CoreWindow.Dispatcher.RunAsync(CoreDispatcherPriority.Normal, () =>
			{
				// On success the team's session is removed and the app goes home; if the service
				// or the session is missing, it returns early and stays on this page.
				if (param.error_ != 200)
				{
					SlidePrompt.Toast(AppResources.Current["TranferTeamOwnerFailed"], 2000);
				}
				else
				{
					SessionService service = DataCenter.GetService<SessionService>();
					if (service == null)
						return;
					Session session = service.DataSet.SessionDictionary.TryGetValue(param.tid_);
					if (session == null)
						return;
					SessionHelper.RemoveSession(session, false, true);
					HomePivotHelper.GoHome();
				}
			});	
		}

		async void team_service_SetMemberMutedEventhandler(object sender, SetMemberMutedEventArgs e)
		{
			await CoreApplication.MainView.CoreWindow.Dispatcher.RunAsync(CoreDispatcherPriority.Normal, () =>
			{
				string msg;
				// A positive MuteSeconds picks the mute wording, and zero or less picks the unmute
				// wording. The member's state below counts as muted for any nonzero value.
				if (e.MuteSeconds > 0)
				{
					msg = (e.Error == 200) ? "禁言设置成功" : "禁言设置失败";
				}
				else
				{ 
                    msg = (e.Error == 200) ? "禁言解除成功" : "禁言解除失败";
				}
				SlidePrompt.Toast(msg, 2000);

				if (e.Error == 200 && MembersList != null)
				{
					MembersList.ChangeMemberMutingState(e.TargetID, e.MuteSeconds != 0);
				}
				
			});
		}

		async void team_service_MemberMutingStateChangedHandler(object sender, SetMemberMutedEventArgs e)
		{ 
			await CoreApplication.MainView.CoreWindow.Dispatcher.RunAsync(CoreDispatcherPriority.Normal, () =>
			{
				// This does the same state update as the handler above but shows no toast.
				if (e.Error == 200 && MembersList != null)
				{
					MembersList.ChangeMemberMutingState(e.TargetID, e.MuteSeconds != 0);
				}
			});
		}

		public override void OnNavigatedFrom(Windows.UI.Xaml.Navigation.NavigationEventArgs e)
		{
			base.OnNavigatedFrom(e);

			// Clear the removed uids.
			TeamUser.RemovedUids.Clear();

			TeamService service = DataCenter.GetService<TeamService>();
			service.InviteUserHandler -= team_service_InviteUserHandler;
			service.TeamCommandHandler -= team_service_TeamCommandHandler;
			service.TeamAdminChangedHandler -= OnTeamAdminChanged;
			service.SetMemberMutedEventhandler -= team_service_SetMemberMutedEventhandler;
			service.MemberMutingStateChangedHandler -= team_service_MemberMutingStateChangedHandler;

			// Passing null detaches each provider callback so no more results reach this instance.
			TeamProvider.SetKickUserCallback(null);
			TeamProvider.SetLeaveTeamCallback(null);
			TeamProvider.SetUpdateTeamInfoCallback(null);
			TeamProvider.SetUpdateTeamConfigCallback(null);
			TeamProvider.TransferTeamCallback = null;
		}

		public override void OnBackKeyPress(System.ComponentModel.CancelEventArgs e)
		{
			base.OnBackKeyPress(e);
			// While searching, Back only leaves search mode and clears the filter; cancelling the
			// event keeps the page open.
			if (this.InSearchMode)
			{
				this.InSearchMode = false;
				this.MembersList.Filter = string.Empty;
				e.Cancel = true;
			}
		}
		
		public void OnLoaded()
		{ 
			
		}

		public void OnUnload() 
		{ 
		
		}
	}
}
