/*
 * Sends a friend request for one uid and reacts to the server's asynchronous reply. AddFriend
 * picks one of two paths: a uid found in the phone book is added directly as a device contact with
 * its stored name, and any other uid goes through the add-with-verify request using the chosen
 * source. Each path subscribes a one-shot handler to a UserService event, and the handler
 * unsubscribes itself on its first reply. Non-OK replies are handed to the main view's UI
 * dispatcher, which shows either an error tip or the SendVerify editor. A verification sent from
 * that editor is answered through OnVerifyCallback.
 */
using nbiz.provider;
using System;
using prilalix.Common.Controls;
using prilalix.Resources;
using prilalix.Service;
using prilalix.Service.Helpers;
using Windows.UI.Core;

namespace prilalix.ViewModel
{
    /// <summary>
    /// add a friend and handling the callback 
    /// </summary>
    public class FriendRegistration
    {
        private string _friendUid;
        private FriendSource _friendSource;
        /// <summary>
        /// Creates a registration that uses the ManIn source, so the request is treated as a
        /// manually entered uid.
        /// </summary>
        public FriendRegistration(string uid)
        {
            _friendUid = uid;
            //默认为手动输入添加
            _friendSource = FriendSource.ManIn;
        }

        /// <summary>
        /// Chains to the uid constructor first, so the ManIn default is set and then replaced by
        /// the given source.
        /// </summary>
        public FriendRegistration(string uid, FriendSource source)
            : this(uid)
        {
            _friendSource = source;
        }

        /// <summary>
        /// 添加好友，并处理回调
        /// </summary>
        public void AddFriend()
        {
            // With no UserService available, nothing is sent and no handler is attached.
            UserService usr = DataCenter.GetService<UserService>();

            if (usr == null)
            {
                return;
            }
            if (UsersHelper.IsInPhoneBook(_friendUid))
            {
                var stranger = usr.DataSet.PhoneBookCollection[_friendUid];
                // The name stays empty when the phone book returns no entry for the uid, so the
                // direct add still goes out, just without a name.
                string name = string.Empty;
                if (stranger != null)
                {
                    name = stranger.Name;
                }
                UsersProvider.InvokeAddFriend(_friendUid, FriendSource.DeviceContract, name);//直接添加联系人
                usr.AddFriendHandler += OnAddFriendCallback;
            }
            else
            {
                UsersProvider.InvokeAddFriendNewWithVerify(_friendUid, _friendSource, string.Empty);//直接添加好友
                usr.AddFriendWithVerifyHandler += userService_AddFriendWithVirifyHandler;
            }            
        }


        /// <summary>
        /// Handles the reply to the direct phone-book add. It detaches itself first, so each
        /// AddFriend call gets at most one reply.
        /// </summary>
        private async void OnAddFriendCallback(object sender, AddFriendEventArgs e)
        {
            var userService = DataCenter.GetService<UserService>();

            //设置回调接收处理
            userService.AddFriendHandler -= OnAddFriendCallback;
            // A successful add needs no UI, so it returns before any dispatcher work.
            if (e.Error == (uint)ResponseCode.OK)
            {
                return;
            }

            // The follow-up shows dialogs, so it runs on the main view's dispatcher rather than on
            // the thread that raised the event.
            await Windows.ApplicationModel.Core.CoreApplication.MainView.CoreWindow.Dispatcher.RunAsync(CoreDispatcherPriority.Normal, () =>
                {
                    // When the server asks for verification, the editor opens for the id carried
                    // in the reply.
                    if (e.Error == (uint)ResponseCode.REQUEST_FRIEND_VERIFICATION)
                    {
                        SendVerify(e.Idn);
                    }
                    else
                    {
                        // A code with no matching tip gives an empty or whitespace string, and
                        // then no box is shown.
                        string errorTip = UsersHelper.AddFriendErrorTip((ResponseCode)e.Error);                        
                        if (!string.IsNullOrWhiteSpace(errorTip))
                        {
                            YxMessageBox.ShowConfirmBox(errorTip, "");
                        }
                    }
                });     
       }

