#pragma warning disable 108
#pragma warning disable 114
#pragma warning disable 436

namespace prilalix.prilalix_WindowsPhone_XamlTypeInfo
{
    using System;
    using System.Collections.Generic;
    using System.Dynamic;
    using System.Linq.Expressions;
    using System.Runtime.InteropServices.WindowsRuntime;
    using Windows.Foundation;
    using Windows.Foundation.Collections;


    /// <summary>
    /// XamlTypeInfoProvider
    /// </summary>
    internal partial class XamlTypeInfoProvider
    {
        private object Activate_383_SearchVM()
        {
            return new global::prilalix.ViewModel.SearchVM();
        }

        private object Activate_384_List()
        {
            return new global::System.Collections.Generic.List<prilalix.Common.AlphaKeyGroup<global::System.Object>>();
        }

        private object Activate_386_List()
        {
            return new global::System.Collections.Generic.List<global::System.Object>();
        }

        private object Activate_387_Search()
        {
            return new global::prilalix.View.Search();
        }

        private object Activate_388_ImageVisibilityConverter()
        {
            return new global::prilalix.View.Bubbles.ImageVisibilityConverter();
        }

        private object Activate_389_ActivityTimeSpanConverter()
        {
            return new global::prilalix.View.Bubbles.ActivityTimeSpanConverter();
        }

        private object Activate_390_PAMsgMenuVisibilityConverter()
        {
            return new global::prilalix.Data.PAMsgMenuVisibilityConverter();
        }

        private object Activate_391_PAActivityMsgTemplateSelector()
        {
            return new global::prilalix.Common.PAActivityMsgTemplateSelector();
        }

        private object Activate_392_PASubMessageTemplateSelector()
        {
            return new global::prilalix.Common.PASubMessageTemplateSelector();
        }

        private object Activate_393_HtmlRichTextBox()
        {
            return new global::prilalix.Common.Controls.HtmlRichTextBox();
        }

        private object Activate_394_PAImgTextBubble()
        {
            return new global::prilalix.View.Bubbles.PAImgTextBubble();
        }

        private object Activate_395_TeamInvitationBubble()
        {
            return new global::prilalix.View.Bubbles.TeamInvitationBubble();
        }

        private object Activate_396_DoubleSessionInfoVM()
        {
            return new global::prilalix.ViewModel.DoubleSessionInfoVM();
        }

        private object Activate_397_DoubleSessionInfo()
        {
            return new global::prilalix.View.DoubleSessionInfo();
        }

        private object Activate_398_DoubleSessionSetting()
        {
            return new global::prilalix.View.DoubleSessionSetting();
        }

        private object Activate_399_FileIconConverter()
        {
            return new global::prilalix.Data.FileIconConverter();
        }

        private object Activate_400_FileSizeConverter()
        {
            return new global::prilalix.Data.FileSizeConverter();
        }

        private object Activate_401_FileExistVisibilityConverter()
        {
            return new global::prilalix.Data.FileExistVisibilityConverter();
        }

        private object Activate_402_FileDetailControl()
        {
            return new global::prilalix.View.FileDetailControl();
        }

        private object Activate_403_FileMsgInfo()
        {
            return new global::prilalix.Data.FileMsgInfo();
        }

        private void VectorAdd_51_List(object instance, object item)
        {
            global::System.Collections.Generic.ICollection<global::prilalix.Data.RegionInfo> collection = (global::System.Collections.Generic.ICollection<global::prilalix.Data.RegionInfo>)instance;
            global::prilalix.Data.RegionInfo typedItem = (global::prilalix.Data.RegionInfo)item;
            collection.Add(typedItem);
        }

        private void VectorAdd_67_BehaviorCollection(object instance, object item)
        {
            global::System.Collections.Generic.ICollection<global::Windows.UI.Xaml.DependencyObject> collection = (global::System.Collections.Generic.ICollection<global::Windows.UI.Xaml.DependencyObject>)instance;
            global::Windows.UI.Xaml.DependencyObject typedItem = (global::Windows.UI.Xaml.DependencyObject)item;
            collection.Add(typedItem);
        }

        private object Activate_405_SessionPageVM()
        {
            return new global::prilalix.ViewModel.SessionPageVM();
        }

        private void VectorAdd_75_FeatureCollection(object instance, object item)
        {
            global::System.Collections.Generic.ICollection<global::prilalix.Data.Feature> collection = (global::System.Collections.Generic.ICollection<global::prilalix.Data.Feature>)instance;
            global::prilalix.Data.Feature typedItem = (global::prilalix.Data.Feature)item;
            collection.Add(typedItem);
        }

