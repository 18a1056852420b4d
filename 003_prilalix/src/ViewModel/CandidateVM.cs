/*
 * Backs the candidate-friend list: the constructor refreshes candidates through CandidateService
 * and exposes its data set, and the commands open a user card, send or accept friend requests, and
 * delete one or all candidates through the providers. Add-friend and verify results arrive later
 * as UserService events. OnLoad subscribes three handlers and OnUnload removes them; while
 * subscribed, the service's delegates hold a reference to this view model. Each handler shows its
 * dialogs through the main view's dispatcher, and certain codes reopen a verification dialog
 * (ShowVerify) that sends a typed or default request message.
 */
namespace prilalix.ViewModel
{
    using Common;
    using Common.Controls;
    using Common.Utilities;
    using Data;
    using nbiz.provider;
    using Service;
    using Service.Helpers;
    using System;
    using System.Collections.Generic;
    using System.Windows.Input;
    using Windows.ApplicationModel.Core;
    using Windows.UI.Core;
    using Windows.UI.Xaml;

    public class CandidateVM : BaseViewModel
    {
        private CandidateDataSet candidate_dataset_;
        
        /// <summary>
        /// RefreshCandidates is called before DataSet is read, so the bound property is taken from
        /// the service after the refresh request.
        /// </summary>
        public CandidateVM()
            : base(true)
        {
            var service = DataCenter.GetService<CandidateService>();
            service.RefreshCandidates();
            CandidateDataSet = service.DataSet;
        }

        public CandidateDataSet CandidateDataSet
        {
            get { return candidate_dataset_; }
            set
            {
                // Notification fires only when a different reference is assigned; assigning the
                // same data set again does nothing.
                if (candidate_dataset_ == value)
                    return;
                candidate_dataset_ = value;
                RaisePropertyChanged(() => CandidateDataSet);
            }
        }

        /// <summary>
        /// Each read builds a new command. It can execute only for a non-blank string parameter,
        /// which becomes the uid passed to the UserCard page; null, non-string or whitespace values
        /// disable it.
        /// </summary>
        public ICommand UserCardCommand
        {
            get
            {
                return new DelegateCommand<object>(
                    (object p) =>
                    {
                        var uid = p as string;
                        NavigationUtil.Navigate(typeof(View.UserCard), uid);
                    },
                    (object p) => { return (p is string) && !String.IsNullOrWhiteSpace(p as string); });
            }
        }

        /// <summary>
        /// A stranger gets an add-friend request and a candidate in the received-verification state
        /// is accepted; a blank Uid or any other state does nothing.
        /// </summary>
        public ICommand CandidateCommand
        {
            get
            {
                return new DelegateCommand<CandidateFriend>((CandidateFriend p) =>
                {
                    if (String.IsNullOrWhiteSpace(p.Uid))
                        return;
                    switch (p.UserState)
                    {
                        case UserState.kPrilalixStranger:
                            string userName = p.Name;
                            if (p.UserState == UserState.kPrilalixStranger)
                            {
                                // When the uid is found in the phone book, the name stored there
                                // replaces the candidate's own name unless it is blank, so the
                                // request carries the locally saved name.
                                if (UsersHelper.IsInPhoneBook(p.Uid))
                                {
                                    string mobile = UsersHelper.GetMobileInAddressBook(p.Uid);
                                    string name = UsersHelper.GetNameForPhoneBook(mobile);
                                    if (!String.IsNullOrWhiteSpace(name))
                                        userName = name;
                                }
                                UsersProvider.InvokeAddFriend(p.Uid, p.FriendSource, userName);
                            }
                            else
                                UsersProvider.InvokeAddFriendNewWithVerify(p.Uid, p.FriendSource, userName);
                            break;
                        case UserState.kRecieveVerification:
                            UsersProvider.InvokeAccept(p.Uid, true, p.FriendSource);
                            break;
                    }
                });
            }
        }

        public ICommand DeleteCandidateCommand
        {
            get
            {
                return new DelegateCommand<CandidateFriend>((CandidateFriend p) =>
                {
                    // Deletes at once, with no confirmation, unlike RemoveAllCommand.
                    CandidateProvider.InvokeDeleteCandidate(p.Uid);
                });
            }
        }

        public ICommand RemoveAllCommand
        {
            get
            {
                return new DelegateCommand(() =>
                {
                    // RunAsync is not awaited, so the command returns before the box appears; all
                    // candidates are deleted only if the user confirms.
                    CoreApplication.MainView.CoreWindow.Dispatcher.RunAsync(CoreDispatcherPriority.Normal, () =>
                    {
                        YxMessageBox.Show(Resources.AppResources.Current["RemoveAllTip"], "",
                            (bool confirm) =>
                            {
                                if (confirm)
                                    CandidateProvider.InvokeDeleteAllCandidates();
                            });
                    });
                });
            }
        }

