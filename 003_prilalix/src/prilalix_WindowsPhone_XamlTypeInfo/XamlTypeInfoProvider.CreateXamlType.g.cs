namespace prilalix.prilalix_WindowsPhone_XamlTypeInfo
{
    internal partial class XamlTypeInfoProvider
    {
        private global::Windows.UI.Xaml.Markup.IXamlType CreateXamlType(int typeIndex)
        {
            global::Windows.UI.Xaml.Markup.IXamlType xamlType = null;
            XamlUserType userType;
            string typeName = _typeNameTable[typeIndex];
            global::System.Type type = _typeTable[typeIndex];

            switch (typeIndex)
            {
            case 0:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.Activator = Activate_0_VisibilityConverter;
                xamlType = userType;
                break;
            case 1:
                xamlType = new XamlSystemBaseType(typeName, type);
                break;
            case 2:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.Activator = Activate_2_VisibilityEqualConverter;
                xamlType = userType;
                break;
            case 3:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.Activator = Activate_3_VisibilityNotEqualConverter;
                xamlType = userType;
                break;
            case 4:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.Activator = Activate_4_StringFormatter;
                xamlType = userType;
                break;
            case 5:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.Activator = Activate_5_ImageConverter;
                xamlType = userType;
                break;
            case 6:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.Activator = Activate_6_SingleParameterDictionaryConverter;
                xamlType = userType;
                break;
            case 7:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.Activator = Activate_7_BooleanInverseConverter;
                xamlType = userType;
                break;
            case 8:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.Activator = Activate_8_BooleanConverter;
                xamlType = userType;
                break;
            case 9:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.Activator = Activate_9_DateTimeConverter;
                xamlType = userType;
                break;
            case 10:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.Activator = Activate_10_SnsDateTimeConverter;
                xamlType = userType;
                break;
            case 11:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.Activator = Activate_11_UserProfileUriConverter;
                xamlType = userType;
                break;
            case 12:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.Activator = Activate_12_LoginedClientNameConverter;
                xamlType = userType;
                break;
            case 13:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.Activator = Activate_13_VisibilityFileReadyConverter;
                xamlType = userType;
                break;
            case 14:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.Activator = Activate_14_SwitchTextConverter;
                xamlType = userType;
                break;
            case 15:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.Activator = Activate_15_BooleanEqualConverter;
                xamlType = userType;
                break;
            case 16:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.Activator = Activate_16_UserStateConverter;
                xamlType = userType;
                break;
            case 17:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.Activator = Activate_17_NewLineConverter;
                xamlType = userType;
                break;
            case 18:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.Activator = Activate_18_EmptyStringConverter;
                xamlType = userType;
                break;
            case 19:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.Activator = Activate_19_UnreadTextConverter;
                xamlType = userType;
                break;
            case 20:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.Activator = Activate_20_VisibilityNullConverter;
                xamlType = userType;
                break;
            case 21:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.Activator = Activate_21_ListIndexerConverter;
                xamlType = userType;
                break;
            case 22:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.Activator = Activate_22_RichTextConverter;
                xamlType = userType;
                break;
            case 23:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.Activator = Activate_23_SessionTipTextConverter;
                xamlType = userType;
                break;
            case 24:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.Activator = Activate_24_IndexerConverter;
                xamlType = userType;
                break;
            case 25:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.Activator = Activate_25_DurationConverter;
                xamlType = userType;
                break;
            case 26:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.Activator = Activate_26_ShowAllCommentsConverter;
                xamlType = userType;
                break;
            case 27:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.Activator = Activate_27_ShowAllCommentsFormatter;
                xamlType = userType;
                break;
            case 28:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.Activator = Activate_28_IsSelfVisibilityConverter;
                xamlType = userType;
                break;
            case 29:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.Activator = Activate_29_SnsSetRightUriConverter;
                xamlType = userType;
                break;
            case 30:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.Activator = Activate_30_LongTextVisibilityConverter;
                xamlType = userType;
                break;
            case 31:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.Activator = Activate_31_DateTimeFormatConverter;
                xamlType = userType;
                break;
            case 32:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.Activator = Activate_32_PlaceOnTopTextConverter;
                xamlType = userType;
                break;
            case 33:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.Activator = Activate_33_AuthStatusConverter;
                xamlType = userType;
                break;
            case 34:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.Activator = Activate_34_TeamPhotoConverter;
                xamlType = userType;
                break;
            case 35:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.Activator = Activate_35_CountWithBracketsConverter;
                xamlType = userType;
                break;
            case 36:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.Activator = Activate_36_CallDurationConverter;
                xamlType = userType;
                break;
            case 37:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.Activator = Activate_37_CallConnectStateConverter;
                xamlType = userType;
                break;
            case 38:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.Activator = Activate_38_CallDateTimeConverter;
                xamlType = userType;
                break;
            case 39:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.Activator = Activate_39_TextForegroundConverter;
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 40:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.Activator = Activate_40_LikesConverter;
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 41:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.Activator = Activate_41_FeedCommentConverter;
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 42:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.Activator = Activate_42_CommentReplytoConverter;
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 43:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.Activator = Activate_43_ContentTemplateConverter;
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 44:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.Activator = Activate_44_ExitLoginedClientConverter;
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 45:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.Activator = Activate_45_FollowedStatusConverter;
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 46:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.Activator = Activate_46_MomentUtilsVM;
                userType.AddMemberName("CopyText");
                userType.AddMemberName("TextViewerCommand");
                userType.AddMemberName("ForwardTapCommand");
                userType.AddMemberName("SDKShareTapCommand");
                userType.AddMemberName("RichTextTapCommand");
                userType.AddMemberName("NavigateToSetRightsCommand");
                userType.AddMemberName("NavigateToHomePageCommand");
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 47:
                userType = new XamlUserType(this, typeName, type, null);
                userType.SetIsReturnTypeStub();
                xamlType = userType;
                break;
            case 48:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("prilalix.Common.Controls.SelectorUIBase"));
                userType.Activator = Activate_48_RegionSelector;
                userType.AddMemberName("RegionSource");
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 49:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.ContentControl"));
                userType.Activator = Activate_49_SelectorUIBase;
                userType.AddMemberName("ChildElement");
                userType.AddMemberName("SearchTag");
                xamlType = userType;
                break;
            case 50:
                xamlType = new XamlSystemBaseType(typeName, type);
                break;
            case 51:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.CollectionAdd = VectorAdd_51_List;
                userType.SetIsReturnTypeStub();
                xamlType = userType;
                break;
            case 52:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.Activator = Activate_52_RegionInfo;
                userType.AddMemberName("Name");
                userType.AddMemberName("Type");
                userType.AddMemberName("LowerLevelRegions");
                xamlType = userType;
                break;
            case 53:
                xamlType = new XamlSystemBaseType(typeName, type);
                break;
            case 54:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("System.Enum"));
                userType.AddEnumValue("Country", (prilalix.Data.RegionType)0);
                userType.AddEnumValue("State", (prilalix.Data.RegionType)1);
                userType.AddEnumValue("City", (prilalix.Data.RegionType)2);
                xamlType = userType;
                break;
            case 55:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("System.ValueType"));
                xamlType = userType;
                break;
            case 56:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                xamlType = userType;
                break;
            case 57:
                xamlType = new XamlSystemBaseType(typeName, type);
                break;
            case 58:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.Control"));
                userType.Activator = Activate_58_BubbleBG;
                userType.AddMemberName("BubbleBrush");
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 59:
                xamlType = new XamlSystemBaseType(typeName, type);
                break;
            case 60:
                xamlType = new XamlSystemBaseType(typeName, type);
                break;
            case 61:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.Activator = Activate_61_RegionImageVisibilityConverter;
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 62:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.Page"));
                userType.Activator = Activate_62_AwarePage;
                userType.AddMemberName("Parameter");
                userType.AddMemberName("ZoomFactor");
                xamlType = userType;
                break;
            case 63:
                xamlType = new XamlSystemBaseType(typeName, type);
                break;
            case 64:
                xamlType = new XamlSystemBaseType(typeName, type);
                break;
            case 65:
                xamlType = new XamlSystemBaseType(typeName, type);
                break;
            case 66:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.AddMemberName("Behaviors");
                xamlType = userType;
                break;
            case 67:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.DependencyObjectCollection"));
                userType.CollectionAdd = VectorAdd_67_BehaviorCollection;
                userType.SetIsReturnTypeStub();
                xamlType = userType;
                break;
            case 68:
                xamlType = new XamlSystemBaseType(typeName, type);
                break;
            case 69:
                xamlType = new XamlSystemBaseType(typeName, type);
                break;
            case 70:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.Activator = Activate_70_SelectionTextConverter;
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 71:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("prilalix.Data.BaseViewModel"));
                userType.Activator = Activate_71_HomePivotVM;
                userType.AddMemberName("IsBackKeyPressEnable");
                userType.AddMemberName("Features");
                userType.AddMemberName("IsLocked");
                userType.AddMemberName("NewMsgNotify");
                userType.AddMemberName("AppBarStates");
                userType.AddMemberName("SessionListSelectionMode");
                userType.AddMemberName("IsSessionListAllSelected");
                userType.AddMemberName("SessionListSelectedItems");
                userType.AddMemberName("SessionListHeaderTemplate");
                userType.AddMemberName("DialPanelState");
                userType.AddMemberName("TipsState");
                userType.AddMemberName("AuthDataSet");
                userType.AddMemberName("SessionDataSet");
                userType.AddMemberName("UsersDataSet");
                userType.AddMemberName("CandidateDataSet");
                userType.AddMemberName("SettingDataSet");
                userType.AddMemberName("SnsDataSet");
                userType.AddMemberName("EmoticonDataSet");
                userType.AddMemberName("VoipDataSet");
                userType.AddMemberName("SearchOpacity");
                userType.AddMemberName("PhoneBookSearchResult");
                userType.AddMemberName("CallIntroduceUrl");
                userType.AddMemberName("CallNumber");
                userType.AddMemberName("StartEcpMakeCallCommand");
                userType.AddMemberName("YxCallNewbieGuideCommand");
                userType.AddMemberName("StartYxCallCommand");
                userType.AddMemberName("StartEcpMakeCallFromPhoneBookCommand");
                userType.AddMemberName("StartEcpMakeConfFromPhoneBookCommand");
                userType.AddMemberName("InputCallNumberCommand");
                userType.AddMemberName("CallNumberBackSpaceCommand");
                userType.AddMemberName("ToggleDialPanelCommand");
                userType.AddMemberName("ViewCallRecordDetailCommand");
                userType.AddMemberName("DeleteCallRecordCommand");
                userType.AddMemberName("CallRecordCoverTappedCommand");
                userType.AddMemberName("DeleteSessionCommand");
                userType.AddMemberName("PlacedOnTopCommand");
                userType.AddMemberName("SessionItemClickCommand");
                userType.AddMemberName("BeginnerGuide");
                userType.AddMemberName("MarkAsReadCommand");
                userType.AddMemberName("SelectAllCommand");
                userType.AddMemberName("DeleteFriendCommand");
                userType.AddMemberName("ChangeToMultipleCommand");
                userType.AddMemberName("NavigateToStarCoinSquareCommand");
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 72:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("prilalix.Common.NotificationObject"));
                xamlType = userType;
                break;
            case 73:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                xamlType = userType;
                break;
            case 74:
                xamlType = new XamlSystemBaseType(typeName, type);
                break;
            case 75:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("System.Collections.Generic.List`1<prilalix.Data.Feature>"));
                userType.CollectionAdd = VectorAdd_75_FeatureCollection;
                userType.SetIsReturnTypeStub();
                xamlType = userType;
                break;
            case 76:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.Activator = Activate_76_List;
                userType.CollectionAdd = VectorAdd_76_List;
                xamlType = userType;
                break;
            case 77:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("prilalix.Common.NotificationObject"));
                userType.AddMemberName("FetureType");
                userType.AddMemberName("Title");
                userType.AddMemberName("Msg");
                userType.AddMemberName("HaveFreeVoip");
                userType.AddMemberName("UserControl");
                xamlType = userType;
                break;
            case 78:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("System.Enum"));
                userType.AddEnumValue("kSessionList", (prilalix.Data.FeatureType)0);
                userType.AddEnumValue("kLookFor", (prilalix.Data.FeatureType)1);
                userType.AddEnumValue("kAddressList", (prilalix.Data.FeatureType)2);
                userType.AddEnumValue("kMine", (prilalix.Data.FeatureType)3);
                userType.AddEnumValue("kVoip", (prilalix.Data.FeatureType)4);
                xamlType = userType;
                break;
            case 79:
                xamlType = new XamlSystemBaseType(typeName, type);
                break;
            case 80:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("System.Enum"));
                userType.AddEnumValue("kDefault", prilalix.ViewModel.AppBarState.kDefault);
                userType.AddEnumValue("kSessionListInit", prilalix.ViewModel.AppBarState.kSessionListInit);
                userType.AddEnumValue("kSessionListSelectionEnabled", prilalix.ViewModel.AppBarState.kSessionListSelectionEnabled);
                userType.AddEnumValue("kAddressList", prilalix.ViewModel.AppBarState.kAddressList);
                userType.AddEnumValue("kVoip", prilalix.ViewModel.AppBarState.kVoip);
                userType.AddEnumValue("kNone", prilalix.ViewModel.AppBarState.kNone);
                userType.AddEnumValue("kInvisible", prilalix.ViewModel.AppBarState.kInvisible);
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 81:
                xamlType = new XamlSystemBaseType(typeName, type);
                break;
            case 82:
                userType = new XamlUserType(this, typeName, type, null);
                userType.CollectionAdd = VectorAdd_82_IList;
                userType.SetIsReturnTypeStub();
                xamlType = userType;
                break;
            case 83:
                xamlType = new XamlSystemBaseType(typeName, type);
                break;
            case 84:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("System.Enum"));
                userType.AddEnumValue("Open", prilalix.ViewModel.DialPanelVisualState.Open);
                userType.AddEnumValue("Closed", prilalix.ViewModel.DialPanelVisualState.Closed);
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 85:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("prilalix.Common.NotificationObject"));
                userType.SetIsReturnTypeStub();
                xamlType = userType;
                break;
            case 86:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("prilalix.Common.NotificationObject"));
                userType.SetIsReturnTypeStub();
                xamlType = userType;
                break;
            case 87:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("prilalix.Common.NotificationObject"));
                userType.SetIsReturnTypeStub();
                xamlType = userType;
                break;
            case 88:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("prilalix.Common.NotificationObject"));
                userType.SetIsReturnTypeStub();
                xamlType = userType;
                break;
            case 89:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("prilalix.Common.NotificationObject"));
                userType.SetIsReturnTypeStub();
                xamlType = userType;
                break;
            case 90:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("prilalix.Common.NotificationObject"));
                userType.SetIsReturnTypeStub();
                xamlType = userType;
                break;
            case 91:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("prilalix.Common.NotificationObject"));
                userType.SetIsReturnTypeStub();
                xamlType = userType;
                break;
            case 92:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("prilalix.Common.NotificationObject"));
                userType.SetIsReturnTypeStub();
                xamlType = userType;
                break;
            case 93:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.Activator = Activate_93_List;
                userType.CollectionAdd = VectorAdd_93_List;
                userType.AddMemberName("Capacity");
                userType.AddMemberName("Count");
                xamlType = userType;
                break;
            case 94:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("prilalix.Common.NotificationObject"));
                userType.Activator = Activate_94_Stranger;
                userType.AddMemberName("Sid");
                userType.AddMemberName("Name");
                userType.AddMemberName("PhoneNumber");
                userType.AddMemberName("Icon");
                userType.AddMemberName("UserState");
                userType.AddMemberName("NewMsgNotify");
                xamlType = userType;
                break;
            case 95:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("System.Enum"));
                userType.AddEnumValue("kPrilalixFriend", (prilalix.Data.UserState)0);
                userType.AddEnumValue("kPrilalixStranger", (prilalix.Data.UserState)1);
                userType.AddEnumValue("kNotPrilalixUser", (prilalix.Data.UserState)2);
                userType.AddEnumValue("kInvokingAddUser", (prilalix.Data.UserState)3);
                userType.AddEnumValue("kSendingVerification", (prilalix.Data.UserState)4);
                userType.AddEnumValue("kWaitingVerification", (prilalix.Data.UserState)5);
                userType.AddEnumValue("kRecieveVerification", (prilalix.Data.UserState)6);
                userType.AddEnumValue("kAcceptingVerification", (prilalix.Data.UserState)7);
                userType.AddEnumValue("kUnDefined", (prilalix.Data.UserState)8);
                xamlType = userType;
                break;
            case 96:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.DependencyObject"));
                userType.Activator = Activate_96_EventTriggerBehavior;
                userType.SetContentPropertyName("Microsoft.Xaml.Interactions.Core.EventTriggerBehavior.Actions");
                userType.AddMemberName("Actions");
                userType.AddMemberName("EventName");
                userType.AddMemberName("SourceObject");
                userType.AddMemberName("AssociatedObject");
                xamlType = userType;
                break;
            case 97:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.DependencyObjectCollection"));
                userType.CollectionAdd = VectorAdd_97_ActionCollection;
                userType.SetIsReturnTypeStub();
                xamlType = userType;
                break;
            case 98:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.DependencyObject"));
                userType.Activator = Activate_98_CallMethodAction;
                userType.AddMemberName("MethodName");
                userType.AddMemberName("TargetObject");
                xamlType = userType;
                break;
            case 99:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("prilalix.Common.Behavior`1<Windows.UI.Xaml.DependencyObject>"));
                userType.Activator = Activate_99_StatusBarBehavior;
                userType.AddMemberName("IsVisible");
                userType.AddMemberName("BackgroundOpacity");
                userType.AddMemberName("ForegroundColor");
                userType.AddMemberName("BackgroundColor");
                xamlType = userType;
                break;
            case 100:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("prilalix.Common.Behavior"));
                xamlType = userType;
                break;
            case 101:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.DependencyObject"));
                xamlType = userType;
                break;
            case 102:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("System.ValueType"));
                userType.SetIsReturnTypeStub();
                xamlType = userType;
                break;
            case 103:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.DependencyObject"));
                userType.Activator = Activate_103_ComandBarBehavior;
                userType.SetContentPropertyName("prilalix.Common.ComandBarBehavior.Resources");
                userType.AddMemberName("Resources");
                userType.AddMemberName("BottomAppBar");
                userType.AddMemberName("TopAppBar");
                userType.AddMemberName("AssociatedObject");
                xamlType = userType;
                break;
            case 104:
                xamlType = new XamlSystemBaseType(typeName, type);
                break;
            case 105:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.DependencyObject"));
                userType.Activator = Activate_105_NavigateToPageAction;
                userType.AddMemberName("TargetPage");
                userType.AddMemberName("Parameter");
                xamlType = userType;
                break;
            case 106:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.DependencyObject"));
                userType.Activator = Activate_106_DaReportAction;
                userType.SetContentPropertyName("prilalix.Common.DaReportAction.Parameters");
                userType.AddMemberName("Parameters");
                userType.AddMemberName("EventName");
                xamlType = userType;
                break;
            case 107:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.DictionaryAdd = MapAdd_107_Dictionary;
                userType.SetIsReturnTypeStub();
                xamlType = userType;
                break;
            case 108:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.DependencyObject"));
                userType.Activator = Activate_108_InvokeCommandAction;
                userType.AddMemberName("Command");
                userType.AddMemberName("CommandParameter");
                userType.AddMemberName("InputConverter");
                userType.AddMemberName("InputConverterParameter");
                userType.AddMemberName("InputConverterLanguage");
                xamlType = userType;
                break;
            case 109:
                xamlType = new XamlSystemBaseType(typeName, type);
                break;
            case 110:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("prilalix.AwarePage"));
                userType.Activator = Activate_110_MainPage;
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 111:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.Activator = Activate_111_RegisterPageContentConverter;
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 112:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("prilalix.Data.BaseViewModel"));
                userType.Activator = Activate_112_LoginVM;
                userType.AddMemberName("LoginPivotVM");
                userType.AddMemberName("UserRegisterPivotVM");
                userType.AddMemberName("RegisterItemLocked");
                userType.AddMemberName("AppbarState");
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 113:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("prilalix.Common.NotificationObject"));
                userType.SetIsReturnTypeStub();
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 114:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("prilalix.Common.NotificationObject"));
                userType.SetIsReturnTypeStub();
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 115:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.UserControl"));
                userType.Activator = Activate_115_UserLoginPanel;
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 116:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("prilalix.AwarePage"));
                userType.Activator = Activate_116_LoginPage;
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 117:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.Activator = Activate_117_SearchResultTipConverter;
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 118:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.Activator = Activate_118_ListFooterHeaderTempConverter;
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 119:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.UserControl"));
                userType.Activator = Activate_119_PublicAccountAuthIcon;
                userType.AddMemberName("AuthValue");
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 120:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.TextBox"));
                userType.Activator = Activate_120_CustomTextBox;
                userType.AddMemberName("LengthIndicatorVisible");
                xamlType = userType;
                break;
            case 121:
                xamlType = new XamlSystemBaseType(typeName, type);
                break;
            case 122:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.ListView"));
                userType.Activator = Activate_122_RefreshableListView;
                userType.AddMemberName("ActualPullDistance");
                xamlType = userType;
                break;
            case 123:
                xamlType = new XamlSystemBaseType(typeName, type);
                break;
            case 124:
                xamlType = new XamlSystemBaseType(typeName, type);
                break;
            case 125:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("prilalix.AwarePage"));
                userType.Activator = Activate_125_LookForPublicAccounts;
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 126:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("prilalix.Data.BaseViewModel"));
                userType.Activator = Activate_126_VoipExtraInformationVM;
                userType.AddMemberName("VoipExtraInformation");
                userType.AddMemberName("InitialIndex");
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 127:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.CollectionAdd = VectorAdd_127_List;
                userType.SetIsReturnTypeStub();
                xamlType = userType;
                break;
            case 128:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.Activator = Activate_128_VoipExtraItem;
                userType.AddMemberName("Header");
                userType.AddMemberName("DetailView");
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 129:
                xamlType = new XamlSystemBaseType(typeName, type);
                break;
            case 130:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("prilalix.AwarePage"));
                userType.Activator = Activate_130_VoipExtraInformation;
                userType.AddMemberName("WebViewComponent");
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 131:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.UserControl"));
                userType.Activator = Activate_131_WebViewComponent;
                userType.AddMemberName("PageTitleVisibility");
                userType.AddMemberName("Source");
                userType.AddMemberName("PageIsLoading");
                userType.AddMemberName("ShowProgressIndicator");
                userType.AddMemberName("WebViewObject");
                userType.AddMemberName("CurrentUri");
                userType.AddMemberName("PreProcessNavigationStartingEvent");
                xamlType = userType;
                break;
            case 132:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("prilalix.AwarePage"));
                userType.Activator = Activate_132_BeginnersGuide;
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 133:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("prilalix.Data.BaseViewModel"));
                userType.Activator = Activate_133_PurchaseRecordsVM;
                userType.AddMemberName("PuchasedChartletList");
                userType.AddMemberName("ListItemClickCommand");
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 134:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("System.Collections.ObjectModel.Collection`1<prilalix.ViewModel.RecordInfo>"));
                userType.CollectionAdd = VectorAdd_134_ObservableCollection;
                userType.SetIsReturnTypeStub();
                xamlType = userType;
                break;
            case 135:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.Activator = Activate_135_Collection;
                userType.CollectionAdd = VectorAdd_135_Collection;
                xamlType = userType;
                break;
            case 136:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("prilalix.Common.NotificationObject"));
                userType.Activator = Activate_136_RecordInfo;
                userType.AddMemberName("StickerData");
                userType.AddMemberName("IsLocal");
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 137:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.SetIsReturnTypeStub();
                xamlType = userType;
                break;
            case 138:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("prilalix.Common.DelegateCommandBase"));
                userType.SetIsReturnTypeStub();
                xamlType = userType;
                break;
            case 139:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                xamlType = userType;
                break;
            case 140:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.Activator = Activate_140_StickerAnimationFlagConverter;
                xamlType = userType;
                break;
            case 141:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.AddMemberName("ItemClickCommand");
                userType.AddMemberName("ContainerContentChangingCommand");
                xamlType = userType;
                break;
            case 142:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("prilalix.AwarePage"));
                userType.Activator = Activate_142_PurchaseRecords;
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 143:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("prilalix.Data.BaseViewModel"));
                userType.Activator = Activate_143_StickerManagePageVM;
                userType.AddMemberName("StickerDatas");
                userType.AddMemberName("DeleteCommand");
                userType.AddMemberName("ListItemClickCommand");
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 144:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("System.Collections.ObjectModel.ObservableCollection`1<prilalix.Data.StickerLogoData>"));
                userType.CollectionAdd = VectorAdd_144_StickerLogoCollection;
                userType.SetIsReturnTypeStub();
                xamlType = userType;
                break;
            case 145:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("System.Collections.ObjectModel.Collection`1<prilalix.Data.StickerLogoData>"));
                userType.Activator = Activate_145_ObservableCollection;
                userType.CollectionAdd = VectorAdd_145_ObservableCollection;
                xamlType = userType;
                break;
            case 146:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.Activator = Activate_146_Collection;
                userType.CollectionAdd = VectorAdd_146_Collection;
                xamlType = userType;
                break;
            case 147:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.Activator = Activate_147_StickerLogoData;
                userType.AddMemberName("StickerName");
                userType.AddMemberName("PressedLogoFile");
                userType.AddMemberName("NormalLogoFile");
                userType.AddMemberName("EmojiPageCount");
                userType.AddMemberName("EmojiPageIndex");
                userType.AddMemberName("Type");
                userType.AddMemberName("Stickers");
                xamlType = userType;
                break;
            case 148:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("System.Enum"));
                userType.AddEnumValue("Emoji", (prilalix.Data.StickerDataType)0);
                userType.AddEnumValue("Sticker", (prilalix.Data.StickerDataType)1);
                userType.AddEnumValue("Backspace", (prilalix.Data.StickerDataType)2);
                xamlType = userType;
                break;
            case 149:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("System.Collections.ObjectModel.ObservableCollection`1<prilalix.Data.StickerData>"));
                userType.CollectionAdd = VectorAdd_149_StickerCollection;
                userType.SetIsReturnTypeStub();
                xamlType = userType;
                break;
            case 150:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("System.Collections.ObjectModel.Collection`1<prilalix.Data.StickerData>"));
                userType.Activator = Activate_150_ObservableCollection;
                userType.CollectionAdd = VectorAdd_150_ObservableCollection;
                xamlType = userType;
                break;
            case 151:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.Activator = Activate_151_Collection;
                userType.CollectionAdd = VectorAdd_151_Collection;
                xamlType = userType;
                break;
            case 152:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.Activator = Activate_152_StickerData;
                userType.AddMemberName("StickerFullName");
                userType.AddMemberName("InputFilePath");
                userType.AddMemberName("SourceFilePath");
                userType.AddMemberName("Desc");
                userType.AddMemberName("Type");
                userType.AddMemberName("ShowDesc");
                userType.AddMemberName("HasSound");
                userType.AddMemberName("SoundType");
                userType.AddMemberName("SoundFilePath");
                xamlType = userType;
                break;
            case 153:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("System.Enum"));
                userType.AddEnumValue("aac", (prilalix.Data.StickerSoundType)0);
                userType.AddEnumValue("unkown", (prilalix.Data.StickerSoundType)1);
                xamlType = userType;
                break;
            case 154:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("prilalix.Common.DelegateCommandBase"));
                userType.SetIsReturnTypeStub();
                xamlType = userType;
                break;
            case 155:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.AddMemberName("MenuFlyout");
                xamlType = userType;
                break;
            case 156:
                xamlType = new XamlSystemBaseType(typeName, type);
                break;
            case 157:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("prilalix.AwarePage"));
                userType.Activator = Activate_157_StickerManagePage;
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 158:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.Activator = Activate_158_StickerStatusConverter;
                xamlType = userType;
                break;
            case 159:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.Activator = Activate_159_StickerNameConverter;
                xamlType = userType;
                break;
            case 160:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.ContentControl"));
                userType.Activator = Activate_160_StickerPreviewControl;
                userType.AddMemberName("DataSet");
                userType.AddMemberName("StickerUrl");
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 161:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.ContentControl"));
                userType.AddMemberName("DataSet");
                userType.AddMemberName("StickerHoldingCommand");
                userType.AddMemberName("StickerPointerCaptureLostCommand");
                userType.AddMemberName("BuyChartletAction");
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 162:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("System.MulticastDelegate"));
                userType.SetIsReturnTypeStub();
                xamlType = userType;
                break;
            case 163:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("System.Delegate"));
                xamlType = userType;
                break;
            case 164:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                xamlType = userType;
                break;
            case 165:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.Control"));
                userType.Activator = Activate_165_AnimatedImage;
                userType.AddMemberName("Stretch");
                userType.AddMemberName("Source");
                userType.AddMemberName("NineGrid");
                xamlType = userType;
                break;
            case 166:
                xamlType = new XamlSystemBaseType(typeName, type);
                break;
            case 167:
                xamlType = new XamlSystemBaseType(typeName, type);
                break;
            case 168:
                xamlType = new XamlSystemBaseType(typeName, type);
                break;
            case 169:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Media.Imaging.BitmapSource"));
                userType.Activator = Activate_169_AnimatedSource;
                userType.AddMemberName("DefaultUri");
                userType.AddMemberName("Uri");
                userType.AddMemberName("IsAutoAnimated");
                userType.AddMemberName("IsAnimated");
                xamlType = userType;
                break;
            case 170:
                xamlType = new XamlSystemBaseType(typeName, type);
                break;
            case 171:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("prilalix.Data.BaseViewModel"));
                userType.Activator = Activate_171_StickerShopVM;
                userType.AddMemberName("StickerDataSet");
                userType.AddMemberName("CommandStickerTapCommand");
                userType.AddMemberName("ListItemClickCommand");
                userType.AddMemberName("AppBarMyStickerCommand");
                userType.AddMemberName("DisplayIndex");
                userType.AddMemberName("FreeBtnCommand");
                userType.AddMemberName("DownloadBtnCommand");
                userType.AddMemberName("ProgressTapCommand");
                userType.AddMemberName("ContinueBtnCommand");
                userType.AddMemberName("SendBtnCommand");
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 172:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("prilalix.Common.DelegateCommandBase"));
                userType.SetIsReturnTypeStub();
                xamlType = userType;
                break;
            case 173:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("prilalix.Common.DelegateCommandBase"));
                userType.SetIsReturnTypeStub();
                xamlType = userType;
                break;
            case 174:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("prilalix.Common.DelegateCommandBase"));
                userType.SetIsReturnTypeStub();
                xamlType = userType;
                break;
            case 175:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("prilalix.Common.DelegateCommandBase"));
                userType.SetIsReturnTypeStub();
                xamlType = userType;
                break;
            case 176:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("prilalix.AwarePage"));
                userType.Activator = Activate_176_StickerShop;
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 177:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("prilalix.Data.BaseViewModel"));
                userType.Activator = Activate_177_CandidateVM;
                userType.AddMemberName("CandidateDataSet");
                userType.AddMemberName("UserCardCommand");
                userType.AddMemberName("CandidateCommand");
                userType.AddMemberName("DeleteCandidateCommand");
                userType.AddMemberName("RemoveAllCommand");
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 178:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("prilalix.AwarePage"));
                userType.Activator = Activate_178_Candidate;
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 179:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("prilalix.Data.BaseViewModel"));
                userType.Activator = Activate_179_FriendAddVM;
                userType.AddMemberName("IsSearching");
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 180:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("prilalix.AwarePage"));
                userType.Activator = Activate_180_FriendAdd;
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 181:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("prilalix.Common.NotificationObject"));
                userType.Activator = Activate_181_FriendAddFromPhoneVM;
                userType.AddMemberName("Strangers");
                userType.AddMemberName("SearchResult");
                userType.AddMemberName("Filter");
                userType.AddMemberName("AddFreindCommand");
                userType.AddMemberName("InviteFriendCommand");
                userType.AddMemberName("StrangerCommand");
                userType.AddMemberName("StrangerTappedCommand");
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 182:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.CollectionAdd = VectorAdd_182_List;
                userType.SetIsReturnTypeStub();
                xamlType = userType;
                break;
            case 183:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("System.Collections.Generic.List`1<prilalix.Data.Stranger>"));
                userType.CollectionAdd = VectorAdd_183_AlphaKeyGroup;
                userType.AddMemberName("Key");
                xamlType = userType;
                break;
            case 184:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.Control"));
                userType.Activator = Activate_184_CustomSemanticZoom;
                userType.SetContentPropertyName("prilalix.Common.Controls.CustomSemanticZoom.ZoomedInView");
                userType.AddMemberName("ZoomedInView");
                userType.AddMemberName("ZoomedOutView");
                userType.AddMemberName("CanChangeViews");
                userType.AddMemberName("IsZoomedInViewActive");
                userType.AddMemberName("IsZoomOutButtonEnabled");
                xamlType = userType;
                break;
            case 185:
                xamlType = new XamlSystemBaseType(typeName, type);
                break;
            case 186:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("prilalix.AwarePage"));
                userType.Activator = Activate_186_FriendAddFromPhone;
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 187:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.Activator = Activate_187_OkFormatter;
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 188:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("prilalix.Common.NotificationObject"));
                userType.Activator = Activate_188_FriendInviteVM;
                userType.AddMemberName("Filter");
                userType.AddMemberName("TopLimit");
                userType.AddMemberName("Strangers");
                userType.AddMemberName("SelectedStrangers");
                userType.AddMemberName("SearchResult");
                userType.AddMemberName("TapCommand");
                userType.AddMemberName("StartInviteCommand");
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 189:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.CollectionAdd = VectorAdd_189_List;
                userType.SetIsReturnTypeStub();
                xamlType = userType;
                break;
            case 190:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("System.Collections.Generic.List`1<prilalix.ViewModel.StrangerSelect>"));
                userType.CollectionAdd = VectorAdd_190_AlphaKeyGroup;
                userType.AddMemberName("Key");
                xamlType = userType;
                break;
            case 191:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.Activator = Activate_191_List;
                userType.CollectionAdd = VectorAdd_191_List;
                userType.AddMemberName("Capacity");
                userType.AddMemberName("Count");
                xamlType = userType;
                break;
            case 192:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("prilalix.Common.NotificationObject"));
                userType.Activator = Activate_192_StrangerSelect;
                userType.AddMemberName("IsSelected");
                userType.AddMemberName("Stranger");
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 193:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("System.Collections.ObjectModel.Collection`1<prilalix.ViewModel.StrangerSelect>"));
                userType.CollectionAdd = VectorAdd_193_ObservableCollection;
                userType.SetIsReturnTypeStub();
                xamlType = userType;
                break;
            case 194:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.Activator = Activate_194_Collection;
                userType.CollectionAdd = VectorAdd_194_Collection;
                xamlType = userType;
                break;
            case 195:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("prilalix.AwarePage"));
                userType.Activator = Activate_195_FriendInvite;
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 196:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("prilalix.Common.NotificationObject"));
                userType.Activator = Activate_196_SessionListVM;
                userType.AddMemberName("SessionDataSet");
                userType.AddMemberName("PASessionItemTappedCommand");
                userType.AddMemberName("DeleteSessionCommand");
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 197:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.Activator = Activate_197_SessionSendStateConverter;
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 198:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.Activator = Activate_198_SendStateStringConverter;
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 199:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("prilalix.AwarePage"));
                userType.Activator = Activate_199_PublicAccountSessionList;
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 200:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("prilalix.Common.CustomDataTemplateSelector"));
                userType.Activator = Activate_200_BooleanDataTemplateSelector;
                userType.SetContentPropertyName("prilalix.Common.CustomDataTemplateSelector.Resources");
                xamlType = userType;
                break;
            case 201:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.DataTemplateSelector"));
                userType.Activator = Activate_201_CustomDataTemplateSelector;
                userType.SetContentPropertyName("prilalix.Common.CustomDataTemplateSelector.Resources");
                userType.AddMemberName("Resources");
                userType.AddMemberName("Default");
                xamlType = userType;
                break;
            case 202:
                xamlType = new XamlSystemBaseType(typeName, type);
                break;
            case 203:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.Activator = Activate_203_PivotBehavior;
                userType.AddMemberName("SlideInAnimationGroup");
                xamlType = userType;
                break;
            case 204:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("prilalix.Common.Behavior`1<Windows.UI.Xaml.FrameworkElement>"));
                userType.Activator = Activate_204_VisualStateBehavior;
                userType.AddMemberName("StateName");
                xamlType = userType;
                break;
            case 205:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("prilalix.Common.Behavior"));
                xamlType = userType;
                break;
            case 206:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.ContentControl"));
                userType.Activator = Activate_206_CustomTipsControl;
                userType.AddMemberName("IsAutoToggled");
                userType.AddMemberName("StateName");
                userType.AddMemberName("Header");
                userType.AddMemberName("HeaderTemplate");
                xamlType = userType;
                break;
            case 207:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.UserControl"));
                userType.Activator = Activate_207_Voip;
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 208:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("prilalix.Data.BaseViewModel"));
                userType.Activator = Activate_208_VerifyingDeviceVM;
                userType.AddMemberName("Mobile");
                userType.AddMemberName("Password");
                userType.AddMemberName("VerifyCode");
                userType.AddMemberName("RefetchButtonEnabled");
                userType.AddMemberName("RefetchButtonContent");
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 209:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("prilalix.AwarePage"));
                userType.Activator = Activate_209_CheckVerificationCode;
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 210:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.UserControl"));
                userType.Activator = Activate_210_AddressList;
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 211:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("System.Collections.Generic.Dictionary`2<Object, Object>"));
                userType.Activator = Activate_211_ParameterDictionary;
                userType.DictionaryAdd = MapAdd_211_ParameterDictionary;
                xamlType = userType;
                break;
            case 212:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.Activator = Activate_212_Dictionary;
                userType.DictionaryAdd = MapAdd_212_Dictionary;
                userType.AddMemberName("Comparer");
                userType.AddMemberName("Count");
                userType.AddMemberName("Keys");
                userType.AddMemberName("Values");
                xamlType = userType;
                break;
            case 213:
                userType = new XamlUserType(this, typeName, type, null);
                userType.SetIsReturnTypeStub();
                xamlType = userType;
                break;
            case 214:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.CollectionAdd = VectorAdd_214_Dictionary;
                userType.SetIsReturnTypeStub();
                xamlType = userType;
                break;
            case 215:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.CollectionAdd = VectorAdd_215_Dictionary;
                userType.SetIsReturnTypeStub();
                xamlType = userType;
                break;
            case 216:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.UserControl"));
                userType.Activator = Activate_216_LookFor;
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 217:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.UserControl"));
                userType.Activator = Activate_217_RatingControl;
                userType.AddMemberName("Rating");
                userType.AddMemberName("RatingIcon");
                userType.AddMemberName("RatingImages");
                xamlType = userType;
                break;
            case 218:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("System.Collections.ObjectModel.Collection`1<String>"));
                userType.CollectionAdd = VectorAdd_218_ObservableCollection;
                userType.SetIsReturnTypeStub();
                xamlType = userType;
                break;
            case 219:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.Activator = Activate_219_Collection;
                userType.CollectionAdd = VectorAdd_219_Collection;
                xamlType = userType;
                break;
            case 220:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.UserControl"));
                userType.Activator = Activate_220_Mine;
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 221:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.Activator = Activate_221_SessionListSelectionEnabledConverter;
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 222:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.DependencyObject"));
                userType.Activator = Activate_222_PlacedOnTopBackgroundConverter;
                userType.AddMemberName("PlacedOnTopBackground");
                userType.AddMemberName("Default");
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 223:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.Activator = Activate_223_BarHeightConverter;
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 224:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.Activator = Activate_224_MusicPlayerBarHeightConverter;
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 225:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.Control"));
                userType.Activator = Activate_225_AudioPlayerControl;
                userType.AddMemberName("AutoMonitor");
                userType.AddMemberName("ContentInfo");
                userType.AddMemberName("ContentInfoTemplate");
                userType.AddMemberName("AudioTag");
                userType.AddMemberName("AudioUri");
                userType.AddMemberName("Album");
                userType.AddMemberName("AlbumArt");
                userType.AddMemberName("Artist");
                userType.AddMemberName("Title");
                userType.AddMemberName("MusicFilter");
                userType.AddMemberName("CurrentState");
                xamlType = userType;
                break;
            case 226:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("System.Enum"));
                userType.AddEnumValue("PlayNone", (prilalix.Common.Controls.PlayState)0);
                userType.AddEnumValue("PlayStart", (prilalix.Common.Controls.PlayState)1);
                userType.AddEnumValue("PlayPause", (prilalix.Common.Controls.PlayState)2);
                userType.AddEnumValue("PlayStop", (prilalix.Common.Controls.PlayState)3);
                xamlType = userType;
                break;
            case 227:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("prilalix.Common.CustomDataTemplateSelector"));
                userType.Activator = Activate_227_SessionDataTemplateSelector;
                userType.SetContentPropertyName("prilalix.Common.CustomDataTemplateSelector.Resources");
                xamlType = userType;
                break;
            case 228:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("prilalix.Common.Behavior`1<Windows.UI.Xaml.Controls.ListViewBase>"));
                userType.Activator = Activate_228_ListViewBaseBehavior;
                userType.AddMemberName("IsAllSelected");
                userType.AddMemberName("SelectedItems");
                userType.AddMemberName("SelectAll");
                xamlType = userType;
                break;
            case 229:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("prilalix.Common.Behavior"));
                xamlType = userType;
                break;
            case 230:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.UserControl"));
                userType.Activator = Activate_230_SessionList;
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 231:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("prilalix.Data.BaseViewModel"));
                userType.Activator = Activate_231_LoginedClientVM;
                userType.AddMemberName("MultiLoginState");
                userType.AddMemberName("LoginOtherClient");
                userType.AddMemberName("IsLogining");
                userType.AddMemberName("AuthDataSet");
                userType.AddMemberName("StartLoginCommand");
                userType.AddMemberName("CancelCommand");
                userType.AddMemberName("KickoutCommand");
                userType.AddMemberName("SwitchClientNotifyCommand");
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 232:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("System.Enum"));
                userType.AddEnumValue("kLoginConfirm", prilalix.ViewModel.MultiLoginState.kLoginConfirm);
                userType.AddEnumValue("kLogined", prilalix.ViewModel.MultiLoginState.kLogined);
                userType.AddEnumValue("kLoginFailed", prilalix.ViewModel.MultiLoginState.kLoginFailed);
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 233:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.SetIsReturnTypeStub();
                xamlType = userType;
                break;
            case 234:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("prilalix.AwarePage"));
                userType.Activator = Activate_234_LoginedClient;
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 235:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("prilalix.AwarePage"));
                userType.Activator = Activate_235_NewDeviceVerification;
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 236:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.Activator = Activate_236_LoginTypeTipConverter;
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 237:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.Activator = Activate_237_RegisterItemVisibilityConverter;
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 238:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.Activator = Activate_238_Inverter;
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 239:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.Activator = Activate_239_CountDownTimeConverter;
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 240:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.Button"));
                userType.Activator = Activate_240_CountrySelectButton;
                userType.AddMemberName("AreaCode");
                userType.AddMemberName("CountryName");
                userType.AddMemberName("AreaCodeSpace");
                xamlType = userType;
                break;
            case 241:
                xamlType = new XamlSystemBaseType(typeName, type);
                break;
            case 242:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("prilalix.Data.BaseViewModel"));
                userType.Activator = Activate_242_CloudMusicVM;
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 243:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("prilalix.AwarePage"));
                userType.Activator = Activate_243_CloudMusicViewer;
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 244:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.Activator = Activate_244_LoadingAnimationCenterYConverter;
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 245:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.Activator = Activate_245_DistanceToAngleConverter;
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 246:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.Activator = Activate_246_FeedCommentLimitConverter;
                xamlType = userType;
                break;
            case 247:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("prilalix.Common.Behavior`1<Windows.UI.Xaml.Controls.RichTextBlock>"));
                userType.Activator = Activate_247_RichTextBlockBehavior;
                userType.AddMemberName("Paragraphs");
                xamlType = userType;
                break;
            case 248:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("prilalix.Common.Behavior"));
                xamlType = userType;
                break;
            case 249:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.CollectionAdd = VectorAdd_249_List;
                userType.SetIsReturnTypeStub();
                xamlType = userType;
                break;
            case 250:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.Activator = Activate_250_List;
                userType.CollectionAdd = VectorAdd_250_List;
                userType.AddMemberName("Capacity");
                userType.AddMemberName("Count");
                xamlType = userType;
                break;
            case 251:
                xamlType = new XamlSystemBaseType(typeName, type);
                break;
            case 252:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("prilalix.Data.BaseViewModel"));
                userType.Activator = Activate_252_MomentVM;
                userType.AddMemberName("Snser");
                userType.AddMemberName("SnserOriginal");
                userType.AddMemberName("FeedCollection");
                userType.AddMemberName("AppBarStates");
                userType.AddMemberName("SnsDataSet");
                userType.AddMemberName("IsFreshing");
                userType.AddMemberName("IsLoading");
                userType.AddMemberName("HaveMore");
                userType.AddMemberName("FooterTemplate");
                userType.AddMemberName("ActualPullDistance");
                userType.AddMemberName("PullDownDistance");
                userType.AddMemberName("LoadingState");
                userType.AddMemberName("EmoticonKBType");
                userType.AddMemberName("ScanFromLibraryCommand");
                userType.AddMemberName("SnsImageTapCommand");
                userType.AddMemberName("LikeCommand");
                userType.AddMemberName("CommentCommand");
                userType.AddMemberName("NewMsgTapCommand");
                userType.AddMemberName("SelectSnsBkImageCommand");
                userType.AddMemberName("DeleteFeedCommentCommand");
                userType.AddMemberName("DeleteFeedCommand");
                userType.AddMemberName("RetryCommand");
                userType.AddMemberName("SnsFeed");
                userType.AddMemberName("SnsFeedComment");
                userType.AddMemberName("IsCommentting");
                userType.AddMemberName("IsFocused");
                userType.AddMemberName("IsFocusedSns");
                userType.AddMemberName("CommentText");
                userType.AddMemberName("IsAudioSwitch");
                userType.AddMemberName("IsEmotSwitch");
                userType.AddMemberName("TextBox");
                userType.AddMemberName("AudioRecordCompleted");
                userType.AddMemberName("CommentTap");
                userType.AddMemberName("AudioSwitchCommand");
                userType.AddMemberName("EmoticSwitchCommand");
                userType.AddMemberName("CoverTapCommand");
                userType.AddMemberName("ScrollToTopCommand");
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 253:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("prilalix.Common.NotificationObject"));
                userType.SetIsReturnTypeStub();
                xamlType = userType;
                break;
            case 254:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("System.Collections.ObjectModel.ObservableCollection`1<prilalix.Data.SnsFeed>"));
                userType.CollectionAdd = VectorAdd_254_FeedCollection;
                userType.SetIsReturnTypeStub();
                xamlType = userType;
                break;
            case 255:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("System.Collections.ObjectModel.Collection`1<prilalix.Data.SnsFeed>"));
                userType.Activator = Activate_255_ObservableCollection;
                userType.CollectionAdd = VectorAdd_255_ObservableCollection;
                xamlType = userType;
                break;
            case 256:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.Activator = Activate_256_Collection;
                userType.CollectionAdd = VectorAdd_256_Collection;
                xamlType = userType;
                break;
            case 257:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("prilalix.Common.NotificationObject"));
                userType.Activator = Activate_257_SnsFeed;
                userType.AddMemberName("Fid");
                userType.AddMemberName("Snser");
                userType.AddMemberName("Timetag");
                userType.AddMemberName("FeedContent");
                userType.AddMemberName("Shares");
                userType.AddMemberName("Reads");
                userType.AddMemberName("IsSelf");
                userType.AddMemberName("IsShowTimeOrLocation");
                userType.AddMemberName("SourceName");
                userType.AddMemberName("IsMyLike");
                userType.AddMemberName("CanLikeOrComment");
                userType.AddMemberName("Comments");
                userType.AddMemberName("Likes");
                xamlType = userType;
                break;
            case 258:
                xamlType = new XamlSystemBaseType(typeName, type);
                break;
            case 259:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("System.ValueType"));
                userType.SetIsReturnTypeStub();
                xamlType = userType;
                break;
            case 260:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("prilalix.Common.NotificationObject"));
                userType.SetIsReturnTypeStub();
                xamlType = userType;
                break;
            case 261:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("prilalix.Common.NotificationObject"));
                userType.SetIsReturnTypeStub();
                xamlType = userType;
                break;
            case 262:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("System.Enum"));
                userType.AddEnumValue("kMomentNone", prilalix.ViewModel.MomentAppBarState.kMomentNone);
                userType.AddEnumValue("kMomentSelf", prilalix.ViewModel.MomentAppBarState.kMomentSelf);
                userType.AddEnumValue("kMomentUser", prilalix.ViewModel.MomentAppBarState.kMomentUser);
                userType.AddEnumValue("kMomentPa", prilalix.ViewModel.MomentAppBarState.kMomentPa);
                userType.AddEnumValue("kMomentZero", prilalix.ViewModel.MomentAppBarState.kMomentZero);
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 263:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("System.Enum"));
                userType.AddEnumValue("kLoading", prilalix.ViewModel.LoadState.kLoading);
                userType.AddEnumValue("kCompleted", prilalix.ViewModel.LoadState.kCompleted);
                userType.AddEnumValue("kNone", prilalix.ViewModel.LoadState.kNone);
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 264:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("System.Enum"));
                userType.AddEnumValue("None", (prilalix.Data.EmojiKBType)0);
                userType.AddEnumValue("EmojiSticker", (prilalix.Data.EmojiKBType)1);
                userType.AddEnumValue("EmojiOnly", (prilalix.Data.EmojiKBType)2);
                userType.AddEnumValue("StickerOnly", (prilalix.Data.EmojiKBType)3);
                xamlType = userType;
                break;
            case 265:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.Activator = Activate_265_SnsFeedComment;
                userType.AddMemberName("Cid");
                userType.AddMemberName("Fid");
                userType.AddMemberName("Timetag");
                userType.AddMemberName("Text");
                userType.AddMemberName("Snser");
                userType.AddMemberName("SnserReplyTo");
                userType.AddMemberName("FeedCommentType");
                userType.AddMemberName("Audio");
                userType.AddMemberName("Invalid");
                xamlType = userType;
                break;
            case 266:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("prilalix.Common.Behavior`1<Windows.UI.Xaml.Controls.Control>"));
                userType.Activator = Activate_266_ControlFocusBehavior;
                userType.AddMemberName("IsFocused");
                xamlType = userType;
                break;
            case 267:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("prilalix.Common.Behavior"));
                xamlType = userType;
                break;
            case 268:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.UserControl"));
                userType.Activator = Activate_268_EmojiKeyboard;
                userType.AddMemberName("EmojiKBType");
                xamlType = userType;
                break;
            case 269:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.UserControl"));
                userType.Activator = Activate_269_AudioRecordPanel;
                userType.AddMemberName("AudioRecordFormat");
                userType.AddMemberName("MaxAudioDurationMS");
                userType.AddMemberName("RecordVolume");
                userType.AddMemberName("RecordStatus");
                userType.AddMemberName("RecordFormUI");
                xamlType = userType;
                break;
            case 270:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("System.Enum"));
                userType.AddEnumValue("None", (prilalix.Common.Controls.AudioRecordFormat)0);
                userType.AddEnumValue("Aac", (prilalix.Common.Controls.AudioRecordFormat)1);
                userType.AddEnumValue("Amr", (prilalix.Common.Controls.AudioRecordFormat)2);
                xamlType = userType;
                break;
            case 271:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("System.Enum"));
                userType.AddEnumValue("Default", (prilalix.Common.Controls.AudioRecordStatus)0);
                userType.AddEnumValue("Started", (prilalix.Common.Controls.AudioRecordStatus)1);
                userType.AddEnumValue("Recording", (prilalix.Common.Controls.AudioRecordStatus)2);
                userType.AddEnumValue("Canceling", (prilalix.Common.Controls.AudioRecordStatus)3);
                userType.AddEnumValue("Stopped", (prilalix.Common.Controls.AudioRecordStatus)4);
                xamlType = userType;
                break;
            case 272:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("System.Enum"));
                userType.AddEnumValue("Manul", (prilalix.Common.Controls.AudioRecordFormUI)0);
                userType.AddEnumValue("Auto", (prilalix.Common.Controls.AudioRecordFormUI)1);
                xamlType = userType;
                break;
            case 273:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.AddMemberName("AudioRecordCompletedCommand");
                userType.AddMemberName("AudioRecordStatusChangedCommand");
                userType.AddMemberName("AudioRecordVolumeChangedCommand");
                xamlType = userType;
                break;
            case 274:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.ContentControl"));
                userType.Activator = Activate_274_AudioRecordTimer;
                userType.AddMemberName("TextForeground");
                userType.AddMemberName("TextSize");
                userType.AddMemberName("MaxTimerDurationMS");
                userType.AddMemberName("TimerStatus");
                xamlType = userType;
                break;
            case 275:
                xamlType = new XamlSystemBaseType(typeName, type);
                break;
            case 276:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("System.Enum"));
                userType.AddEnumValue("Default", (prilalix.Common.Controls.TimerStatus)0);
                userType.AddEnumValue("Start", (prilalix.Common.Controls.TimerStatus)1);
                userType.AddEnumValue("Stop", (prilalix.Common.Controls.TimerStatus)2);
                xamlType = userType;
                break;
            case 277:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.UserControl"));
                userType.Activator = Activate_277_AudioRecordVolumeFigure;
                userType.AddMemberName("RecordVolume");
                userType.AddMemberName("RecordStatus");
                userType.AddMemberName("FigureForeground");
                xamlType = userType;
                break;
            case 278:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.DependencyObject"));
                userType.Activator = Activate_278_InvokeCommandActionEx;
                userType.AddMemberName("Command");
                userType.AddMemberName("CommandParameter");
                userType.AddMemberName("InputConverter");
                userType.AddMemberName("InputConverterParameter");
                userType.AddMemberName("InputConverterLanguage");
                xamlType = userType;
                break;
            case 279:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("prilalix.AwarePage"));
                userType.Activator = Activate_279_Moment;
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 280:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.Activator = Activate_280_ShareFeedVisibilityConverter;
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 281:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.Activator = Activate_281_FeedDisplayTextVisibilityConverter;
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 282:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("prilalix.Data.BaseViewModel"));
                userType.Activator = Activate_282_MomentCommentsVM;
                userType.AddMemberName("IsFetching");
                userType.AddMemberName("SnsDataSet");
                userType.AddMemberName("SnsComments");
                userType.AddMemberName("IsHaveMore");
                userType.AddMemberName("IsHaveComments");
                userType.AddMemberName("FooterTemplate");
                userType.AddMemberName("LoadMoreTip");
                userType.AddMemberName("LoadMoreCommand");
                userType.AddMemberName("RemoveAllCommand");
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 283:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("System.Collections.ObjectModel.Collection`1<prilalix.Data.SnsComment>"));
                userType.CollectionAdd = VectorAdd_283_ObservableCollection;
                userType.SetIsReturnTypeStub();
                xamlType = userType;
                break;
            case 284:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.Activator = Activate_284_Collection;
                userType.CollectionAdd = VectorAdd_284_Collection;
                xamlType = userType;
                break;
            case 285:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.Activator = Activate_285_SnsComment;
                userType.AddMemberName("SnsFeed");
                userType.AddMemberName("SnsFeedComment");
                xamlType = userType;
                break;
            case 286:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("prilalix.AwarePage"));
                userType.Activator = Activate_286_MomentComents;
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 287:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("prilalix.Data.BaseViewModel"));
                userType.Activator = Activate_287_MomentDetailVM;
                userType.AddMemberName("SnsDataSet");
                userType.AddMemberName("SnsFeed");
                userType.AddMemberName("SnsFeedComment");
                userType.AddMemberName("IsCommentting");
                userType.AddMemberName("IsFocused");
                userType.AddMemberName("IsFocusedSns");
                userType.AddMemberName("CommentText");
                userType.AddMemberName("IsAudioSwitch");
                userType.AddMemberName("IsEmotSwitch");
                userType.AddMemberName("TextBox");
                userType.AddMemberName("IsFreshing");
                userType.AddMemberName("EmoticonKBType");
                userType.AddMemberName("AudioRecordCompleted");
                userType.AddMemberName("CommentTap");
                userType.AddMemberName("LikeCommand");
                userType.AddMemberName("CommentCommand");
                userType.AddMemberName("SnsImageTapCommand");
                userType.AddMemberName("DeleteFeedCommand");
                userType.AddMemberName("SDKShareTapCommand");
                userType.AddMemberName("AudioSwitchCommand");
                userType.AddMemberName("EmoticSwitchCommand");
                userType.AddMemberName("CoverTapCommand");
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 288:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("prilalix.Common.Behavior`1<Windows.UI.Xaml.Controls.ScrollViewer>"));
                userType.Activator = Activate_288_ScrollViewerBehavior;
                userType.AddMemberName("ActualPullDistance");
                xamlType = userType;
                break;
            case 289:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("prilalix.Common.Behavior"));
                xamlType = userType;
                break;
            case 290:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("prilalix.AwarePage"));
                userType.Activator = Activate_290_MomentDetail;
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 291:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("prilalix.Data.BaseViewModel"));
                userType.Activator = Activate_291_MomentLikeDetailVM;
                userType.AddMemberName("Likes");
                userType.AddMemberName("IsFreshing");
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 292:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("System.Collections.ObjectModel.Collection`1<prilalix.Data.SnsFeedComment>"));
                userType.CollectionAdd = VectorAdd_292_ObservableCollection;
                userType.SetIsReturnTypeStub();
                xamlType = userType;
                break;
            case 293:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.Activator = Activate_293_Collection;
                userType.CollectionAdd = VectorAdd_293_Collection;
                xamlType = userType;
                break;
            case 294:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("System.Enum"));
                userType.AddEnumValue("kCommentTypeNormal", (prilalix.Data.FeedCommentType)0);
                userType.AddEnumValue("kCommentTypeLike", (prilalix.Data.FeedCommentType)1);
                userType.AddEnumValue("kCommentTypeAudio", (prilalix.Data.FeedCommentType)2);
                xamlType = userType;
                break;
            case 295:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("prilalix.Data.SnsFeedMedia"));
                userType.SetIsReturnTypeStub();
                xamlType = userType;
                break;
            case 296:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("prilalix.Common.NotificationObject"));
                userType.Activator = Activate_296_SnsFeedMedia;
                userType.AddMemberName("Url");
                userType.AddMemberName("LocalUploadFilePath");
                userType.AddMemberName("Md5");
                userType.AddMemberName("FileName");
                userType.AddMemberName("FileSize");
                xamlType = userType;
                break;
            case 297:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("prilalix.AwarePage"));
                userType.Activator = Activate_297_MomentLikeDetail;
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 298:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.Activator = Activate_298_LLSHeightConverter;
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 299:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("prilalix.Data.BaseViewModel"));
                userType.Activator = Activate_299_MomentPublishVM;
                userType.AddMemberName("IsShowLocation");
                userType.AddMemberName("IsPaste");
                userType.AddMemberName("Text");
                userType.AddMemberName("Images");
                userType.AddMemberName("Audio");
                userType.AddMemberName("Location");
                userType.AddMemberName("Emoticon");
                userType.AddMemberName("IsFocused");
                userType.AddMemberName("IsFocusedViewer");
                userType.AddMemberName("AppBarStates");
                userType.AddMemberName("EmoticonKBType");
                userType.AddMemberName("ViewImages");
                userType.AddMemberName("TextBox");
                userType.AddMemberName("HeaderVisibility");
                userType.AddMemberName("CurrentImageIndex");
                userType.AddMemberName("MediaViewerTapCommand");
                userType.AddMemberName("MediaViewerDoubleTapCommand");
                userType.AddMemberName("MediaViewerRemoveCommand");
                userType.AddMemberName("ImageTapCommand");
                userType.AddMemberName("SnsImageTapCommand");
                userType.AddMemberName("CoverTapCommand");
                userType.AddMemberName("LocationSwitchCommand");
                userType.AddMemberName("AudioRecordCommand");
                userType.AddMemberName("AudioRemoveCommand");
                userType.AddMemberName("PublishCommand");
                userType.AddMemberName("EmotCommand");
                userType.AddMemberName("KeyboardCommand");
                userType.AddMemberName("EmoticonDeleteCommand");
                userType.AddMemberName("EmotSendTap");
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 300:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("System.Collections.ObjectModel.Collection`1<prilalix.Data.SnsFeedMedia>"));
                userType.CollectionAdd = VectorAdd_300_ObservableCollection;
                userType.SetIsReturnTypeStub();
                xamlType = userType;
                break;
            case 301:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.Activator = Activate_301_Collection;
                userType.CollectionAdd = VectorAdd_301_Collection;
                xamlType = userType;
                break;
            case 302:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("prilalix.Common.NotificationObject"));
                userType.SetIsReturnTypeStub();
                xamlType = userType;
                break;
            case 303:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("prilalix.Common.NotificationObject"));
                userType.SetIsReturnTypeStub();
                xamlType = userType;
                break;
            case 304:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("System.Enum"));
                userType.AddEnumValue("kPublishNone", prilalix.ViewModel.PublishAppBarState.kPublishNone);
                userType.AddEnumValue("kPublish", prilalix.ViewModel.PublishAppBarState.kPublish);
                userType.AddEnumValue("kPublishEmot", prilalix.ViewModel.PublishAppBarState.kPublishEmot);
                userType.AddEnumValue("kPublishKeyBoard", prilalix.ViewModel.PublishAppBarState.kPublishKeyBoard);
                userType.AddEnumValue("kPublishViewer", prilalix.ViewModel.PublishAppBarState.kPublishViewer);
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 305:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("System.Collections.ObjectModel.Collection`1<Object>"));
                userType.CollectionAdd = VectorAdd_305_ObservableCollection;
                userType.SetIsReturnTypeStub();
                xamlType = userType;
                break;
            case 306:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.Activator = Activate_306_Collection;
                userType.CollectionAdd = VectorAdd_306_Collection;
                xamlType = userType;
                break;
            case 307:
                xamlType = new XamlSystemBaseType(typeName, type);
                break;
            case 308:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("System.MulticastDelegate"));
                userType.SetIsReturnTypeStub();
                xamlType = userType;
                break;
            case 309:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.Control"));
                userType.Activator = Activate_309_MediaViewer;
                userType.AddMemberName("Items");
                userType.AddMemberName("InitiallyDisplayedElement");
                userType.AddMemberName("DisplayedItemIndex");
                userType.AddMemberName("ItemTemplate");
                userType.AddMemberName("ItemConverter");
                userType.AddMemberName("DisplayedElement");
                userType.AddMemberName("HeaderVisibility");
                userType.AddMemberName("FooterVisibility");
                userType.AddMemberName("Header");
                userType.AddMemberName("Footer");
                userType.AddMemberName("HeaderTemplate");
                userType.AddMemberName("FooterTemplate");
                userType.AddMemberName("DragEnabled");
                userType.AddMemberName("AutoScroll");
                xamlType = userType;
                break;
            case 310:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("System.Enum"));
                userType.AddEnumValue("First", (prilalix.Common.Controls.InitiallyDisplayedElementType)0);
                userType.AddEnumValue("Last", (prilalix.Common.Controls.InitiallyDisplayedElementType)1);
                userType.AddEnumValue("Custom", (prilalix.Common.Controls.InitiallyDisplayedElementType)2);
                xamlType = userType;
                break;
            case 311:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("System.Enum"));
                userType.AddEnumValue("None", (prilalix.Common.Controls.DisplayedElementType)0);
                userType.AddEnumValue("Header", (prilalix.Common.Controls.DisplayedElementType)1);
                userType.AddEnumValue("Item", (prilalix.Common.Controls.DisplayedElementType)2);
                userType.AddEnumValue("Footer", (prilalix.Common.Controls.DisplayedElementType)3);
                xamlType = userType;
                break;
            case 312:
                xamlType = new XamlSystemBaseType(typeName, type);
                break;
            case 313:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("prilalix.AwarePage"));
                userType.Activator = Activate_313_MomentPublish;
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 314:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("prilalix.Data.BaseViewModel"));
                userType.Activator = Activate_314_MomentSetRightsVM;
                userType.AddMemberName("SnsBlack");
                userType.AddMemberName("SnsBlock");
                userType.AddMemberName("BlacklistRightChanged");
                userType.AddMemberName("BlockRightChanged");
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 315:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("prilalix.Common.NotificationObject"));
                userType.SetIsReturnTypeStub();
                xamlType = userType;
                break;
            case 316:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("System.MulticastDelegate"));
                userType.SetIsReturnTypeStub();
                xamlType = userType;
                break;
            case 317:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.UserControl"));
                userType.Activator = Activate_317_SettingItemControl;
                userType.AddMemberName("IsChecked");
                xamlType = userType;
                break;
            case 318:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("prilalix.Common.TriggerBase`1<prilalix.Common.Controls.SettingItemControl>"));
                userType.Activator = Activate_318_SettingTrigger;
                userType.SetContentPropertyName("prilalix.Common.TriggerBase.Actions");
                userType.AddMemberName("SettingChanged");
                xamlType = userType;
                break;
            case 319:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("prilalix.Common.TriggerBase"));
                userType.SetContentPropertyName("prilalix.Common.TriggerBase.Actions");
                xamlType = userType;
                break;
            case 320:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.DependencyObject"));
                userType.SetContentPropertyName("prilalix.Common.TriggerBase.Actions");
                userType.AddMemberName("Actions");
                xamlType = userType;
                break;
            case 321:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("prilalix.AwarePage"));
                userType.Activator = Activate_321_MomentSetRights;
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 322:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("prilalix.Data.BaseViewModel"));
                userType.Activator = Activate_322_MomentViewerVM;
                userType.AddMemberName("SnsFeed");
                userType.AddMemberName("AppBarStates");
                userType.AddMemberName("MomentViewerType");
                userType.AddMemberName("LikeCommand");
                userType.AddMemberName("ViewImages");
                userType.AddMemberName("HeaderVisibility");
                userType.AddMemberName("CurrentImageIndex");
                userType.AddMemberName("MediaViewerTapCommand");
                userType.AddMemberName("MediaViewerDoubleTapCommand");
                userType.AddMemberName("SaveToMobileCommand");
                userType.AddMemberName("ShareToFriendCommand");
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 323:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("System.Enum"));
                userType.AddEnumValue("kMomentNone", prilalix.ViewModel.MomentViewerState.kMomentNone);
                userType.AddEnumValue("kMomentLike", prilalix.ViewModel.MomentViewerState.kMomentLike);
                userType.AddEnumValue("kMomentOther", prilalix.ViewModel.MomentViewerState.kMomentOther);
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 324:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("System.Enum"));
                userType.AddEnumValue("kMomentNone", prilalix.ViewModel.MomentViewerType.kMomentNone);
                userType.AddEnumValue("kMomentSelf", prilalix.ViewModel.MomentViewerType.kMomentSelf);
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 325:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("prilalix.AwarePage"));
                userType.Activator = Activate_325_MomentViewer;
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 326:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("prilalix.Data.BaseViewModel"));
                userType.Activator = Activate_326_TextViewerVM;
                userType.AddMemberName("DisplayText");
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 327:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("prilalix.AwarePage"));
                userType.Activator = Activate_327_TextViewer;
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 328:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.Activator = Activate_328_GenderStringConverter;
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 329:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.Activator = Activate_329_MyDetailInfoVM;
                userType.AddMemberName("DataSet");
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 330:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("prilalix.AwarePage"));
                userType.Activator = Activate_330_MyDetailInfo;
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 331:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("prilalix.Common.NotificationObject"));
                userType.Activator = Activate_331_MyQRCodeVM;
                userType.AddMemberName("QRCodeBitmap");
                userType.AddMemberName("CurrentStyle");
                userType.AddMemberName("MyInfomation");
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 332:
                xamlType = new XamlSystemBaseType(typeName, type);
                break;
            case 333:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("prilalix.Common.NotificationObject"));
                userType.SetIsReturnTypeStub();
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 334:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("prilalix.Common.NotificationObject"));
                userType.Activator = Activate_334_Friend;
                userType.AddMemberName("Uid");
                userType.AddMemberName("Alias");
                userType.AddMemberName("Name");
                userType.AddMemberName("BasicType");
                userType.AddMemberName("ExternType");
                userType.AddMemberName("Flag");
                userType.AddMemberName("BeFlag");
                userType.AddMemberName("Source");
                userType.AddMemberName("TimeTag");
                userType.AddMemberName("Bits");
                userType.AddMemberName("NewMsgNotify");
                userType.AddMemberName("UserInfo");
                xamlType = userType;
                break;
            case 335:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("prilalix.AwarePage"));
                userType.Activator = Activate_335_MyQRCode;
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 336:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.Activator = Activate_336_ItemVisibilitiConverter;
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 337:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("prilalix.AwarePage"));
                userType.Activator = Activate_337_AuthorizationSetting;
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 338:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("prilalix.AwarePage"));
                userType.Activator = Activate_338_EditReportPAComment;
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 339:
                xamlType = new XamlSystemBaseType(typeName, type);
                break;
            case 340:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.SetIsReturnTypeStub();
                xamlType = userType;
                break;
            case 341:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("System.MulticastDelegate"));
                userType.SetIsReturnTypeStub();
                xamlType = userType;
                break;
            case 342:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("prilalix.AwarePage"));
                userType.Activator = Activate_342_HistoryMessage;
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 343:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.Activator = Activate_343_TeamHeadImageConverter;
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 344:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("prilalix.AwarePage"));
                userType.Activator = Activate_344_InterActionTeamInfo;
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 345:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("prilalix.AwarePage"));
                userType.Activator = Activate_345_InteractionTeamsList;
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 346:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.Activator = Activate_346_SubMenuItemsVisibilityConverter;
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 347:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.Activator = Activate_347_SubMenuOpenedIndicatorConverter;
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 348:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.StackPanel"));
                userType.Activator = Activate_348_HorizontalPanel;
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 349:
                xamlType = new XamlSystemBaseType(typeName, type);
                break;
            case 350:
                xamlType = new XamlSystemBaseType(typeName, type);
                break;
            case 351:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.UserControl"));
                userType.Activator = Activate_351_PublicAccountMenuUI;
                userType.AddMemberName("MenuItems");
                userType.AddMemberName("OwnerAccountID");
                userType.AddMemberName("SelectedMenuItem");
                userType.AddMemberName("MenuPanelVisibility");
                userType.AddMemberName("OnMenuItemTapped");
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 352:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.CollectionAdd = VectorAdd_352_List;
                userType.SetIsReturnTypeStub();
                xamlType = userType;
                break;
            case 353:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("prilalix.Common.NotificationObject"));
                userType.Activator = Activate_353_PublicAccountMenuData;
                userType.AddMemberName("Name");
                userType.AddMemberName("Type");
                userType.AddMemberName("Key");
                userType.AddMemberName("Url");
                userType.AddMemberName("SubMenus");
                userType.AddMemberName("SubMenuOpened");
                xamlType = userType;
                break;
            case 354:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("System.Array"));
                userType.SetIsReturnTypeStub();
                xamlType = userType;
                break;
            case 355:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                xamlType = userType;
                break;
            case 356:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.Activator = Activate_356_ElementVisibilityConverter;
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 357:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.Activator = Activate_357_EmptyStringVisibilityConverter;
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 358:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.Activator = Activate_358_AuthInfoPanelVisibilityConverter;
                xamlType = userType;
                break;
            case 359:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("prilalix.Common.CustomDataTemplateSelector"));
                userType.Activator = Activate_359_PaCanbeSubscribedTemplateSelector;
                userType.SetContentPropertyName("prilalix.Common.CustomDataTemplateSelector.Resources");
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 360:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("prilalix.Common.CustomDataTemplateSelector"));
                userType.Activator = Activate_360_PaContentTemplateSelector;
                userType.SetContentPropertyName("prilalix.Common.CustomDataTemplateSelector.Resources");
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 361:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("prilalix.AwarePage"));
                userType.Activator = Activate_361_PublicAccountCard;
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 362:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("prilalix.Common.NotificationObject"));
                userType.Activator = Activate_362_PublicAccountListVM;
                userType.AddMemberName("AccountsCollection");
                userType.AddMemberName("PublicAccountDataSet");
                userType.AddMemberName("ViewPaCardCommand");
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 363:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("System.Collections.ObjectModel.ObservableCollection`1<prilalix.Data.PublicAccountBase>"));
                userType.CollectionAdd = VectorAdd_363_PublicAccountCollection;
                userType.SetIsReturnTypeStub();
                xamlType = userType;
                break;
            case 364:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("System.Collections.ObjectModel.Collection`1<prilalix.Data.PublicAccountBase>"));
                userType.Activator = Activate_364_ObservableCollection;
                userType.CollectionAdd = VectorAdd_364_ObservableCollection;
                xamlType = userType;
                break;
            case 365:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.Activator = Activate_365_Collection;
                userType.CollectionAdd = VectorAdd_365_Collection;
                xamlType = userType;
                break;
            case 366:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("prilalix.Common.NotificationObject"));
                userType.Activator = Activate_366_PublicAccountBase;
                userType.AddMemberName("Pid");
                userType.AddMemberName("BaseInfo");
                userType.AddMemberName("DetailInfo");
                userType.AddMemberName("HasTeams");
                xamlType = userType;
                break;
            case 367:
                userType = new XamlUserType(this, typeName, type, null);
                userType.SetIsReturnTypeStub();
                xamlType = userType;
                break;
            case 368:
                userType = new XamlUserType(this, typeName, type, null);
                userType.SetIsReturnTypeStub();
                xamlType = userType;
                break;
            case 369:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("prilalix.Common.NotificationObject"));
                userType.SetIsReturnTypeStub();
                xamlType = userType;
                break;
            case 370:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("prilalix.AwarePage"));
                userType.Activator = Activate_370_PublicAccountList;
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 371:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("prilalix.AwarePage"));
                userType.Activator = Activate_371_ReportPublicAccount;
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 372:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.UserControl"));
                userType.Activator = Activate_372_FetchCodeForRegister;
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 373:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.UserControl"));
                userType.Activator = Activate_373_SetUserAccountInfo;
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 374:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.UserControl"));
                userType.Activator = Activate_374_VerifyCodeForRegister;
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 375:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("prilalix.AwarePage"));
                userType.Activator = Activate_375_ResetPassword;
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 376:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("prilalix.AwarePage"));
                userType.Activator = Activate_376_UpdatePassword;
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 377:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("prilalix.AwarePage"));
                userType.Activator = Activate_377_VerifyReceivedCode;
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 378:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("prilalix.Data.BaseViewModel"));
                userType.Activator = Activate_378_ScanVM;
                userType.AddMemberName("MediaCapture");
                userType.AddMemberName("Preview");
                userType.AddMemberName("IsQuerying");
                userType.AddMemberName("CanDo");
                userType.AddMemberName("IsTorchSupported");
                userType.AddMemberName("TorchEnableCommand");
                userType.AddMemberName("ScanFromLibraryCommand");
                userType.AddMemberName("NavigateToMyDimensionCommand");
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 379:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.SetIsReturnTypeStub();
                xamlType = userType;
                break;
            case 380:
                xamlType = new XamlSystemBaseType(typeName, type);
                break;
            case 381:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("prilalix.AwarePage"));
                userType.Activator = Activate_381_Scan;
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 382:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.Activator = Activate_382_SearchInfoVisibilityConverter;
                xamlType = userType;
                break;
            case 383:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("prilalix.Data.BaseViewModel"));
                userType.Activator = Activate_383_SearchVM;
                userType.AddMemberName("SearchResult");
                userType.AddMemberName("Filter");
                userType.AddMemberName("SearchRange");
                userType.AddMemberName("IsSearching");
                userType.AddMemberName("SearchOpacity");
                userType.AddMemberName("SearchTipVisibility");
                userType.AddMemberName("StrangerTapCommand");
                userType.AddMemberName("SessionUriCommand");
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 384:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.CollectionAdd = VectorAdd_384_List;
                userType.SetIsReturnTypeStub();
                xamlType = userType;
                break;
            case 385:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("System.Collections.Generic.List`1<Object>"));
                userType.CollectionAdd = VectorAdd_385_AlphaKeyGroup;
                userType.AddMemberName("Key");
                xamlType = userType;
                break;
            case 386:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.Activator = Activate_386_List;
                userType.CollectionAdd = VectorAdd_386_List;
                userType.AddMemberName("Capacity");
                userType.AddMemberName("Count");
                xamlType = userType;
                break;
            case 387:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("prilalix.AwarePage"));
                userType.Activator = Activate_387_Search;
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 388:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.Activator = Activate_388_ImageVisibilityConverter;
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 389:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.Activator = Activate_389_ActivityTimeSpanConverter;
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 390:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.Activator = Activate_390_PAMsgMenuVisibilityConverter;
                xamlType = userType;
                break;
            case 391:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("prilalix.Common.CustomDataTemplateSelector"));
                userType.Activator = Activate_391_PAActivityMsgTemplateSelector;
                userType.SetContentPropertyName("prilalix.Common.CustomDataTemplateSelector.Resources");
                xamlType = userType;
                break;
            case 392:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("prilalix.Common.CustomDataTemplateSelector"));
                userType.Activator = Activate_392_PASubMessageTemplateSelector;
                userType.SetContentPropertyName("prilalix.Common.CustomDataTemplateSelector.Resources");
                xamlType = userType;
                break;
            case 393:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.Control"));
                userType.Activator = Activate_393_HtmlRichTextBox;
                userType.AddMemberName("Text");
                userType.AddMemberName("HyperlinkClickCommand");
                xamlType = userType;
                break;
            case 394:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.UserControl"));
                userType.Activator = Activate_394_PAImgTextBubble;
                userType.AddMemberName("HyperlinkClickCommand");
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 395:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.UserControl"));
                userType.Activator = Activate_395_TeamInvitationBubble;
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 396:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("prilalix.Data.BaseViewModel"));
                userType.Activator = Activate_396_DoubleSessionInfoVM;
                userType.AddMemberName("FriendInSession");
                userType.AddMemberName("NewMsgNotify");
                userType.AddMemberName("MySelf");
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 397:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("prilalix.AwarePage"));
                userType.Activator = Activate_397_DoubleSessionInfo;
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 398:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("prilalix.AwarePage"));
                userType.Activator = Activate_398_DoubleSessionSetting;
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 399:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.Activator = Activate_399_FileIconConverter;
                xamlType = userType;
                break;
            case 400:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.Activator = Activate_400_FileSizeConverter;
                xamlType = userType;
                break;
            case 401:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.Activator = Activate_401_FileExistVisibilityConverter;
                xamlType = userType;
                break;
            case 402:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.ContentControl"));
                userType.Activator = Activate_402_FileDetailControl;
                userType.AddMemberName("FileData");
                userType.AddMemberName("MsgData");
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 403:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.SetIsReturnTypeStub();
                xamlType = userType;
                break;
            case 404:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("prilalix.Common.NotificationObject"));
                userType.AddMemberName("MsgbodyJsonID");
                userType.AddMemberName("MsgbodyJsonName");
                userType.AddMemberName("MsgbodyJsonDesc");
                userType.AddMemberName("MsgbodyJsonSource");
                userType.AddMemberName("MsgbodyJsonUri");
                userType.AddMemberName("MsgbodyJsonType");
                userType.AddMemberName("MsgbodyJsonContentUri");
                userType.AddMemberName("PAMessage");
                userType.AddMemberName("ReceiverID");
                userType.AddMemberName("SenderID");
                userType.AddMemberName("MsgBody");
                userType.AddMemberName("MsgTime");
                userType.AddMemberName("MsglogContentType");
                userType.AddMemberName("ClientMsgID");
                userType.AddMemberName("ServerMsgID");
                userType.AddMemberName("ResendFlag");
                userType.AddMemberName("UInfoTimetag");
                userType.AddMemberName("PushTimetag");
                userType.AddMemberName("FromGateType");
                userType.AddMemberName("FromClientType");
                userType.AddMemberName("FromDeviceID");
                userType.AddMemberName("MediaName");
                userType.AddMemberName("MediaMD5");
                userType.AddMemberName("MediaURI");
                userType.AddMemberName("MediaSize");
                userType.AddMemberName("MediaDuration");
                userType.AddMemberName("MediaMimeType");
                userType.AddMemberName("MediaExtend");
                userType.AddMemberName("MediaHDImage");
                userType.AddMemberName("ShowMsgTime");
                userType.AddMemberName("BubbleTypeUI");
                userType.AddMemberName("MsgPosUI");
                userType.AddMemberName("MsgSerialId");
                userType.AddMemberName("MsglogType");
                userType.AddMemberName("MsglogStatus");
                userType.AddMemberName("MsglogSubStatus");
                userType.AddMemberName("MenuShowRetweet");
                userType.AddMemberName("MenuShowBulletin");
                userType.AddMemberName("MenuShowCopy");
                userType.AddMemberName("MenuShowSMS");
                userType.AddMemberName("MenuShowFavorite");
                userType.AddMemberName("MenuShowDel");
                userType.AddMemberName("MenuShowTel");
                userType.AddMemberName("MenuShowAudioEarphone");
                userType.AddMemberName("MsgShowBody");
                userType.AddMemberName("RemoteTip");
                userType.AddMemberName("HttpProgressValue");
                userType.AddMemberName("CustomLogStatus");
                userType.AddMemberName("MediaPlayState");
                userType.AddMemberName("MediaPlayMillisecond");
                userType.AddMemberName("LocalMediaFile");
                userType.AddMemberName("LocalMediaCover");
                userType.AddMemberName("Object");
                userType.AddMemberName("CardObject");
                userType.AddMemberName("SessionID");
                userType.AddMemberName("IsMyMsg");
                userType.AddMemberName("IsNewMsg");
                userType.AddMemberName("SessionType");
                xamlType = userType;
                break;
            case 405:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("prilalix.Data.BaseViewModel"));
                userType.Activator = Activate_405_SessionPageVM;
                userType.AddMemberName("SessionDataSet");
                userType.AddMemberName("SettingDataSet");
                userType.AddMemberName("WorkedSessionType");
                userType.AddMemberName("SessionId");
                userType.AddMemberName("SessionPhone");
                userType.AddMemberName("DisableInputPanelVisibility");
                userType.AddMemberName("MsgCollection");
                userType.AddMemberName("MsgListViewStretchingCompletedCommand");
                userType.AddMemberName("SessionPageSetTapCommand");
                userType.AddMemberName("OnLayerPointerExitedCommand");
                userType.AddMemberName("NewMsgPanelTipTappedCommand");
                userType.AddMemberName("TeamBoardCloseCommand");
                userType.AddMemberName("TeamBoardTapCommand");
                userType.AddMemberName("DoubleTapAudioTipTapCommand");
                userType.AddMemberName("SendSmsTipTappedCommand");
                userType.AddMemberName("VoiceStatusTipTappedCommand");
                userType.AddMemberName("TextViewerCommand");
                userType.AddMemberName("RetryCommand");
                userType.AddMemberName("MsgListHeaderTappedCommand");
                userType.AddMemberName("MsgListHeaderHoldCommand");
                userType.AddMemberName("MsgListViewDoubleTappedCommand");
                userType.AddMemberName("ChatViewElementVisible");
                userType.AddMemberName("InputBoxGotFocusCommand");
                userType.AddMemberName("InputBoxLostFocusCommand");
                userType.AddMemberName("InputBoxTextChangedCommand");
                userType.AddMemberName("InputBoxKeyUpCommand");
                userType.AddMemberName("EmojiKBOutputCommand");
                userType.AddMemberName("EmojiKBFunctionCommand");
                userType.AddMemberName("MediaBtnCommand");
                userType.AddMemberName("EmotBtnCommand");
                userType.AddMemberName("KBBtnCommand");
                userType.AddMemberName("AudioBtnCommand");
                userType.AddMemberName("TelBtnCommand");
                userType.AddMemberName("CancelSmsBtnCommand");
                userType.AddMemberName("SmsBtnCommand");
                userType.AddMemberName("SwitchToMenuBtnCommand");
                userType.AddMemberName("AudioRecordStatusChangedCommand");
                userType.AddMemberName("AudioRecordCompletedCommand");
                userType.AddMemberName("MediaKBClickCommand");
                userType.AddMemberName("MsgTapped");
                userType.AddMemberName("MsgHolding");
                userType.AddMemberName("PAMenuData");
                userType.AddMemberName("MsgListFooterType");
                userType.AddMemberName("ShowBillboard");
                userType.AddMemberName("BillboardTitle");
                userType.AddMemberName("BillboardContent");
                userType.AddMemberName("BillboardTid");
                userType.AddMemberName("ShowEarphoneModeIcon");
                userType.AddMemberName("ShowSessionSetPanel");
                userType.AddMemberName("SessionPageFunctionPanelsHitTestVisible");
                userType.AddMemberName("ShowLoadingMsgPanel");
                userType.AddMemberName("UserTipType");
                userType.AddMemberName("ShowDoubleTapAudioTip");
                userType.AddMemberName("InputType");
                userType.AddMemberName("InputPanelUnFold");
                userType.AddMemberName("InputBoxText");
                userType.AddMemberName("InputBoxMaskVisible");
                userType.AddMemberName("KBPlaceHolderPanelVisible");
                userType.AddMemberName("OnInputBoxMaskLayerPointerExitedCommand");
                userType.AddMemberName("RelationTipAddButtonClickCommand");
                userType.AddMemberName("RelationTipInviteButtonClickCommand");
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 406:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("System.Enum"));
                userType.AddEnumValue("kSessionTypeNoDefined", (nbiz.provider.SessionType)0);
                userType.AddEnumValue("kSessionTypeDouble", (nbiz.provider.SessionType)1);
                userType.AddEnumValue("kSessionTypeTeam", (nbiz.provider.SessionType)2);
                userType.AddEnumValue("kSessionTypePhone", (nbiz.provider.SessionType)3);
                userType.AddEnumValue("kSessionTypeYiliao", (nbiz.provider.SessionType)4);
                userType.AddEnumValue("kSessionTypeSMS", (nbiz.provider.SessionType)5);
                userType.AddEnumValue("kSessionTypePublic", (nbiz.provider.SessionType)6);
                userType.AddEnumValue("kSessionTypeLocalNonPrilalix", (nbiz.provider.SessionType)1000);
                xamlType = userType;
                break;
            case 407:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("System.Collections.ObjectModel.ObservableCollection`1<prilalix.Data.SessionMsgData>"));
                userType.CollectionAdd = VectorAdd_407_SessionMsgDataCollection;
                userType.SetIsReturnTypeStub();
                xamlType = userType;
                break;
            case 408:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("System.Collections.ObjectModel.Collection`1<prilalix.Data.SessionMsgData>"));
                userType.Activator = Activate_408_ObservableCollection;
                userType.CollectionAdd = VectorAdd_408_ObservableCollection;
                xamlType = userType;
                break;
            case 409:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.Activator = Activate_409_Collection;
                userType.CollectionAdd = VectorAdd_409_Collection;
                xamlType = userType;
                break;
            case 410:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.SetIsReturnTypeStub();
                xamlType = userType;
                break;
            case 411:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("System.Enum"));
                userType.AddEnumValue("kMsgLogContentTypeText", (nbiz.provider.MsgLogContentType)0);
                userType.AddEnumValue("kMsgLogContentTypeImage", (nbiz.provider.MsgLogContentType)1);
                userType.AddEnumValue("kMsgLogContentTypeAudio", (nbiz.provider.MsgLogContentType)2);
                userType.AddEnumValue("kMsgLogContentTypeVideo", (nbiz.provider.MsgLogContentType)3);
                userType.AddEnumValue("kMsgLogContentTypeLocation", (nbiz.provider.MsgLogContentType)4);
                userType.AddEnumValue("kMsgLogContentTypeCard", (nbiz.provider.MsgLogContentType)6);
                userType.AddEnumValue("kMsgLogContentTypeChartlet", (nbiz.provider.MsgLogContentType)7);
                userType.AddEnumValue("kMsgLogContentTypeCloudMusic", (nbiz.provider.MsgLogContentType)8);
                userType.AddEnumValue("kMsgLogContentTypeMail", (nbiz.provider.MsgLogContentType)9);
                userType.AddEnumValue("kMsgLogContentTypeSDKShare", (nbiz.provider.MsgLogContentType)10);
                userType.AddEnumValue("kMsgLogContentTypeFileTrans", (nbiz.provider.MsgLogContentType)11);
                userType.AddEnumValue("kMsgLogContentTypeRemoteTip", (nbiz.provider.MsgLogContentType)12);
                userType.AddEnumValue("kMsgLogContentTypeRichText", (nbiz.provider.MsgLogContentType)100);
                userType.AddEnumValue("kMsgLogContentTypeRichTextPic", (nbiz.provider.MsgLogContentType)101);
                userType.AddEnumValue("kMsgLogContentTypePAImgText", (nbiz.provider.MsgLogContentType)102);
                userType.AddEnumValue("kMsgLogContentTypeTeamTip", (nbiz.provider.MsgLogContentType)1000);
                userType.AddEnumValue("kMsgLogContentTypePrilalixFreeMessage", (nbiz.provider.MsgLogContentType)1001);
                userType.AddEnumValue("kMsgLogContentTypePrilalixTelphoneMessage", (nbiz.provider.MsgLogContentType)1002);
                userType.AddEnumValue("kSessionMsgTypeJoinTeamInvitation", (nbiz.provider.MsgLogContentType)1005);
                userType.AddEnumValue("kMsgLogContentTypeNotDefined", (nbiz.provider.MsgLogContentType)9000);
                xamlType = userType;
                break;
            case 412:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("System.Enum"));
                userType.AddEnumValue("kGateNormal", (nbiz.provider.GateType)0);
                userType.AddEnumValue("kGateYiliao", (nbiz.provider.GateType)1);
                userType.AddEnumValue("kGateDial", (nbiz.provider.GateType)2);
                userType.AddEnumValue("kGateSMS", (nbiz.provider.GateType)3);
                xamlType = userType;
                break;
            case 413:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("System.Enum"));
                userType.AddEnumValue("kBubbleTypeUnkown", (prilalix.Data.BubbleType)0);
                userType.AddEnumValue("kBubbleTypeText", (prilalix.Data.BubbleType)1);
                userType.AddEnumValue("kBubbleTypeChartlet", (prilalix.Data.BubbleType)2);
                userType.AddEnumValue("kBubbleTypeImage", (prilalix.Data.BubbleType)3);
                userType.AddEnumValue("kBubbleTypeAudio", (prilalix.Data.BubbleType)4);
                userType.AddEnumValue("kBubbleTypeCard", (prilalix.Data.BubbleType)5);
                userType.AddEnumValue("kBubbleTypeCloudMusic", (prilalix.Data.BubbleType)6);
                userType.AddEnumValue("kBubbleTypeLocation", (prilalix.Data.BubbleType)7);
                userType.AddEnumValue("kBubbleTypeShare", (prilalix.Data.BubbleType)8);
                userType.AddEnumValue("kBubbleTypeVideo", (prilalix.Data.BubbleType)9);
                userType.AddEnumValue("kBubbleTypeVoice", (prilalix.Data.BubbleType)10);
                userType.AddEnumValue("kBubbleTypeFile", (prilalix.Data.BubbleType)11);
                userType.AddEnumValue("kBubbleTypeCommand", (prilalix.Data.BubbleType)13);
                userType.AddEnumValue("kBubbleTypePAImageText", (prilalix.Data.BubbleType)14);
                userType.AddEnumValue("kmsgBubbleTemplateTypeJoinTeamInvitation", (prilalix.Data.BubbleType)15);
                xamlType = userType;
                break;
            case 414:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("System.Enum"));
                userType.AddEnumValue("kMsgPosLeft", (prilalix.Data.MsgPos)0);
                userType.AddEnumValue("kMsgPosMid", (prilalix.Data.MsgPos)1);
                userType.AddEnumValue("kMsgPosRight", (prilalix.Data.MsgPos)2);
                userType.AddEnumValue("kMsgPosTip", (prilalix.Data.MsgPos)3);
                userType.AddEnumValue("kMsgPosRemoteTip", (prilalix.Data.MsgPos)4);
                userType.AddEnumValue("kMsgPosFileTransferTip", (prilalix.Data.MsgPos)5);
                userType.AddEnumValue("kMsgPosNone", (prilalix.Data.MsgPos)(-1));
                xamlType = userType;
                break;
            case 415:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("System.Enum"));
                userType.AddEnumValue("kMsgLogTypeIM", (nbiz.provider.MsgLogType)1);
                userType.AddEnumValue("kMsgLogTypeTeam", (nbiz.provider.MsgLogType)2);
                userType.AddEnumValue("kMsgLogTypeCall", (nbiz.provider.MsgLogType)3);
                userType.AddEnumValue("kMsgLogTypeYiLiaoIM", (nbiz.provider.MsgLogType)4);
                userType.AddEnumValue("kMsgLogTypeSMS", (nbiz.provider.MsgLogType)5);
                userType.AddEnumValue("kMsgLogTypePublicAccount", (nbiz.provider.MsgLogType)6);
                userType.AddEnumValue("kMsgLogTypePADeprecated", (nbiz.provider.MsgLogType)7);
                xamlType = userType;
                break;
            case 416:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("System.Enum"));
                userType.AddEnumValue("kMsgLogStatusNone", (nbiz.provider.MsgLogStatus)0);
                userType.AddEnumValue("kMsgLogStatusUnread", (nbiz.provider.MsgLogStatus)1);
                userType.AddEnumValue("kMsgLogStatusRead", (nbiz.provider.MsgLogStatus)2);
                userType.AddEnumValue("kMsgLogStatusDeleted", (nbiz.provider.MsgLogStatus)3);
                userType.AddEnumValue("kMsgLogStatusFailed", (nbiz.provider.MsgLogStatus)4);
                userType.AddEnumValue("kMsgLogStatusSent", (nbiz.provider.MsgLogStatus)5);
                userType.AddEnumValue("kMsgLogStatusReceipt", (nbiz.provider.MsgLogStatus)6);
                xamlType = userType;
                break;
            case 417:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("System.Enum"));
                userType.AddEnumValue("kMsgLogSubStatusNone", (nbiz.provider.MsgLogSubStatus)0);
                userType.AddEnumValue("kMsgLogSubStatusCodeReceived", (nbiz.provider.MsgLogSubStatus)1);
                userType.AddEnumValue("kMsgLogSubStatusCodeExpired", (nbiz.provider.MsgLogSubStatus)2);
                userType.AddEnumValue("kMsgLogSubStatusCodeTooMuchCall", (nbiz.provider.MsgLogSubStatus)3);
                userType.AddEnumValue("kMsgLogSubStatusCodeTooMuchCallToSameUser", (nbiz.provider.MsgLogSubStatus)4);
                userType.AddEnumValue("kMsgLogSubStatusCodeTooMuchUnread", (nbiz.provider.MsgLogSubStatus)5);
                userType.AddEnumValue("kMsgLogSubStatusCodeServerBusy", (nbiz.provider.MsgLogSubStatus)6);
                userType.AddEnumValue("kMsgLogSubStatusNotPlaying", (nbiz.provider.MsgLogSubStatus)20);
                userType.AddEnumValue("kMsgLogSubStatusPlayed", (nbiz.provider.MsgLogSubStatus)21);
                xamlType = userType;
                break;
            case 418:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("System.Enum"));
                userType.AddEnumValue("Default", (prilalix.Data.MsgDataCustomLogStatus)0);
                userType.AddEnumValue("SendError", (prilalix.Data.MsgDataCustomLogStatus)1);
                userType.AddEnumValue("ReceiveError", (prilalix.Data.MsgDataCustomLogStatus)2);
                userType.AddEnumValue("Sending", (prilalix.Data.MsgDataCustomLogStatus)3);
                userType.AddEnumValue("Receipt", (prilalix.Data.MsgDataCustomLogStatus)4);
                userType.AddEnumValue("AudioNotPlaying", (prilalix.Data.MsgDataCustomLogStatus)5);
                userType.AddEnumValue("AudioPlayed", (prilalix.Data.MsgDataCustomLogStatus)6);
                userType.AddEnumValue("AudioAnswered", (prilalix.Data.MsgDataCustomLogStatus)7);
                userType.AddEnumValue("AudioExpired", (prilalix.Data.MsgDataCustomLogStatus)8);
                xamlType = userType;
                break;
            case 419:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("System.Enum"));
                userType.AddEnumValue("Closed", (global::Windows.Media.Playback.MediaPlayerState)0);
                userType.AddEnumValue("Opening", (global::Windows.Media.Playback.MediaPlayerState)1);
                userType.AddEnumValue("Buffering", (global::Windows.Media.Playback.MediaPlayerState)2);
                userType.AddEnumValue("Playing", (global::Windows.Media.Playback.MediaPlayerState)3);
                userType.AddEnumValue("Paused", (global::Windows.Media.Playback.MediaPlayerState)4);
                userType.AddEnumValue("Stopped", (global::Windows.Media.Playback.MediaPlayerState)5);
                xamlType = userType;
                break;
            case 420:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("prilalix.Common.DelegateCommandBase"));
                userType.SetIsReturnTypeStub();
                xamlType = userType;
                break;
            case 421:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("prilalix.Common.DelegateCommandBase"));
                userType.SetIsReturnTypeStub();
                xamlType = userType;
                break;
            case 422:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("System.Enum"));
                userType.AddEnumValue("kDefault", prilalix.ViewModel.ChatViewElementEnum.kDefault);
                userType.AddEnumValue("kLeftAudio", prilalix.ViewModel.ChatViewElementEnum.kLeftAudio);
                userType.AddEnumValue("kLeftTel", prilalix.ViewModel.ChatViewElementEnum.kLeftTel);
                userType.AddEnumValue("kLeftKB", prilalix.ViewModel.ChatViewElementEnum.kLeftKB);
                userType.AddEnumValue("kLeftSms", prilalix.ViewModel.ChatViewElementEnum.kLeftSms);
                userType.AddEnumValue("kLeftCancelSms", prilalix.ViewModel.ChatViewElementEnum.kLeftCancelSms);
                userType.AddEnumValue("kLeftPAMenu", prilalix.ViewModel.ChatViewElementEnum.kLeftPAMenu);
                userType.AddEnumValue("kRightEmot", prilalix.ViewModel.ChatViewElementEnum.kRightEmot);
                userType.AddEnumValue("kRightKB", prilalix.ViewModel.ChatViewElementEnum.kRightKB);
                userType.AddEnumValue("kRightMedia", prilalix.ViewModel.ChatViewElementEnum.kRightMedia);
                userType.AddEnumValue("kRightNone", prilalix.ViewModel.ChatViewElementEnum.kRightNone);
                userType.AddEnumValue("kPAMenu", prilalix.ViewModel.ChatViewElementEnum.kPAMenu);
                userType.AddEnumValue("kEmotPanel", prilalix.ViewModel.ChatViewElementEnum.kEmotPanel);
                userType.AddEnumValue("kAudioPanel", prilalix.ViewModel.ChatViewElementEnum.kAudioPanel);
                userType.AddEnumValue("kMediaPanel", prilalix.ViewModel.ChatViewElementEnum.kMediaPanel);
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 423:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("prilalix.Common.DelegateCommandBase"));
                userType.SetIsReturnTypeStub();
                xamlType = userType;
                break;
            case 424:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("prilalix.Common.DelegateCommandBase"));
                userType.SetIsReturnTypeStub();
                xamlType = userType;
                break;
            case 425:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("prilalix.Common.DelegateCommandBase"));
                userType.SetIsReturnTypeStub();
                xamlType = userType;
                break;
            case 426:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("prilalix.Common.DelegateCommandBase"));
                userType.SetIsReturnTypeStub();
                xamlType = userType;
                break;
            case 427:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("prilalix.Common.DelegateCommandBase"));
                userType.SetIsReturnTypeStub();
                xamlType = userType;
                break;
            case 428:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("prilalix.Common.DelegateCommandBase"));
                userType.SetIsReturnTypeStub();
                xamlType = userType;
                break;
            case 429:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("prilalix.Common.DelegateCommandBase"));
                userType.SetIsReturnTypeStub();
                xamlType = userType;
                break;
            case 430:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("prilalix.Common.DelegateCommandBase"));
                userType.SetIsReturnTypeStub();
                xamlType = userType;
                break;
            case 431:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("System.Enum"));
                userType.AddEnumValue("Default", prilalix.ViewModel.MsgListFooterTypeEnum.Default);
                userType.AddEnumValue("Typing", prilalix.ViewModel.MsgListFooterTypeEnum.Typing);
                userType.AddEnumValue("SmsTip", prilalix.ViewModel.MsgListFooterTypeEnum.SmsTip);
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 432:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("System.Enum"));
                userType.AddEnumValue("Default", prilalix.ViewModel.UserTipTypeEnum.Default);
                userType.AddEnumValue("NotPrilalixUserTip", prilalix.ViewModel.UserTipTypeEnum.NotPrilalixUserTip);
                userType.AddEnumValue("NotFriendTip", prilalix.ViewModel.UserTipTypeEnum.NotFriendTip);
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 433:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("System.Enum"));
                userType.AddEnumValue("InputTypeNormal", prilalix.ViewModel.SessionPageInputType.InputTypeNormal);
                userType.AddEnumValue("InputTypeAudio", prilalix.ViewModel.SessionPageInputType.InputTypeAudio);
                userType.AddEnumValue("InputTypeVoice", prilalix.ViewModel.SessionPageInputType.InputTypeVoice);
                userType.AddEnumValue("InputTypeSMS", prilalix.ViewModel.SessionPageInputType.InputTypeSMS);
                userType.AddEnumValue("InputTypeEmot", prilalix.ViewModel.SessionPageInputType.InputTypeEmot);
                userType.AddEnumValue("InputTypeMedia", prilalix.ViewModel.SessionPageInputType.InputTypeMedia);
                userType.AddEnumValue("InputTypeUnPrilalixSMS", prilalix.ViewModel.SessionPageInputType.InputTypeUnPrilalixSMS);
                userType.AddEnumValue("InputTypeUnPrilalixVoice", prilalix.ViewModel.SessionPageInputType.InputTypeUnPrilalixVoice);
                userType.AddEnumValue("InputTypePAmenu", prilalix.ViewModel.SessionPageInputType.InputTypePAmenu);
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 434:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.UserControl"));
                userType.Activator = Activate_434_MediaKeyboard;
                userType.AddMemberName("FunctionCombination");
                xamlType = userType;
                break;
            case 435:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("System.Enum"));
                userType.AddEnumValue("kNone", (prilalix.Common.Controls.FunctionCombinationEnum)0);
                userType.AddEnumValue("kDefault", (prilalix.Common.Controls.FunctionCombinationEnum)1);
                userType.AddEnumValue("kWithTelNumber", (prilalix.Common.Controls.FunctionCombinationEnum)2);
                xamlType = userType;
                break;
            case 436:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.AddMemberName("MediaKBClickCommand");
                xamlType = userType;
                break;
            case 437:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.AddMemberName("EmojiClickCommand");
                userType.AddMemberName("EmojiFuncCommand");
                xamlType = userType;
                break;
            case 438:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("prilalix.AwarePage"));
                userType.Activator = Activate_438_SessionPage;
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 439:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.Activator = Activate_439_AudioIconConverter;
                xamlType = userType;
                break;
            case 440:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.Activator = Activate_440_AudioAnimationIconConverter;
                xamlType = userType;
                break;
            case 441:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.Activator = Activate_441_VoiceIconConverter;
                xamlType = userType;
                break;
            case 442:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.Activator = Activate_442_FileShowProgressBarConverter;
                xamlType = userType;
                break;
            case 443:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.Activator = Activate_443_SessionNameConverter;
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 444:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.Activator = Activate_444_SessionPageInputBoxHintConverter;
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 445:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.Activator = Activate_445_SessionPageInputBoxMaxLengthConverter;
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 446:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.Activator = Activate_446_SessionPageAudioTypeConverter;
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 447:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.Activator = Activate_447_SessionNotUserTipFormatConverter;
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 448:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.Activator = Activate_448_SessionNotFriendTipFormatConverter;
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 449:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("prilalix.Common.CustomDataTemplateSelector"));
                userType.Activator = Activate_449_SessionPageSetButtonSelector;
                userType.SetContentPropertyName("prilalix.Common.CustomDataTemplateSelector.Resources");
                xamlType = userType;
                break;
            case 450:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.Activator = Activate_450_ChatViewElementVisibleConverter;
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 451:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.Activator = Activate_451_ChatViewElementInvisibleConverter;
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 452:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.Activator = Activate_452_ChatMsgFlowConverter;
                xamlType = userType;
                break;
            case 453:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.Activator = Activate_453_ChatMsgBrushConverter;
                userType.AddMemberName("LeftBubbleBrush");
                userType.AddMemberName("RightBubbleBrush");
                userType.AddMemberName("MidBubbleBrush");
                xamlType = userType;
                break;
            case 454:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.FrameworkElement"));
                userType.Activator = Activate_454_BubbleContentColorConverter;
                userType.AddMemberName("LeftBubbleBrush");
                userType.AddMemberName("RightBubbleBrush");
                xamlType = userType;
                break;
            case 455:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.FrameworkElement"));
                userType.Activator = Activate_455_HttpProgressVisibilityConverter;
                xamlType = userType;
                break;
            case 456:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.FrameworkElement"));
                userType.Activator = Activate_456_MediaDurationStringFormatConverter;
                xamlType = userType;
                break;
            case 457:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.Activator = Activate_457_MediaFunctionCombinationConverter;
                xamlType = userType;
                break;
            case 458:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.FrameworkElement"));
                userType.Activator = Activate_458_BubbleContentMarginConverter;
                userType.AddMemberName("LeftBubbleContentMargin");
                userType.AddMemberName("RightBubbleContentMargin");
                xamlType = userType;
                break;
            case 459:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.FrameworkElement"));
                userType.Activator = Activate_459_BubbleSharePlayImageVisibleConverter;
                xamlType = userType;
                break;
            case 460:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.Activator = Activate_460_MsgTimeConverter;
                xamlType = userType;
                break;
            case 461:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.FrameworkElement"));
                userType.Activator = Activate_461_TeamMsgStatusMarginConverter;
                xamlType = userType;
                break;
            case 462:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.FrameworkElement"));
                userType.Activator = Activate_462_MsgStatusMarginConverter;
                xamlType = userType;
                break;
            case 463:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.FrameworkElement"));
                userType.Activator = Activate_463_MsgStatusPosConverter;
                xamlType = userType;
                break;
            case 464:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.FrameworkElement"));
                userType.Activator = Activate_464_MsgStatusTextConverter;
                xamlType = userType;
                break;
            case 465:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.FrameworkElement"));
                userType.Activator = Activate_465_TeamShowNameConverter;
                xamlType = userType;
                break;
            case 466:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.FrameworkElement"));
                userType.Activator = Activate_466_ShowTeamShowNameConverter;
                xamlType = userType;
                break;
            case 467:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.Activator = Activate_467_EnumVisibleConverter;
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 468:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("prilalix.Common.CustomDataTemplateSelector"));
                userType.Activator = Activate_468_ListFooterTemplateContentSelecter;
                userType.SetContentPropertyName("prilalix.Common.CustomDataTemplateSelector.Resources");
                xamlType = userType;
                break;
            case 469:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("prilalix.Common.CustomDataTemplateSelector"));
                userType.Activator = Activate_469_SessionPageUserTipTypeSelector;
                userType.SetContentPropertyName("prilalix.Common.CustomDataTemplateSelector.Resources");
                xamlType = userType;
                break;
            case 470:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("prilalix.Common.CustomDataTemplateSelector"));
                userType.Activator = Activate_470_ChatMsgTypeSeletor;
                userType.SetContentPropertyName("prilalix.Common.CustomDataTemplateSelector.Resources");
                xamlType = userType;
                break;
            case 471:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("prilalix.Common.CustomDataTemplateSelector"));
                userType.Activator = Activate_471_ChatMsgSelector;
                userType.SetContentPropertyName("prilalix.Common.CustomDataTemplateSelector.Resources");
                xamlType = userType;
                break;
            case 472:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("prilalix.Common.CustomDataTemplateSelector"));
                userType.Activator = Activate_472_ChatMsgBubbleSeletor;
                userType.SetContentPropertyName("prilalix.Common.CustomDataTemplateSelector.Resources");
                xamlType = userType;
                break;
            case 473:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("prilalix.Common.CustomDataTemplateSelector"));
                userType.Activator = Activate_473_ChatMsgListItemSelector;
                userType.SetContentPropertyName("prilalix.Common.CustomDataTemplateSelector.Resources");
                xamlType = userType;
                break;
            case 474:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.Grid"));
                userType.Activator = Activate_474_Bubble;
                userType.AddMemberName("BubbleBackground");
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 475:
                xamlType = new XamlSystemBaseType(typeName, type);
                break;
            case 476:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("prilalix.Data.BaseViewModel"));
                userType.Activator = Activate_476_TeamInvitationDetailInfoVM;
                userType.AddMemberName("TeamName");
                userType.AddMemberName("MembersCount");
                userType.AddMemberName("InvitorName");
                userType.AddMemberName("InvitationDesc");
                userType.AddMemberName("CanAcceptInvitation");
                userType.AddMemberName("ContentText");
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 477:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("prilalix.AwarePage"));
                userType.Activator = Activate_477_TeamInvitationDetailInfo;
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 478:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.Activator = Activate_478_UsersCountTipConverter;
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 479:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.Activator = Activate_479_QuitTeamAppbarLabelTextConverter;
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 480:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.UserControl"));
                userType.Activator = Activate_480_TeamMemberListPanel;
                userType.AddMemberName("ItemSelectionCommand");
                userType.AddMemberName("SearchBoxVisibility");
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 481:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("prilalix.AwarePage"));
                userType.Activator = Activate_481_TeamSessionInfo;
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 482:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("prilalix.AwarePage"));
                userType.Activator = Activate_482_About;
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 483:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.Activator = Activate_483_AccountManagerVM;
                userType.AddMemberName("DataSet");
                userType.AddMemberName("ConfigDataSet");
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 484:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.Activator = Activate_484_SwitchBitConverter;
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 485:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("prilalix.AwarePage"));
                userType.Activator = Activate_485_AccountManager;
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 486:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.Activator = Activate_486_TrustedDeviceManagerVM;
                userType.AddMemberName("TrustedDeviceCollection");
                userType.AddMemberName("ConfigDataSet");
                userType.AddMemberName("DeleteDeviceCommand");
                userType.AddMemberName("AccountProtectionStateChanged");
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 487:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("System.Collections.ObjectModel.Collection`1<prilalix.ViewModel.TrustedDeviceInfo>"));
                userType.CollectionAdd = VectorAdd_487_ObservableCollection;
                userType.SetIsReturnTypeStub();
                xamlType = userType;
                break;
            case 488:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.Activator = Activate_488_Collection;
                userType.CollectionAdd = VectorAdd_488_Collection;
                xamlType = userType;
                break;
            case 489:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.Activator = Activate_489_TrustedDeviceInfo;
                userType.AddMemberName("DeviceID");
                userType.AddMemberName("DeviceName");
                userType.AddMemberName("DeviceOS");
                userType.AddMemberName("DeviceClientType");
                userType.AddMemberName("DeviceType");
                userType.AddMemberName("UserID");
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 490:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("prilalix.Common.NotificationObject"));
                userType.SetIsReturnTypeStub();
                xamlType = userType;
                break;
            case 491:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("prilalix.AwarePage"));
                userType.Activator = Activate_491_AccountProtection;
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 492:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("prilalix.Data.BaseViewModel"));
                userType.Activator = Activate_492_ChangeBindingVM;
                userType.AddMemberName("ChangeBindingPhone");
                userType.AddMemberName("CurrentChangeBindingStep");
                userType.AddMemberName("ChangeBindingStep");
                userType.AddMemberName("Password");
                userType.AddMemberName("CurrentPhoneNumber");
                userType.AddMemberName("AreaCode");
                userType.AddMemberName("CountryName");
                userType.AddMemberName("CountDownTime");
                userType.AddMemberName("FinalPhoneNumber");
                userType.AddMemberName("VerifyCode");
                userType.AddMemberName("CanDoNextWork");
                userType.AddMemberName("DoNextWorkCommand");
                userType.AddMemberName("CountrySelectCommand");
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 493:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("System.Enum"));
                userType.AddEnumValue("kStepInitialize", prilalix.ViewModel.ChangeBindingStep.kStepInitialize);
                userType.AddEnumValue("kStepVerifyPassword", prilalix.ViewModel.ChangeBindingStep.kStepVerifyPassword);
                userType.AddEnumValue("kStepInputPhone", prilalix.ViewModel.ChangeBindingStep.kStepInputPhone);
                userType.AddEnumValue("kStepVerifyCode", prilalix.ViewModel.ChangeBindingStep.kStepVerifyCode);
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 494:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("prilalix.Common.CustomDataTemplateSelector"));
                userType.Activator = Activate_494_EnumDataTemplateSelector;
                userType.SetContentPropertyName("prilalix.Common.CustomDataTemplateSelector.Resources");
                xamlType = userType;
                break;
            case 495:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("prilalix.AwarePage"));
                userType.Activator = Activate_495_ChangeBinding;
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 496:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("prilalix.AwarePage"));
                userType.Activator = Activate_496_ModifyPassword;
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 497:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("prilalix.AwarePage"));
                userType.Activator = Activate_497_SetYxinID;
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 498:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("prilalix.AwarePage"));
                userType.Activator = Activate_498_UpdateDeviceName;
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 499:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.Activator = Activate_499_ChatSettingVM;
                userType.AddMemberName("DataSet");
                userType.AddMemberName("OnEarPhoneModelChanged");
                userType.AddMemberName("OnDoubleTapRecordChanged");
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 500:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("prilalix.AwarePage"));
                userType.Activator = Activate_500_ChatSetting;
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 501:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.Activator = Activate_501_FileSizeFormatConverter;
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 502:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("prilalix.Common.NotificationObject"));
                userType.Activator = Activate_502_ClearCacheVM;
                userType.AddMemberName("TotleSize");
                userType.AddMemberName("Processing");
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 503:
                xamlType = new XamlSystemBaseType(typeName, type);
                break;
            case 504:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("prilalix.AwarePage"));
                userType.Activator = Activate_504_ClearCache;
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 505:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("prilalix.AwarePage"));
                userType.Activator = Activate_505_FeedBack;
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 506:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("prilalix.Data.BaseViewModel"));
                userType.Activator = Activate_506_NotificationSettingVM;
                userType.AddMemberName("NewMsgNotify");
                userType.AddMemberName("NewMessagePushHint");
                userType.AddMemberName("SettingDataSet");
                userType.AddMemberName("NewMsgNotifySetting");
                userType.AddMemberName("RingingSettingChanged");
                userType.AddMemberName("VibratorSettingChanged");
                userType.AddMemberName("HideContentSettingChanged");
                userType.AddMemberName("NoDistributionChanged");
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 507:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("prilalix.Common.NotificationObject"));
                userType.SetIsReturnTypeStub();
                xamlType = userType;
                break;
            case 508:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.Activator = Activate_508_TimePickDataFormatConverter;
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 509:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("prilalix.AwarePage"));
                userType.Activator = Activate_509_NotificationsSetting;
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 510:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.Activator = Activate_510_BlacklistVM;
                userType.AddMemberName("DataSet");
                userType.AddMemberName("RemoveUserFromBlacklistCommand");
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 511:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("prilalix.AwarePage"));
                userType.Activator = Activate_511_Blacklist;
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 512:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("prilalix.Common.NotificationObject"));
                userType.Activator = Activate_512_PrivacySettingVM;
                userType.AddMemberName("DataSet");
                userType.AddMemberName("PrivacySettingChanged");
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 513:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("prilalix.AwarePage"));
                userType.Activator = Activate_513_FriendPermission;
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 514:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("prilalix.AwarePage"));
                userType.Activator = Activate_514_PrivacySetting;
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 515:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("prilalix.Common.NotificationObject"));
                userType.Activator = Activate_515_SettingVM;
                userType.AddMemberName("ListItemSource");
                userType.AddMemberName("SettingItemSelectedChangedCommand");
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 516:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.CollectionAdd = VectorAdd_516_List;
                userType.SetIsReturnTypeStub();
                xamlType = userType;
                break;
            case 517:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.AddMemberName("CommandType");
                userType.AddMemberName("Icon");
                userType.AddMemberName("Text");
                userType.AddMemberName("MethodName");
                userType.AddMemberName("PageType");
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 518:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("System.Enum"));
                userType.AddEnumValue("Navigating", prilalix.ViewModel.SettingListItem.ExcutingType.Navigating);
                userType.AddEnumValue("CallMethod", prilalix.ViewModel.SettingListItem.ExcutingType.CallMethod);
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 519:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.SetIsReturnTypeStub();
                xamlType = userType;
                break;
            case 520:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("prilalix.AwarePage"));
                userType.Activator = Activate_520_Setting;
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 521:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.Activator = Activate_521_SNSPrivilegeSettingVM;
                userType.AddMemberName("UsersInMySnsBlackList");
                userType.AddMemberName("UsersIgnoredInSns");
                userType.AddMemberName("RemoveMemberFromRefusedVisitorsCommand");
                userType.AddMemberName("RemoveMemberFromUninterestedFriendsCommand");
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 522:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("System.Collections.ObjectModel.ObservableCollection`1<prilalix.Data.Friend>"));
                userType.CollectionAdd = VectorAdd_522_SNSBlacklist;
                userType.SetIsReturnTypeStub();
                xamlType = userType;
                break;
            case 523:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("System.Collections.ObjectModel.Collection`1<prilalix.Data.Friend>"));
                userType.Activator = Activate_523_ObservableCollection;
                userType.CollectionAdd = VectorAdd_523_ObservableCollection;
                xamlType = userType;
                break;
            case 524:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.Activator = Activate_524_Collection;
                userType.CollectionAdd = VectorAdd_524_Collection;
                xamlType = userType;
                break;
            case 525:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("System.Enum"));
                userType.AddEnumValue("kFriendSourceUnknown", (nbiz.provider.FriendSource)0);
                userType.AddEnumValue("kFriendSourceInAddressBook", (nbiz.provider.FriendSource)10);
                userType.AddEnumValue("kFriendSourceBeAddFriend", (nbiz.provider.FriendSource)11);
                userType.AddEnumValue("kFriendSourceVoip", (nbiz.provider.FriendSource)12);
                xamlType = userType;
                break;
            case 526:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("prilalix.Common.NotificationObject"));
                userType.SetIsReturnTypeStub();
                xamlType = userType;
                break;
            case 527:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("System.Collections.ObjectModel.ObservableCollection`1<prilalix.Data.Friend>"));
                userType.CollectionAdd = VectorAdd_527_SNSBlockedlist;
                userType.SetIsReturnTypeStub();
                xamlType = userType;
                break;
            case 528:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("prilalix.AwarePage"));
                userType.Activator = Activate_528_RefusedVisitors;
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 529:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("prilalix.AwarePage"));
                userType.Activator = Activate_529_SNSPrivilegeSetting;
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 530:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("prilalix.AwarePage"));
                userType.Activator = Activate_530_UninterestedFriends;
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 531:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("prilalix.Data.BaseViewModel"));
                userType.Activator = Activate_531_StartChatVM;
                userType.AddMemberName("TopLimit");
                userType.AddMemberName("IsCreating");
                userType.AddMemberName("SearchOpacity");
                userType.AddMemberName("Friends");
                userType.AddMemberName("Filter");
                userType.AddMemberName("SplashIndeterminate");
                userType.AddMemberName("SelectedFriends");
                userType.AddMemberName("SearchResult");
                userType.AddMemberName("TapCommand");
                userType.AddMemberName("SelectedTapCommand");
                userType.AddMemberName("StartChatCommand");
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 532:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.CollectionAdd = VectorAdd_532_List;
                userType.SetIsReturnTypeStub();
                xamlType = userType;
                break;
            case 533:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("System.Collections.Generic.List`1<prilalix.Data.FriendSelect>"));
                userType.CollectionAdd = VectorAdd_533_AlphaKeyGroup;
                userType.AddMemberName("Key");
                xamlType = userType;
                break;
            case 534:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.Activator = Activate_534_List;
                userType.CollectionAdd = VectorAdd_534_List;
                userType.AddMemberName("Capacity");
                userType.AddMemberName("Count");
                xamlType = userType;
                break;
            case 535:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("prilalix.Common.NotificationObject"));
                userType.Activator = Activate_535_FriendSelect;
                userType.AddMemberName("IsSelected");
                userType.AddMemberName("IsEnabled");
                userType.AddMemberName("Friend");
                xamlType = userType;
                break;
            case 536:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("System.Collections.ObjectModel.Collection`1<prilalix.Data.FriendSelect>"));
                userType.CollectionAdd = VectorAdd_536_ObservableCollection;
                userType.SetIsReturnTypeStub();
                xamlType = userType;
                break;
            case 537:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.Activator = Activate_537_Collection;
                userType.CollectionAdd = VectorAdd_537_Collection;
                xamlType = userType;
                break;
            case 538:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("prilalix.AwarePage"));
                userType.Activator = Activate_538_StartChat;
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 539:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("prilalix.Data.BaseViewModel"));
                userType.Activator = Activate_539_StartChatOthersVM;
                userType.AddMemberName("SessionType");
                userType.AddMemberName("Title");
                userType.AddMemberName("Strangers");
                userType.AddMemberName("StrangerCollection");
                userType.AddMemberName("SearchResult");
                userType.AddMemberName("Filter");
                userType.AddMemberName("IsContactsReloading");
                userType.AddMemberName("SearchOpacity");
                userType.AddMemberName("TapCommand");
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 540:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("System.Collections.ObjectModel.Collection`1<prilalix.Common.AlphaKeyGroup`1<prilalix.Data.Stranger>>"));
                userType.CollectionAdd = VectorAdd_540_ObservableCollection;
                userType.SetIsReturnTypeStub();
                xamlType = userType;
                break;
            case 541:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.Activator = Activate_541_Collection;
                userType.CollectionAdd = VectorAdd_541_Collection;
                xamlType = userType;
                break;
            case 542:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("prilalix.AwarePage"));
                userType.Activator = Activate_542_StartChatOthers;
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 543:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("prilalix.AwarePage"));
                userType.Activator = Activate_543_ModifyTeamName;
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 544:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("prilalix.AwarePage"));
                userType.Activator = Activate_544_PublishTeamBoard;
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 545:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("prilalix.AwarePage"));
                userType.Activator = Activate_545_TeamBoard;
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 546:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.Activator = Activate_546_IsTeamInAddBookTextConvetter;
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 547:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("prilalix.AwarePage"));
                userType.Activator = Activate_547_TeamInfo;
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 548:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("prilalix.Data.BaseViewModel"));
                userType.Activator = Activate_548_TeamListVM;
                userType.AddMemberName("Teams");
                userType.AddMemberName("TapCommand");
                userType.AddMemberName("DeleteTeamCommand");
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 549:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("System.Collections.ObjectModel.ObservableCollection`1<prilalix.Data.Team>"));
                userType.CollectionAdd = VectorAdd_549_TeamInAddressBook;
                userType.SetIsReturnTypeStub();
                xamlType = userType;
                break;
            case 550:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("System.Collections.ObjectModel.Collection`1<prilalix.Data.Team>"));
                userType.Activator = Activate_550_ObservableCollection;
                userType.CollectionAdd = VectorAdd_550_ObservableCollection;
                xamlType = userType;
                break;
            case 551:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.Activator = Activate_551_Collection;
                userType.CollectionAdd = VectorAdd_551_Collection;
                xamlType = userType;
                break;
            case 552:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("prilalix.Common.NotificationObject"));
                userType.Activator = Activate_552_Team;
                userType.AddMemberName("TeamBoardInfomation");
                userType.AddMemberName("Tid");
                userType.AddMemberName("Name");
                userType.AddMemberName("Creator");
                userType.AddMemberName("IsMyTeam");
                userType.AddMemberName("CreateTime");
                userType.AddMemberName("Level");
                userType.AddMemberName("TimeTag");
                userType.AddMemberName("ValidFlag");
                userType.AddMemberName("HeadIcon");
                userType.AddMemberName("IconUsers");
                userType.AddMemberName("NameUsers");
                userType.AddMemberName("MemberValid");
                userType.AddMemberName("IsInAddressBook");
                userType.AddMemberName("NewMsgNotify");
                userType.AddMemberName("Icon");
                userType.AddMemberName("TypeOfTeam");
                userType.AddMemberName("TeamMuted");
                xamlType = userType;
                break;
            case 553:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("prilalix.Common.NotificationObject"));
                userType.SetIsReturnTypeStub();
                xamlType = userType;
                break;
            case 554:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.CollectionAdd = VectorAdd_554_List;
                userType.SetIsReturnTypeStub();
                xamlType = userType;
                break;
            case 555:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("System.Enum"));
                userType.AddEnumValue("kTeamTypeDefault", (nbiz.provider.TeamType)0);
                userType.AddEnumValue("kTeamTypeGame", (nbiz.provider.TeamType)1);
                userType.AddEnumValue("kTeamTypePA", (nbiz.provider.TeamType)2);
                userType.AddEnumValue("kTeamTypeSupser", (nbiz.provider.TeamType)3);
                userType.AddEnumValue("kTeamTypeEcp", (nbiz.provider.TeamType)4);
                xamlType = userType;
                break;
            case 556:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("prilalix.AwarePage"));
                userType.Activator = Activate_556_TeamList;
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 557:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("prilalix.AwarePage"));
                userType.Activator = Activate_557_TeamMobileAddressBook;
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 558:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("prilalix.AwarePage"));
                userType.Activator = Activate_558_TeamQRCode;
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 559:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.Activator = Activate_559_MuteTeamVisibilityConverter;
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 560:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("prilalix.AwarePage"));
                userType.Activator = Activate_560_TeamSetting;
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 561:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.Activator = Activate_561_TeamNameConverter;
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 562:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("prilalix.AwarePage"));
                userType.Activator = Activate_562_UnknownTeamInfo;
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 563:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("prilalix.AwarePage"));
                userType.Activator = Activate_563_HeadIconViewer;
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 564:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("prilalix.AwarePage"));
                userType.Activator = Activate_564_ModifyAliasName;
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 565:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("prilalix.AwarePage"));
                userType.Activator = Activate_565_PhoneContacts;
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 566:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.Activator = Activate_566_GenderIconConverter;
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 567:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.Activator = Activate_567_StarIconConverter;
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 568:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.Activator = Activate_568_AliasNameVisibilityConverter;
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 569:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.Activator = Activate_569_StarBkgroundVisibilityConverter;
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 570:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.Activator = Activate_570_UserInfoConverter;
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 571:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("prilalix.AwarePage"));
                userType.Activator = Activate_571_UserCard;
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 572:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.UserControl"));
                userType.Activator = Activate_572_SaveMoneyRecord;
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 573:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("prilalix.Common.CustomDataTemplateSelector"));
                userType.Activator = Activate_573_PrivateCallRecordDatatemplateSelector;
                userType.SetContentPropertyName("prilalix.Common.CustomDataTemplateSelector.Resources");
                xamlType = userType;
                break;
            case 574:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("prilalix.Data.BaseViewModel"));
                userType.Activator = Activate_574_CallRecordDetailVM;
                userType.AddMemberName("CombinedCallRecord");
                userType.AddMemberName("StartYxCallCommand");
                userType.AddMemberName("AddToPhoneBookCommand");
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 575:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("prilalix.Common.NotificationObject"));
                userType.SetIsReturnTypeStub();
                xamlType = userType;
                break;
            case 576:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("prilalix.AwarePage"));
                userType.Activator = Activate_576_CallRecordDetail;
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 577:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.UserControl"));
                userType.Activator = Activate_577_VoipRemainingTime;
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 578:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.UserControl"));
                userType.Activator = Activate_578_VoipSpecification;
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 579:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.UserControl"));
                userType.Activator = Activate_579_DialBack;
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 580:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("prilalix.Common.Behavior`1<Windows.UI.Xaml.Controls.WebView>"));
                userType.Activator = Activate_580_WebViewTextStringBehavior;
                userType.AddMemberName("TextString");
                xamlType = userType;
                break;
            case 581:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("prilalix.Common.Behavior"));
                xamlType = userType;
                break;
            }
            return xamlType;
        }
    }
}
