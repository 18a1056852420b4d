/*
 * Gathers the signed-in user's data: friends, phone book, grouped contacts, messages, block lists,
 * star-coin info, and the self and current users. Clear sets only the friend collection, phone
 * book, grouped contacts and messages to null. The user-info collection, block lists, star-coin
 * info, Self and CurrentUser keep their values.
 */
using nbiz.provider;
using System.Collections.ObjectModel;
using prilalix.Common;

namespace prilalix.Data
{
    public class UsersDataSet : NotificationObject, IClearable
    {
        /// <summary>
        /// These collections start as empty instances, so their properties return non-null until
        /// null is assigned. UserInfoCollection has no setter and keeps this one instance.
        /// </summary>
        private UserInfoCollection userinfos_ = new UserInfoCollection();
        private ObservableCollection<Friend> usersInBlacklist = new ObservableCollection<Friend>();
        private SNSBlacklist users_in_sns_blacklist_ = new SNSBlacklist();
        private SNSBlockedlist users_in_sns_blockedlist_ = new SNSBlockedlist();
        private StarCoinInfo starcoin_info_ = new StarCoinInfo();
        private Friend self_;
        private Friend current_user_;

        /// <summary>
        /// FriendCollection and PhoneBookCollection are plain auto properties, so replacing them,
        /// including in Clear, raises no change notification.
        /// </summary>
        public FriendCollection FriendCollection { get; set; }

        /// <summary>
        /// 电话本通讯录内容
        /// </summary>
        public PhoneBookCollection PhoneBookCollection { get; set; }

        public UserInfoCollection UserInfoCollection { get { return userinfos_; } }

        FriendInGroups users_in_group_;
        public FriendInGroups UsersInGroup 
        {
            get
            {
                return users_in_group_;
            }
            // This setter has no equality check, so every assignment notifies, even of the same
            // value. Self, CurrentUser and both SNS list setters behave the same way, while AllMsg
            // and UsersInBlacklist notify only on change.
            set
            {
                users_in_group_ = value;
                RaisePropertyChanged(() => UsersInGroup);
            }
        }

        private SessionMsgDataCollection _allMsg;
        public SessionMsgDataCollection AllMsg
        {
            get
            {
                return _allMsg;
            }
            set
            {
                if (_allMsg != value)
                {
                    _allMsg = value;
                    RaisePropertyChanged(() => AllMsg);
                }
            }
        }

        public Friend Self 
        {
            get { return self_; }
            set 
            {
                this.self_ = value;
                RaisePropertyChanged(() => Self);
            }
        }

        public Friend CurrentUser
        {
            get { return current_user_; }
            set
            {
                this.current_user_ = value;
                RaisePropertyChanged(() => CurrentUser);
            }
        }
        /// <summary>
        /// 黑名单列表
        /// </summary>
        public ObservableCollection<Friend> UsersInBlacklist
        {
            get
            {
                return usersInBlacklist;
            }
            set
            {
                if (usersInBlacklist != value)
                {
                    usersInBlacklist = value;
                    RaisePropertyChanged(() => UsersInBlacklist);
                }
            }
        }

        /// <summary>
        /// SNS黑名单列表
        /// </summary>
        public SNSBlacklist UsersInSnsBlacklist
        {
            get
            {
                return users_in_sns_blacklist_;
            }
            set
            {
                users_in_sns_blacklist_ = value;
                RaisePropertyChanged(() => UsersInSnsBlacklist);
            }
        }

        /// <summary>
        /// 被拉入黑名单的列表
        /// </summary>
        public SNSBlockedlist UsersInSnsBlockedlist
        {
            get
            {
                return users_in_sns_blockedlist_;
            }
            set
            {
                users_in_sns_blockedlist_ = value;
                RaisePropertyChanged(() => UsersInSnsBlockedlist);
            }
        }

        public StarCoinInfo StarCoinInfo
        {
            get { return starcoin_info_; }
            set
            {
                // Assignment goes through the base class's SetAndRaiseProperty rather than the
                // explicit compare-then-notify used elsewhere in this class.
                SetAndRaiseProperty(ref starcoin_info_, value, "StarCoinInfo");
            } 
        }

        public void Clear()
        {
            // The first two assignments are silent. UsersInGroup always notifies, and AllMsg
            // notifies only if it was not already null.
            FriendCollection = null;
            PhoneBookCollection = null;
            UsersInGroup = null;
            AllMsg = null;
        }
    }
}
