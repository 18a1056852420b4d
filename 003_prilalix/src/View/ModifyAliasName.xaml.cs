/*
 * Lets the user rename a friend's alias. OnNavigatedTo reads the friend's uid and alias and
 * subscribes to the user service's friend-update event, and Loaded puts that alias in the text
 * box. The app bar button sends a change request only when the text differs. The result comes back
 * later through the event and is handled on the UI thread: the page goes back on success or shows
 * a toast otherwise.
 */
using EUserService = prilalix.Service.UserService;
using System;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Navigation;
using prilalix.Common.Utilities;

namespace prilalix.View
{
  public partial class ModifyAliasName : AwarePage
  {
    private readonly int MaxLength = CommonDefine.UserName_MaxLength;

    private string _uid;
    private string _oldAliasName;

    public ModifyAliasName()
    {
      this.InitializeComponent();
      this.Loaded += ModifyAliasName_Loaded;
      this.AliasNameTxtbox.TextChanged += AliasNameTxtbox_TextChanged;
      this.AliasNameTxtbox.LostFocus += AliasNameTxtbox_LostFocus;
    }

    /// <summary>
    /// The length limit is checked both while typing and when focus leaves, each time with
    /// MaxLength.
    /// </summary>
    private void AliasNameTxtbox_LostFocus(object sender, RoutedEventArgs e)
    {
      AliasNameTxtbox.CheckTextCharsCountLimit(MaxLength);
    }

    private void AliasNameTxtbox_TextChanged(object sender, TextChangedEventArgs e)
    {
      AliasNameTxtbox.CheckTextCharsCountLimit(MaxLength);
    }

    /// <summary>
    /// Reads _oldAliasName, which OnNavigatedTo fills in from the navigation parameter.
    /// </summary>
    void ModifyAliasName_Loaded(object sender, RoutedEventArgs e)
    {
      AliasNameTxtbox.Text = _oldAliasName;
      AliasNameTxtbox.SetCaretToEnd();
    }

    protected override void OnNavigatedTo(NavigationEventArgs e)
    {
      prilalix.Data.Friend user = e.Parameter as prilalix.Data.Friend;
      _uid = user.Uid;

      string alias = user.Name;
      // When the Friend carries no name, the provider's stored alias is used instead.
      if (String.IsNullOrEmpty(alias))
      {
        alias = nbiz.provider.UsersProvider.GetUserAlias(_uid);
      }
      _oldAliasName = alias;

      EUserService usersSrv = Service.DataCenter.GetService<EUserService>();
      // This is paired with the removal in OnNavigatedFrom, so each visit adds one subscription
      // and takes it away again.
      usersSrv.UpdateFriendHandler += usersSrv_UpdateFriendHandler;

      base.OnNavigatedTo(e);
    }

    private async void usersSrv_UpdateFriendHandler(object sender, prilalix.Service.UpdateFriendEventArgs e)
    {
      // The work runs through the main view's dispatcher because it touches the Frame and shows
      // UI.
      await Windows.ApplicationModel.Core.CoreApplication.MainView.CoreWindow.Dispatcher.RunAsync(
            Windows.UI.Core.CoreDispatcherPriority.Normal,
            () =>
            {
              switch (e.Error)
              {
                // 200 marks success, and the page returns to where it was opened from.
                case 200:
                  Frame rootFrame = Window.Current.Content as Frame;

                  //restore to old page
                  rootFrame.GoBack();
                  break;
                default:
                  Common.Controls.SlidePrompt.Toast(prilalix.Resources.AppResources.Current["ModifyFriendAliasFailedTip"], 2000);
                  break;
              }
            }
          );
    }

    protected override void OnNavigatedFrom(NavigationEventArgs e)
    {
      base.OnNavigatedFrom(e);
      prilalix.Service.UserService userSrv = Service.DataCenter.GetService<prilalix.Service.UserService>();
      userSrv.UpdateFriendHandler -= usersSrv_UpdateFriendHandler;
    }

    private void AppBarButton_Click(object sender, RoutedEventArgs e)
    {
      // Unchanged text needs no request, so the page goes back at once without waiting for the
      // event.
      if (_oldAliasName != AliasNameTxtbox.Text)
      {
        nbiz.provider.UsersProvider.InvokeModifyFriendAliasName(_uid, AliasNameTxtbox.Text);
      }
      else
      {
        Frame rootFrame = Window.Current.Content as Frame;

        //restore to old page
        rootFrame.GoBack();
      }
    }
  }
}
