/*
 * Holds the small per-friend record shown in contact lists. Create either queries UsersProvider
 * field by field for a user id, or unpacks a Property row plus one display-name lookup. The
 * notifying setters raise a change through NotificationObject only when the new value differs,
 * except UserInfo, so bound list items refresh only on real changes. FriendSelect wraps one Friend
 * with its own selected and enabled flags. Neither factory sets Flag, BeFlag, Source, TimeTag,
 * Bits or UserInfo, so those keep their defaults until a caller assigns them.
 */
using System;
using prilalix.Common;
using nbiz.provider;

namespace prilalix.Data
{
    /// <summary>
    /// 好友类：显示好友列表中使用。只记录非常简单的信息，因为好友列表会
    /// 有好多。所以，切记内容不能多
    /// </summary>
    public class Friend : NotificationObject
    {
        /// <summary>
        /// 从数据库创建好友项
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public static Friend Create(String id)
        {
            // Each field is a separate UsersProvider call keyed by the same id, so building one
            // friend costs five provider lookups.
            Friend fri = new Friend
            {
                Uid = id,
                Alias = UsersProvider.GetUserAlias(id),
                Name = UsersProvider.GetUserShowname(id),
                BasicType = UsersProvider.GetFriendBasicType(id),
                ExternType = UsersProvider.GetFriendExType(id),
                NewMsgNotify = UsersProvider.NotifyNewMsg(id),
            };

            return fri;
        }

        /// <summary>
        /// Builds the friend from a Property row that is already loaded. Only the display name
        /// still comes from UsersProvider, looked up by the uid read from the row.
        /// </summary>
        public static Friend Create(Property p)
        { 
            string uid = p.get_string((uint)FriendInfoTopic.UserId);
            // The type word packs two 16-bit halves: the low half becomes BasicType and the high
            // half becomes ExternType, so 0x00020001 yields BasicType 1 and ExternType 2.
            uint state = p.get_uint32((uint)FriendInfoTopic.Type);
            // A set bit 0 turns new-message notification off, so bits 1 or 3 give NewMsgNotify
            // false and bits 0 or 2 give true. No other bit of this word is kept.
            ulong bits = p.get_uint64((uint)FriendInfoTopic.Bits);
            Friend fri = new Friend
            {
                Uid = uid,
                Alias = p.get_string((uint)FriendInfoTopic.Remark),
                Name = UsersProvider.GetUserShowname(uid),
                BasicType = state & 0xffff,
                ExternType = (state >> 16) & 0xffff,
                NewMsgNotify = (bits & 1) == 0
            };

            return fri;
        }

        /// <summary>
        /// 好友的时音ID
        /// </summary>
        public string Uid
        {
            // Uid is a plain auto-property with no notification; the group lookups and removals in
            // FriendInGroup match friends by it.
            get;
            set;
        }

        private string alias_ = null;
        /// <summary>
        /// 好友的简短备注名
        /// </summary>
        public string Alias
        {
            get
            {
                return alias_;
            }
            set
            {
                // Returning early on an unchanged value keeps RaisePropertyChanged from firing for
                // assignments that change nothing.
                if (alias_ == value)
                    return;
                alias_ = value;
                RaisePropertyChanged(() => Alias);
            }
        }

        private string name_ = null;
        /// <summary>
        /// 好友的姓名＝备注名优先于昵称
        /// </summary>
        public string Name
        {
            get
            {
                return name_;
            }
            set
            {
                if (name_ == value)
                    return;
                name_ = value;
                RaisePropertyChanged(() => Name);
            }
        }

        private uint basic_type_ = 0;
        /// <summary>
        /// 基本类型
        /// </summary>
        public uint BasicType
        {
            get
            {
                return basic_type_;
            }
            set
            {
                if (basic_type_ == value)
                    return;
                basic_type_ = value;
                RaisePropertyChanged(() => BasicType);
            }
        }