        /// <summary>
        /// The text box limits the message to 20 characters. Only the right button sends it, using
        /// the typed text or, if that is empty or whitespace, the default request text; the left
        /// button and a dismiss without a button send nothing.
        /// </summary>
        private void ShowVerify(string uid, FriendSource source)
        {
            var textBox = new CustomTextBox();
            textBox.MaxLength = 20;
            textBox.Style = Application.Current.Resources["CustomSearchTextBoxStyle"] as Style;
            var messageBox = new CustomMessageBox
            {
                Caption = Resources.AppResources.Current["SendFriendVerify"],
                Message = Resources.AppResources.Current["AddFriendTip"],
                Content = textBox
            };
            messageBox.Dismissed += (s1, e1) =>
            {
                switch (e1.Result)
                {
                    case CustomMessageBoxResult.RightButton:
                        {
                            string text = Resources.AppResources.Current["FriendAddRequestDefualtTip"];
                            if (!String.IsNullOrWhiteSpace(textBox.Text))
                                text = textBox.Text;
                            UsersProvider.InvokeVerify(uid, text, source);
                        }
                        break;
                    case CustomMessageBoxResult.LeftButton:
                        break;
                    case CustomMessageBoxResult.None:
                        break;
                }
            };
            messageBox.Show();
        }

        /// <summary>
        /// Code 200 returns without any UI. Code 403 opens the verification dialog for e.Idn with
        /// its stored candidate source; any other code shows the matching error tip if one exists.
        /// </summary>
        private void OnAddFriendWithVirifyCallback(object sender, AddFriendEventArgs e)
        {
            if (e.Error == 200)
                return;
            CoreApplication.MainView.CoreWindow.Dispatcher.RunAsync(CoreDispatcherPriority.Normal, () =>
            {
                if (e.Error == 403)
                {
                    var source = (FriendSource)CandidateProvider.GetCandidateSourceType(e.Idn);
                    ShowVerify(e.Idn, source);
                }
                else
                {
                    string text = UsersHelper.AddFriendErrorTip((ResponseCode)e.Error);
                    if (!String.IsNullOrWhiteSpace(text))
                        YxMessageBox.ShowConfirmBox(text, "", null);
                }
            });
        }

        /// <summary>
        /// Same flow as the with-verify handler, except that 421 opens the verification dialog; 403
        /// here falls through to the error tip.
        /// </summary>
        private void OnAddFriendCallback(object sender, AddFriendEventArgs e)
        {
            if (e.Error == 200)
                return;
            CoreApplication.MainView.CoreWindow.Dispatcher.RunAsync(CoreDispatcherPriority.Normal, () =>
            {
                if (e.Error == 421)
                {
                    var source = (FriendSource)CandidateProvider.GetCandidateSourceType(e.Idn);
                    ShowVerify(e.Idn, source);
                }
                else
                {
                    string text = UsersHelper.AddFriendErrorTip((ResponseCode)e.Error);
                    if (!String.IsNullOrWhiteSpace(text))
                        YxMessageBox.ShowConfirmBox(text, "", null);
                }
            });
        }

        /// <summary>
        /// Only codes 403 and 416 produce feedback, a single generic tip; every other code is
        /// ignored.
        /// </summary>
        private void OnVerifyCallback(object sender, AddFriendEventArgs e)
        {
            if (e.Error == 403 || e.Error == 416)
            {
                CoreApplication.MainView.CoreWindow.Dispatcher.RunAsync(CoreDispatcherPriority.Normal, () =>
                {
                    string text = Resources.AppResources.Current["VerifyErrorTip"];
                    YxMessageBox.ShowConfirmBox(text, "", null);
                });
            }
        }

        /// <summary>
        /// Subscription is skipped when no UserService is registered. OnUnload removes the same
        /// three handlers, so each load needs a matching unload.
        /// </summary>
        public void OnLoad()
        {
            var userService = DataCenter.GetService<UserService>();
            if (userService == null)
                return;
            userService.AddFriendWithVerifyHandler += OnAddFriendWithVirifyCallback;
            userService.AddFriendHandler += OnAddFriendCallback;
            userService.VerifyHandler += OnVerifyCallback;
        }

        public void OnUnload()
        {
            var userService = DataCenter.GetService<UserService>();
            if (userService == null)
                return;
            userService.AddFriendWithVerifyHandler -= OnAddFriendWithVirifyCallback;
            userService.AddFriendHandler -= OnAddFriendCallback;
            userService.VerifyHandler -= OnVerifyCallback;
            CandidateHelper.SetCandidateFriendsRead(null);
        }
    }
}
