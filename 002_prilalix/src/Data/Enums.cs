/*
 * Holds the tag enums for VoIP, user-config, SNS and notification settings, along with search
 * ranges, image sources, chat settings and the main features. All but SearchRangeType number their
 * members from zero in declaration order.
 */
namespace prilalix.Data
{
    public enum VoipSetTag
    {
        //该用户是否有话费卷
        HaveFree,

        //是否有意信通讯新手提示
        HaveNewbieTip,

        //某时间内已提示次数
        NewbieTip,

        //意信私密专线拨打
        YxPrivateFirstCall,

        //v意信私密专线，无网络，提示意信专线状态
        YxPrivateFirstCallWithNetUnavailable,

        //星币介绍提示
        HaveStarCoinNewbieGuide,
    }

    public enum UserConfigTag
    {
        // 这三个Flag，FeedsConfig也会使用
        // FeedsConfig 和 DocUser都使用
        RecommandPhone,

        UIDSearchable,

        PhoneSearchable,

        // 对方是否已读消息
        Receipt,

        // 讨论组允许群聊功能
        TeamChatSetting,

        // 检查是否是用户的信任设备
        CheckTrustDevice
    }

    public enum SnsSetTag
    {
        // 查看位置权限
        ShowLocation,

        // 特别关注
        SnsBlack,

        // 朋友圈可见权限
        SnsBlock
    }

    /// <summary>
    /// Values are powers of two, so ranges combine bitwise; for example, Friend | Team is 3 and all
    /// five together is 31. The enum has no Flags attribute, so ToString on 3 prints "3", not the
    /// member names.
    /// </summary>
    public enum SearchRangeType
    {
        //不搜索
        None = 0,

        //搜索好友
        Friend = 1,

        //搜索讨论组
        Team = 2,

        //搜索公共帐号 
        PublicAccount = 4,

        //搜索手机通讯录
        PhoneBook = 8,

        //搜索已有会话
        Session = 16,
    }

    /// <summary>
    /// Invalid is last at 2, so the zero default is HttpUrl, not Invalid.
    /// </summary>
    public enum SourceImageType
    {
        //网络图
        HttpUrl,

        //本地文件
        LocalFilePath,

        //无效资源
        Invalid,
    }

    public enum NotificationTag
    {
        //铃声
        Ringing,

        //震动
        Vibrator,

        //隐藏通知详情
        HideContent,

        //消息免打扰时段
        NoDisturbing
    }

    public enum ChatSettingTag
    {
        EarphoneModel,

        DoubleClickRecordVoice,
    }

    public enum NewMsgNotifyTag
    {
        NewMsgNotify,
    }

    public enum FeatureType
    {
        kSessionList,

        kLookFor,

        kAddressList,

        kMine,

        kVoip,
    }
}