        private void VectorAdd_76_List(object instance, object item)
        {
            global::System.Collections.Generic.ICollection<global::prilalix.Data.Feature> collection = (global::System.Collections.Generic.ICollection<global::prilalix.Data.Feature>)instance;
            global::prilalix.Data.Feature typedItem = (global::prilalix.Data.Feature)item;
            collection.Add(typedItem);
        }

        private object Activate_407_SessionMsgDataCollection()
        {
            return new global::prilalix.Data.SessionMsgDataCollection();
        }

        private object Activate_408_ObservableCollection()
        {
            return new global::System.Collections.ObjectModel.ObservableCollection<global::prilalix.Data.SessionMsgData>();
        }

        private object Activate_409_Collection()
        {
            return new global::System.Collections.ObjectModel.Collection<global::prilalix.Data.SessionMsgData>();
        }

        private void VectorAdd_82_IList(object instance, object item)
        {
            global::System.Collections.Generic.ICollection<global::System.Object> collection = (global::System.Collections.Generic.ICollection<global::System.Object>)instance;
            global::System.Object typedItem = item;
            collection.Add(typedItem);
        }

        private object Activate_410_PublicAccountMessage()
        {
            return new global::prilalix.Data.PublicAccountMessage();
        }

        private object Activate_434_MediaKeyboard()
        {
            return new global::prilalix.Common.Controls.MediaKeyboard();
        }

        private object Activate_438_SessionPage()
        {
            return new global::prilalix.View.SessionPage();
        }

        private object Activate_439_AudioIconConverter()
        {
            return new global::prilalix.Data.AudioIconConverter();
        }

        private object Activate_440_AudioAnimationIconConverter()
        {
            return new global::prilalix.Data.AudioAnimationIconConverter();
        }

        private object Activate_441_VoiceIconConverter()
        {
            return new global::prilalix.Data.VoiceIconConverter();
        }

        private object Activate_442_FileShowProgressBarConverter()
        {
            return new global::prilalix.Data.FileShowProgressBarConverter();
        }

        private object Activate_443_SessionNameConverter()
        {
            return new global::prilalix.Data.SessionNameConverter();
        }

        private object Activate_444_SessionPageInputBoxHintConverter()
        {
            return new global::prilalix.Data.SessionPageInputBoxHintConverter();
        }

        private object Activate_445_SessionPageInputBoxMaxLengthConverter()
        {
            return new global::prilalix.Data.SessionPageInputBoxMaxLengthConverter();
        }

        private object Activate_446_SessionPageAudioTypeConverter()
        {
            return new global::prilalix.Data.SessionPageAudioTypeConverter();
        }

        private object Activate_447_SessionNotUserTipFormatConverter()
        {
            return new global::prilalix.Data.SessionNotUserTipFormatConverter();
        }

        private object Activate_448_SessionNotFriendTipFormatConverter()
        {
            return new global::prilalix.Data.SessionNotFriendTipFormatConverter();
        }

        private object Activate_449_SessionPageSetButtonSelector()
        {
            return new global::prilalix.Common.SessionPageSetButtonSelector();
        }

        private object Activate_450_ChatViewElementVisibleConverter()
        {
            return new global::prilalix.ViewModel.ChatViewElementVisibleConverter();
        }

        private object Activate_451_ChatViewElementInvisibleConverter()
        {
            return new global::prilalix.ViewModel.ChatViewElementInvisibleConverter();
        }

        private object Activate_452_ChatMsgFlowConverter()
        {
            return new global::prilalix.Data.ChatMsgFlowConverter();
        }

        private object Activate_453_ChatMsgBrushConverter()
        {
            return new global::prilalix.Data.ChatMsgBrushConverter();
        }

        private object Activate_454_BubbleContentColorConverter()
        {
            return new global::prilalix.Data.BubbleContentColorConverter();
        }

        private object Activate_455_HttpProgressVisibilityConverter()
        {
            return new global::prilalix.Data.HttpProgressVisibilityConverter();
        }

        private object Activate_456_MediaDurationStringFormatConverter()
        {
            return new global::prilalix.Data.MediaDurationStringFormatConverter();
        }

        private object Activate_457_MediaFunctionCombinationConverter()
        {
            return new global::prilalix.Common.Controls.MediaFunctionCombinationConverter();
        }

        private object Activate_458_BubbleContentMarginConverter()
        {
            return new global::prilalix.Data.BubbleContentMarginConverter();
        }

        private object Activate_459_BubbleSharePlayImageVisibleConverter()
        {
            return new global::prilalix.Data.BubbleSharePlayImageVisibleConverter();
        }

        private object Activate_460_MsgTimeConverter()
        {
            return new global::prilalix.Data.MsgTimeConverter();
        }

        private object Activate_461_TeamMsgStatusMarginConverter()
        {
            return new global::prilalix.Data.TeamMsgStatusMarginConverter();
        }

        private object Activate_462_MsgStatusMarginConverter()
        {
            return new global::prilalix.Data.MsgStatusMarginConverter();
        }

