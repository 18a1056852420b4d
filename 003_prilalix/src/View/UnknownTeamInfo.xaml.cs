/*
 * Shows a team the user is not in and lets them join it. Navigation passes a tuple of the team id
 * and a join URL, and the view model is built once from them. The join button sends that URL to
 * the team provider. Its result arrives through the callback registered in the constructor and is
 * handled on the UI thread.
 */
using System;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Navigation;
using prilalix.Common.Controls;
using prilalix.Common.Utilities;
using prilalix.Data;
using prilalix.Resources;
using prilalix.ViewModel;

namespace prilalix.View
{
  public partial class UnknownTeamInfo : AwarePage
  {
    private TeamInfoVM _teamInfoVM;
    private string _tid;
    private string _dimen_url;
    public UnknownTeamInfo()
    {
      InitializeComponent();

      nbiz.provider.TeamProvider.SetJoinTeamCallback(JoinTeamResultHandler);
    }


    protected override void OnNavigatedTo(NavigationEventArgs e)
    {
      // The view model is built only on the first navigation, so returning to the page keeps the
      // existing one.
      if (_teamInfoVM == null)
      {
        var my_param = e.Parameter as Tuple<string, string>;
        if (my_param != null)
        {
          _tid = my_param.Item1;
          _dimen_url = my_param.Item2;
          _teamInfoVM = new TeamInfoVM(_tid, true);
        }
      }

      this.DataContext = _teamInfoVM;

      base.OnNavigatedTo(e);
    }

    private async void JoinTeamResultHandler(nbiz.provider.JoinTeamParam param)
    {
      await Windows.ApplicationModel.Core.CoreApplication.MainView.CoreWindow.Dispatcher.RunAsync(
            Windows.UI.Core.CoreDispatcherPriority.Normal,
            () =>
            {
              // On 200 the session page opens for the joined team as a team session, and any other
              // code shows a failure box.
              if (param.error_ == 200)
              {
                //join success, enter sessionpage
                ParameterDictionary _p = new ParameterDictionary();
                _p["id"] = param.tid_;
                _p["stype"] = nbiz.provider.SessionType.SessionTypeTeam;
                NavigationUtil.Navigate(typeof(SessionPage), _p);
              }
              else
              {
                YxMessageBox.ShowConfirmBox(AppResources.Current["JoinTeamFailed"], "");
              }
            }
      );
    }

    private void JoinTeamBtnClick(Object sender, RoutedEventArgs e)
    {
      // Without a URL nothing is sent, so no callback follows.
      if (!String.IsNullOrEmpty(_dimen_url))
      {
        nbiz.provider.TeamProvider.InvokeJoinTeam(_dimen_url);
      }
    }
  }
}
