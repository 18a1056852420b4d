/*
 * Loads a team's saved board text into a bindable property and publishes edits through
 * TeamProvider's team-info update. On send, it builds JSON from the body, uid and creator nick,
 * and registers a completion callback just before the update call. The callback clears itself and
 * switches to the UI thread. On status 200 it navigates back, first dropping a board page from the
 * back stack; on any other status it shows a failure box.
 */
using nbiz.provider;
using System;
using System.Collections.Generic;
using Windows.UI.Core;
using prilalix.Common.Controls;
using prilalix.Data;
using prilalix.Common;
using Windows.UI.Xaml.Controls;
using prilalix.Service;
using prilalix.Common.Utilities;
using Json;
using Windows.ApplicationModel.Core;
using Windows.UI.Xaml;
using prilalix.View;
using prilalix.Resources;
using prilalix.Da;

namespace prilalix.ViewModel
{
    /// <summary>
    /// 发布群公告的ViewModel
    /// </summary>
    public class TeamBoardVM : NotificationObject
    {
        #region Properties
        /// <summary>
        /// 当前所在页面的群 
        /// </summary>
        private Team _team;

        public Team ThisTeam
        {
            get { return _team; }
        }

        private string _teamBoardText;
        /// <summary>
        /// 编辑框里实际显示的群公告内容
        /// </summary>
        public string TeamBoardText
        {
            get
            {
                return _teamBoardText;
            }
            set
            {
                _teamBoardText = value;
                // Notifies bindings so the edit box shows the new text, including the value seeded
                // by the constructor.
                RaisePropertyChanged(() => TeamBoardText);
            }
        }
        #endregion Properties

        /// <summary>
        /// Looks up the team by tid in TeamService's data set and seeds the edit text with the
        /// stored board content.
        /// </summary>
        public TeamBoardVM(string tid)
        {

            TeamService ts = DataCenter.GetService<TeamService>();
            TeamsDataSet ds = ts.DataSet;
            _team = ds.TeamCollection.TryGetValue(tid);

            TeamBoardText = _team.TeamBoardInfomation.TeamBoardContent;

        }

        public void PublishNewTeamBoardInfo()
        {
            Property p = new Property();
            Dictionary<string, object> dic = new Dictionary<string, object>();
            string uid = PrilalixCoreProvider.GetUid();
            // The backing field holds whatever the view last wrote through TeamBoardText, so that
            // text is what gets sent.
            dic[TeamBoardInfo.Body] = _teamBoardText;
            dic[TeamBoardInfo.Uid] = uid;
            dic[TeamBoardInfo.Nick] = TeamBoardInfo.GetTeamBoardCreatorName(uid, _team.Tid);
            string info = JsonParser.ToJson(dic);
            p.put_string(12/*same as core define INFO*/, info);
            // The callback is registered before the invoke so the reply is routed to this
            // instance.
            TeamProvider.SetUpdateTeamInfoCallback(OnModifyBoardInfoCompleted);
            TeamProvider.InvokeUpdateTeamInfo(_team.Tid, p);

            // Empty text is reported as a delete and any other text as a post, right after sending
            // and before the result is known.
            if (string.IsNullOrEmpty(_teamBoardText))
            {
                EventStatistics.ReportEvent(InteractionEvent.Team.DeleteTeamBoard, null);
            }
            else
            {
                EventStatistics.ReportEvent(InteractionEvent.Team.PostTeamBoard, null);
            }
        }

        private async void OnModifyBoardInfoCompleted(UpdateTeamParam param)
        {
            // Clearing the callback here means later update replies no longer reach this instance.
            TeamProvider.SetUpdateTeamInfoCallback(null);
            // Frame navigation and the message box must run on the UI dispatcher.
            await Windows.ApplicationModel.Core.CoreApplication.MainView.CoreWindow.Dispatcher.RunAsync(CoreDispatcherPriority.Normal, () =>
            {
                if (param.error_ == 200)
                {
                    Frame frame = Window.Current.Content as Frame;
                    // For a back stack of [TeamInfo, TeamBoard], the TeamBoard entry is removed
                    // and GoBack lands on TeamInfo.
                    var tp = frame.BackStack[frame.BackStack.Count - 1];
                    if (tp.SourcePageType == typeof(TeamBoard))
                    {
                        frame.BackStack.Remove(tp);
                    }
                    frame.GoBack();
                }
                else
                {
                    // The user stays on the page so the text can be retried.
                    YxMessageBox.ShowConfirmBox(AppResources.Current["PublishTeamBoardFailed"], "", null);
                    return;
                }
            });
        }
    }
}