        private object Activate_463_MsgStatusPosConverter()
        {
            return new global::prilalix.Data.MsgStatusPosConverter();
        }

        private object Activate_464_MsgStatusTextConverter()
        {
            return new global::prilalix.Data.MsgStatusTextConverter();
        }

        private object Activate_465_TeamShowNameConverter()
        {
            return new global::prilalix.Data.TeamShowNameConverter();
        }

        private object Activate_466_ShowTeamShowNameConverter()
        {
            return new global::prilalix.Data.ShowTeamShowNameConverter();
        }

        private object Activate_467_EnumVisibleConverter()
        {
            return new global::prilalix.ViewModel.EnumVisibleConverter();
        }

        private object Activate_468_ListFooterTemplateContentSelecter()
        {
            return new global::prilalix.Common.ListFooterTemplateContentSelecter();
        }

        private object Activate_469_SessionPageUserTipTypeSelector()
        {
            return new global::prilalix.Common.SessionPageUserTipTypeSelector();
        }

        private object Activate_470_ChatMsgTypeSeletor()
        {
            return new global::prilalix.Common.ChatMsgTypeSeletor();
        }

        private object Activate_471_ChatMsgSelector()
        {
            return new global::prilalix.Common.ChatMsgSelector();
        }

        private object Activate_472_ChatMsgBubbleSeletor()
        {
            return new global::prilalix.Common.ChatMsgBubbleSeletor();
        }

        private object Activate_473_ChatMsgListItemSelector()
        {
            return new global::prilalix.Common.ChatMsgListItemSelector();
        }

        private object Activate_474_Bubble()
        {
            return new global::prilalix.View.Bubbles.Bubble();
        }

        private object Activate_476_TeamInvitationDetailInfoVM()
        {
            return new global::prilalix.ViewModel.TeamInvitationDetailInfoVM();
        }

        private object Activate_477_TeamInvitationDetailInfo()
        {
            return new global::prilalix.View.TeamInvitationDetailInfo();
        }

        private object Activate_478_UsersCountTipConverter()
        {
            return new global::prilalix.ViewModel.UsersCountTipConverter();
        }

        private object Activate_479_QuitTeamAppbarLabelTextConverter()
        {
            return new global::prilalix.ViewModel.QuitTeamAppbarLabelTextConverter();
        }

        private object Activate_480_TeamMemberListPanel()
        {
            return new global::prilalix.View.TeamMemberListPanel();
        }

        private object Activate_481_TeamSessionInfo()
        {
            return new global::prilalix.View.TeamSessionInfo();
        }

        private object Activate_482_About()
        {
            return new global::prilalix.View.About();
        }

        private object Activate_483_AccountManagerVM()
        {
            return new global::prilalix.ViewModel.AccountManagerVM();
        }

        private object Activate_484_SwitchBitConverter()
        {
            return new global::prilalix.ViewModel.SwitchBitConverter();
        }

        private object Activate_485_AccountManager()
        {
            return new global::prilalix.View.AccountManager();
        }

        private object Activate_486_TrustedDeviceManagerVM()
        {
            return new global::prilalix.ViewModel.TrustedDeviceManagerVM();
        }

        private object Activate_487_ObservableCollection()
        {
            return new global::System.Collections.ObjectModel.ObservableCollection<global::prilalix.ViewModel.TrustedDeviceInfo>();
        }

        private object Activate_488_Collection()
        {
            return new global::System.Collections.ObjectModel.Collection<global::prilalix.ViewModel.TrustedDeviceInfo>();
        }

        private object Activate_489_TrustedDeviceInfo()
        {
            return new global::prilalix.ViewModel.TrustedDeviceInfo();
        }

        private object Activate_490_NotificationProperty()
        {
            return new global::prilalix.Common.NotificationProperty<global::System.String>();
        }

        private object Activate_491_AccountProtection()
        {
            return new global::prilalix.View.AccountProtection();
        }

        private object Activate_492_ChangeBindingVM()
        {
            return new global::prilalix.ViewModel.ChangeBindingVM();
        }

        private object Activate_494_EnumDataTemplateSelector()
        {
            return new global::prilalix.Common.EnumDataTemplateSelector();
        }

        private object Activate_495_ChangeBinding()
        {
            return new global::prilalix.View.ChangeBinding();
        }

        private object Activate_496_ModifyPassword()
        {
            return new global::prilalix.View.ModifyPassword();
        }

        private object Activate_497_SetYxinID()
        {
            return new global::prilalix.View.SetYxinID();
        }

        private object Activate_498_UpdateDeviceName()
        {
            return new global::prilalix.View.UpdateDeviceName();
        }

        private object Activate_499_ChatSettingVM()
        {
            return new global::prilalix.ViewModel.Setting.ChatSettingVM();
        }