        /// <summary>
        /// Handles the reply to the add-with-verify request and detaches itself before inspecting
        /// the result.
        /// </summary>
        private async void userService_AddFriendWithVirifyHandler(object sender, AddFriendEventArgs e)
        {
            var usr = DataCenter.GetService<UserService>();

            usr.AddFriendWithVerifyHandler -= userService_AddFriendWithVirifyHandler;
            if ((usr == null) || (e.Error == (uint)ResponseCode.OK))
                return;

            // Like the direct-add callback, any dialog is raised on the main view's dispatcher.
            await Windows.ApplicationModel.Core.CoreApplication.MainView.CoreWindow.Dispatcher.RunAsync(CoreDispatcherPriority.Normal, () =>
            {
                if (e.Error == (uint)ResponseCode.ALREADY_FRIEND)
                {
                    SendVerify(e.Idn);
                }
                else
                {                    
                    string errorTip = UsersHelper.AddFriendErrorTip((ResponseCode)e.Error);
                    if (!string.IsNullOrWhiteSpace(errorTip))
                    {
                        YxMessageBox.ShowConfirmBox(errorTip, "");
                    }
                }
            });
        }

        /// <summary>
        /// add verify handler
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void OnVerifyCallback(object sender, AddFriendEventArgs e)
        {
            var userService = DataCenter.GetService<UserService>();

            // Detached on the first reply, so each sent verification is answered once.
            userService.VerifyHandler -= OnVerifyCallback;
            //if  alreay a friend or already sent response code
            if (e.Error == (uint)ResponseCode.ALREADY_FRIEND || e.Error == (uint)ResponseCode.VERIFICATION_HAS_REPLIED)
            {
                // Only these two codes show the shared VerifyErrorTip text. Every other result,
                // success included, ends without UI.
                await Windows.ApplicationModel.Core.CoreApplication.MainView.CoreWindow.Dispatcher.RunAsync(CoreDispatcherPriority.Normal, () =>
                    {
                        string commonTip = AppResources.Current["VerifyErrorTip"];
                        YxMessageBox.ShowConfirmBox(commonTip, "");
                    });                
            }                
        }

        /// <summary>
        /// send verify to the other side
        /// </summary>
        /// <param name="uid"></param>
        private void SendVerify(string uid)
        {
            // The editor caps the verification text at 20 characters.
            var editorMsgBox = new EditorMessageBox()
            {//发送验证消息
                Caption = AppResources.Current["SendFriendVerify"],
                //addfriend content: request friend failed , please , send a verify
                Message = AppResources.Current["AddFriendTip"],
                MaxCharCount = 20,
            };
            editorMsgBox.OnMessageBoxDismissed += (s1, e1) =>
            {
                // Only the left button sends. Any other dismissal drops the request.
                if (e1.Result != CustomMessageBoxResult.LeftButton)
                    return;

                // If the user leaves the text blank or whitespace, the localized default request
                // text is sent instead.
                string content = AppResources.Current["FriendAddRequestDefualtTip"];
                if (!string.IsNullOrWhiteSpace(e1.Text))
                    content = e1.Text;

                // The source reported for the verification comes from the candidate lookup for the
                // given uid, cast to FriendSource, not from the source stored in this instance.
                FriendSource fs = (FriendSource)CandidateProvider.GetCandidateSourceType(uid);
                UsersProvider.InvokeVerify(_friendUid, content, fs);
                var usr = DataCenter.GetService<UserService>();
                // The verify handler is attached after the request is invoked, and it is detached
                // again in OnVerifyCallback.
                usr.VerifyHandler += OnVerifyCallback;
              
                // The toast appears as soon as the request is sent, before any reply arrives.
                SlidePrompt.Toast(AppResources.Current["SendedAddFriendVerify"]);
            };
            editorMsgBox.Show();

        }
    }
}
