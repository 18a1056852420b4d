/*
 * Holds the user and friend state for the app and connects the provider layer to the UI. Onload
 * subscribes one handler to the DataCenter change events and registers one callback per provider
 * operation. OnUnload detaches them, clears the data set and disposes the star-coin manager.
 * LoadUsers builds the friend collection, the black, SNS and group lists and Self in one pass.
 * DataChangedHanlder then keeps them in sync as ulist, uinfo and star-coin documents change,
 * posting its data set writes to the main view's dispatcher. Provider results for find, add,
 * verify and accept are re-raised as .NET events whose args are copied from the provider parameter
 * fields.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices.WindowsRuntime;
using prilalix.Common.Utilities;
using prilalix.Data;
using prilalix.Service.Helpers;
using nbiz.provider;
using Windows.Storage.Streams;
using Windows.UI.Core;
using Windows.ApplicationModel.Core;

namespace prilalix.Service
{
    public class UserService : IService
    {        
        /// <summary>
        /// Returns the UsersDataSet created when the service is constructed. OnUnload clears it but
        /// does not replace it, so references held elsewhere stay valid.
        /// </summary>
        public UsersDataSet DataSet
        {
            get{return users_data_;}
        }
        /// <summary>
        /// Becomes null after OnUnload, because the field is disposed and nulled there and this
        /// class does not create it again.
        /// </summary>
        public StarCoinManager StarCoinManager
        {
            get{return starcoin_manager_;}
        }
        /// <summary>
        /// Each event below is raised synchronously from its provider callback, only when at least
        /// one handler is subscribed, so a result arriving with no subscribers is dropped.
        /// </summary>
        public event EventHandler<FindUserEventArgs> FindUserHandler;
        public event EventHandler<AddFriendEventArgs> AddFriendHandler;
        /// <summary>
        /// The add-with-verify, verify and accept results share AddFriendEventArgs, which carries
        /// only the provider error code and the user id.
        /// </summary>
        public event EventHandler<AddFriendEventArgs> AddFriendWithVerifyHandler;
        public event EventHandler<AddFriendEventArgs> VerifyHandler;
        public event EventHandler<AddFriendEventArgs> AcceptHandler;
        /// <summary>
        /// Unlike the other friend events, this one carries the provider's is_me_raise_event_ flag
        /// instead of an error code.
        /// </summary>
        public event EventHandler<BeAddFriendEventArgs> AcceptNotifyHandler;
        public event EventHandler<UpdateFriendEventArgs> UpdateFriendHandler;
        /// <summary>
        /// Raised with null EventArgs, so subscribers must not read the second argument.
        /// </summary>
        public event EventHandler GetABUploadNotifyHandler;
        /// <summary>
        /// All four DataCenter events go to the same handler, which branches on DataId. Calling
        /// Onload twice without OnUnload adds each delegate twice, so every change would be
        /// processed twice. Returns true unconditionally.
        /// </summary>
        public bool Onload()
        {
            DataCenter.UListHandler += this.DataChangedHanlder;
            DataCenter.UInfoHandler += this.DataChangedHanlder;
            DataCenter.PhotoHandler += this.DataChangedHanlder;
            DataCenter.StarCoinInfoHandler += this.DataChangedHanlder;

            // Each registration is undone in OnUnload by passing null to the same setter.
            UsersProvider.SetFindUserCallback(FindUserCallBackHanlder);
            UsersProvider.SetAddFriendCallback(AddFriendCallBackHanlder);
            UsersProvider.SetAddFriendWithVerifyCallback(AddFriendWithVerifyCallBackHanlder);
            UsersProvider.SetVerifyCallback(VerifyCallBackHanlder);
            UsersProvider.SetAcceptCallback(AcceptCallBackHanlder);
            UsersProvider.SetAcceptNotifyCallback(AcceptNotifyCallbackHanlder);
            UsersProvider.SetModifyFriendFlagCallback(UpdateFriendCallBackHandler);

            AddressBookProvider.SetABUploadNotifyCallback(GetABUploadNotifyCallbackHandler);
            return true;
        }

        /// <summary>
        /// Detaches event handlers and provider callbacks before clearing the data set, so later
        /// changes do not reach a data set that is being emptied. The null check on the manager
        /// lets a second call skip the stop and dispose. Returns true unconditionally.
        /// </summary>
        public bool OnUnload()
        {
            DataCenter.UListHandler -= this.DataChangedHanlder;
            DataCenter.UInfoHandler -= this.DataChangedHanlder;
            DataCenter.PhotoHandler -= this.DataChangedHanlder;
            DataCenter.StarCoinInfoHandler -= this.DataChangedHanlder;

            UsersProvider.SetFindUserCallback(null);
            UsersProvider.SetAddFriendCallback(null);
            UsersProvider.SetAddFriendWithVerifyCallback(null);
            UsersProvider.SetVerifyCallback(null);
            UsersProvider.SetAcceptCallback(null);
            UsersProvider.SetAcceptNotifyCallback(null);
            UsersProvider.SetModifyFriendFlagCallback(null);
            HttpProvider.SetDownloadResourceCallback(null);

            AddressBookProvider.SetABUploadNotifyCallback(null);

            DataSet.Clear();
            if (starcoin_manager_ != null)
            {
                // The manager is stopped before it is disposed, and the field is then nulled so
                // the StarCoinManager property reports that it is gone.
                starcoin_manager_.StopUpdateStartCoin();
                starcoin_manager_.Dispose();
                starcoin_manager_ = null;
            }
            return true;
        }
        /// <summary>
        /// Does nothing if the friend collection already has entries, so repeated calls are cheap.
        /// It works on the caller's thread, unlike DataChangedHanlder, which posts its writes to
        /// the dispatcher.
        /// </summary>
        public void LoadUsers()
        {
            if (DataSet.FriendCollection == null || DataSet.FriendCollection.Count == 0)
            {                
                // Built in a local collection and assigned to DataSet only after every entry is
                // added. Until then the change handler still sees the old null or empty
                // collection, and for ulist and uinfo changes it returns early only when the
                // collection is null.
                FriendCollection friends = new FriendCollection();
                IList<IDictionary<string, nbiz.provider.Property>> users_details = new List<IDictionary<string, nbiz.provider.Property>>();
                // The provider fills the list passed in. Each entry maps document names to
                // Property records, and the ulist and uinfo records are read from it.
                UsersProvider.GetFriendsInfo(users_details);

                foreach (IDictionary<string, nbiz.provider.Property> userdetail in users_details)
                {
                    nbiz.provider.Property ulist = Utils.TryGetValue(userdetail, Constant.DN_ULIST);
                    nbiz.provider.Property uinfo = Utils.TryGetValue(userdetail, Constant.DN_UINFO);
                    string user_id = ulist.get_string(2);//历史原因两套id都有，数据库使用的内部id，存储在数据集中的是外部id            
                    Friend friend = Friend.Create(ulist);                    
                    // Only a blank info id is overwritten with the ulist id, so CreateUserInfo
                    // receives an info record carrying the same id as the friend.
                    if (string.IsNullOrWhiteSpace(uinfo.get_string(1)))
                    {//判断是否为空，不为空则不修改
                        uinfo.put_string(1, user_id);
                    }
                    UsersHelper.CreateUserInfo(friend, uinfo);                    
                    friends[friend.Uid] = friend;

                    // SNS membership is decided from the friend after its user info is attached,
                    // so these checks come after CreateUserInfo.
                    if (UsersHelper.IsInSNSBlackList(friend))
                    {
                        DataSet.UsersInSnsBlacklist.Add(friend);   
                    }
                    if (UsersHelper.IsInSNSBlockedList(friend))
                    {
                        DataSet.UsersInSnsBlockedlist.Add(friend);
                    }
                }
                
                {
                    IList<string> user_ids = new List<string>();
                    // Blacklisted users come from a separate provider list. Each becomes a Friend
                    // built from its id alone and is also stored in the main collection, so
                    // lookups by uid find it. SNS list membership is not checked for these
                    // entries.
                    UsersProvider.GetBlackList(user_ids);

                    foreach (string user_id in user_ids)
                    {
                        Friend friend = Friend.Create(user_id);
                        UsersHelper.CreateUserInfo(friend);                        
                        friends[friend.Uid] = friend;
                        DataSet.UsersInBlacklist.Add(friend);
                    }

                    // Self is stored separately and is not added to FriendCollection.
                    DataSet.Self = Friend.Create(PrilalixCoreProvider.GetUid());// 自己
                    UsersHelper.CreateUserInfo(DataSet.Self);
                                        
                    DataSet.FriendCollection = friends;

                    var all_friends = friends.Values.ToList();
                    // The groups are built from every collected entry, including the blacklisted
                    // ones added above.
                    DataSet.UsersInGroup = new FriendInGroups(FriendInGroup.CreateGroups(all_friends, true));
                }
            }
        }
        /// <summary>
        /// Both branches assign CurrentUser afterwards, so reset only adds an intermediate null
        /// assignment before the final value. For another user a new Friend is built rather than
        /// the FriendCollection entry being reused. The change handler therefore updates
        /// CurrentUser by replacing it, not by editing that entry.
        /// </summary>
        public void SetCurrentUser(string uid, bool reset = false)
        {
            if(reset)
            {
                DataSet.CurrentUser = null;
            }
            if (UsersHelper.IsSelf(uid))
            {
                DataSet.CurrentUser = DataSet.Self;
            }
            else
            {
                DataSet.CurrentUser = Friend.Create(uid);
                UsersHelper.CreateUserInfo(DataSet.CurrentUser);
            }
        }
        #region datachange process
        /// <summary>
        /// Runs on whichever thread DataCenter raises the event. The id, tags and change type are
        /// copied into locals so the posted lambdas can capture them. RunAsync is not awaited, so
        /// the handler returns at once and the posted work runs later, in posting order, on the UI
        /// thread.
        /// </summary>
        private void DataChangedHanlder(object sender, DocChangedEventArgs e)
        {
            string data_id = e.DataId;
            string item_id = e.ItemId;
            IList<uint> tags = e.Tags;
            DocChangeType change_type = e.DocChangeType;

            if (data_id == Constant.DN_ULIST)
            {
                // Ulist changes are ignored until LoadUsers has assigned a collection, since every
                // branch below looks friends up in it.
                if (DataSet.FriendCollection == null)
                {
                    return;
                }
                if (change_type == DocChangeType.Added || change_type == DocChangeType.Updated)
                {
                    if (DataSet.CurrentUser != null && DataSet.CurrentUser.Uid == item_id)
                    {
                        //如果当前用户在查看该用户的详情，需要更新
                        Windows.ApplicationModel.Core.CoreApplication.MainView.CoreWindow.Dispatcher.RunAsync(Windows.UI.Core.CoreDispatcherPriority.Normal,
                            () =>
                            {
                                DataSet.CurrentUser = Friend.Create(item_id);
                                UsersHelper.CreateUserInfo(DataSet.CurrentUser);
                            });
                    }
                    {
                        // Both types are read on the calling thread before posting, and the
                        // captured values are applied later on the UI thread.
                        uint basic_type = UsersProvider.GetFriendBasicType(item_id);
                        uint ex_type = UsersProvider.GetFriendExType(item_id);
                        //群成员修改用户类型由黑名单变为其他类型，需要重新加载数据集
                        if (basic_type == 3)
                        {
                            // For basic type 3 the user is taken out of the group list and its
                            // stored types are updated. The black and SNS lists are left as they
                            // are, and the tags are not examined.
                            Windows.ApplicationModel.Core.CoreApplication.MainView.CoreWindow.Dispatcher.RunAsync(Windows.UI.Core.CoreDispatcherPriority.Normal,
                                () =>
                                {
                                    DataSet.UsersInGroup.RemoveFriend(item_id);
                                    Friend friend = Utils.TryGetValue(DataSet.FriendCollection, item_id);
                                    if (friend != null)
                                    {
                                        friend.BasicType = basic_type;
                                        friend.ExternType = ex_type;
                                    }
                                });
                        }
                        else if (tags.Count() > 0)
                        {
                            // Any non-empty tag list triggers a full reconciliation. An Added or
                            // Updated change with no tags, and not basic type 3, does nothing
                            // beyond the current-user refresh above.
                            Windows.ApplicationModel.Core.CoreApplication.MainView.CoreWindow.Dispatcher.RunAsync(Windows.UI.Core.CoreDispatcherPriority.Normal, () =>
                            {
                                Friend friend = Utils.TryGetValue(DataSet.FriendCollection, item_id);
                                if (friend == null)
                                {//如果是首次添加则直接跳转
                                    // A user not yet in the collection is created, stored and
                                    // filed into each list whose check it passes. The handler then
                                    // returns without comparing old and new state, because there
                                    // is no old state.
                                    friend = Friend.Create(item_id);
                                    UsersHelper.CreateUserInfo(friend);

                                    DataSet.FriendCollection[friend.Uid] = friend;
                                    if (UsersHelper.IsFriend(friend))
                                    {
                                        DataSet.UsersInGroup.AddFriend(friend);
                                    }
                                    if (UsersHelper.IsInBlackList(friend))
                                    {
                                        DataSet.UsersInBlacklist.Add(friend);
                                    }
                                    if (UsersHelper.IsInSNSBlackList(friend))
                                    {
                                        DataSet.UsersInSnsBlacklist.Add(friend);
                                    }
                                    if (UsersHelper.IsInSNSBlockedList(friend))
                                    {
                                        DataSet.UsersInSnsBlockedlist.Add(friend);
                                    }
                                    TeamNameHelper.RefreshTeamName(item_id);
                                    return;
                                }
                                
                                // Membership and name are captured before ReloadFriend so that the
                                // checks below can detect transitions rather than re-add users
                                // already listed.
                                bool is_friend = UsersHelper.IsFriend(friend);
                                bool is_blacklist = UsersHelper.IsInBlackList(friend);
                                bool is_snsblacklist = UsersHelper.IsInSNSBlackList(friend);
                                bool is_snsblockedlist = UsersHelper.IsInSNSBlockedList(friend);
                                string oldname = friend.Name;
                                UsersHelper.ReloadFriend(friend);
                                // True when the reloaded name differs or the tags contain 4 (1u <<
                                // 2). For example, tags {4} with an unchanged name still yields
                                // true, so a non-blacklisted friend is re-sorted in the group
                                // list.
                                bool is_chagenname = oldname != friend.Name||tags.Contains(1u << 2);

                                if (tags.Contains(3u))//群名片变更需要重新刷新队标
                                {
                                    TeamNameHelper.RefreshTeamName(item_id);
                                }
                                // The SNS lists are changed only when membership actually flips,
                                // so repeated updates never add the same friend twice.
                                if (is_snsblacklist != UsersHelper.IsInSNSBlackList(friend))
                                {
                                    if (UsersHelper.IsInSNSBlackList(friend))
                                    {
                                        DataSet.UsersInSnsBlacklist.Add(friend);
                                    }
                                    else
                                    {
                                        DataSet.UsersInSnsBlacklist.Remove(friend);
                                    }
                                }
                                if (is_snsblockedlist != UsersHelper.IsInSNSBlockedList(friend))
                                {
                                    if (UsersHelper.IsInSNSBlockedList(friend))
                                    {
                                        DataSet.UsersInSnsBlockedlist.Add(friend);
                                    }
                                    else
                                    {
                                        DataSet.UsersInSnsBlockedlist.Remove(friend);
                                    }
                                }
                                // A blacklist transition takes priority over name or friend-status
                                // changes, since this is an if/else chain. Example: a friend who
                                // becomes blacklisted starts with is_blacklist false and ends with
                                // it true. They are removed from the group list and added to the
                                // blacklist, and a rename in the same change is not applied to the
                                // group list.
                                if (is_blacklist != UsersHelper.IsInBlackList(friend))
                                {
                                    if (UsersHelper.IsInBlackList(friend))
                                    {
                                        if (is_friend)
                                        {
                                            DataSet.UsersInGroup.RemoveFriend(item_id);
                                        }
                                        DataSet.UsersInBlacklist.Add(friend);
                                    }
                                    else
                                    {
                                        DataSet.UsersInBlacklist.Remove(friend);
                                        if (UsersHelper.IsFriend(friend))
                                        {
                                            DataSet.UsersInGroup.AddFriend(friend);
                                        }
                                    }
                                }
                                else if(is_chagenname || is_friend != UsersHelper.IsFriend(friend))//在列表中刷新名字或好友状态
                                {
                                    // Removing and then re-adding places the friend again under
                                    // the new name. A friend who is no longer a friend is only
                                    // removed, and a newly made friend is only added.
                                    if (!UsersHelper.IsInBlackList(friend))//不是黑名单
                                    {
                                        if (is_friend)//重排一下名字
                                        {
                                            DataSet.UsersInGroup.RemoveFriend(item_id);
                                        }
                                        if (UsersHelper.IsFriend(friend))
                                        {
                                            DataSet.UsersInGroup.AddFriend(friend);
                                        }

                                    }//黑名单则不变
                                }
                            });
                            return;
                        }
                    }
                }
                else if (change_type == DocChangeType.Deleted)
                {
                    // The lookup runs on the UI thread so it sees any additions posted earlier. An
                    // id not in the collection is ignored, and a blacklisted user is removed from
                    // the blacklist before leaving the collection and groups.
                    Windows.ApplicationModel.Core.CoreApplication.MainView.CoreWindow.Dispatcher.RunAsync(Windows.UI.Core.CoreDispatcherPriority.Normal,
                        () =>
                        {
                            Friend friend = Utils.TryGetValue(DataSet.FriendCollection, item_id);
                            if (friend == null)
                            {
                                return;
                            }
                            if (UsersHelper.IsInBlackList(friend))
                            {
                                DataSet.UsersInBlacklist.Remove(friend);
                            }

                            DataSet.FriendCollection.Remove(item_id);
                            DataSet.UsersInGroup.RemoveFriend(item_id);                            
                        });
                }
            }
            else if(data_id == Constant.DN_UINFO)
            {
                // As with ulist changes, uinfo changes are ignored until LoadUsers has built the
                // collection.
                if (DataSet.FriendCollection == null)
                {
                    return;
                }
                if (change_type == DocChangeType.Added)
                {
                    if (DataSet.CurrentUser != null && DataSet.CurrentUser.Uid == item_id)
                    {
                        // The current-user check is repeated inside the lambda because CurrentUser
                        // can change, for example through SetCurrentUser, between posting and
                        // running. That keeps a late info change from replacing a different user.
                        Windows.ApplicationModel.Core.CoreApplication.MainView.CoreWindow.Dispatcher.RunAsync(Windows.UI.Core.CoreDispatcherPriority.Normal,
                            () =>
                            {
                                if (DataSet.CurrentUser != null && DataSet.CurrentUser.Uid == item_id)
                                {
                                    DataSet.CurrentUser = Friend.Create(item_id);
                                    UsersHelper.CreateUserInfo(DataSet.CurrentUser);
                                    UsersHelper.ReloadUserInfo(DataSet.CurrentUser.UserInfo);
                                }
                            });
                    }
                    if (UsersHelper.IsSelf(item_id))
                    {
                        Windows.ApplicationModel.Core.CoreApplication.MainView.CoreWindow.Dispatcher.RunAsync(Windows.UI.Core.CoreDispatcherPriority.Normal,
                            () =>
                            {
                                // Self is rebuilt from the id and its info reloaded, replacing the
                                // previous Self object.
                                DataSet.Self = Friend.Create(item_id);
                                UsersHelper.CreateUserInfo(DataSet.Self);
                                UsersHelper.ReloadUserInfo(DataSet.Self.UserInfo);
                            });
                    }
                    if (tags.Count() > 0)//头像或者昵称有变化
                    {
                        // Reads the display name on the UI thread just before applying it, so the
                        // name stored matches the provider at that moment.
                        Windows.ApplicationModel.Core.CoreApplication.MainView.CoreWindow.Dispatcher.RunAsync(Windows.UI.Core.CoreDispatcherPriority.Normal,
                            () =>
                            {
                                Friend friend = Utils.TryGetValue(DataSet.FriendCollection, item_id);
                                if (friend != null)
                                {
                                    string uname = UsersProvider.GetUserShowname(item_id);                                     
                                    // A group re-sort is needed only for a non-blacklisted friend
                                    // whose display name changed. The name is assigned in every
                                    // case. The entry is removed before the info reload and added
                                    // back after it, so the group list places the friend using the
                                    // new data.
                                    bool isneedchange = UsersHelper.IsFriend(friend) && !UsersHelper.IsInBlackList(friend)
                                        && string.Compare(uname, friend.Name) != 0;
                                    friend.Name = uname;
                                    if (isneedchange)
                                    {
                                        DataSet.UsersInGroup.RemoveFriend(item_id);
                                    }
                                    UsersHelper.ReloadUserInfo(friend.UserInfo);
                                    if (isneedchange)
                                    {
                                        DataSet.UsersInGroup.AddFriend(friend);
                                    }
                                }
                                else
                                {
                                    // Users not in the friend collection may still have cached
                                    // info in UserInfoCollection. TryGetValue returns null when
                                    // the id is absent, and then nothing is reloaded.
                                    UserInfo userinfo = DataSet.UserInfoCollection.TryGetValue(item_id);
                                    if (userinfo != null)
                                    {
                                        UsersHelper.ReloadUserInfo(userinfo);
                                    }
                                }
                                // Both team checks run whether or not the user was found above.
                                if (tags.Contains(8))//群头像变化需要重新加载队标                            
                                {
                                    TeamIconHelper.RefreshTeamIcon(item_id);
                                }
                                if (tags.Contains(6))
                                {
                                    TeamNameHelper.RefreshTeamName(item_id);
                                }
                            });
                    }
                }
                else if (change_type == DocChangeType.Updated)
                {
                    // Unlike Added, an Updated change is posted without checking tags. It rebuilds
                    // CurrentUser and Self without reloading their info, applies the same name
                    // update, and then refreshes the team icon and name in every case.
                    Windows.ApplicationModel.Core.CoreApplication.MainView.CoreWindow.Dispatcher.RunAsync(Windows.UI.Core.CoreDispatcherPriority.Normal,
                        () =>
                        {
                            if (DataSet.CurrentUser != null && DataSet.CurrentUser.Uid == item_id)
                            {
                                DataSet.CurrentUser = Friend.Create(item_id);
                                UsersHelper.CreateUserInfo(DataSet.CurrentUser);
                            }
                            if (UsersHelper.IsSelf(item_id))
                            {
                                DataSet.Self = Friend.Create(item_id);
                                UsersHelper.CreateUserInfo(DataSet.Self);
                            }
                            {
                                Friend friend = Utils.TryGetValue(DataSet.FriendCollection, item_id);
                                if (friend != null)
                                {
                                    string uname = UsersProvider.GetUserShowname(item_id); 
                                    bool isneedchange = UsersHelper.IsFriend(friend) && !UsersHelper.IsInBlackList(friend)
                                        && string.Compare(uname, friend.Name) != 0;
                                    friend.Name = uname;
                                    if (isneedchange)
                                    {
                                        DataSet.UsersInGroup.RemoveFriend(item_id);
                                    }
                                    UsersHelper.ReloadUserInfo(friend.UserInfo);
                                    if (isneedchange)
                                    {
                                        DataSet.UsersInGroup.AddFriend(friend);
                                    }
                                }
                                else
                                {
                                    UserInfo userinfo = DataSet.UserInfoCollection.TryGetValue(item_id);
                                    if (userinfo != null)
                                    {
                                        UsersHelper.ReloadUserInfo(userinfo);
                                    }
                                }
                            }
                            TeamIconHelper.RefreshTeamIcon(item_id);
                            TeamNameHelper.RefreshTeamName(item_id);
                        });
                }
            }else if(data_id == Constant.DN_STAR_COIN_INFO)
            {
                // The star-coin info is read on the calling thread and only the assignment is
                // posted. This branch does not depend on the friend collection, so it also applies
                // before LoadUsers.
                Data.StarCoinInfo star_coin_info = UsersHelper.GetStarCoinInfo();
                Windows.ApplicationModel.Core.CoreApplication.MainView.CoreWindow.Dispatcher.RunAsync(
                    CoreDispatcherPriority.Normal,
                    () => {
                        DataSet.StarCoinInfo = star_coin_info;
                    });
            }
        }

        /// <summary>
        /// 在界面线程刷新通讯录
        /// </summary>
        private void RegisterSyncCallbackHandler()
        {
            CoreApplication.MainView.CoreWindow.Dispatcher.RunAsync(CoreDispatcherPriority.Normal,
                () => AddressBookHelper.RefreshAddressBook());
        }

        /// <summary>
        /// Relays the provider's address-book upload notification without arguments.
        /// </summary>
        private void GetABUploadNotifyCallbackHandler()
        {
            if (GetABUploadNotifyHandler != null)
            {
                GetABUploadNotifyHandler(this, null);
            }
        }
        #endregion
        #region call to ui service
        private void FindUserCallBackHanlder(nbiz.provider.FindUserParam param)
        {
            if (FindUserHandler != null)
            {
                // The args are built from the provider's error, type, id, mobile and nickname
                // fields.
                FindUserHandler(this, new FindUserEventArgs(param.error_, param.type_, param.idn_, param.mobile_, param.nickName_));
            }
        }
        private void AddFriendCallBackHanlder(nbiz.provider.AddFriendParam param)
        {
            if (AddFriendHandler != null)
            {
                // Each of the add, verify and accept relays checks for subscribers and then passes
                // on just the error code and user id.
                AddFriendHandler(this, new AddFriendEventArgs(param.error_,param.idn_));
            }
        }
        private void AddFriendWithVerifyCallBackHanlder(nbiz.provider.AddFriendParam param)
        {
            if (AddFriendWithVerifyHandler != null)
            {
                AddFriendWithVerifyHandler(this, new AddFriendEventArgs(param.error_, param.idn_));
            }
        }
        private void VerifyCallBackHanlder(nbiz.provider.AddFriendParam param)
        {
            if (VerifyHandler != null)
            {
                VerifyHandler(this, new AddFriendEventArgs(param.error_, param.idn_));
            }
        }
        private void AcceptCallBackHanlder(nbiz.provider.AddFriendParam param)
        {
            if (AcceptHandler != null)
            {
                AcceptHandler(this, new AddFriendEventArgs(param.error_, param.idn_));
            }
        }
        private void VerifyNotifyCallBackHanlder(nbiz.provider.VerifyNotifyParam param)
        {
           
        }
        private void AcceptNotifyCallbackHanlder(nbiz.provider.BeAddFriendParam param)
        {
            if (AcceptNotifyHandler != null)
            {
                AcceptNotifyHandler(this, new BeAddFriendEventArgs(param.is_me_raise_event_, param.idn_));
            }
        }
        private void MobileAcceptNotifyCallbackHanlder(nbiz.provider.BeAddFriendParam param)
        {
            
        }
        /// <summary>
        /// Registered in Onload as the modify-friend-flag callback, but it raises
        /// UpdateFriendHandler with the provider's error code and id.
        /// </summary>
        private void UpdateFriendCallBackHandler(nbiz.provider.UpdateFriendParam param)
        {
            if (UpdateFriendHandler != null)
            {
                UpdateFriendHandler(this, new UpdateFriendEventArgs(param.error_, param.idn_));
            }
        }
        #endregion
        #region data
        /// <summary>
        /// Created along with the service and kept for its whole lifetime. OnUnload empties it
        /// rather than replacing it.
        /// </summary>
        private UsersDataSet users_data_ = new UsersDataSet();
        /// <summary>
        /// Created along with the service. OnUnload stops, disposes and nulls it.
        /// </summary>
        private StarCoinManager starcoin_manager_ = new StarCoinManager();
        #endregion
    }
}