        private object Activate_500_ChatSetting()
        {
            return new global::prilalix.View.ChatSetting();
        }

        private object Activate_501_FileSizeFormatConverter()
        {
            return new global::prilalix.ViewModel.FileSizeFormatConverter();
        }

        private object Activate_502_ClearCacheVM()
        {
            return new global::prilalix.ViewModel.ClearCacheVM();
        }

        private object Activate_504_ClearCache()
        {
            return new global::prilalix.View.ClearCache();
        }

        private object Activate_505_FeedBack()
        {
            return new global::prilalix.View.FeedBack();
        }

        private object Activate_506_NotificationSettingVM()
        {
            return new global::prilalix.ViewModel.NotificationSettingVM();
        }

        private object Activate_508_TimePickDataFormatConverter()
        {
            return new global::prilalix.ViewModel.TimePickDataFormatConverter();
        }

        private object Activate_509_NotificationsSetting()
        {
            return new global::prilalix.View.NotificationsSetting();
        }

        private object Activate_510_BlacklistVM()
        {
            return new global::prilalix.ViewModel.BlacklistVM();
        }

        private object Activate_511_Blacklist()
        {
            return new global::prilalix.View.Blacklist();
        }

        private object Activate_512_PrivacySettingVM()
        {
            return new global::prilalix.ViewModel.PrivacySettingVM();
        }

        private object Activate_513_FriendPermission()
        {
            return new global::prilalix.View.FriendPermission();
        }

        private object Activate_514_PrivacySetting()
        {
            return new global::prilalix.View.PrivacySetting();
        }

        private object Activate_515_SettingVM()
        {
            return new global::prilalix.ViewModel.SettingVM();
        }

        private object Activate_516_List()
        {
            return new global::System.Collections.Generic.List<prilalix.ViewModel.SettingListItem>();
        }

        private object Activate_520_Setting()
        {
            return new global::prilalix.View.Setting();
        }

        private object Activate_521_SNSPrivilegeSettingVM()
        {
            return new global::prilalix.ViewModel.SNSPrivilegeSettingVM();
        }

        private object Activate_522_SNSBlacklist()
        {
            return new global::prilalix.Data.SNSBlacklist();
        }

        private object Activate_523_ObservableCollection()
        {
            return new global::System.Collections.ObjectModel.ObservableCollection<global::prilalix.Data.Friend>();
        }

        private object Activate_524_Collection()
        {
            return new global::System.Collections.ObjectModel.Collection<global::prilalix.Data.Friend>();
        }

        private object Activate_526_UserInfo()
        {
            return new global::prilalix.Data.UserInfo();
        }

        private object Activate_527_SNSBlockedlist()
        {
            return new global::prilalix.Data.SNSBlockedlist();
        }

        private object Activate_528_RefusedVisitors()
        {
            return new global::prilalix.View.RefusedVisitors();
        }

        private object Activate_529_SNSPrivilegeSetting()
        {
            return new global::prilalix.View.SNSPrivilegeSetting();
        }

        private object Activate_530_UninterestedFriends()
        {
            return new global::prilalix.View.UninterestedFriends();
        }

        private object Activate_531_StartChatVM()
        {
            return new global::prilalix.ViewModel.StartChatVM();
        }

        private object Activate_532_List()
        {
            return new global::System.Collections.Generic.List<global::prilalix.Common.AlphaKeyGroup<global::prilalix.Data.FriendSelect>>();
        }

        private void VectorAdd_93_List(object instance, object item)
        {
            global::System.Collections.Generic.ICollection<global::prilalix.Data.Stranger> collection = (global::System.Collections.Generic.ICollection<global::prilalix.Data.Stranger>)instance;
            global::prilalix.Data.Stranger typedItem = (global::prilalix.Data.Stranger)item;
            collection.Add(typedItem);
        }

        private object Activate_534_List()
        {
            return new global::System.Collections.Generic.List<global::prilalix.Data.FriendSelect>();
        }

        private object Activate_535_FriendSelect()
        {
            return new global::prilalix.Data.FriendSelect();
        }

        private object Activate_536_ObservableCollection()
        {
            return new global::System.Collections.ObjectModel.ObservableCollection<global::prilalix.Data.FriendSelect>();
        }

        private object Activate_537_Collection()
        {
            return new global::System.Collections.ObjectModel.Collection<global::prilalix.Data.FriendSelect>();
        }

        private object Activate_538_StartChat()
        {
            return new global::prilalix.View.StartChat();
        }

        private object Activate_539_StartChatOthersVM()
        {
            return new global::prilalix.ViewModel.StartChatOthersVM();
        }

        private object Activate_540_ObservableCollection()
        {
            return new global::System.Collections.ObjectModel.ObservableCollection<global::prilalix.Common.AlphaKeyGroup<global::prilalix.Data.Stranger>>();
        }

