/*
 * Lets the user pick contacts and reports the result, as an id plus a session type, through the
 * callback given to Show. The chosen selector (recent chats or all contacts) raises
 * ContactSelected. A single friend is passed on as a person session and a team as a team session.
 * Several friends instead start a remote team creation: the callback gets the new team id when
 * TeamService raises CreateTeamHandler, and a 30-second one-shot timer reports failure if no reply
 * arrives. The two paths hand off through the timer field and the subscription to TeamService.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using Windows.ApplicationModel.Core;
using Windows.UI.Core;
using nbiz.provider;
using prilalix.Data;
using prilalix.Resources;
using prilalix.Service;
using prilalix.Service.Helpers;

namespace prilalix.Common.Controls
{
    /// <summary>
    ///     联系人选择任务对象
    /// </summary>
    public class ContactsChooserTask
    {
        /// <summary>
        ///     联系人选择器类型
        /// </summary>
        public enum ChooserType
        {
            RecentContacts,
            AllContacts,
        }

        /// <summary>
        /// Team-creation timeout in milliseconds (30000 = 30 s), used as the Timer's due time.
        /// </summary>
        private readonly int CreateTeamTimeoutNum = 30000;
        /// <summary>
        /// Callback set by Show; every result path checks it for null before invoking it.
        /// </summary>
        private Action<string, SessionType> _contactChooserAction;
        private IContactsSelector _contactsSelector;
        /// <summary>
        /// Pending timeout for a team creation; it is non-null only between StartTimer and
        /// StopTimer.
        /// </summary>
        private Timer _createTeamTimer;

        private ChooserType _chooserType;

        /// <summary>
        ///     初始化联系人选择任务对象
        /// </summary>
        public ContactsChooserTask()
        {
            _chooserType = ChooserType.RecentContacts;
            // Gives the same chooser as passing ChooserType.RecentContacts to the other
            // constructor.
            _contactsSelector = new RecentChattingUserSelector(true);
        }

        public ContactsChooserTask(ChooserType type)
        {
            _chooserType = type;
            if (type == ChooserType.RecentContacts)
            {
                _contactsSelector = new RecentChattingUserSelector(true);
            }
            else if (type == ChooserType.AllContacts)
            {
                _contactsSelector = new ContactsSelector(false);
            }
        }

        /// <summary>
        ///     显示联系人选择界面
        /// </summary>
        /// <param name="action">选择结果处理方法</param>
        public void Show(Action<string, SessionType> action)
        {
            _contactChooserAction = action;

            // 最近联系人
            if (_chooserType == ChooserType.RecentContacts)
            {
                // Both branches attach the same handler, and each Show call adds one more
                // subscription to the selector's event.
                _contactsSelector.ContactSelected += selector_ContactSelected;
            }
            
            // 所有联系人
            else if (_chooserType == ChooserType.AllContacts)
            {
                _contactsSelector.ContactSelected += selector_ContactSelected;
            }
            
            _contactsSelector.Show();
        }

        /// <summary>
        ///     增加排除好友
        /// </summary>
        /// <param name="id">排除好友的id</param>
        public void AddExcludedFriend(string id)
        {
            // Goes straight into the selector's ExcludedFriends collection.
            _contactsSelector.ExcludedFriends.Add(id);
        }

        private void selector_ContactSelected(object sender, ContactSelectedEventArgs e)
        {
            // 选择的是好友
            if (e.SelectedCantactType == ContactType.Friend)
            {
                var frds = e.SelectedObject as List<Friend>;

                if (frds != null)
                {
                    // Exactly one friend opens a person session; any other count, zero included,
                    // goes to team creation.
                    if(frds.Count == 1)
                    {
                        var f = frds[0];

                        if (_contactChooserAction != null)
                        {
                            _contactChooserAction.Invoke(f.Uid, SessionType.PERSON);
                        }
                    }
                    else
                    {
                        // Collects each friend's Uid as the member list for the new team.
                        var lf = new List<string>();

                        foreach (var frd in frds)
                        {
                            lf.Add(frd.Uid);
                        }

                        var teamService = DataCenter.GetService<TeamService>();

                        // Subscribing before the remote call means a fast reply is not missed; the
                        // handler detaches itself when it is done.
                        teamService.CreateTeamHandler += TeamService_CreateTeamHandler;

                        // Starts creation with an empty first argument and the collected Uids; the
                        // result arrives later through CreateTeamHandler.
                        TeamHelper.RemoteCreateTeam("",lf);

                        // Arms the 30 s timeout after the request; if CreateTeamHandler fires
                        // first, it stops the timer.
                        StartTimer();
                    }
                }
                
            }
            else if (e.SelectedCantactType == ContactType.Team)
            {
                // A team selection is passed on directly, with its Tid, as a team session.
                var team = e.SelectedObject as Team;

                if (team != null)
                {
                    if (_contactChooserAction != null)
                    {
                        _contactChooserAction.Invoke(team.Tid, SessionType.TEAM);
                    }
                }
            }
        }

        private async void TeamService_CreateTeamHandler(object sender, TeamCommonEventArgs e)
        {
            // Any reply cancels the timeout, even one carrying error 815.
            StopTimer();

            // With error 815 the handler stays subscribed and receives later TeamService events;
            // every other code finishes the request by detaching it.
            if (e.Error != 815)
            {
                var teamService = DataCenter.GetService<TeamService>();
                teamService.CreateTeamHandler -= TeamService_CreateTeamHandler;

                // The callback and the failure handling are marshalled onto the main view's
                // dispatcher rather than run on the event's thread.
                await
                    CoreApplication.MainView.CoreWindow.Dispatcher.RunAsync(CoreDispatcherPriority.Normal,
                        async () =>
                        {
                            // Code 200 delivers the new team's Tid; any other code is cast to
                            // ResponseCode for TeamHelper's failure handling.
                            if (e.Error == 200)
                            {
                                // 进入聊天界面
                                if (_contactChooserAction != null)
                                {
                                    _contactChooserAction.Invoke(e.Tid, SessionType.TEAM);
                                }
                            }
                            else
                            {
                                await TeamHelper.ProcessCreateTeamFailedAsync((ResponseCode)e.Error);

                            }
                        });
            }
        }

        /// <summary>
        /// Runs on a thread-pool thread when the 30 s due time passes with no reply.
        /// </summary>
        private async void OnCreateTeamTimeout(object obj)
        {
            var teamService = DataCenter.GetService<TeamService>();
            // Detaching the reply handler means a late reply no longer invokes the callback.
            teamService.CreateTeamHandler -= TeamService_CreateTeamHandler;

            // A caller-supplied OnCreateNewTeamFailed replaces the default message box; it is
            // invoked here on the timer thread, not on the dispatcher.
            if (null != OnCreateNewTeamFailed)
            {
                OnCreateNewTeamFailed.Invoke();
            }
            else
            {
                await CoreApplication.MainView.CoreWindow.Dispatcher.RunAsync(CoreDispatcherPriority.Normal, () => YxMessageBox.ShowConfirmBox(AppResources.Current["CreateTeamFailed"], "", null));
            }
        }

        private void StartTimer()
        {
            // Stopping first keeps at most one pending timeout.
            StopTimer();
            // A due time of 30000 ms with a period of -1 makes the timer fire once.
            _createTeamTimer = new Timer(OnCreateTeamTimeout, null, CreateTeamTimeoutNum, -1);
        }

        private void StopTimer()
        {
            if (_createTeamTimer != null)
            {
                // Change(-1, -1) disables the timer before disposal, and clearing the field makes
                // repeated calls do nothing.
                _createTeamTimer.Change(-1, -1);
                _createTeamTimer.Dispose();
                _createTeamTimer = null;
            }
        }

        /// <summary>
        /// Optional timeout hook; when it is null, the timeout shows the localized CreateTeamFailed
        /// confirm box.
        /// </summary>
        public Action OnCreateNewTeamFailed { get; set; }
    }
}
