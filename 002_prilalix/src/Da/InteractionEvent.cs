namespace prilalix.Da
{
    /// <summary>
    /// Each member name is passed through ToString() and looked up in InteractionEvents.xml as an
    /// ID attribute. Renaming a member breaks that lookup, and the event is then silently not
    /// reported. Each enum is backed by byte, so it can hold at most 256 members.
    /// </summary>
    public class InteractionEvent
    {
        #region 进入和登录类
        /// <summary>
        /// 注册
        /// </summary>
        public enum Register : byte
        {
            /// <summary>
            /// 点击【注册】按钮
            /// </summary>
            ClickRegister,
            /// <summary>
            /// 点击输入手机号后的【下一步】按钮
            /// </summary>
            ClickNextAfterInputMobile,
            /// <summary>
            /// 点击输入验证码后的【下一步】按钮
            /// </summary>
            ClickNextAfterInputVerify,
            /// <summary>
            /// 点击【重新获取】按钮
            /// </summary>
            ResendVerify,
            /// <summary>
            /// 点击拍摄头像
            /// </summary>
            TakeAvatar,
            /// <summary>
            /// 点击填写上述信息后的【下一步】按钮
            /// </summary>
            ClickNextAfterUserInfo,
            /// <summary>
            /// 恭喜初始添加好友的【完成】按钮
            /// </summary>
            Complete,
        }
        #endregion

        #region 语音消息类

        /// <summary>
        /// 语音消息
        /// </summary>
        public enum P2PMessage : byte
        {
            /// <summary>
            /// 发送语音成功后，按下呼叫号码发短信
            /// </summary>
            AudioToTelephoneMsg,
            /// <summary>
            /// 点击弹出的「短信好友告诉十来米消息」提示消息
            /// </summary>
            P2PTextToSMS,
        }

        #endregion

        #region 各模块入口类
        /// <summary>
        /// 易信免费通话
        /// </summary>
        public enum ECP : byte
        {
            /// <summary>
            /// 易信免费通话页
            /// </summary>
            ECPEntry,
            /// <summary>
            /// 切换到通讯录
            /// </summary>
            ECPEntryContacts,
            /// <summary>
            /// 切换到键盘
            /// </summary>
            ECPEntryKeyboard,
            /// <summary>
            /// 切换到多人通话
            /// </summary>
            ECPEntryMulti_Call,
            /// <summary>
            /// 从通讯录中点击一个联系人
            /// </summary>
            ECPCall_Contacts,
            /// <summary>
            /// 键盘拨号
            /// </summary>
            ECPCall_Keyboard,
            /// <summary>
            /// 多人通话拨打
            /// </summary>
            ECPCall_Multi_Call,
            /// <summary>
            /// 详情选项卡（现消息选项卡删除，改用户界面上点击进入用户详情页直接进入详情选项卡）
            /// </summary>
            ECP_toFreeCall,
            /// <summary>
            /// 查询剩余免费通话 
            /// </summary>
            ECPCheckTimeRemain,
            /// <summary>
            /// 点击页面上取费（和款项）不够的标识跳转到h5进行剩余通话时长查询 
            /// </summary>
            ECPGetCallTime,
            /// <summary>
            /// 点击用户详情中“查询我的免费通话剩余时间”跳转到h5进行剩余通话时长查询
            /// </summary>
            ECPGetCallTime2,
            /// <summary>
            /// 点击页面上“产品详情”跳转到h5介绍产品特色页
            /// </summary>
            ECPPressMore,
            /// <summary>
            /// 点击页面“获取更多通话”跳转到h5通话领取页
            /// </summary>
            ECPPressGetTime,
            /// <summary>
            /// (菜单)查看使用规则
            /// </summary>
            ECPLookRule,
            /// <summary>
            /// (菜单）FAQ
            /// </summary>
            ECPFAQ_FirstUse,
            /// <summary>
            /// 高质量通话 推荐使用
            /// </summary>
            ECPRecommend_FirstUse,
            /// <summary>
            /// This member has no doc comment. It is still reported only if the XML declares an ID
            /// with exactly this name.
            /// </summary>
            ECPRecommend,
            /// <summary>
            /// EVENT_10124 邀请朋友用易信免费通话
            /// </summary>
            ECPInviteFriend,
            /// <summary>
            /// EVENT_10125 垫付通话-通话通知
            /// </summary>
            ECPCallDetail,
        }

        /// <summary>
        /// 群组
        /// </summary>
        public enum Team : byte
        {
            /// <summary>
            /// EVENT_10126 转发群通知
            /// </summary>
            TransTeamBoard,
            /// <summary>
            /// EVENT_10127 发布群通知
            /// </summary>
            PostTeamBoard,
            /// <summary>
            /// EVENT_10128 进入通知公告
            /// </summary>
            DetailTeamBoard,
            /// <summary>
            /// EVENT_10129 删除群通知
            /// </summary>
            DeleteTeamBoard,
            /// <summary>
            /// Opening a team's notice board.
            /// </summary>
            OpenTeamBoard,
            /// <summary>
            /// Clearing the notice being written.
            /// </summary>
            ClearTeamBoard,
        }

        /// <summary>
        /// 语音聊天
        /// </summary>
        public enum TelephoneMessage : byte
        {
            /// <summary>
            /// EVENT_10130 语音聊天 聊天菜单
            /// </summary>
            VoiceEntryMore,
            /// <summary>
            /// EVENT_10131 语音聊天 详情
            /// </summary>
            VoiceEntryProfile,
            /// <summary>
            /// EVENT_10132 语音聊天 发送消息
            /// </summary>
            VoiceEntryMessage,
            /// <summary>
            /// EVENT_10133 语音聊天 添加图片
            /// </summary>
            VoiceEntryPlus,
        }

        /// <summary>
        /// 多媒体聊天
        /// </summary>
        public enum AudioMessage : byte
        {
            /// <summary>
            /// EVENT_20240 语音在消息块中双击
            /// </summary>
            DoubleClickAudio,
            /// <summary>
            /// EVENT_20241 按住状态取消发送录音
            /// </summary>
            DoubleClickAudioCancel,
            /// <summary>
            /// 按住状态发送录音
            /// </summary>
            DoubleClickAudioSend,
            /// <summary>
            /// 点住按钮录音
            /// </summary>
            SingleClickAudio,
            /// <summary>
            /// 点击按住状态取消发送录音
            /// </summary>
            SingleClickAudioCancel,
            /// <summary>
            /// 点击按住状态发送录音
            /// </summary>
            SingleClickAudioSend,
        }
        #endregion

        #region 查看电话簿和手机主人的资料
        /// <summary>
        /// 通讯录
        /// </summary>
        public enum Contacts : byte
        {
            /// <summary>
            /// EVENT_10136 点击头像查看详情
            /// </summary>
            ClickFriendHead,
            /// <summary>
            /// EVENT_10137 通讯录邀请朋友
            /// </summary>
            InviteFriendsFromAB,
        }

        /// <summary>
        /// 我自己
        /// </summary>
        public enum Profile : byte
        {
            /// <summary>
            /// EVENT_10149 进入优惠券 
            /// </summary>
            EnterMappingStoreOfTabMe,
            /// <summary>
            /// EVENT_10150 进入名片二维码
            /// </summary>
            EnterMyQrcodeOfTabMe,
            /// <summary>
            /// EVENT_10151 个人首页
            /// </summary>
            EnterMyHomepageOfTabMe,
            /// <summary>
            /// EVENT_10152 进入设置
            /// </summary>
            EnterSettingOfTabMe,
        }
        #endregion

        #region 短消息
        /// <summary>
        /// 短消息
        /// </summary>
        public enum FreeSMS : byte
        {
            /// <summary>
            /// EVENT_10153 进入短消息消息
            /// </summary>
            SmsEntryMessage,
            /// <summary>
            /// EVENT_10154 进入短信详情
            /// </summary>
            SmsEntryMore,
            /// <summary>
            /// EVENT_10155 进入短信加图片
            /// </summary>
            SmsEntryPlus,
            /// <summary>
            /// EVENT_10156 进入联系人详情
            /// </summary>
            SmsEntryProfile,
        }
        #endregion

        #region 搜索

        /// <summary>
        /// 搜索事件统计
        /// </summary>
        public enum Search : byte
        {
            /// <summary>
            /// EVENT_10255：进入聊天室中点击搜索框
            /// </summary>
            MLClickSearchBar,
            /// <summary>
            /// EVENT_10256：搜索框中点击进入搜索到的好友
            /// </summary>
            MLClickSearchedItem,
            /// <summary>
            /// EVENT_10257：搜索框搜索次数
            /// </summary>
            MLSearchBarTextFieldChanged,
        }

        #endregion

        #region 公众平台

        /// <summary>
        /// 公众平台
        /// </summary>
        public enum PublicAccount : byte
        {

            /// <summary>
            /// EVENT_10018 点击标签进入聊天室
            /// </summary>
            PATagClick,

            /// <summary>
            /// EVENT_10019 转发给易信好友（名片消息）（点击）
            /// </summary>
            PACardSendFriend,

            /// <summary>
            /// EVENT_10020 转发到圈子（名片消息）（点击）
            /// </summary>
            PACardSendSNS,

            /// <summary>
            /// EVENT_10021 转发给易信好友（图文+语音+视频）（点击）
            /// </summary>
            PAContentSendFriend,

            /// <summary>
            /// EVENT_10022 转发到圈子（图文+语音+视频）（点击）
            /// </summary>
            PAContentSendSNS,

            /// <summary>
            /// EVENT_10023 聊天页面内点击分享菜单进入分享好友界面（图文+语音+视频）（点击）
            /// </summary>
            PATransmitInSession,

            /// <summary>
            /// 浏览会话消息
            /// </summary>
            BrowseSessionMessage,

            /// <summary>
            /// EVENT_10024 公众帐号搜索
            /// </summary>
            SearchPublic,

            /// <summary>
            /// EVENT_10025 公众帐号链接打开次数
            /// </summary>
            transmitMessage,

            /// <summary>
            /// EVENT_10026 公众帐号价值-主页关注公众帐号
            /// </summary>
            PAHomegageFollow,

            /// <summary>
            /// EVENT_10027 公众帐号价值-内容页关注公众帐号
            /// </summary>
            PAContentpageFollow,

            /// <summary>
            /// EVENT_10028 公众帐号价值-主页图片关注公众帐号
            /// </summary>
            PAHomegageImgFollow,

            /// <summary>
            /// EVENT_10029 公众帐号价值-标签关注公众帐号
            /// </summary>
            PATagFollow,

            /// <summary>
            /// EVENT_10030 公众帐号价值-查找关注公众帐号
            /// </summary>
            PASearchFollow,

            /// <summary>
            /// EVENT_10031 公众帐号价值-搜索关注公众帐号
            /// </summary>
            PAFriendPushFollow,

            /// <summary>
            /// EVENT_10032 公众帐号价值-好友分享关注公众帐号
            /// </summary>
            PAMomentsShareFollow,

            /// <summary>
            /// EVENT_10034 公众帐号价值-图文关注公众帐号
            /// </summary>
            PAImageTextFollow,

            /// <summary>
            /// EVENT_10035 关注的公众帐号列表
            /// </summary>
            PAlistfollowPublicAccount,

            /// <summary>
            /// EVENT_20200 图片分享图文页面弹窗提示
            /// </summary>
            PADialogClick,

            /// <summary>
            /// EVENT_10037 图文详情页面直接发易信好友
            /// </summary>
            PAImageTextFriendDirect,

            /// <summary>
            /// EVENT_10036 图文详情页面打开发送到易信详情
            /// </summary>
            PAImageTextSendFriendDetail,

            /// <summary>
            /// EVENT_10038 语音详情页面发送到易信好友
            /// </summary>
            PAAudioSendFriend,

            /// <summary>
            /// EVENT_10039 视频详情页面发送到易信好友
            /// </summary>
            PAVideoSendFriend,

            /// <summary>
            /// EVENT_10040 图文详情页面转发到圈子详情
            /// </summary>
            PAImageTextSendSNS,

            /// <summary>
            /// EVENT_10041 图文内容中链接跳转次数
            /// </summary>
            PAContentLink,

            /// <summary>
            /// EVENT_10042 活动页面进入活动详情
            /// </summary>
            PAActicityView,

            /// <summary>
            /// EVENT_10043 图文中投票页面进入投票结果
            /// </summary>
            PAVoteView,

            /// <summary>
            /// EVENT_10044 图文中访谈页面进入访谈列表
            /// </summary>
            PAInterviewView,

            /// <summary>
            /// EVENT_10045 语音播放
            /// </summary>
            PAAudioPlay,

            /// <summary>
            /// EVENT_10046 视频播放
            /// </summary>
            PAVideoPlay,

            /// <summary>
            /// 公众帐号列表页面进入
            /// </summary>
            kPublicAccountListPageEnter,

            /// <summary>
            /// 查找公众帐号页面进入
            /// </summary>
            Open,

            /// <summary>
            /// 公众帐号名片页关注：PAccount 为不上报的缺省值，其余按进入名片页的来源区分
            /// </summary>
            PAccount,
            SessNPAFollow,
            SessLookPAFollow,
            HotSearch,
            PAHotSearch,

            /// <summary>
            /// In an image-text message: forwarding it, and opening its activity or ordinary link.
            /// </summary>
            ForWardType,
            ActivityUrlClick,
            CommonUrlClick,
        }

        #endregion

        #region 圈子
        /// <summary>
        /// 圈子
        /// </summary>
        public enum SNS : byte
        {
            /// <summary>
            /// EVENT_10227：消息模块中进入圈子
            /// </summary>
            Entrance,
            /// <summary>
            /// EVENT_10228：圈子评论短语
            /// </summary>
            SNSCommentShortcutEntry,
            /// <summary>
            /// EVENT_10229：打开单条评论，对评论进行评论功能 
            /// </summary>
            SNSCommentEntry,
            /// <summary>
            /// EVENT_10230：录音创建评论
            /// </summary>
            SNSCommentAudioCreated,
            /// <summary>
            /// EVENT_10231：短按进入圈子语音输入
            /// </summary>
            SNSCommentAudioEntry,
            /// <summary>
            /// EVENT_10232：录音创建动态
            /// </summary>
            SNSComposeAudioCreated,
            /// <summary>
            /// EVENT_10233：动态输入界面、进入语音输入界面
            /// </summary>
            SNSComposeAudioEntry,
            /// <summary>
            /// EVENT_10234：最新动态发表界面，选取哭脸图片表情进行输入
            /// </summary>
            SNSComposeEmojiEntry,
            /// <summary>
            /// EVENT_10235：点击最新动态发表界面中的发表按键 
            /// </summary>
            SNSComposePublish,
            /// <summary>
            /// EVENT_10236：最新动态发表界面，选取相册进行输入
            /// </summary>
            SNSComposeEntryPickPhoto,
            /// <summary>
            /// EVENT_10237：最新动态发表界面，选取相机进行输入
            /// </summary>
            SNSComposeEntryTakePhoto,
            /// <summary>
            /// EVENT_10238：最新动态发表界面，选输入键盘形式的进行输入
            /// </summary>
            SNSComposeEntryText,
        }
        #endregion


        #region 会话

        /// <summary>
        /// 会话置顶
        /// </summary>
        public enum Session : byte
        {
            /// <summary>
            /// EVENT_10259 取消会话置顶
            /// </summary>
            CancelTopMessage,

            /// <summary>
            /// EVENT_10258 会话置顶
            /// </summary>
            TopMessage,
        }
        #endregion

        #region 其他
        /// <summary>
        /// 升级
        /// </summary>
        public enum Upgrade : byte
        {
            /// <summary>
            /// EVENT_10142 升级提示(弹出框显示事件)
            /// </summary>
            UpgraderNotify,
            /// <summary>
            /// EVENT_10143 升级提示取消(选择取消)
            /// </summary>
            UpgraderNotifyCancel,
            /// <summary>
            /// EVENT_10144 升级提示确认(选择去下载)
            /// </summary>
            UpgraderNotifyOk,
            /// <summary>
            /// EVENT_10145 升级成功(手机上报)
            /// </summary>
            UpgraderSucceed,
            /// <summary>
            /// EVENT_10146 升级出错(手机上报)
            /// </summary>
            UpgraderFailed,
        }
        #endregion
    }
}