        private object Activate_541_Collection()
        {
            return new global::System.Collections.ObjectModel.Collection<global::prilalix.Common.AlphaKeyGroup<global::prilalix.Data.Stranger>>();
        }

        private void VectorAdd_97_ActionCollection(object instance, object item)
        {
            global::System.Collections.Generic.ICollection<global::Windows.UI.Xaml.DependencyObject> collection = (global::System.Collections.Generic.ICollection<global::Windows.UI.Xaml.DependencyObject>)instance;
            global::Windows.UI.Xaml.DependencyObject typedItem = (global::Windows.UI.Xaml.DependencyObject)item;
            collection.Add(typedItem);
        }

        private object Activate_542_StartChatOthers()
        {
            return new global::prilalix.View.StartChatOthers();
        }

        private object Activate_543_ModifyTeamName()
        {
            return new global::prilalix.View.ModifyTeamName();
        }

        private object Activate_544_PublishTeamBoard()
        {
            return new global::prilalix.View.PublishTeamBoard();
        }

        private object Activate_545_TeamBoard()
        {
            return new global::prilalix.View.TeamBoard();
        }

        private object Activate_546_IsTeamInAddBookTextConvetter()
        {
            return new global::prilalix.ViewModel.IsTeamInAddBookTextConvetter();
        }

        private object Activate_547_TeamInfo()
        {
            return new global::prilalix.View.TeamInfo();
        }

        private object Activate_548_TeamListVM()
        {
            return new global::prilalix.ViewModel.TeamListVM();
        }

        private object Activate_550_ObservableCollection()
        {
            return new global::System.Collections.ObjectModel.ObservableCollection<global::prilalix.Data.Team>();
        }

        private object Activate_551_Collection()
        {
            return new global::System.Collections.ObjectModel.Collection<global::prilalix.Data.Team>();
        }

        private object Activate_552_Team()
        {
            return new global::prilalix.Data.Team();
        }

        private object Activate_553_TeamBoardInfo()
        {
            return new global::prilalix.Data.TeamBoardInfo();
        }

        private object Activate_554_List()
        {
            return new global::System.Collections.Generic.List<global::System.String>();
        }

        private object Activate_556_TeamList()
        {
            return new global::prilalix.View.TeamList();
        }

        private object Activate_557_TeamMobileAddressBook()
        {
            return new global::prilalix.View.TeamMobileAddressBook();
        }

        private object Activate_558_TeamQRCode()
        {
            return new global::prilalix.View.TeamQRCode();
        }

        private object Activate_559_MuteTeamVisibilityConverter()
        {
            return new global::prilalix.ViewModel.MuteTeamVisibilityConverter();
        }

        private object Activate_560_TeamSetting()
        {
            return new global::prilalix.View.TeamSetting();
        }

        private object Activate_561_TeamNameConverter()
        {
            return new global::prilalix.View.TeamNameConverter();
        }

        private object Activate_562_UnknownTeamInfo()
        {
            return new global::prilalix.View.UnknownTeamInfo();
        }

        private object Activate_563_HeadIconViewer()
        {
            return new global::prilalix.View.HeadIconViewer();
        }

        private object Activate_564_ModifyAliasName()
        {
            return new global::prilalix.View.ModifyAliasName();
        }

        private object Activate_565_PhoneContacts()
        {
            return new global::prilalix.View.PhoneContacts();
        }

        private object Activate_566_GenderIconConverter()
        {
            return new global::prilalix.ViewModel.GenderIconConverter();
        }

        private object Activate_567_StarIconConverter()
        {
            return new global::prilalix.ViewModel.StarIconConverter();
        }

        private object Activate_568_AliasNameVisibilityConverter()
        {
            return new global::prilalix.ViewModel.AliasNameVisibilityConverter();
        }

        private object Activate_569_StarBkgroundVisibilityConverter()
        {
            return new global::prilalix.ViewModel.StarBkgroundVisibilityConverter();
        }

        private object Activate_570_UserInfoConverter()
        {
            return new global::prilalix.ViewModel.UserInfoConverter();
        }

        private object Activate_571_UserCard()
        {
            return new global::prilalix.View.UserCard();
        }

        private object Activate_572_SaveMoneyRecord()
        {
            return new global::prilalix.View.SaveMoneyRecord();
        }

        private object Activate_573_PrivateCallRecordDatatemplateSelector()
        {
            return new global::prilalix.Common.PrivateCallRecordDatatemplateSelector();
        }

        private object Activate_574_CallRecordDetailVM()
        {
            return new global::prilalix.ViewModel.CallRecordDetailVM();
        }

        private object Activate_575_CombinedCallRecord()
        {
            return new global::prilalix.Data.CombinedCallRecord();
        }

