/*
 * Searches for a user when Enter is pressed in a text box. When the service reports the result, it
 * opens a user card or a public-account card. IsSearching is raised before the request and cleared
 * when the result arrives or the page unloads. While it is raised, the back key is cancelled.
 * OnLoad subscribes to the service's FindUserHandler and OnUnload removes the subscription, so the
 * two must be called in pairs.
 */
using nbiz.provider;
using System;
using System.ComponentModel;
using Windows.ApplicationModel.Core;
using Windows.System;
using Windows.UI.Core;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Input;
using prilalix.Common.Controls;
using prilalix.Data;
using prilalix.Resources;
using prilalix.Service;
using prilalix.Service.Helpers;
using prilalix.View;

namespace prilalix.ViewModel
{
    public class FriendAddVM : BaseViewModel
    {
        public FriendAddVM()
            :base(true)
        {
            // The backing field already defaults to false, so this assignment returns early and
            // raises no change notification.
            this.IsSearching = false;
        }

        private bool is_searching_;
        public bool IsSearching
        {
            get
            {
                return this.is_searching_;
            }
            set
            {
                // Unchanged values return early so bindings are not notified needlessly.
                if (this.is_searching_ == value)
                {
                    return;
                }
                this.is_searching_ = value;
                this.RaisePropertyChanged(() => this.IsSearching);
            }
        }

        void OnFindUserCallback(object sender, FindUserEventArgs e)
        {
            // The body runs on the main view's dispatcher because it touches a bound property and
            // the root frame.
            CoreApplication.MainView.CoreWindow.Dispatcher.RunAsync(CoreDispatcherPriority.Normal, () =>
            {
                this.IsSearching = false;

                // Error 200 means a user was found: a normal-user type opens UserCard with the
                // Sid, and any other type opens PublicAccountCard. Error 404 shows a not-found
                // box. Any other code only clears IsSearching.
                if (e.Error == 200)
                {
                    var rootFrame = Window.Current.Content as Frame;
                    if (e.Type == (uint)PA_TYPE.PA_TYPE_TOP_NORMALUSER)
                    {
                        rootFrame.Navigate(typeof(UserCard), e.Sid);
                    }
                    else
                    {
                        var param = new PaCardNavigationParam { Pid = e.Sid };
                        rootFrame.Navigate(typeof(PublicAccountCard), param);
                    }
                }
                else if (e.Error == 404)
                {
                    YxMessageBox.ShowConfirmBox(AppResources.Current["UserNotExist"], "", null);
                }
            });
        }

        public void Search_KeyUp(object sender, KeyRoutedEventArgs e)
        {
            var textBox = sender as TextBox;

            if (e.Key == VirtualKey.Enter)
            {
                // Blank or whitespace-only text starts no search, but focus is still moved to the
                // home pivot.
                if (!string.IsNullOrWhiteSpace(textBox.Text))
                {
                    this.IsSearching = true;
                    UsersProvider.InvokeFindUser(textBox.Text);
                }

                HomePivotHelper.SetFocus();
            }
        }

        public void OnLoad()
        {
            var userService = DataCenter.GetService<UserService>();
            if (userService == null) return;
            // If OnLoad is called twice without OnUnload, the handler is attached twice and each
            // result navigates twice.
            userService.FindUserHandler += OnFindUserCallback;
        }

        public void OnUnload()
        {
            this.IsSearching = false;

            var userService = DataCenter.GetService<UserService>();
            if (userService == null) return;
            userService.FindUserHandler -= OnFindUserCallback;
        }

        public override void OnBackKeyPress(CancelEventArgs e)
        {
            if (this.IsSearching)
            {
                // Back navigation is blocked only while a search is pending.
                e.Cancel = true;
            }
        }
    }
}