        private uint extern_type_ = 0;
        /// <summary>
        /// 扩展类型
        /// </summary>
        public uint ExternType
        {
            get
            {
                return extern_type_;
            }
            set
            {
                if (extern_type_ == value)
                    return;
                extern_type_ = value;
                RaisePropertyChanged(() => ExternType);
            }
        }

        private uint flag_ = 0;
        /// <summary>
        /// 好友标记
        /// </summary>
        public uint Flag
        {
            get
            {
                return flag_;
            }
            set
            {
                if (flag_ == value)
                    return;
                flag_ = value;
                RaisePropertyChanged(() => Flag);
            }
        }

        private uint beflag_ = 0;
        /// <summary>
        /// 被加好友者的标记
        /// </summary>
        public uint BeFlag
        {
            get
            {
                return beflag_;
            }
            set
            {
                if (beflag_ == value)
                    return;
                beflag_ = value;
                RaisePropertyChanged(() => BeFlag);
            }
        }

        /// <summary>
        /// 好友在通讯录中的位置
        /// 排列时，先按Source升序，再按时间降序
        /// </summary>
        public FriendSource Source
        {
            get;
            set;
        }

        /// <summary>
        /// 申请添加好友的时间、时音首页联系人的最后联系时间
        /// 该时间显示在通讯录好友申请列表中，以及时音首页联系人列表项中
        /// </summary>
        public DateTime TimeTag
        {
            get;
            set;
        }

        private long bits_ = 0;
        /// <summary>
        /// 备选值
        /// </summary>
        public long Bits
        {
            get
            {
                return bits_;
            }
            set
            {
                if (bits_ == value)
                    return;
                bits_ = value;
                RaisePropertyChanged(() => Bits);
            }
        }

        /// <summary>
        /// Defaults to true, which matches a cleared bit 0 in the Property factory.
        /// </summary>
        private bool is_newmsg_notify_ = true;
        /// <summary>
        /// 通知新消息方式
        /// </summary>
        public bool NewMsgNotify
        {
            get
            {
                return is_newmsg_notify_;
            }
            set
            {
                if (is_newmsg_notify_ == value)
                    return;
                is_newmsg_notify_ = value;
                RaisePropertyChanged(() => NewMsgNotify);
            }
        }

        private UserInfo user_info_ = null;

        /// <summary>
        /// 用户详细资料
        /// </summary>
        public UserInfo UserInfo
        {
            get
            {
                return user_info_;
            }
            set
            {                
                // There is no equality guard here, so assigning the same UserInfo again still
                // raises a change and makes bindings reread it.
                user_info_ = value;
                RaisePropertyChanged(() => UserInfo);
            }
        }
    }

    /// <summary>
    /// 附带选择能力的Friend
    /// 专用于选择一组好友，如群成员选择、发起会议成员选择等场合
    /// </summary>
    public class FriendSelect : NotificationObject
    {
        /// <summary>
        /// FriendSelect items start unselected and enabled. Only these two flags notify; Friend is
        /// a plain auto-property, so swapping it raises nothing.
        /// </summary>
        private bool is_selected_ = false;
        /// <summary>
        /// 是否已经选中
        /// </summary>
        public bool IsSelected
        {
            get
            {
                return is_selected_;
            }
            set
            {
                if (is_selected_ == value)
                    return;
                is_selected_ = value;
                RaisePropertyChanged(() => IsSelected);
            }
        }

        private bool is_enbaled_ = true;
        /// <summary>
        /// 是否已经禁用
        /// </summary>
        public bool IsEnabled
        {
            get
            {
                return is_enbaled_;
            }
            set
            {
                if (is_enbaled_ == value)
                    return;
                is_enbaled_ = value;
                RaisePropertyChanged(() => IsEnabled);
            }
        }

        /// <summary>
        /// 好友信息对象
        /// </summary>
        public Friend Friend { get; set; }
    }
}