        private object Activate_576_CallRecordDetail()
        {
            return new global::prilalix.View.CallRecordDetail();
        }

        private object Activate_577_VoipRemainingTime()
        {
            return new global::prilalix.View.VoipRemainingTime();
        }

        private object Activate_578_VoipSpecification()
        {
            return new global::prilalix.View.VoipSpecification();
        }

        private object Activate_579_DialBack()
        {
            return new global::prilalix.View.DialBack();
        }

        private object Activate_580_WebViewTextStringBehavior()
        {
            return new global::prilalix.Common.WebViewTextStringBehavior();
        }

        private void VectorAdd_127_List(object instance, object item)
        {
            global::System.Collections.Generic.ICollection<prilalix.ViewModel.VoipExtraItem> collection = (global::System.Collections.Generic.ICollection<prilalix.ViewModel.VoipExtraItem>)instance;
            global::prilalix.ViewModel.VoipExtraItem typedItem = (global::prilalix.ViewModel.VoipExtraItem)item;
            collection.Add(typedItem);
        }

        private void VectorAdd_134_ObservableCollection(object instance, object item)
        {
            global::System.Collections.Generic.ICollection<prilalix.ViewModel.RecordInfo> collection = (global::System.Collections.Generic.ICollection<prilalix.ViewModel.RecordInfo>)instance;
            global::prilalix.ViewModel.RecordInfo typedItem = (global::prilalix.ViewModel.RecordInfo)item;
            collection.Add(typedItem);
        }

        private void VectorAdd_135_Collection(object instance, object item)
        {
            global::System.Collections.Generic.ICollection<prilalix.ViewModel.RecordInfo> collection = (global::System.Collections.Generic.ICollection<prilalix.ViewModel.RecordInfo>)instance;
            global::prilalix.ViewModel.RecordInfo typedItem = (global::prilalix.ViewModel.RecordInfo)item;
            collection.Add(typedItem);
        }

        private void VectorAdd_144_StickerLogoCollection(object instance, object item)
        {
            global::System.Collections.Generic.ICollection<global::prilalix.Data.StickerLogoData> collection = (global::System.Collections.Generic.ICollection<global::prilalix.Data.StickerLogoData>)instance;
            global::prilalix.Data.StickerLogoData typedItem = (global::prilalix.Data.StickerLogoData)item;
            collection.Add(typedItem);
        }

        private void VectorAdd_145_ObservableCollection(object instance, object item)
        {
            global::System.Collections.Generic.ICollection<global::prilalix.Data.StickerLogoData> collection = (global::System.Collections.Generic.ICollection<global::prilalix.Data.StickerLogoData>)instance;
            global::prilalix.Data.StickerLogoData typedItem = (global::prilalix.Data.StickerLogoData)item;
            collection.Add(typedItem);
        }

        private void VectorAdd_146_Collection(object instance, object item)
        {
            global::System.Collections.Generic.ICollection<global::prilalix.Data.StickerLogoData> collection = (global::System.Collections.Generic.ICollection<global::prilalix.Data.StickerLogoData>)instance;
            global::prilalix.Data.StickerLogoData typedItem = (global::prilalix.Data.StickerLogoData)item;
            collection.Add(typedItem);
        }

        private void VectorAdd_149_StickerCollection(object instance, object item)
        {
            global::System.Collections.Generic.ICollection<global::prilalix.Data.StickerData> collection = (global::System.Collections.Generic.ICollection<global::prilalix.Data.StickerData>)instance;
            global::prilalix.Data.StickerData typedItem = (global::prilalix.Data.StickerData)item;
            collection.Add(typedItem);
        }

        private void VectorAdd_150_ObservableCollection(object instance, object item)
        {
            global::System.Collections.Generic.ICollection<global::prilalix.Data.StickerData> collection = (global::System.Collections.Generic.ICollection<global::prilalix.Data.StickerData>)instance;
            global::prilalix.Data.StickerData typedItem = (global::prilalix.Data.StickerData)item;
            collection.Add(typedItem);
        }

        private void VectorAdd_151_Collection(object instance, object item)
        {
            global::System.Collections.Generic.ICollection<global::prilalix.Data.StickerData> collection = (global::System.Collections.Generic.ICollection<global::prilalix.Data.StickerData>)instance;
            global::prilalix.Data.StickerData typedItem = (global::prilalix.Data.StickerData)item;
            collection.Add(typedItem);
        }

        private void VectorAdd_182_List(object instance, object item)
        {
            global::System.Collections.Generic.ICollection<global::prilalix.Common.AlphaKeyGroup<global::prilalix.Data.Stranger>> collection = (global::System.Collections.Generic.ICollection<global::prilalix.Common.AlphaKeyGroup<global::prilalix.Data.Stranger>>)instance;
            global::prilalix.Common.AlphaKeyGroup<global::prilalix.Data.Stranger> typedItem = (global::prilalix.Common.AlphaKeyGroup<global::prilalix.Data.Stranger>)item;
            collection.Add(typedItem);
        }

        private void VectorAdd_183_AlphaKeyGroup(object instance, object item)
        {
            global::System.Collections.Generic.ICollection<global::prilalix.Data.Stranger> collection = (global::System.Collections.Generic.ICollection<global::prilalix.Data.Stranger>)instance;
            global::prilalix.Data.Stranger typedItem = (global::prilalix.Data.Stranger)item;
            collection.Add(typedItem);
        }

        private void VectorAdd_189_List(object instance, object item)
        {
            global::System.Collections.Generic.ICollection<global::prilalix.Common.AlphaKeyGroup<global::prilalix.ViewModel.StrangerSelect>> collection = (global::System.Collections.Generic.ICollection<global::prilalix.Common.AlphaKeyGroup<global::prilalix.ViewModel.StrangerSelect>>)instance;
            global::prilalix.Common.AlphaKeyGroup<global::prilalix.ViewModel.StrangerSelect> typedItem = (global::prilalix.Common.AlphaKeyGroup<global::prilalix.ViewModel.StrangerSelect>)item;
            collection.Add(typedItem);
        }

        private void VectorAdd_190_AlphaKeyGroup(object instance, object item)
        {
            global::System.Collections.Generic.ICollection<global::prilalix.ViewModel.StrangerSelect> collection = (global::System.Collections.Generic.ICollection<global::prilalix.ViewModel.StrangerSelect>)instance;
            global::prilalix.ViewModel.StrangerSelect typedItem = (global::prilalix.ViewModel.StrangerSelect)item;
            collection.Add(typedItem);
        }

        private void VectorAdd_191_List(object instance, object item)
        {
            global::System.Collections.Generic.ICollection<global::prilalix.ViewModel.StrangerSelect> collection = (global::System.Collections.Generic.ICollection<global::prilalix.ViewModel.StrangerSelect>)instance;
            global::prilalix.ViewModel.StrangerSelect typedItem = (global::prilalix.ViewModel.StrangerSelect)item;
            collection.Add(typedItem);
        }

        private void VectorAdd_193_ObservableCollection(object instance, object item)
        {
            global::System.Collections.Generic.ICollection<global::prilalix.ViewModel.StrangerSelect> collection = (global::System.Collections.Generic.ICollection<global::prilalix.ViewModel.StrangerSelect>)instance;
            global::prilalix.ViewModel.StrangerSelect typedItem = (global::prilalix.ViewModel.StrangerSelect)item;
            collection.Add(typedItem);
        }

        private void VectorAdd_194_Collection(object instance, object item)
        {
            global::System.Collections.Generic.ICollection<global::prilalix.ViewModel.StrangerSelect> collection = (global::System.Collections.Generic.ICollection<global::prilalix.ViewModel.StrangerSelect>)instance;
            global::prilalix.ViewModel.StrangerSelect typedItem = (global::prilalix.ViewModel.StrangerSelect)item;
            collection.Add(typedItem);
        }

        private void MapAdd_211_ParameterDictionary(object instance, object key, object item)
        {
            global::System.Collections.Generic.IDictionary<global::System.Object, global::System.Object> dictionary = (global::System.Collections.Generic.IDictionary<global::System.Object, global::System.Object>)instance;
            global::System.Object typedKey = key;
            global::System.Object typedItem = item;
            dictionary.Add(typedKey, typedItem);
        }

        private void MapAdd_212_Dictionary(object instance, object key, object item)
        {
            global::System.Collections.Generic.IDictionary<global::System.Object, global::System.Object> dictionary = (global::System.Collections.Generic.IDictionary<global::System.Object, global::System.Object>)instance;
            global::System.Object typedKey = key;
            global::System.Object typedItem = item;
            dictionary.Add(typedKey, typedItem);
        }

        private void MapAdd_107_Dictionary(object instance, object key, object item)
        {
            global::System.Collections.Generic.IDictionary<global::System.String, global::System.String> dictionary = (global::System.Collections.Generic.IDictionary<global::System.String, global::System.String>)instance;
            global::System.String typedKey = (global::System.String)key;
            global::System.String typedItem = (global::System.String)item;
            dictionary.Add(typedKey, typedItem);
        }

        private void VectorAdd_214_Dictionary(object instance, object item)
        {
            global::System.Collections.Generic.ICollection<global::System.Object> collection = (global::System.Collections.Generic.ICollection<global::System.Object>)instance;
            global::System.Object typedItem = item;
            collection.Add(typedItem);
        }

        private void VectorAdd_215_Dictionary(object instance, object item)
        {
            global::System.Collections.Generic.ICollection<global::System.Object> collection = (global::System.Collections.Generic.ICollection<global::System.Object>)instance;
            global::System.Object typedItem = item;
            collection.Add(typedItem);
        }

        private void VectorAdd_218_ObservableCollection(object instance, object item)
        {
            global::System.Collections.Generic.ICollection<global::System.String> collection = (global::System.Collections.Generic.ICollection<global::System.String>)instance;
            global::System.String typedItem = (global::System.String)item;
            collection.Add(typedItem);
        }

        private void VectorAdd_219_Collection(object instance, object item)
        {
            global::System.Collections.Generic.ICollection<global::System.String> collection = (global::System.Collections.Generic.ICollection<global::System.String>)instance;
            global::System.String typedItem = (global::System.String)item;
            collection.Add(typedItem);
        }

        private void VectorAdd_249_List(object instance, object item)
        {
            global::System.Collections.Generic.ICollection<global::System.Collections.Generic.List<global::Windows.UI.Xaml.Documents.Inline>> collection = (global::System.Collections.Generic.ICollection<global::System.Collections.Generic.List<global::Windows.UI.Xaml.Documents.Inline>>)instance;
            global::System.Collections.Generic.List<global::Windows.UI.Xaml.Documents.Inline> typedItem = (global::System.Collections.Generic.List<global::Windows.UI.Xaml.Documents.Inline>)item;
            collection.Add(typedItem);
        }

        private void VectorAdd_250_List(object instance, object item)
        {
            global::System.Collections.Generic.ICollection<global::Windows.UI.Xaml.Documents.Inline> collection = (global::System.Collections.Generic.ICollection<global::Windows.UI.Xaml.Documents.Inline>)instance;
            global::Windows.UI.Xaml.Documents.Inline typedItem = (global::Windows.UI.Xaml.Documents.Inline)item;
            collection.Add(typedItem);
        }

        private void VectorAdd_254_FeedCollection(object instance, object item)
        {
            global::System.Collections.Generic.ICollection<global::prilalix.Data.SnsFeed> collection = (global::System.Collections.Generic.ICollection<global::prilalix.Data.SnsFeed>)instance;
            global::prilalix.Data.SnsFeed typedItem = (global::prilalix.Data.SnsFeed)item;
            collection.Add(typedItem);
        }

        private void VectorAdd_255_ObservableCollection(object instance, object item)
        {
            global::System.Collections.Generic.ICollection<global::prilalix.Data.SnsFeed> collection = (global::System.Collections.Generic.ICollection<global::prilalix.Data.SnsFeed>)instance;
            global::prilalix.Data.SnsFeed typedItem = (global::prilalix.Data.SnsFeed)item;
            collection.Add(typedItem);
        }

        private void VectorAdd_256_Collection(object instance, object item)
        {
            global::System.Collections.Generic.ICollection<global::prilalix.Data.SnsFeed> collection = (global::System.Collections.Generic.ICollection<global::prilalix.Data.SnsFeed>)instance;
            global::prilalix.Data.SnsFeed typedItem = (global::prilalix.Data.SnsFeed)item;
            collection.Add(typedItem);
        }

        private void VectorAdd_283_ObservableCollection(object instance, object item)
        {
            global::System.Collections.Generic.ICollection<global::prilalix.Data.SnsComment> collection = (global::System.Collections.Generic.ICollection<global::prilalix.Data.SnsComment>)instance;
            global::prilalix.Data.SnsComment typedItem = (global::prilalix.Data.SnsComment)item;
            collection.Add(typedItem);
        }

        private void VectorAdd_284_Collection(object instance, object item)
        {
            global::System.Collections.Generic.ICollection<global::prilalix.Data.SnsComment> collection = (global::System.Collections.Generic.ICollection<global::prilalix.Data.SnsComment>)instance;
            global::prilalix.Data.SnsComment typedItem = (global::prilalix.Data.SnsComment)item;
            collection.Add(typedItem);
        }

        private void VectorAdd_292_ObservableCollection(object instance, object item)
        {
            global::System.Collections.Generic.ICollection<global::prilalix.Data.SnsFeedComment> collection = (global::System.Collections.Generic.ICollection<global::prilalix.Data.SnsFeedComment>)instance;
            global::prilalix.Data.SnsFeedComment typedItem = (global::prilalix.Data.SnsFeedComment)item;
            collection.Add(typedItem);
        }

        private void VectorAdd_293_Collection(object instance, object item)
        {
            global::System.Collections.Generic.ICollection<global::prilalix.Data.SnsFeedComment> collection = (global::System.Collections.Generic.ICollection<global::prilalix.Data.SnsFeedComment>)instance;
            global::prilalix.Data.SnsFeedComment typedItem = (global::prilalix.Data.SnsFeedComment)item;
            collection.Add(typedItem);
        }
    }
}
