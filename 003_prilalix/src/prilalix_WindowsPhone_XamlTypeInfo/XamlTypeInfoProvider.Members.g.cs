#pragma warning disable 1591

namespace prilalix.prilalix_WindowsPhone_XamlTypeInfo
{
    internal partial class XamlTypeInfoProvider
    {
        private global::Windows.UI.Xaml.Markup.IXamlMember CreateXamlMember(string longMemberName)
        {
            XamlMember xamlMember = null;
            switch (longMemberName)
            {
            case "prilalix.ViewModel.MomentUtilsVM.CopyText":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.ViewModel.MomentUtilsVM");
                xamlMember = new XamlMember(this, "CopyText", "System.Windows.Input.ICommand");
                xamlMember.Getter = get_0_MomentUtilsVM_CopyText;
                xamlMember.SetIsReadOnly();
                break;
            case "prilalix.ViewModel.MomentUtilsVM.TextViewerCommand":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.ViewModel.MomentUtilsVM");
                xamlMember = new XamlMember(this, "TextViewerCommand", "System.Windows.Input.ICommand");
                xamlMember.Getter = get_1_MomentUtilsVM_TextViewerCommand;
                xamlMember.SetIsReadOnly();
                break;
            case "prilalix.ViewModel.MomentUtilsVM.ForwardTapCommand":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.ViewModel.MomentUtilsVM");
                xamlMember = new XamlMember(this, "ForwardTapCommand", "System.Windows.Input.ICommand");
                xamlMember.Getter = get_2_MomentUtilsVM_ForwardTapCommand;
                xamlMember.SetIsReadOnly();
                break;
            case "prilalix.ViewModel.MomentUtilsVM.SDKShareTapCommand":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.ViewModel.MomentUtilsVM");
                xamlMember = new XamlMember(this, "SDKShareTapCommand", "System.Windows.Input.ICommand");
                xamlMember.Getter = get_3_MomentUtilsVM_SDKShareTapCommand;
                xamlMember.SetIsReadOnly();
                break;
            case "prilalix.ViewModel.MomentUtilsVM.RichTextTapCommand":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.ViewModel.MomentUtilsVM");
                xamlMember = new XamlMember(this, "RichTextTapCommand", "System.Windows.Input.ICommand");
                xamlMember.Getter = get_4_MomentUtilsVM_RichTextTapCommand;
                xamlMember.SetIsReadOnly();
                break;
            case "prilalix.ViewModel.MomentUtilsVM.NavigateToSetRightsCommand":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.ViewModel.MomentUtilsVM");
                xamlMember = new XamlMember(this, "NavigateToSetRightsCommand", "System.Windows.Input.ICommand");
                xamlMember.Getter = get_5_MomentUtilsVM_NavigateToSetRightsCommand;
                xamlMember.SetIsReadOnly();
                break;
            case "prilalix.ViewModel.MomentUtilsVM.NavigateToHomePageCommand":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.ViewModel.MomentUtilsVM");
                xamlMember = new XamlMember(this, "NavigateToHomePageCommand", "System.Windows.Input.ICommand");
                xamlMember.Getter = get_6_MomentUtilsVM_NavigateToHomePageCommand;
                xamlMember.SetIsReadOnly();
                break;
            case "prilalix.View.RegionSelector.RegionSource":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.View.RegionSelector");
                xamlMember = new XamlMember(this, "RegionSource", "System.Collections.Generic.List`1<prilalix.Data.RegionInfo>");
                xamlMember.Getter = get_7_RegionSelector_RegionSource;
                xamlMember.Setter = set_7_RegionSelector_RegionSource;
                break;
            case "prilalix.Common.Controls.SelectorUIBase.ChildElement":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.Common.Controls.SelectorUIBase");
                xamlMember = new XamlMember(this, "ChildElement", "Windows.UI.Xaml.UIElement");
                xamlMember.Getter = get_11_SelectorUIBase_ChildElement;
                xamlMember.Setter = set_11_SelectorUIBase_ChildElement;
                break;
            case "prilalix.Common.Controls.SelectorUIBase.SearchTag":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.Common.Controls.SelectorUIBase");
                xamlMember = new XamlMember(this, "SearchTag", "Object");
                xamlMember.Getter = get_12_SelectorUIBase_SearchTag;
                xamlMember.Setter = set_12_SelectorUIBase_SearchTag;
                break;
            case "prilalix.Data.RegionInfo.Name":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.Data.RegionInfo");
                xamlMember = new XamlMember(this, "Name", "String");
                xamlMember.Getter = get_8_RegionInfo_Name;
                xamlMember.Setter = set_8_RegionInfo_Name;
                break;
            case "prilalix.Data.RegionInfo.Type":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.Data.RegionInfo");
                xamlMember = new XamlMember(this, "Type", "prilalix.Data.RegionType");
                xamlMember.Getter = get_9_RegionInfo_Type;
                xamlMember.Setter = set_9_RegionInfo_Type;
                break;
            case "prilalix.Data.RegionInfo.LowerLevelRegions":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.Data.RegionInfo");
                xamlMember = new XamlMember(this, "LowerLevelRegions", "System.Collections.Generic.List`1<prilalix.Data.RegionInfo>");
                xamlMember.Getter = get_10_RegionInfo_LowerLevelRegions;
                xamlMember.Setter = set_10_RegionInfo_LowerLevelRegions;
                break;
            case "prilalix.View.Bubbles.BubbleBG.BubbleBrush":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.View.Bubbles.BubbleBG");
                xamlMember = new XamlMember(this, "BubbleBrush", "Windows.UI.Xaml.Media.Brush");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_13_BubbleBG_BubbleBrush;
                xamlMember.Setter = set_13_BubbleBG_BubbleBrush;
                break;
            case "prilalix.AwarePage.Parameter":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.AwarePage");
                xamlMember = new XamlMember(this, "Parameter", "Object");
                xamlMember.Getter = get_14_AwarePage_Parameter;
                xamlMember.Setter = set_14_AwarePage_Parameter;
                break;
            case "prilalix.AwarePage.ZoomFactor":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.AwarePage");
                xamlMember = new XamlMember(this, "ZoomFactor", "Double");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_15_AwarePage_ZoomFactor;
                xamlMember.Setter = set_15_AwarePage_ZoomFactor;
                break;
            case "Microsoft.Xaml.Interactivity.Interaction.Behaviors":
                _ = (XamlUserType)GetXamlTypeByName("Microsoft.Xaml.Interactivity.Interaction");
                xamlMember = new XamlMember(this, "Behaviors", "Microsoft.Xaml.Interactivity.BehaviorCollection");
                xamlMember.SetTargetTypeName("Windows.UI.Xaml.DependencyObject");
                xamlMember.SetIsDependencyProperty();
                xamlMember.SetIsAttachable();
                xamlMember.Getter = get_16_Interaction_Behaviors;
                xamlMember.Setter = set_16_Interaction_Behaviors;
                break;
            case "prilalix.ViewModel.HomePivotVM.IsBackKeyPressEnable":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.ViewModel.HomePivotVM");
                xamlMember = new XamlMember(this, "IsBackKeyPressEnable", "Boolean");
                xamlMember.Getter = get_17_HomePivotVM_IsBackKeyPressEnable;
                xamlMember.Setter = set_17_HomePivotVM_IsBackKeyPressEnable;
                break;
            case "prilalix.ViewModel.HomePivotVM.Features":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.ViewModel.HomePivotVM");
                xamlMember = new XamlMember(this, "Features", "prilalix.Data.FeatureCollection");
                xamlMember.Getter = get_18_HomePivotVM_Features;
                xamlMember.SetIsReadOnly();
                break;
            case "prilalix.ViewModel.HomePivotVM.IsLocked":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.ViewModel.HomePivotVM");
                xamlMember = new XamlMember(this, "IsLocked", "Boolean");
                xamlMember.Getter = get_24_HomePivotVM_IsLocked;
                xamlMember.Setter = set_24_HomePivotVM_IsLocked;
                break;
            case "prilalix.ViewModel.HomePivotVM.NewMsgNotify":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.ViewModel.HomePivotVM");
                xamlMember = new XamlMember(this, "NewMsgNotify", "UInt32");
                xamlMember.Getter = get_25_HomePivotVM_NewMsgNotify;
                xamlMember.SetIsReadOnly();
                break;
            case "prilalix.ViewModel.HomePivotVM.AppBarStates":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.ViewModel.HomePivotVM");
                xamlMember = new XamlMember(this, "AppBarStates", "prilalix.ViewModel.AppBarState");
                xamlMember.Getter = get_26_HomePivotVM_AppBarStates;
                xamlMember.Setter = set_26_HomePivotVM_AppBarStates;
                break;
            case "prilalix.ViewModel.HomePivotVM.SessionListSelectionMode":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.ViewModel.HomePivotVM");
                xamlMember = new XamlMember(this, "SessionListSelectionMode", "Windows.UI.Xaml.Controls.ListViewSelectionMode");
                xamlMember.Getter = get_27_HomePivotVM_SessionListSelectionMode;
                xamlMember.Setter = set_27_HomePivotVM_SessionListSelectionMode;
                break;
            case "prilalix.ViewModel.HomePivotVM.IsSessionListAllSelected":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.ViewModel.HomePivotVM");
                xamlMember = new XamlMember(this, "IsSessionListAllSelected", "Boolean");
                xamlMember.Getter = get_28_HomePivotVM_IsSessionListAllSelected;
                xamlMember.Setter = set_28_HomePivotVM_IsSessionListAllSelected;
                break;
            case "prilalix.ViewModel.HomePivotVM.SessionListSelectedItems":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.ViewModel.HomePivotVM");
                xamlMember = new XamlMember(this, "SessionListSelectedItems", "System.Collections.Generic.IList`1<Object>");
                xamlMember.Getter = get_29_HomePivotVM_SessionListSelectedItems;
                xamlMember.Setter = set_29_HomePivotVM_SessionListSelectedItems;
                break;
            case "prilalix.ViewModel.HomePivotVM.SessionListHeaderTemplate":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.ViewModel.HomePivotVM");
                xamlMember = new XamlMember(this, "SessionListHeaderTemplate", "Windows.UI.Xaml.DataTemplate");
                xamlMember.Getter = get_30_HomePivotVM_SessionListHeaderTemplate;
                xamlMember.Setter = set_30_HomePivotVM_SessionListHeaderTemplate;
                break;
            case "prilalix.ViewModel.HomePivotVM.DialPanelState":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.ViewModel.HomePivotVM");
                xamlMember = new XamlMember(this, "DialPanelState", "prilalix.ViewModel.DialPanelVisualState");
                xamlMember.Getter = get_31_HomePivotVM_DialPanelState;
                xamlMember.Setter = set_31_HomePivotVM_DialPanelState;
                break;
            case "prilalix.ViewModel.HomePivotVM.TipsState":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.ViewModel.HomePivotVM");
                xamlMember = new XamlMember(this, "TipsState", "String");
                xamlMember.Getter = get_32_HomePivotVM_TipsState;
                xamlMember.Setter = set_32_HomePivotVM_TipsState;
                break;
            case "prilalix.ViewModel.HomePivotVM.AuthDataSet":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.ViewModel.HomePivotVM");
                xamlMember = new XamlMember(this, "AuthDataSet", "prilalix.Data.AuthDataSet");
                xamlMember.Getter = get_33_HomePivotVM_AuthDataSet;
                xamlMember.SetIsReadOnly();
                break;
            case "prilalix.ViewModel.HomePivotVM.SessionDataSet":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.ViewModel.HomePivotVM");
                xamlMember = new XamlMember(this, "SessionDataSet", "prilalix.Data.SessionDataSet");
                xamlMember.Getter = get_34_HomePivotVM_SessionDataSet;
                xamlMember.SetIsReadOnly();
                break;
            case "prilalix.ViewModel.HomePivotVM.UsersDataSet":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.ViewModel.HomePivotVM");
                xamlMember = new XamlMember(this, "UsersDataSet", "prilalix.Data.UsersDataSet");
                xamlMember.Getter = get_35_HomePivotVM_UsersDataSet;
                xamlMember.SetIsReadOnly();
                break;
            case "prilalix.ViewModel.HomePivotVM.CandidateDataSet":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.ViewModel.HomePivotVM");
                xamlMember = new XamlMember(this, "CandidateDataSet", "prilalix.Data.CandidateDataSet");
                xamlMember.Getter = get_36_HomePivotVM_CandidateDataSet;
                xamlMember.SetIsReadOnly();
                break;
            case "prilalix.ViewModel.HomePivotVM.SettingDataSet":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.ViewModel.HomePivotVM");
                xamlMember = new XamlMember(this, "SettingDataSet", "prilalix.Data.SettingDataSet");
                xamlMember.Getter = get_37_HomePivotVM_SettingDataSet;
                xamlMember.SetIsReadOnly();
                break;
            case "prilalix.ViewModel.HomePivotVM.SnsDataSet":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.ViewModel.HomePivotVM");
                xamlMember = new XamlMember(this, "SnsDataSet", "prilalix.Data.SnsDataSet");
                xamlMember.Getter = get_38_HomePivotVM_SnsDataSet;
                xamlMember.SetIsReadOnly();
                break;
            case "prilalix.ViewModel.HomePivotVM.EmoticonDataSet":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.ViewModel.HomePivotVM");
                xamlMember = new XamlMember(this, "EmoticonDataSet", "prilalix.Data.StickerDataSet");
                xamlMember.Getter = get_39_HomePivotVM_EmoticonDataSet;
                xamlMember.SetIsReadOnly();
                break;
            case "prilalix.ViewModel.HomePivotVM.VoipDataSet":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.ViewModel.HomePivotVM");
                xamlMember = new XamlMember(this, "VoipDataSet", "prilalix.Data.VoipDataSet");
                xamlMember.Getter = get_40_HomePivotVM_VoipDataSet;
                xamlMember.SetIsReadOnly();
                break;
            case "prilalix.ViewModel.HomePivotVM.SearchOpacity":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.ViewModel.HomePivotVM");
                xamlMember = new XamlMember(this, "SearchOpacity", "Double");
                xamlMember.Getter = get_41_HomePivotVM_SearchOpacity;
                xamlMember.Setter = set_41_HomePivotVM_SearchOpacity;
                break;
            case "prilalix.ViewModel.HomePivotVM.PhoneBookSearchResult":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.ViewModel.HomePivotVM");
                xamlMember = new XamlMember(this, "PhoneBookSearchResult", "System.Collections.Generic.List`1<prilalix.Data.Stranger>");
                xamlMember.Getter = get_42_HomePivotVM_PhoneBookSearchResult;
                xamlMember.Setter = set_42_HomePivotVM_PhoneBookSearchResult;
                break;
            case "prilalix.ViewModel.HomePivotVM.CallIntroduceUrl":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.ViewModel.HomePivotVM");
                xamlMember = new XamlMember(this, "CallIntroduceUrl", "String");
                xamlMember.Getter = get_49_HomePivotVM_CallIntroduceUrl;
                xamlMember.SetIsReadOnly();
                break;
            case "prilalix.ViewModel.HomePivotVM.CallNumber":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.ViewModel.HomePivotVM");
                xamlMember = new XamlMember(this, "CallNumber", "String");
                xamlMember.Getter = get_50_HomePivotVM_CallNumber;
                xamlMember.Setter = set_50_HomePivotVM_CallNumber;
                break;
            case "prilalix.ViewModel.HomePivotVM.StartEcpMakeCallCommand":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.ViewModel.HomePivotVM");
                xamlMember = new XamlMember(this, "StartEcpMakeCallCommand", "System.Windows.Input.ICommand");
                xamlMember.Getter = get_51_HomePivotVM_StartEcpMakeCallCommand;
                xamlMember.SetIsReadOnly();
                break;
            case "prilalix.ViewModel.HomePivotVM.YxCallNewbieGuideCommand":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.ViewModel.HomePivotVM");
                xamlMember = new XamlMember(this, "YxCallNewbieGuideCommand", "System.Windows.Input.ICommand");
                xamlMember.Getter = get_52_HomePivotVM_YxCallNewbieGuideCommand;
                xamlMember.SetIsReadOnly();
                break;
            case "prilalix.ViewModel.HomePivotVM.StartYxCallCommand":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.ViewModel.HomePivotVM");
                xamlMember = new XamlMember(this, "StartYxCallCommand", "System.Windows.Input.ICommand");
                xamlMember.Getter = get_53_HomePivotVM_StartYxCallCommand;
                xamlMember.SetIsReadOnly();
                break;
            case "prilalix.ViewModel.HomePivotVM.StartEcpMakeCallFromPhoneBookCommand":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.ViewModel.HomePivotVM");
                xamlMember = new XamlMember(this, "StartEcpMakeCallFromPhoneBookCommand", "System.Windows.Input.ICommand");
                xamlMember.Getter = get_54_HomePivotVM_StartEcpMakeCallFromPhoneBookCommand;
                xamlMember.SetIsReadOnly();
                break;
            case "prilalix.ViewModel.HomePivotVM.StartEcpMakeConfFromPhoneBookCommand":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.ViewModel.HomePivotVM");
                xamlMember = new XamlMember(this, "StartEcpMakeConfFromPhoneBookCommand", "System.Windows.Input.ICommand");
                xamlMember.Getter = get_55_HomePivotVM_StartEcpMakeConfFromPhoneBookCommand;
                xamlMember.SetIsReadOnly();
                break;
            case "prilalix.ViewModel.HomePivotVM.InputCallNumberCommand":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.ViewModel.HomePivotVM");
                xamlMember = new XamlMember(this, "InputCallNumberCommand", "System.Windows.Input.ICommand");
                xamlMember.Getter = get_56_HomePivotVM_InputCallNumberCommand;
                xamlMember.SetIsReadOnly();
                break;
            case "prilalix.ViewModel.HomePivotVM.CallNumberBackSpaceCommand":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.ViewModel.HomePivotVM");
                xamlMember = new XamlMember(this, "CallNumberBackSpaceCommand", "System.Windows.Input.ICommand");
                xamlMember.Getter = get_57_HomePivotVM_CallNumberBackSpaceCommand;
                xamlMember.SetIsReadOnly();
                break;
            case "prilalix.ViewModel.HomePivotVM.ToggleDialPanelCommand":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.ViewModel.HomePivotVM");
                xamlMember = new XamlMember(this, "ToggleDialPanelCommand", "System.Windows.Input.ICommand");
                xamlMember.Getter = get_58_HomePivotVM_ToggleDialPanelCommand;
                xamlMember.SetIsReadOnly();
                break;
            case "prilalix.ViewModel.HomePivotVM.ViewCallRecordDetailCommand":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.ViewModel.HomePivotVM");
                xamlMember = new XamlMember(this, "ViewCallRecordDetailCommand", "System.Windows.Input.ICommand");
                xamlMember.Getter = get_59_HomePivotVM_ViewCallRecordDetailCommand;
                xamlMember.SetIsReadOnly();
                break;
            case "prilalix.ViewModel.HomePivotVM.DeleteCallRecordCommand":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.ViewModel.HomePivotVM");
                xamlMember = new XamlMember(this, "DeleteCallRecordCommand", "System.Windows.Input.ICommand");
                xamlMember.Getter = get_60_HomePivotVM_DeleteCallRecordCommand;
                xamlMember.SetIsReadOnly();
                break;
            case "prilalix.ViewModel.HomePivotVM.CallRecordCoverTappedCommand":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.ViewModel.HomePivotVM");
                xamlMember = new XamlMember(this, "CallRecordCoverTappedCommand", "System.Windows.Input.ICommand");
                xamlMember.Getter = get_61_HomePivotVM_CallRecordCoverTappedCommand;
                xamlMember.SetIsReadOnly();
                break;
            case "prilalix.ViewModel.HomePivotVM.DeleteSessionCommand":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.ViewModel.HomePivotVM");
                xamlMember = new XamlMember(this, "DeleteSessionCommand", "System.Windows.Input.ICommand");
                xamlMember.Getter = get_62_HomePivotVM_DeleteSessionCommand;
                xamlMember.SetIsReadOnly();
                break;
            case "prilalix.ViewModel.HomePivotVM.PlacedOnTopCommand":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.ViewModel.HomePivotVM");
                xamlMember = new XamlMember(this, "PlacedOnTopCommand", "System.Windows.Input.ICommand");
                xamlMember.Getter = get_63_HomePivotVM_PlacedOnTopCommand;
                xamlMember.SetIsReadOnly();
                break;
            case "prilalix.ViewModel.HomePivotVM.SessionItemClickCommand":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.ViewModel.HomePivotVM");
                xamlMember = new XamlMember(this, "SessionItemClickCommand", "System.Windows.Input.ICommand");
                xamlMember.Getter = get_64_HomePivotVM_SessionItemClickCommand;
                xamlMember.SetIsReadOnly();
                break;
            case "prilalix.ViewModel.HomePivotVM.BeginnerGuide":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.ViewModel.HomePivotVM");
                xamlMember = new XamlMember(this, "BeginnerGuide", "System.Windows.Input.ICommand");
                xamlMember.Getter = get_65_HomePivotVM_BeginnerGuide;
                xamlMember.SetIsReadOnly();
                break;
            case "prilalix.ViewModel.HomePivotVM.MarkAsReadCommand":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.ViewModel.HomePivotVM");
                xamlMember = new XamlMember(this, "MarkAsReadCommand", "System.Windows.Input.ICommand");
                xamlMember.Getter = get_66_HomePivotVM_MarkAsReadCommand;
                xamlMember.SetIsReadOnly();
                break;
            case "prilalix.ViewModel.HomePivotVM.SelectAllCommand":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.ViewModel.HomePivotVM");
                xamlMember = new XamlMember(this, "SelectAllCommand", "System.Windows.Input.ICommand");
                xamlMember.Getter = get_67_HomePivotVM_SelectAllCommand;
                xamlMember.SetIsReadOnly();
                break;
            case "prilalix.ViewModel.HomePivotVM.DeleteFriendCommand":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.ViewModel.HomePivotVM");
                xamlMember = new XamlMember(this, "DeleteFriendCommand", "System.Windows.Input.ICommand");
                xamlMember.Getter = get_68_HomePivotVM_DeleteFriendCommand;
                xamlMember.SetIsReadOnly();
                break;
            case "prilalix.ViewModel.HomePivotVM.ChangeToMultipleCommand":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.ViewModel.HomePivotVM");
                xamlMember = new XamlMember(this, "ChangeToMultipleCommand", "System.Windows.Input.ICommand");
                xamlMember.Getter = get_69_HomePivotVM_ChangeToMultipleCommand;
                xamlMember.SetIsReadOnly();
                break;
            case "prilalix.ViewModel.HomePivotVM.NavigateToStarCoinSquareCommand":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.ViewModel.HomePivotVM");
                xamlMember = new XamlMember(this, "NavigateToStarCoinSquareCommand", "System.Windows.Input.ICommand");
                xamlMember.Getter = get_70_HomePivotVM_NavigateToStarCoinSquareCommand;
                xamlMember.SetIsReadOnly();
                break;
            case "prilalix.Data.Feature.FetureType":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.Data.Feature");
                xamlMember = new XamlMember(this, "FetureType", "prilalix.Data.FeatureType");
                xamlMember.Getter = get_19_Feature_FetureType;
                xamlMember.Setter = set_19_Feature_FetureType;
                break;
            case "prilalix.Data.Feature.Title":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.Data.Feature");
                xamlMember = new XamlMember(this, "Title", "String");
                xamlMember.Getter = get_20_Feature_Title;
                xamlMember.Setter = set_20_Feature_Title;
                break;
            case "prilalix.Data.Feature.Msg":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.Data.Feature");
                xamlMember = new XamlMember(this, "Msg", "UInt32");
                xamlMember.Getter = get_21_Feature_Msg;
                xamlMember.Setter = set_21_Feature_Msg;
                break;
            case "prilalix.Data.Feature.HaveFreeVoip":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.Data.Feature");
                xamlMember = new XamlMember(this, "HaveFreeVoip", "Boolean");
                xamlMember.Getter = get_22_Feature_HaveFreeVoip;
                xamlMember.Setter = set_22_Feature_HaveFreeVoip;
                break;
            case "prilalix.Data.Feature.UserControl":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.Data.Feature");
                xamlMember = new XamlMember(this, "UserControl", "Windows.UI.Xaml.Controls.UserControl");
                xamlMember.Getter = get_23_Feature_UserControl;
                xamlMember.Setter = set_23_Feature_UserControl;
                break;
            case "System.Collections.Generic.List`1<prilalix.Data.Stranger>.Capacity":
                _ = (XamlUserType)GetXamlTypeByName("System.Collections.Generic.List`1<prilalix.Data.Stranger>");
                xamlMember = new XamlMember(this, "Capacity", "Int32");
                xamlMember.Getter = get_89_List_Capacity;
                xamlMember.Setter = set_89_List_Capacity;
                break;
            case "System.Collections.Generic.List`1<prilalix.Data.Stranger>.Count":
                _ = (XamlUserType)GetXamlTypeByName("System.Collections.Generic.List`1<prilalix.Data.Stranger>");
                xamlMember = new XamlMember(this, "Count", "Int32");
                xamlMember.Getter = get_90_List_Count;
                xamlMember.SetIsReadOnly();
                break;
            case "prilalix.Data.Stranger.Sid":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.Data.Stranger");
                xamlMember = new XamlMember(this, "Sid", "String");
                xamlMember.Getter = get_43_Stranger_Sid;
                xamlMember.Setter = set_43_Stranger_Sid;
                break;
            case "prilalix.Data.Stranger.Name":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.Data.Stranger");
                xamlMember = new XamlMember(this, "Name", "String");
                xamlMember.Getter = get_44_Stranger_Name;
                xamlMember.Setter = set_44_Stranger_Name;
                break;
            case "prilalix.Data.Stranger.PhoneNumber":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.Data.Stranger");
                xamlMember = new XamlMember(this, "PhoneNumber", "String");
                xamlMember.Getter = get_45_Stranger_PhoneNumber;
                xamlMember.Setter = set_45_Stranger_PhoneNumber;
                break;
            case "prilalix.Data.Stranger.Icon":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.Data.Stranger");
                xamlMember = new XamlMember(this, "Icon", "String");
                xamlMember.Getter = get_46_Stranger_Icon;
                xamlMember.Setter = set_46_Stranger_Icon;
                break;
            case "prilalix.Data.Stranger.UserState":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.Data.Stranger");
                xamlMember = new XamlMember(this, "UserState", "prilalix.Data.UserState");
                xamlMember.Getter = get_47_Stranger_UserState;
                xamlMember.Setter = set_47_Stranger_UserState;
                break;
            case "prilalix.Data.Stranger.NewMsgNotify":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.Data.Stranger");
                xamlMember = new XamlMember(this, "NewMsgNotify", "Boolean");
                xamlMember.Getter = get_48_Stranger_NewMsgNotify;
                xamlMember.Setter = set_48_Stranger_NewMsgNotify;
                break;
            case "Microsoft.Xaml.Interactions.Core.EventTriggerBehavior.Actions":
                _ = (XamlUserType)GetXamlTypeByName("Microsoft.Xaml.Interactions.Core.EventTriggerBehavior");
                xamlMember = new XamlMember(this, "Actions", "Microsoft.Xaml.Interactivity.ActionCollection");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_71_EventTriggerBehavior_Actions;
                xamlMember.SetIsReadOnly();
                break;
            case "Microsoft.Xaml.Interactions.Core.EventTriggerBehavior.EventName":
                _ = (XamlUserType)GetXamlTypeByName("Microsoft.Xaml.Interactions.Core.EventTriggerBehavior");
                xamlMember = new XamlMember(this, "EventName", "String");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_72_EventTriggerBehavior_EventName;
                xamlMember.Setter = set_72_EventTriggerBehavior_EventName;
                break;
            case "Microsoft.Xaml.Interactions.Core.EventTriggerBehavior.SourceObject":
                _ = (XamlUserType)GetXamlTypeByName("Microsoft.Xaml.Interactions.Core.EventTriggerBehavior");
                xamlMember = new XamlMember(this, "SourceObject", "Object");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_73_EventTriggerBehavior_SourceObject;
                xamlMember.Setter = set_73_EventTriggerBehavior_SourceObject;
                break;
            case "Microsoft.Xaml.Interactions.Core.EventTriggerBehavior.AssociatedObject":
                _ = (XamlUserType)GetXamlTypeByName("Microsoft.Xaml.Interactions.Core.EventTriggerBehavior");
                xamlMember = new XamlMember(this, "AssociatedObject", "Windows.UI.Xaml.DependencyObject");
                xamlMember.Getter = get_74_EventTriggerBehavior_AssociatedObject;
                xamlMember.SetIsReadOnly();
                break;
            case "prilalix.Common.CallMethodAction.MethodName":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.Common.CallMethodAction");
                xamlMember = new XamlMember(this, "MethodName", "String");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_75_CallMethodAction_MethodName;
                xamlMember.Setter = set_75_CallMethodAction_MethodName;
                break;
            case "prilalix.Common.CallMethodAction.TargetObject":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.Common.CallMethodAction");
                xamlMember = new XamlMember(this, "TargetObject", "Object");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_76_CallMethodAction_TargetObject;
                xamlMember.Setter = set_76_CallMethodAction_TargetObject;
                break;
            case "prilalix.Common.StatusBarBehavior.IsVisible":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.Common.StatusBarBehavior");
                xamlMember = new XamlMember(this, "IsVisible", "Boolean");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_77_StatusBarBehavior_IsVisible;
                xamlMember.Setter = set_77_StatusBarBehavior_IsVisible;
                break;
            case "prilalix.Common.StatusBarBehavior.BackgroundOpacity":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.Common.StatusBarBehavior");
                xamlMember = new XamlMember(this, "BackgroundOpacity", "Double");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_78_StatusBarBehavior_BackgroundOpacity;
                xamlMember.Setter = set_78_StatusBarBehavior_BackgroundOpacity;
                break;
            case "prilalix.Common.StatusBarBehavior.ForegroundColor":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.Common.StatusBarBehavior");
                xamlMember = new XamlMember(this, "ForegroundColor", "Windows.UI.Color");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_79_StatusBarBehavior_ForegroundColor;
                xamlMember.Setter = set_79_StatusBarBehavior_ForegroundColor;
                break;
            case "prilalix.Common.StatusBarBehavior.BackgroundColor":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.Common.StatusBarBehavior");
                xamlMember = new XamlMember(this, "BackgroundColor", "Windows.UI.Color");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_80_StatusBarBehavior_BackgroundColor;
                xamlMember.Setter = set_80_StatusBarBehavior_BackgroundColor;
                break;
            case "prilalix.Common.ComandBarBehavior.Resources":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.Common.ComandBarBehavior");
                xamlMember = new XamlMember(this, "Resources", "Windows.UI.Xaml.ResourceDictionary");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_81_ComandBarBehavior_Resources;
                xamlMember.SetIsReadOnly();
                break;
            case "prilalix.Common.ComandBarBehavior.BottomAppBar":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.Common.ComandBarBehavior");
                xamlMember = new XamlMember(this, "BottomAppBar", "String");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_82_ComandBarBehavior_BottomAppBar;
                xamlMember.Setter = set_82_ComandBarBehavior_BottomAppBar;
                break;
            case "prilalix.Common.ComandBarBehavior.TopAppBar":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.Common.ComandBarBehavior");
                xamlMember = new XamlMember(this, "TopAppBar", "String");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_83_ComandBarBehavior_TopAppBar;
                xamlMember.Setter = set_83_ComandBarBehavior_TopAppBar;
                break;
            case "prilalix.Common.ComandBarBehavior.AssociatedObject":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.Common.ComandBarBehavior");
                xamlMember = new XamlMember(this, "AssociatedObject", "Windows.UI.Xaml.DependencyObject");
                xamlMember.Getter = get_84_ComandBarBehavior_AssociatedObject;
                xamlMember.SetIsReadOnly();
                break;
            case "Microsoft.Xaml.Interactions.Core.NavigateToPageAction.TargetPage":
                _ = (XamlUserType)GetXamlTypeByName("Microsoft.Xaml.Interactions.Core.NavigateToPageAction");
                xamlMember = new XamlMember(this, "TargetPage", "String");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_85_NavigateToPageAction_TargetPage;
                xamlMember.Setter = set_85_NavigateToPageAction_TargetPage;
                break;
            case "Microsoft.Xaml.Interactions.Core.NavigateToPageAction.Parameter":
                _ = (XamlUserType)GetXamlTypeByName("Microsoft.Xaml.Interactions.Core.NavigateToPageAction");
                xamlMember = new XamlMember(this, "Parameter", "Object");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_86_NavigateToPageAction_Parameter;
                xamlMember.Setter = set_86_NavigateToPageAction_Parameter;
                break;
            case "prilalix.Common.DaReportAction.Parameters":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.Common.DaReportAction");
                xamlMember = new XamlMember(this, "Parameters", "System.Collections.Generic.Dictionary`2<String, String>");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_87_DaReportAction_Parameters;
                xamlMember.SetIsReadOnly();
                break;
            case "prilalix.Common.DaReportAction.EventName":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.Common.DaReportAction");
                xamlMember = new XamlMember(this, "EventName", "String");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_88_DaReportAction_EventName;
                xamlMember.Setter = set_88_DaReportAction_EventName;
                break;
            case "Microsoft.Xaml.Interactions.Core.InvokeCommandAction.Command":
                _ = (XamlUserType)GetXamlTypeByName("Microsoft.Xaml.Interactions.Core.InvokeCommandAction");
                xamlMember = new XamlMember(this, "Command", "System.Windows.Input.ICommand");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_91_InvokeCommandAction_Command;
                xamlMember.Setter = set_91_InvokeCommandAction_Command;
                break;
            case "Microsoft.Xaml.Interactions.Core.InvokeCommandAction.CommandParameter":
                _ = (XamlUserType)GetXamlTypeByName("Microsoft.Xaml.Interactions.Core.InvokeCommandAction");
                xamlMember = new XamlMember(this, "CommandParameter", "Object");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_92_InvokeCommandAction_CommandParameter;
                xamlMember.Setter = set_92_InvokeCommandAction_CommandParameter;
                break;
            case "Microsoft.Xaml.Interactions.Core.InvokeCommandAction.InputConverter":
                _ = (XamlUserType)GetXamlTypeByName("Microsoft.Xaml.Interactions.Core.InvokeCommandAction");
                xamlMember = new XamlMember(this, "InputConverter", "Windows.UI.Xaml.Data.IValueConverter");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_93_InvokeCommandAction_InputConverter;
                xamlMember.Setter = set_93_InvokeCommandAction_InputConverter;
                break;
            case "Microsoft.Xaml.Interactions.Core.InvokeCommandAction.InputConverterParameter":
                _ = (XamlUserType)GetXamlTypeByName("Microsoft.Xaml.Interactions.Core.InvokeCommandAction");
                xamlMember = new XamlMember(this, "InputConverterParameter", "Object");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_94_InvokeCommandAction_InputConverterParameter;
                xamlMember.Setter = set_94_InvokeCommandAction_InputConverterParameter;
                break;
            case "Microsoft.Xaml.Interactions.Core.InvokeCommandAction.InputConverterLanguage":
                _ = (XamlUserType)GetXamlTypeByName("Microsoft.Xaml.Interactions.Core.InvokeCommandAction");
                xamlMember = new XamlMember(this, "InputConverterLanguage", "String");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_95_InvokeCommandAction_InputConverterLanguage;
                xamlMember.Setter = set_95_InvokeCommandAction_InputConverterLanguage;
                break;
            case "prilalix.ViewModel.LoginVM.LoginPivotVM":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.ViewModel.LoginVM");
                xamlMember = new XamlMember(this, "LoginPivotVM", "prilalix.ViewModel.UserLoginVM");
                xamlMember.Getter = get_96_LoginVM_LoginPivotVM;
                xamlMember.SetIsReadOnly();
                break;
            case "prilalix.ViewModel.LoginVM.UserRegisterPivotVM":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.ViewModel.LoginVM");
                xamlMember = new XamlMember(this, "UserRegisterPivotVM", "prilalix.ViewModel.UserRegisterVM");
                xamlMember.Getter = get_97_LoginVM_UserRegisterPivotVM;
                xamlMember.SetIsReadOnly();
                break;
            case "prilalix.ViewModel.LoginVM.RegisterItemLocked":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.ViewModel.LoginVM");
                xamlMember = new XamlMember(this, "RegisterItemLocked", "Boolean");
                xamlMember.Getter = get_98_LoginVM_RegisterItemLocked;
                xamlMember.Setter = set_98_LoginVM_RegisterItemLocked;
                break;
            case "prilalix.ViewModel.LoginVM.AppbarState":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.ViewModel.LoginVM");
                xamlMember = new XamlMember(this, "AppbarState", "String");
                xamlMember.Getter = get_99_LoginVM_AppbarState;
                xamlMember.Setter = set_99_LoginVM_AppbarState;
                break;
            case "prilalix.View.PublicAccountAuthIcon.AuthValue":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.View.PublicAccountAuthIcon");
                xamlMember = new XamlMember(this, "AuthValue", "Object");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_100_PublicAccountAuthIcon_AuthValue;
                xamlMember.Setter = set_100_PublicAccountAuthIcon_AuthValue;
                break;
            case "prilalix.Common.Controls.CustomTextBox.LengthIndicatorVisible":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.Common.Controls.CustomTextBox");
                xamlMember = new XamlMember(this, "LengthIndicatorVisible", "Boolean");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_101_CustomTextBox_LengthIndicatorVisible;
                xamlMember.Setter = set_101_CustomTextBox_LengthIndicatorVisible;
                break;
            case "prilalix.Common.Controls.RefreshableListView.ActualPullDistance":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.Common.Controls.RefreshableListView");
                xamlMember = new XamlMember(this, "ActualPullDistance", "Double");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_102_RefreshableListView_ActualPullDistance;
                xamlMember.Setter = set_102_RefreshableListView_ActualPullDistance;
                break;
            case "prilalix.ViewModel.VoipExtraInformationVM.VoipExtraInformation":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.ViewModel.VoipExtraInformationVM");
                xamlMember = new XamlMember(this, "VoipExtraInformation", "System.Collections.Generic.List`1<prilalix.ViewModel.VoipExtraItem>");
                xamlMember.Getter = get_103_VoipExtraInformationVM_VoipExtraInformation;
                xamlMember.Setter = set_103_VoipExtraInformationVM_VoipExtraInformation;
                break;
            case "prilalix.ViewModel.VoipExtraInformationVM.InitialIndex":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.ViewModel.VoipExtraInformationVM");
                xamlMember = new XamlMember(this, "InitialIndex", "Int32");
                xamlMember.Getter = get_104_VoipExtraInformationVM_InitialIndex;
                xamlMember.Setter = set_104_VoipExtraInformationVM_InitialIndex;
                break;
            case "prilalix.ViewModel.VoipExtraItem.Header":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.ViewModel.VoipExtraItem");
                xamlMember = new XamlMember(this, "Header", "String");
                xamlMember.Getter = get_105_VoipExtraItem_Header;
                xamlMember.Setter = set_105_VoipExtraItem_Header;
                break;
            case "prilalix.ViewModel.VoipExtraItem.DetailView":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.ViewModel.VoipExtraItem");
                xamlMember = new XamlMember(this, "DetailView", "Windows.UI.Xaml.Controls.UserControl");
                xamlMember.Getter = get_106_VoipExtraItem_DetailView;
                xamlMember.Setter = set_106_VoipExtraItem_DetailView;
                break;
            case "prilalix.View.VoipExtraInformation.WebViewComponent":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.View.VoipExtraInformation");
                xamlMember = new XamlMember(this, "WebViewComponent", "prilalix.Common.Controls.WebViewComponent");
                xamlMember.Getter = get_107_VoipExtraInformation_WebViewComponent;
                xamlMember.SetIsReadOnly();
                break;
            case "prilalix.Common.Controls.WebViewComponent.PageTitleVisibility":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.Common.Controls.WebViewComponent");
                xamlMember = new XamlMember(this, "PageTitleVisibility", "Windows.UI.Xaml.Visibility");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_108_WebViewComponent_PageTitleVisibility;
                xamlMember.Setter = set_108_WebViewComponent_PageTitleVisibility;
                break;
            case "prilalix.Common.Controls.WebViewComponent.Source":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.Common.Controls.WebViewComponent");
                xamlMember = new XamlMember(this, "Source", "String");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_109_WebViewComponent_Source;
                xamlMember.Setter = set_109_WebViewComponent_Source;
                break;
            case "prilalix.Common.Controls.WebViewComponent.PageIsLoading":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.Common.Controls.WebViewComponent");
                xamlMember = new XamlMember(this, "PageIsLoading", "Boolean");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_110_WebViewComponent_PageIsLoading;
                xamlMember.SetIsReadOnly();
                break;
            case "prilalix.Common.Controls.WebViewComponent.ShowProgressIndicator":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.Common.Controls.WebViewComponent");
                xamlMember = new XamlMember(this, "ShowProgressIndicator", "Boolean");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_111_WebViewComponent_ShowProgressIndicator;
                xamlMember.Setter = set_111_WebViewComponent_ShowProgressIndicator;
                break;
            case "prilalix.Common.Controls.WebViewComponent.WebViewObject":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.Common.Controls.WebViewComponent");
                xamlMember = new XamlMember(this, "WebViewObject", "Windows.UI.Xaml.Controls.WebView");
                xamlMember.Getter = get_112_WebViewComponent_WebViewObject;
                xamlMember.SetIsReadOnly();
                break;
            case "prilalix.Common.Controls.WebViewComponent.CurrentUri":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.Common.Controls.WebViewComponent");
                xamlMember = new XamlMember(this, "CurrentUri", "System.Uri");
                xamlMember.Getter = get_113_WebViewComponent_CurrentUri;
                xamlMember.SetIsReadOnly();
                break;
            case "prilalix.Common.Controls.WebViewComponent.PreProcessNavigationStartingEvent":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.Common.Controls.WebViewComponent");
                xamlMember = new XamlMember(this, "PreProcessNavigationStartingEvent", "System.Action`2<Windows.UI.Xaml.Controls.WebView, Windows.UI.Xaml.Controls.WebViewNavigationStartingEventArgs>");
                xamlMember.Setter = set_114_WebViewComponent_PreProcessNavigationStartingEvent;
                break;
            case "prilalix.ViewModel.PurchaseRecordsVM.PuchasedChartletList":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.ViewModel.PurchaseRecordsVM");
                xamlMember = new XamlMember(this, "PuchasedChartletList", "System.Collections.ObjectModel.ObservableCollection`1<prilalix.ViewModel.RecordInfo>");
                xamlMember.Getter = get_115_PurchaseRecordsVM_PuchasedChartletList;
                xamlMember.Setter = set_115_PurchaseRecordsVM_PuchasedChartletList;
                break;
            case "prilalix.ViewModel.PurchaseRecordsVM.ListItemClickCommand":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.ViewModel.PurchaseRecordsVM");
                xamlMember = new XamlMember(this, "ListItemClickCommand", "prilalix.Common.DelegateCommand`1<prilalix.ViewModel.RecordInfo>");
                xamlMember.Getter = get_116_PurchaseRecordsVM_ListItemClickCommand;
                xamlMember.SetIsReadOnly();
                break;
            case "prilalix.ViewModel.RecordInfo.StickerData":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.ViewModel.RecordInfo");
                xamlMember = new XamlMember(this, "StickerData", "prilalix.Data.StickerInfoData");
                xamlMember.Getter = get_117_RecordInfo_StickerData;
                xamlMember.Setter = set_117_RecordInfo_StickerData;
                break;
            case "prilalix.ViewModel.RecordInfo.IsLocal":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.ViewModel.RecordInfo");
                xamlMember = new XamlMember(this, "IsLocal", "Boolean");
                xamlMember.Getter = get_118_RecordInfo_IsLocal;
                xamlMember.Setter = set_118_RecordInfo_IsLocal;
                break;
            case "prilalix.Common.ListViewBaseCommand.ItemClickCommand":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.Common.ListViewBaseCommand");
                xamlMember = new XamlMember(this, "ItemClickCommand", "System.Windows.Input.ICommand");
                xamlMember.SetTargetTypeName("Windows.UI.Xaml.DependencyObject");
                xamlMember.SetIsDependencyProperty();
                xamlMember.SetIsAttachable();
                xamlMember.Getter = get_119_ListViewBaseCommand_ItemClickCommand;
                xamlMember.Setter = set_119_ListViewBaseCommand_ItemClickCommand;
                break;
            case "prilalix.Common.ListViewBaseCommand.ContainerContentChangingCommand":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.Common.ListViewBaseCommand");
                xamlMember = new XamlMember(this, "ContainerContentChangingCommand", "System.Windows.Input.ICommand");
                xamlMember.SetTargetTypeName("Windows.UI.Xaml.DependencyObject");
                xamlMember.SetIsDependencyProperty();
                xamlMember.SetIsAttachable();
                xamlMember.Getter = get_120_ListViewBaseCommand_ContainerContentChangingCommand;
                xamlMember.Setter = set_120_ListViewBaseCommand_ContainerContentChangingCommand;
                break;
            case "prilalix.ViewModel.StickerManagePageVM.StickerDatas":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.ViewModel.StickerManagePageVM");
                xamlMember = new XamlMember(this, "StickerDatas", "prilalix.Data.StickerLogoCollection");
                xamlMember.Getter = get_121_StickerManagePageVM_StickerDatas;
                xamlMember.Setter = set_121_StickerManagePageVM_StickerDatas;
                break;
            case "prilalix.ViewModel.StickerManagePageVM.DeleteCommand":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.ViewModel.StickerManagePageVM");
                xamlMember = new XamlMember(this, "DeleteCommand", "System.Windows.Input.ICommand");
                xamlMember.Getter = get_122_StickerManagePageVM_DeleteCommand;
                xamlMember.SetIsReadOnly();
                break;
            case "prilalix.ViewModel.StickerManagePageVM.ListItemClickCommand":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.ViewModel.StickerManagePageVM");
                xamlMember = new XamlMember(this, "ListItemClickCommand", "prilalix.Common.DelegateCommand`1<prilalix.Data.StickerLogoData>");
                xamlMember.Getter = get_123_StickerManagePageVM_ListItemClickCommand;
                xamlMember.SetIsReadOnly();
                break;
            case "prilalix.Data.StickerLogoData.StickerName":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.Data.StickerLogoData");
                xamlMember = new XamlMember(this, "StickerName", "String");
                xamlMember.Getter = get_124_StickerLogoData_StickerName;
                xamlMember.Setter = set_124_StickerLogoData_StickerName;
                break;
            case "prilalix.Data.StickerLogoData.PressedLogoFile":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.Data.StickerLogoData");
                xamlMember = new XamlMember(this, "PressedLogoFile", "String");
                xamlMember.Getter = get_125_StickerLogoData_PressedLogoFile;
                xamlMember.Setter = set_125_StickerLogoData_PressedLogoFile;
                break;
            case "prilalix.Data.StickerLogoData.NormalLogoFile":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.Data.StickerLogoData");
                xamlMember = new XamlMember(this, "NormalLogoFile", "String");
                xamlMember.Getter = get_126_StickerLogoData_NormalLogoFile;
                xamlMember.Setter = set_126_StickerLogoData_NormalLogoFile;
                break;
            case "prilalix.Data.StickerLogoData.EmojiPageCount":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.Data.StickerLogoData");
                xamlMember = new XamlMember(this, "EmojiPageCount", "Int32");
                xamlMember.Getter = get_127_StickerLogoData_EmojiPageCount;
                xamlMember.Setter = set_127_StickerLogoData_EmojiPageCount;
                break;
            case "prilalix.Data.StickerLogoData.EmojiPageIndex":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.Data.StickerLogoData");
                xamlMember = new XamlMember(this, "EmojiPageIndex", "Int32");
                xamlMember.Getter = get_128_StickerLogoData_EmojiPageIndex;
                xamlMember.Setter = set_128_StickerLogoData_EmojiPageIndex;
                break;
            case "prilalix.Data.StickerLogoData.Type":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.Data.StickerLogoData");
                xamlMember = new XamlMember(this, "Type", "prilalix.Data.StickerDataType");
                xamlMember.Getter = get_129_StickerLogoData_Type;
                xamlMember.Setter = set_129_StickerLogoData_Type;
                break;
            case "prilalix.Data.StickerLogoData.Stickers":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.Data.StickerLogoData");
                xamlMember = new XamlMember(this, "Stickers", "prilalix.Data.StickerCollection");
                xamlMember.Getter = get_130_StickerLogoData_Stickers;
                xamlMember.Setter = set_130_StickerLogoData_Stickers;
                break;
            case "prilalix.Data.StickerData.StickerFullName":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.Data.StickerData");
                xamlMember = new XamlMember(this, "StickerFullName", "String");
                xamlMember.Getter = get_131_StickerData_StickerFullName;
                xamlMember.Setter = set_131_StickerData_StickerFullName;
                break;
            case "prilalix.Data.StickerData.InputFilePath":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.Data.StickerData");
                xamlMember = new XamlMember(this, "InputFilePath", "String");
                xamlMember.Getter = get_132_StickerData_InputFilePath;
                xamlMember.Setter = set_132_StickerData_InputFilePath;
                break;
            case "prilalix.Data.StickerData.SourceFilePath":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.Data.StickerData");
                xamlMember = new XamlMember(this, "SourceFilePath", "String");
                xamlMember.Getter = get_133_StickerData_SourceFilePath;
                xamlMember.Setter = set_133_StickerData_SourceFilePath;
                break;
            case "prilalix.Data.StickerData.Desc":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.Data.StickerData");
                xamlMember = new XamlMember(this, "Desc", "String");
                xamlMember.Getter = get_134_StickerData_Desc;
                xamlMember.Setter = set_134_StickerData_Desc;
                break;
            case "prilalix.Data.StickerData.Type":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.Data.StickerData");
                xamlMember = new XamlMember(this, "Type", "prilalix.Data.StickerDataType");
                xamlMember.Getter = get_135_StickerData_Type;
                xamlMember.Setter = set_135_StickerData_Type;
                break;
            case "prilalix.Data.StickerData.ShowDesc":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.Data.StickerData");
                xamlMember = new XamlMember(this, "ShowDesc", "Boolean");
                xamlMember.Getter = get_136_StickerData_ShowDesc;
                xamlMember.Setter = set_136_StickerData_ShowDesc;
                break;
            case "prilalix.Data.StickerData.HasSound":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.Data.StickerData");
                xamlMember = new XamlMember(this, "HasSound", "Boolean");
                xamlMember.Getter = get_137_StickerData_HasSound;
                xamlMember.Setter = set_137_StickerData_HasSound;
                break;
            case "prilalix.Data.StickerData.SoundType":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.Data.StickerData");
                xamlMember = new XamlMember(this, "SoundType", "prilalix.Data.StickerSoundType");
                xamlMember.Getter = get_138_StickerData_SoundType;
                xamlMember.Setter = set_138_StickerData_SoundType;
                break;
            case "prilalix.Data.StickerData.SoundFilePath":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.Data.StickerData");
                xamlMember = new XamlMember(this, "SoundFilePath", "String");
                xamlMember.Getter = get_139_StickerData_SoundFilePath;
                xamlMember.Setter = set_139_StickerData_SoundFilePath;
                break;
            case "prilalix.Common.Controls.FlyoutMenuService.MenuFlyout":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.Common.Controls.FlyoutMenuService");
                xamlMember = new XamlMember(this, "MenuFlyout", "Windows.UI.Xaml.Controls.MenuFlyout");
                xamlMember.SetTargetTypeName("Windows.UI.Xaml.DependencyObject");
                xamlMember.SetIsDependencyProperty();
                xamlMember.SetIsAttachable();
                xamlMember.Getter = get_140_FlyoutMenuService_MenuFlyout;
                xamlMember.Setter = set_140_FlyoutMenuService_MenuFlyout;
                break;
            case "prilalix.View.StickerPreviewControl.DataSet":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.View.StickerPreviewControl");
                xamlMember = new XamlMember(this, "DataSet", "prilalix.Data.StickerDataSet");
                xamlMember.Getter = get_141_StickerPreviewControl_DataSet;
                xamlMember.Setter = set_141_StickerPreviewControl_DataSet;
                break;
            case "prilalix.View.StickerPreviewControl.StickerUrl":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.View.StickerPreviewControl");
                xamlMember = new XamlMember(this, "StickerUrl", "String");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_142_StickerPreviewControl_StickerUrl;
                xamlMember.Setter = set_142_StickerPreviewControl_StickerUrl;
                break;
            case "prilalix.View.StickerDetailControl.DataSet":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.View.StickerDetailControl");
                xamlMember = new XamlMember(this, "DataSet", "prilalix.Data.StickerDataSet");
                xamlMember.Getter = get_143_StickerDetailControl_DataSet;
                xamlMember.Setter = set_143_StickerDetailControl_DataSet;
                break;
            case "prilalix.View.StickerDetailControl.StickerHoldingCommand":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.View.StickerDetailControl");
                xamlMember = new XamlMember(this, "StickerHoldingCommand", "System.Windows.Input.ICommand");
                xamlMember.Getter = get_144_StickerDetailControl_StickerHoldingCommand;
                xamlMember.SetIsReadOnly();
                break;
            case "prilalix.View.StickerDetailControl.StickerPointerCaptureLostCommand":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.View.StickerDetailControl");
                xamlMember = new XamlMember(this, "StickerPointerCaptureLostCommand", "System.Windows.Input.ICommand");
                xamlMember.Getter = get_145_StickerDetailControl_StickerPointerCaptureLostCommand;
                xamlMember.SetIsReadOnly();
                break;
            case "prilalix.View.StickerDetailControl.BuyChartletAction":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.View.StickerDetailControl");
                xamlMember = new XamlMember(this, "BuyChartletAction", "System.Action`1<prilalix.Service.StarCoinError>");
                xamlMember.Getter = get_146_StickerDetailControl_BuyChartletAction;
                xamlMember.Setter = set_146_StickerDetailControl_BuyChartletAction;
                break;
            case "prilalix.Common.Controls.AnimatedImage.Stretch":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.Common.Controls.AnimatedImage");
                xamlMember = new XamlMember(this, "Stretch", "Windows.UI.Xaml.Media.Stretch");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_147_AnimatedImage_Stretch;
                xamlMember.Setter = set_147_AnimatedImage_Stretch;
                break;
            case "prilalix.Common.Controls.AnimatedImage.Source":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.Common.Controls.AnimatedImage");
                xamlMember = new XamlMember(this, "Source", "Windows.UI.Xaml.Media.ImageSource");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_148_AnimatedImage_Source;
                xamlMember.Setter = set_148_AnimatedImage_Source;
                break;
            case "prilalix.Common.Controls.AnimatedImage.NineGrid":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.Common.Controls.AnimatedImage");
                xamlMember = new XamlMember(this, "NineGrid", "Windows.UI.Xaml.Thickness");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_149_AnimatedImage_NineGrid;
                xamlMember.Setter = set_149_AnimatedImage_NineGrid;
                break;
            case "prilalix.Common.Controls.AnimatedSource.DefaultUri":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.Common.Controls.AnimatedSource");
                xamlMember = new XamlMember(this, "DefaultUri", "String");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_150_AnimatedSource_DefaultUri;
                xamlMember.Setter = set_150_AnimatedSource_DefaultUri;
                break;
            case "prilalix.Common.Controls.AnimatedSource.Uri":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.Common.Controls.AnimatedSource");
                xamlMember = new XamlMember(this, "Uri", "String");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_151_AnimatedSource_Uri;
                xamlMember.Setter = set_151_AnimatedSource_Uri;
                break;
            case "prilalix.Common.Controls.AnimatedSource.IsAutoAnimated":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.Common.Controls.AnimatedSource");
                xamlMember = new XamlMember(this, "IsAutoAnimated", "Boolean");
                xamlMember.Getter = get_152_AnimatedSource_IsAutoAnimated;
                xamlMember.Setter = set_152_AnimatedSource_IsAutoAnimated;
                break;
            case "prilalix.Common.Controls.AnimatedSource.IsAnimated":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.Common.Controls.AnimatedSource");
                xamlMember = new XamlMember(this, "IsAnimated", "Boolean");
                xamlMember.Getter = get_153_AnimatedSource_IsAnimated;
                xamlMember.SetIsReadOnly();
                break;
            case "prilalix.ViewModel.StickerShopVM.StickerDataSet":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.ViewModel.StickerShopVM");
                xamlMember = new XamlMember(this, "StickerDataSet", "prilalix.Data.StickerDataSet");
                xamlMember.Getter = get_154_StickerShopVM_StickerDataSet;
                xamlMember.Setter = set_154_StickerShopVM_StickerDataSet;
                break;
            case "prilalix.ViewModel.StickerShopVM.CommandStickerTapCommand":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.ViewModel.StickerShopVM");
                xamlMember = new XamlMember(this, "CommandStickerTapCommand", "System.Windows.Input.ICommand");
                xamlMember.Getter = get_155_StickerShopVM_CommandStickerTapCommand;
                xamlMember.SetIsReadOnly();
                break;
            case "prilalix.ViewModel.StickerShopVM.ListItemClickCommand":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.ViewModel.StickerShopVM");
                xamlMember = new XamlMember(this, "ListItemClickCommand", "prilalix.Common.DelegateCommand`1<prilalix.Data.StickerShopListItemData>");
                xamlMember.Getter = get_156_StickerShopVM_ListItemClickCommand;
                xamlMember.SetIsReadOnly();
                break;
            case "prilalix.ViewModel.StickerShopVM.AppBarMyStickerCommand":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.ViewModel.StickerShopVM");
                xamlMember = new XamlMember(this, "AppBarMyStickerCommand", "prilalix.Common.DelegateCommand");
                xamlMember.Getter = get_157_StickerShopVM_AppBarMyStickerCommand;
                xamlMember.SetIsReadOnly();
                break;
            case "prilalix.ViewModel.StickerShopVM.DisplayIndex":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.ViewModel.StickerShopVM");
                xamlMember = new XamlMember(this, "DisplayIndex", "Int32");
                xamlMember.Getter = get_158_StickerShopVM_DisplayIndex;
                xamlMember.Setter = set_158_StickerShopVM_DisplayIndex;
                break;
            case "prilalix.ViewModel.StickerShopVM.FreeBtnCommand":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.ViewModel.StickerShopVM");
                xamlMember = new XamlMember(this, "FreeBtnCommand", "prilalix.Common.DelegateCommand`1<Windows.UI.Xaml.RoutedEventArgs>");
                xamlMember.Getter = get_159_StickerShopVM_FreeBtnCommand;
                xamlMember.SetIsReadOnly();
                break;
            case "prilalix.ViewModel.StickerShopVM.DownloadBtnCommand":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.ViewModel.StickerShopVM");
                xamlMember = new XamlMember(this, "DownloadBtnCommand", "prilalix.Common.DelegateCommand`1<Windows.UI.Xaml.RoutedEventArgs>");
                xamlMember.Getter = get_160_StickerShopVM_DownloadBtnCommand;
                xamlMember.SetIsReadOnly();
                break;
            case "prilalix.ViewModel.StickerShopVM.ProgressTapCommand":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.ViewModel.StickerShopVM");
                xamlMember = new XamlMember(this, "ProgressTapCommand", "prilalix.Common.DelegateCommand`1<Windows.UI.Xaml.Input.TappedRoutedEventArgs>");
                xamlMember.Getter = get_161_StickerShopVM_ProgressTapCommand;
                xamlMember.SetIsReadOnly();
                break;
            case "prilalix.ViewModel.StickerShopVM.ContinueBtnCommand":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.ViewModel.StickerShopVM");
                xamlMember = new XamlMember(this, "ContinueBtnCommand", "prilalix.Common.DelegateCommand`1<Windows.UI.Xaml.RoutedEventArgs>");
                xamlMember.Getter = get_162_StickerShopVM_ContinueBtnCommand;
                xamlMember.SetIsReadOnly();
                break;
            case "prilalix.ViewModel.StickerShopVM.SendBtnCommand":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.ViewModel.StickerShopVM");
                xamlMember = new XamlMember(this, "SendBtnCommand", "prilalix.Common.DelegateCommand`1<Windows.UI.Xaml.RoutedEventArgs>");
                xamlMember.Getter = get_163_StickerShopVM_SendBtnCommand;
                xamlMember.SetIsReadOnly();
                break;
            case "prilalix.ViewModel.CandidateVM.CandidateDataSet":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.ViewModel.CandidateVM");
                xamlMember = new XamlMember(this, "CandidateDataSet", "prilalix.Data.CandidateDataSet");
                xamlMember.Getter = get_164_CandidateVM_CandidateDataSet;
                xamlMember.Setter = set_164_CandidateVM_CandidateDataSet;
                break;
            case "prilalix.ViewModel.CandidateVM.UserCardCommand":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.ViewModel.CandidateVM");
                xamlMember = new XamlMember(this, "UserCardCommand", "System.Windows.Input.ICommand");
                xamlMember.Getter = get_165_CandidateVM_UserCardCommand;
                xamlMember.SetIsReadOnly();
                break;
            case "prilalix.ViewModel.CandidateVM.CandidateCommand":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.ViewModel.CandidateVM");
                xamlMember = new XamlMember(this, "CandidateCommand", "System.Windows.Input.ICommand");
                xamlMember.Getter = get_166_CandidateVM_CandidateCommand;
                xamlMember.SetIsReadOnly();
                break;
            case "prilalix.ViewModel.CandidateVM.DeleteCandidateCommand":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.ViewModel.CandidateVM");
                xamlMember = new XamlMember(this, "DeleteCandidateCommand", "System.Windows.Input.ICommand");
                xamlMember.Getter = get_167_CandidateVM_DeleteCandidateCommand;
                xamlMember.SetIsReadOnly();
                break;
            case "prilalix.ViewModel.CandidateVM.RemoveAllCommand":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.ViewModel.CandidateVM");
                xamlMember = new XamlMember(this, "RemoveAllCommand", "System.Windows.Input.ICommand");
                xamlMember.Getter = get_168_CandidateVM_RemoveAllCommand;
                xamlMember.SetIsReadOnly();
                break;
            case "prilalix.ViewModel.FriendAddVM.IsSearching":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.ViewModel.FriendAddVM");
                xamlMember = new XamlMember(this, "IsSearching", "Boolean");
                xamlMember.Getter = get_169_FriendAddVM_IsSearching;
                xamlMember.Setter = set_169_FriendAddVM_IsSearching;
                break;
            case "prilalix.ViewModel.FriendAddFromPhoneVM.Strangers":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.ViewModel.FriendAddFromPhoneVM");
                xamlMember = new XamlMember(this, "Strangers", "System.Collections.Generic.List`1<prilalix.Common.AlphaKeyGroup`1<prilalix.Data.Stranger>>");
                xamlMember.Getter = get_170_FriendAddFromPhoneVM_Strangers;
                xamlMember.SetIsReadOnly();
                break;
            case "prilalix.ViewModel.FriendAddFromPhoneVM.SearchResult":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.ViewModel.FriendAddFromPhoneVM");
                xamlMember = new XamlMember(this, "SearchResult", "System.Collections.Generic.List`1<prilalix.Data.Stranger>");
                xamlMember.Getter = get_171_FriendAddFromPhoneVM_SearchResult;
                xamlMember.Setter = set_171_FriendAddFromPhoneVM_SearchResult;
                break;
            case "prilalix.ViewModel.FriendAddFromPhoneVM.Filter":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.ViewModel.FriendAddFromPhoneVM");
                xamlMember = new XamlMember(this, "Filter", "String");
                xamlMember.Getter = get_172_FriendAddFromPhoneVM_Filter;
                xamlMember.Setter = set_172_FriendAddFromPhoneVM_Filter;
                break;
            case "prilalix.ViewModel.FriendAddFromPhoneVM.AddFreindCommand":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.ViewModel.FriendAddFromPhoneVM");
                xamlMember = new XamlMember(this, "AddFreindCommand", "System.Windows.Input.ICommand");
                xamlMember.Getter = get_173_FriendAddFromPhoneVM_AddFreindCommand;
                xamlMember.SetIsReadOnly();
                break;
            case "prilalix.ViewModel.FriendAddFromPhoneVM.InviteFriendCommand":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.ViewModel.FriendAddFromPhoneVM");
                xamlMember = new XamlMember(this, "InviteFriendCommand", "System.Windows.Input.ICommand");
                xamlMember.Getter = get_174_FriendAddFromPhoneVM_InviteFriendCommand;
                xamlMember.SetIsReadOnly();
                break;
            case "prilalix.ViewModel.FriendAddFromPhoneVM.StrangerCommand":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.ViewModel.FriendAddFromPhoneVM");
                xamlMember = new XamlMember(this, "StrangerCommand", "System.Windows.Input.ICommand");
                xamlMember.Getter = get_175_FriendAddFromPhoneVM_StrangerCommand;
                xamlMember.SetIsReadOnly();
                break;
            case "prilalix.ViewModel.FriendAddFromPhoneVM.StrangerTappedCommand":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.ViewModel.FriendAddFromPhoneVM");
                xamlMember = new XamlMember(this, "StrangerTappedCommand", "System.Windows.Input.ICommand");
                xamlMember.Getter = get_176_FriendAddFromPhoneVM_StrangerTappedCommand;
                xamlMember.SetIsReadOnly();
                break;
            case "prilalix.Common.AlphaKeyGroup`1<prilalix.Data.Stranger>.Key":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.Common.AlphaKeyGroup`1<prilalix.Data.Stranger>");
                xamlMember = new XamlMember(this, "Key", "String");
                xamlMember.Getter = get_177_AlphaKeyGroup_Key;
                xamlMember.Setter = set_177_AlphaKeyGroup_Key;
                break;
            case "prilalix.Common.Controls.CustomSemanticZoom.ZoomedInView":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.Common.Controls.CustomSemanticZoom");
                xamlMember = new XamlMember(this, "ZoomedInView", "Windows.UI.Xaml.Controls.ISemanticZoomInformation");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_178_CustomSemanticZoom_ZoomedInView;
                xamlMember.Setter = set_178_CustomSemanticZoom_ZoomedInView;
                break;
            case "prilalix.Common.Controls.CustomSemanticZoom.ZoomedOutView":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.Common.Controls.CustomSemanticZoom");
                xamlMember = new XamlMember(this, "ZoomedOutView", "Windows.UI.Xaml.Controls.ISemanticZoomInformation");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_179_CustomSemanticZoom_ZoomedOutView;
                xamlMember.Setter = set_179_CustomSemanticZoom_ZoomedOutView;
                break;
            case "prilalix.Common.Controls.CustomSemanticZoom.CanChangeViews":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.Common.Controls.CustomSemanticZoom");
                xamlMember = new XamlMember(this, "CanChangeViews", "Boolean");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_180_CustomSemanticZoom_CanChangeViews;
                xamlMember.Setter = set_180_CustomSemanticZoom_CanChangeViews;
                break;
            case "prilalix.Common.Controls.CustomSemanticZoom.IsZoomedInViewActive":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.Common.Controls.CustomSemanticZoom");
                xamlMember = new XamlMember(this, "IsZoomedInViewActive", "Boolean");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_181_CustomSemanticZoom_IsZoomedInViewActive;
                xamlMember.Setter = set_181_CustomSemanticZoom_IsZoomedInViewActive;
                break;
            case "prilalix.Common.Controls.CustomSemanticZoom.IsZoomOutButtonEnabled":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.Common.Controls.CustomSemanticZoom");
                xamlMember = new XamlMember(this, "IsZoomOutButtonEnabled", "Boolean");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_182_CustomSemanticZoom_IsZoomOutButtonEnabled;
                xamlMember.Setter = set_182_CustomSemanticZoom_IsZoomOutButtonEnabled;
                break;
            case "prilalix.ViewModel.FriendInviteVM.Filter":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.ViewModel.FriendInviteVM");
                xamlMember = new XamlMember(this, "Filter", "String");
                xamlMember.Getter = get_183_FriendInviteVM_Filter;
                xamlMember.Setter = set_183_FriendInviteVM_Filter;
                break;
            case "prilalix.ViewModel.FriendInviteVM.TopLimit":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.ViewModel.FriendInviteVM");
                xamlMember = new XamlMember(this, "TopLimit", "Int32");
                xamlMember.Getter = get_184_FriendInviteVM_TopLimit;
                xamlMember.Setter = set_184_FriendInviteVM_TopLimit;
                break;
            case "prilalix.ViewModel.FriendInviteVM.Strangers":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.ViewModel.FriendInviteVM");
                xamlMember = new XamlMember(this, "Strangers", "System.Collections.Generic.List`1<prilalix.Common.AlphaKeyGroup`1<prilalix.ViewModel.StrangerSelect>>");
                xamlMember.Getter = get_185_FriendInviteVM_Strangers;
                xamlMember.Setter = set_185_FriendInviteVM_Strangers;
                break;
            case "prilalix.ViewModel.FriendInviteVM.SelectedStrangers":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.ViewModel.FriendInviteVM");
                xamlMember = new XamlMember(this, "SelectedStrangers", "System.Collections.ObjectModel.ObservableCollection`1<prilalix.ViewModel.StrangerSelect>");
                xamlMember.Getter = get_186_FriendInviteVM_SelectedStrangers;
                xamlMember.Setter = set_186_FriendInviteVM_SelectedStrangers;
                break;
            case "prilalix.ViewModel.FriendInviteVM.SearchResult":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.ViewModel.FriendInviteVM");
                xamlMember = new XamlMember(this, "SearchResult", "System.Collections.Generic.List`1<prilalix.ViewModel.StrangerSelect>");
                xamlMember.Getter = get_187_FriendInviteVM_SearchResult;
                xamlMember.Setter = set_187_FriendInviteVM_SearchResult;
                break;
            case "prilalix.ViewModel.FriendInviteVM.TapCommand":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.ViewModel.FriendInviteVM");
                xamlMember = new XamlMember(this, "TapCommand", "System.Windows.Input.ICommand");
                xamlMember.Getter = get_188_FriendInviteVM_TapCommand;
                xamlMember.SetIsReadOnly();
                break;
            case "prilalix.ViewModel.FriendInviteVM.StartInviteCommand":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.ViewModel.FriendInviteVM");
                xamlMember = new XamlMember(this, "StartInviteCommand", "System.Windows.Input.ICommand");
                xamlMember.Getter = get_189_FriendInviteVM_StartInviteCommand;
                xamlMember.SetIsReadOnly();
                break;
            case "prilalix.Common.AlphaKeyGroup`1<prilalix.ViewModel.StrangerSelect>.Key":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.Common.AlphaKeyGroup`1<prilalix.ViewModel.StrangerSelect>");
                xamlMember = new XamlMember(this, "Key", "String");
                xamlMember.Getter = get_190_AlphaKeyGroup_Key;
                xamlMember.Setter = set_190_AlphaKeyGroup_Key;
                break;
            case "System.Collections.Generic.List`1<prilalix.ViewModel.StrangerSelect>.Capacity":
                _ = (XamlUserType)GetXamlTypeByName("System.Collections.Generic.List`1<prilalix.ViewModel.StrangerSelect>");
                xamlMember = new XamlMember(this, "Capacity", "Int32");
                xamlMember.Getter = get_191_List_Capacity;
                xamlMember.Setter = set_191_List_Capacity;
                break;
            case "System.Collections.Generic.List`1<prilalix.ViewModel.StrangerSelect>.Count":
                _ = (XamlUserType)GetXamlTypeByName("System.Collections.Generic.List`1<prilalix.ViewModel.StrangerSelect>");
                xamlMember = new XamlMember(this, "Count", "Int32");
                xamlMember.Getter = get_192_List_Count;
                xamlMember.SetIsReadOnly();
                break;
            case "prilalix.ViewModel.StrangerSelect.IsSelected":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.ViewModel.StrangerSelect");
                xamlMember = new XamlMember(this, "IsSelected", "Boolean");
                xamlMember.Getter = get_193_StrangerSelect_IsSelected;
                xamlMember.Setter = set_193_StrangerSelect_IsSelected;
                break;
            case "prilalix.ViewModel.StrangerSelect.Stranger":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.ViewModel.StrangerSelect");
                xamlMember = new XamlMember(this, "Stranger", "prilalix.Data.Stranger");
                xamlMember.Getter = get_194_StrangerSelect_Stranger;
                xamlMember.Setter = set_194_StrangerSelect_Stranger;
                break;
            case "prilalix.ViewModel.SessionListVM.SessionDataSet":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.ViewModel.SessionListVM");
                xamlMember = new XamlMember(this, "SessionDataSet", "prilalix.Data.SessionDataSet");
                xamlMember.Getter = get_195_SessionListVM_SessionDataSet;
                xamlMember.Setter = set_195_SessionListVM_SessionDataSet;
                break;
            case "prilalix.ViewModel.SessionListVM.PASessionItemTappedCommand":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.ViewModel.SessionListVM");
                xamlMember = new XamlMember(this, "PASessionItemTappedCommand", "System.Windows.Input.ICommand");
                xamlMember.Getter = get_196_SessionListVM_PASessionItemTappedCommand;
                xamlMember.SetIsReadOnly();
                break;
            case "prilalix.ViewModel.SessionListVM.DeleteSessionCommand":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.ViewModel.SessionListVM");
                xamlMember = new XamlMember(this, "DeleteSessionCommand", "System.Windows.Input.ICommand");
                xamlMember.Getter = get_197_SessionListVM_DeleteSessionCommand;
                xamlMember.SetIsReadOnly();
                break;
            case "prilalix.Common.CustomDataTemplateSelector.Resources":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.Common.CustomDataTemplateSelector");
                xamlMember = new XamlMember(this, "Resources", "Windows.UI.Xaml.ResourceDictionary");
                xamlMember.Getter = get_198_CustomDataTemplateSelector_Resources;
                xamlMember.SetIsReadOnly();
                break;
            case "prilalix.Common.CustomDataTemplateSelector.Default":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.Common.CustomDataTemplateSelector");
                xamlMember = new XamlMember(this, "Default", "String");
                xamlMember.Getter = get_199_CustomDataTemplateSelector_Default;
                xamlMember.Setter = set_199_CustomDataTemplateSelector_Default;
                break;
            case "prilalix.Common.PivotBehavior.SlideInAnimationGroup":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.Common.PivotBehavior");
                xamlMember = new XamlMember(this, "SlideInAnimationGroup", "Int32");
                xamlMember.SetTargetTypeName("Windows.UI.Xaml.DependencyObject");
                xamlMember.SetIsDependencyProperty();
                xamlMember.SetIsAttachable();
                xamlMember.Getter = get_200_PivotBehavior_SlideInAnimationGroup;
                xamlMember.Setter = set_200_PivotBehavior_SlideInAnimationGroup;
                break;
            case "prilalix.Common.VisualStateBehavior.StateName":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.Common.VisualStateBehavior");
                xamlMember = new XamlMember(this, "StateName", "String");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_201_VisualStateBehavior_StateName;
                xamlMember.Setter = set_201_VisualStateBehavior_StateName;
                break;
            case "prilalix.Common.Controls.CustomTipsControl.IsAutoToggled":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.Common.Controls.CustomTipsControl");
                xamlMember = new XamlMember(this, "IsAutoToggled", "Boolean");
                xamlMember.Getter = get_202_CustomTipsControl_IsAutoToggled;
                xamlMember.Setter = set_202_CustomTipsControl_IsAutoToggled;
                break;
            case "prilalix.Common.Controls.CustomTipsControl.StateName":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.Common.Controls.CustomTipsControl");
                xamlMember = new XamlMember(this, "StateName", "String");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_203_CustomTipsControl_StateName;
                xamlMember.Setter = set_203_CustomTipsControl_StateName;
                break;
            case "prilalix.Common.Controls.CustomTipsControl.Header":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.Common.Controls.CustomTipsControl");
                xamlMember = new XamlMember(this, "Header", "Object");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_204_CustomTipsControl_Header;
                xamlMember.Setter = set_204_CustomTipsControl_Header;
                break;
            case "prilalix.Common.Controls.CustomTipsControl.HeaderTemplate":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.Common.Controls.CustomTipsControl");
                xamlMember = new XamlMember(this, "HeaderTemplate", "Windows.UI.Xaml.DataTemplate");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_205_CustomTipsControl_HeaderTemplate;
                xamlMember.Setter = set_205_CustomTipsControl_HeaderTemplate;
                break;
            case "prilalix.ViewModel.VerifyingDeviceVM.Mobile":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.ViewModel.VerifyingDeviceVM");
                xamlMember = new XamlMember(this, "Mobile", "String");
                xamlMember.Getter = get_206_VerifyingDeviceVM_Mobile;
                xamlMember.Setter = set_206_VerifyingDeviceVM_Mobile;
                break;
            case "prilalix.ViewModel.VerifyingDeviceVM.Password":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.ViewModel.VerifyingDeviceVM");
                xamlMember = new XamlMember(this, "Password", "String");
                xamlMember.Getter = get_207_VerifyingDeviceVM_Password;
                xamlMember.Setter = set_207_VerifyingDeviceVM_Password;
                break;
            case "prilalix.ViewModel.VerifyingDeviceVM.VerifyCode":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.ViewModel.VerifyingDeviceVM");
                xamlMember = new XamlMember(this, "VerifyCode", "String");
                xamlMember.Getter = get_208_VerifyingDeviceVM_VerifyCode;
                xamlMember.Setter = set_208_VerifyingDeviceVM_VerifyCode;
                break;
            case "prilalix.ViewModel.VerifyingDeviceVM.RefetchButtonEnabled":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.ViewModel.VerifyingDeviceVM");
                xamlMember = new XamlMember(this, "RefetchButtonEnabled", "Boolean");
                xamlMember.Getter = get_209_VerifyingDeviceVM_RefetchButtonEnabled;
                xamlMember.Setter = set_209_VerifyingDeviceVM_RefetchButtonEnabled;
                break;
            case "prilalix.ViewModel.VerifyingDeviceVM.RefetchButtonContent":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.ViewModel.VerifyingDeviceVM");
                xamlMember = new XamlMember(this, "RefetchButtonContent", "String");
                xamlMember.Getter = get_210_VerifyingDeviceVM_RefetchButtonContent;
                xamlMember.Setter = set_210_VerifyingDeviceVM_RefetchButtonContent;
                break;
            case "System.Collections.Generic.Dictionary`2<Object, Object>.Comparer":
                _ = (XamlUserType)GetXamlTypeByName("System.Collections.Generic.Dictionary`2<Object, Object>");
                xamlMember = new XamlMember(this, "Comparer", "System.Collections.Generic.IEqualityComparer`1<Object>");
                xamlMember.Getter = get_211_Dictionary_Comparer;
                xamlMember.SetIsReadOnly();
                break;
            case "System.Collections.Generic.Dictionary`2<Object, Object>.Count":
                _ = (XamlUserType)GetXamlTypeByName("System.Collections.Generic.Dictionary`2<Object, Object>");
                xamlMember = new XamlMember(this, "Count", "Int32");
                xamlMember.Getter = get_212_Dictionary_Count;
                xamlMember.SetIsReadOnly();
                break;
            case "System.Collections.Generic.Dictionary`2<Object, Object>.Keys":
                _ = (XamlUserType)GetXamlTypeByName("System.Collections.Generic.Dictionary`2<Object, Object>");
                xamlMember = new XamlMember(this, "Keys", "System.Collections.Generic.Dictionary`2<Object, Object>.KeyCollection");
                xamlMember.Getter = get_213_Dictionary_Keys;
                xamlMember.SetIsReadOnly();
                break;
            case "System.Collections.Generic.Dictionary`2<Object, Object>.Values":
                _ = (XamlUserType)GetXamlTypeByName("System.Collections.Generic.Dictionary`2<Object, Object>");
                xamlMember = new XamlMember(this, "Values", "System.Collections.Generic.Dictionary`2<Object, Object>.ValueCollection");
                xamlMember.Getter = get_214_Dictionary_Values;
                xamlMember.SetIsReadOnly();
                break;
            case "prilalix.Common.Controls.RatingControl.Rating":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.Common.Controls.RatingControl");
                xamlMember = new XamlMember(this, "Rating", "Int32");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_215_RatingControl_Rating;
                xamlMember.Setter = set_215_RatingControl_Rating;
                break;
            case "prilalix.Common.Controls.RatingControl.RatingIcon":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.Common.Controls.RatingControl");
                xamlMember = new XamlMember(this, "RatingIcon", "String");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_216_RatingControl_RatingIcon;
                xamlMember.Setter = set_216_RatingControl_RatingIcon;
                break;
            case "prilalix.Common.Controls.RatingControl.RatingImages":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.Common.Controls.RatingControl");
                xamlMember = new XamlMember(this, "RatingImages", "System.Collections.ObjectModel.ObservableCollection`1<String>");
                xamlMember.Getter = get_217_RatingControl_RatingImages;
                xamlMember.SetIsReadOnly();
                break;
            case "prilalix.ViewModel.PlacedOnTopBackgroundConverter.PlacedOnTopBackground":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.ViewModel.PlacedOnTopBackgroundConverter");
                xamlMember = new XamlMember(this, "PlacedOnTopBackground", "Windows.UI.Xaml.Media.Brush");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_218_PlacedOnTopBackgroundConverter_PlacedOnTopBackground;
                xamlMember.Setter = set_218_PlacedOnTopBackgroundConverter_PlacedOnTopBackground;
                break;
            case "prilalix.ViewModel.PlacedOnTopBackgroundConverter.Default":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.ViewModel.PlacedOnTopBackgroundConverter");
                xamlMember = new XamlMember(this, "Default", "Windows.UI.Xaml.Media.Brush");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_219_PlacedOnTopBackgroundConverter_Default;
                xamlMember.Setter = set_219_PlacedOnTopBackgroundConverter_Default;
                break;
            case "prilalix.Common.Controls.AudioPlayerControl.AutoMonitor":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.Common.Controls.AudioPlayerControl");
                xamlMember = new XamlMember(this, "AutoMonitor", "Boolean");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_220_AudioPlayerControl_AutoMonitor;
                xamlMember.Setter = set_220_AudioPlayerControl_AutoMonitor;
                break;
            case "prilalix.Common.Controls.AudioPlayerControl.ContentInfo":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.Common.Controls.AudioPlayerControl");
                xamlMember = new XamlMember(this, "ContentInfo", "Object");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_221_AudioPlayerControl_ContentInfo;
                xamlMember.Setter = set_221_AudioPlayerControl_ContentInfo;
                break;
            case "prilalix.Common.Controls.AudioPlayerControl.ContentInfoTemplate":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.Common.Controls.AudioPlayerControl");
                xamlMember = new XamlMember(this, "ContentInfoTemplate", "Windows.UI.Xaml.DataTemplate");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_222_AudioPlayerControl_ContentInfoTemplate;
                xamlMember.Setter = set_222_AudioPlayerControl_ContentInfoTemplate;
                break;
            case "prilalix.Common.Controls.AudioPlayerControl.AudioTag":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.Common.Controls.AudioPlayerControl");
                xamlMember = new XamlMember(this, "AudioTag", "String");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_223_AudioPlayerControl_AudioTag;
                xamlMember.Setter = set_223_AudioPlayerControl_AudioTag;
                break;
            case "prilalix.Common.Controls.AudioPlayerControl.AudioUri":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.Common.Controls.AudioPlayerControl");
                xamlMember = new XamlMember(this, "AudioUri", "String");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_224_AudioPlayerControl_AudioUri;
                xamlMember.Setter = set_224_AudioPlayerControl_AudioUri;
                break;
            case "prilalix.Common.Controls.AudioPlayerControl.Album":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.Common.Controls.AudioPlayerControl");
                xamlMember = new XamlMember(this, "Album", "String");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_225_AudioPlayerControl_Album;
                xamlMember.Setter = set_225_AudioPlayerControl_Album;
                break;
            case "prilalix.Common.Controls.AudioPlayerControl.AlbumArt":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.Common.Controls.AudioPlayerControl");
                xamlMember = new XamlMember(this, "AlbumArt", "String");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_226_AudioPlayerControl_AlbumArt;
                xamlMember.Setter = set_226_AudioPlayerControl_AlbumArt;
                break;
            case "prilalix.Common.Controls.AudioPlayerControl.Artist":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.Common.Controls.AudioPlayerControl");
                xamlMember = new XamlMember(this, "Artist", "String");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_227_AudioPlayerControl_Artist;
                xamlMember.Setter = set_227_AudioPlayerControl_Artist;
                break;
            case "prilalix.Common.Controls.AudioPlayerControl.Title":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.Common.Controls.AudioPlayerControl");
                xamlMember = new XamlMember(this, "Title", "String");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_228_AudioPlayerControl_Title;
                xamlMember.Setter = set_228_AudioPlayerControl_Title;
                break;
            case "prilalix.Common.Controls.AudioPlayerControl.MusicFilter":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.Common.Controls.AudioPlayerControl");
                xamlMember = new XamlMember(this, "MusicFilter", "String");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_229_AudioPlayerControl_MusicFilter;
                xamlMember.Setter = set_229_AudioPlayerControl_MusicFilter;
                break;
            case "prilalix.Common.Controls.AudioPlayerControl.CurrentState":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.Common.Controls.AudioPlayerControl");
                xamlMember = new XamlMember(this, "CurrentState", "prilalix.Common.Controls.PlayState");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_230_AudioPlayerControl_CurrentState;
                xamlMember.Setter = set_230_AudioPlayerControl_CurrentState;
                break;
            case "prilalix.Common.ListViewBaseBehavior.IsAllSelected":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.Common.ListViewBaseBehavior");
                xamlMember = new XamlMember(this, "IsAllSelected", "Boolean");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_231_ListViewBaseBehavior_IsAllSelected;
                xamlMember.Setter = set_231_ListViewBaseBehavior_IsAllSelected;
                break;
            case "prilalix.Common.ListViewBaseBehavior.SelectedItems":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.Common.ListViewBaseBehavior");
                xamlMember = new XamlMember(this, "SelectedItems", "System.Collections.Generic.IList`1<Object>");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_232_ListViewBaseBehavior_SelectedItems;
                xamlMember.Setter = set_232_ListViewBaseBehavior_SelectedItems;
                break;
            case "prilalix.Common.ListViewBaseBehavior.SelectAll":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.Common.ListViewBaseBehavior");
                xamlMember = new XamlMember(this, "SelectAll", "Boolean");
                xamlMember.SetTargetTypeName("Windows.UI.Xaml.DependencyObject");
                xamlMember.SetIsDependencyProperty();
                xamlMember.SetIsAttachable();
                xamlMember.Getter = get_233_ListViewBaseBehavior_SelectAll;
                xamlMember.Setter = set_233_ListViewBaseBehavior_SelectAll;
                break;
            case "prilalix.ViewModel.LoginedClientVM.MultiLoginState":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.ViewModel.LoginedClientVM");
                xamlMember = new XamlMember(this, "MultiLoginState", "prilalix.ViewModel.MultiLoginState");
                xamlMember.Getter = get_234_LoginedClientVM_MultiLoginState;
                xamlMember.Setter = set_234_LoginedClientVM_MultiLoginState;
                break;
            case "prilalix.ViewModel.LoginedClientVM.LoginOtherClient":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.ViewModel.LoginedClientVM");
                xamlMember = new XamlMember(this, "LoginOtherClient", "prilalix.Data.LoginedClient");
                xamlMember.Getter = get_235_LoginedClientVM_LoginOtherClient;
                xamlMember.Setter = set_235_LoginedClientVM_LoginOtherClient;
                break;
            case "prilalix.ViewModel.LoginedClientVM.IsLogining":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.ViewModel.LoginedClientVM");
                xamlMember = new XamlMember(this, "IsLogining", "Boolean");
                xamlMember.Getter = get_236_LoginedClientVM_IsLogining;
                xamlMember.Setter = set_236_LoginedClientVM_IsLogining;
                break;
            case "prilalix.ViewModel.LoginedClientVM.AuthDataSet":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.ViewModel.LoginedClientVM");
                xamlMember = new XamlMember(this, "AuthDataSet", "prilalix.Data.AuthDataSet");
                xamlMember.Getter = get_237_LoginedClientVM_AuthDataSet;
                xamlMember.Setter = set_237_LoginedClientVM_AuthDataSet;
                break;
            case "prilalix.ViewModel.LoginedClientVM.StartLoginCommand":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.ViewModel.LoginedClientVM");
                xamlMember = new XamlMember(this, "StartLoginCommand", "System.Windows.Input.ICommand");
                xamlMember.Getter = get_238_LoginedClientVM_StartLoginCommand;
                xamlMember.SetIsReadOnly();
                break;
            case "prilalix.ViewModel.LoginedClientVM.CancelCommand":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.ViewModel.LoginedClientVM");
                xamlMember = new XamlMember(this, "CancelCommand", "System.Windows.Input.ICommand");
                xamlMember.Getter = get_239_LoginedClientVM_CancelCommand;
                xamlMember.SetIsReadOnly();
                break;
            case "prilalix.ViewModel.LoginedClientVM.KickoutCommand":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.ViewModel.LoginedClientVM");
                xamlMember = new XamlMember(this, "KickoutCommand", "System.Windows.Input.ICommand");
                xamlMember.Getter = get_240_LoginedClientVM_KickoutCommand;
                xamlMember.SetIsReadOnly();
                break;
            case "prilalix.ViewModel.LoginedClientVM.SwitchClientNotifyCommand":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.ViewModel.LoginedClientVM");
                xamlMember = new XamlMember(this, "SwitchClientNotifyCommand", "System.Windows.Input.ICommand");
                xamlMember.Getter = get_241_LoginedClientVM_SwitchClientNotifyCommand;
                xamlMember.SetIsReadOnly();
                break;
            case "prilalix.Common.Controls.CountrySelectButton.AreaCode":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.Common.Controls.CountrySelectButton");
                xamlMember = new XamlMember(this, "AreaCode", "String");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_242_CountrySelectButton_AreaCode;
                xamlMember.Setter = set_242_CountrySelectButton_AreaCode;
                break;
            case "prilalix.Common.Controls.CountrySelectButton.CountryName":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.Common.Controls.CountrySelectButton");
                xamlMember = new XamlMember(this, "CountryName", "String");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_243_CountrySelectButton_CountryName;
                xamlMember.Setter = set_243_CountrySelectButton_CountryName;
                break;
            case "prilalix.Common.Controls.CountrySelectButton.AreaCodeSpace":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.Common.Controls.CountrySelectButton");
                xamlMember = new XamlMember(this, "AreaCodeSpace", "Double");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_244_CountrySelectButton_AreaCodeSpace;
                xamlMember.Setter = set_244_CountrySelectButton_AreaCodeSpace;
                break;
            case "prilalix.Common.RichTextBlockBehavior.Paragraphs":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.Common.RichTextBlockBehavior");
                xamlMember = new XamlMember(this, "Paragraphs", "System.Collections.Generic.List`1<System.Collections.Generic.List`1<Windows.UI.Xaml.Documents.Inline>>");
                xamlMember.SetTargetTypeName("Windows.UI.Xaml.DependencyObject");
                xamlMember.SetIsDependencyProperty();
                xamlMember.SetIsAttachable();
                xamlMember.Getter = get_245_RichTextBlockBehavior_Paragraphs;
                xamlMember.Setter = set_245_RichTextBlockBehavior_Paragraphs;
                break;
            case "System.Collections.Generic.List`1<Windows.UI.Xaml.Documents.Inline>.Capacity":
                _ = (XamlUserType)GetXamlTypeByName("System.Collections.Generic.List`1<Windows.UI.Xaml.Documents.Inline>");
                xamlMember = new XamlMember(this, "Capacity", "Int32");
                xamlMember.Getter = get_246_List_Capacity;
                xamlMember.Setter = set_246_List_Capacity;
                break;
            case "System.Collections.Generic.List`1<Windows.UI.Xaml.Documents.Inline>.Count":
                _ = (XamlUserType)GetXamlTypeByName("System.Collections.Generic.List`1<Windows.UI.Xaml.Documents.Inline>");
                xamlMember = new XamlMember(this, "Count", "Int32");
                xamlMember.Getter = get_247_List_Count;
                xamlMember.SetIsReadOnly();
                break;
            case "prilalix.ViewModel.MomentVM.Snser":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.ViewModel.MomentVM");
                xamlMember = new XamlMember(this, "Snser", "prilalix.Data.Snser");
                xamlMember.Getter = get_248_MomentVM_Snser;
                xamlMember.Setter = set_248_MomentVM_Snser;
                break;
            case "prilalix.ViewModel.MomentVM.SnserOriginal":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.ViewModel.MomentVM");
                xamlMember = new XamlMember(this, "SnserOriginal", "prilalix.Data.Snser");
                xamlMember.Getter = get_249_MomentVM_SnserOriginal;
                xamlMember.Setter = set_249_MomentVM_SnserOriginal;
                break;
            case "prilalix.ViewModel.MomentVM.FeedCollection":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.ViewModel.MomentVM");
                xamlMember = new XamlMember(this, "FeedCollection", "prilalix.Data.FeedCollection");
                xamlMember.Getter = get_250_MomentVM_FeedCollection;
                xamlMember.Setter = set_250_MomentVM_FeedCollection;
                break;
            case "prilalix.ViewModel.MomentVM.AppBarStates":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.ViewModel.MomentVM");
                xamlMember = new XamlMember(this, "AppBarStates", "prilalix.ViewModel.MomentAppBarState");
                xamlMember.Getter = get_251_MomentVM_AppBarStates;
                xamlMember.Setter = set_251_MomentVM_AppBarStates;
                break;
            case "prilalix.ViewModel.MomentVM.SnsDataSet":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.ViewModel.MomentVM");
                xamlMember = new XamlMember(this, "SnsDataSet", "prilalix.Data.SnsDataSet");
                xamlMember.Getter = get_252_MomentVM_SnsDataSet;
                xamlMember.SetIsReadOnly();
                break;
            case "prilalix.ViewModel.MomentVM.IsFreshing":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.ViewModel.MomentVM");
                xamlMember = new XamlMember(this, "IsFreshing", "Boolean");
                xamlMember.Getter = get_253_MomentVM_IsFreshing;
                xamlMember.Setter = set_253_MomentVM_IsFreshing;
                break;
            case "prilalix.ViewModel.MomentVM.IsLoading":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.ViewModel.MomentVM");
                xamlMember = new XamlMember(this, "IsLoading", "Boolean");
                xamlMember.Getter = get_254_MomentVM_IsLoading;
                xamlMember.Setter = set_254_MomentVM_IsLoading;
                break;
            case "prilalix.ViewModel.MomentVM.HaveMore":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.ViewModel.MomentVM");
                xamlMember = new XamlMember(this, "HaveMore", "Boolean");
                xamlMember.Getter = get_255_MomentVM_HaveMore;
                xamlMember.Setter = set_255_MomentVM_HaveMore;
                break;
            case "prilalix.ViewModel.MomentVM.FooterTemplate":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.ViewModel.MomentVM");
                xamlMember = new XamlMember(this, "FooterTemplate", "Windows.UI.Xaml.DataTemplate");
                xamlMember.Getter = get_256_MomentVM_FooterTemplate;
                xamlMember.Setter = set_256_MomentVM_FooterTemplate;
                break;
            case "prilalix.ViewModel.MomentVM.ActualPullDistance":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.ViewModel.MomentVM");
                xamlMember = new XamlMember(this, "ActualPullDistance", "Double");
                xamlMember.Getter = get_257_MomentVM_ActualPullDistance;
                xamlMember.Setter = set_257_MomentVM_ActualPullDistance;
                break;
            case "prilalix.ViewModel.MomentVM.PullDownDistance":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.ViewModel.MomentVM");
                xamlMember = new XamlMember(this, "PullDownDistance", "Double");
                xamlMember.Getter = get_258_MomentVM_PullDownDistance;
                xamlMember.Setter = set_258_MomentVM_PullDownDistance;
                break;
            case "prilalix.ViewModel.MomentVM.LoadingState":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.ViewModel.MomentVM");
                xamlMember = new XamlMember(this, "LoadingState", "prilalix.ViewModel.LoadState");
                xamlMember.Getter = get_259_MomentVM_LoadingState;
                xamlMember.Setter = set_259_MomentVM_LoadingState;
                break;
            case "prilalix.ViewModel.MomentVM.EmoticonKBType":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.ViewModel.MomentVM");
                xamlMember = new XamlMember(this, "EmoticonKBType", "prilalix.Data.EmojiKBType");
                xamlMember.Getter = get_260_MomentVM_EmoticonKBType;
                xamlMember.Setter = set_260_MomentVM_EmoticonKBType;
                break;
            case "prilalix.ViewModel.MomentVM.ScanFromLibraryCommand":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.ViewModel.MomentVM");
                xamlMember = new XamlMember(this, "ScanFromLibraryCommand", "System.Windows.Input.ICommand");
                xamlMember.Getter = get_261_MomentVM_ScanFromLibraryCommand;
                xamlMember.SetIsReadOnly();
                break;
            case "prilalix.ViewModel.MomentVM.SnsImageTapCommand":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.ViewModel.MomentVM");
                xamlMember = new XamlMember(this, "SnsImageTapCommand", "System.Windows.Input.ICommand");
                xamlMember.Getter = get_262_MomentVM_SnsImageTapCommand;
                xamlMember.SetIsReadOnly();
                break;
            case "prilalix.ViewModel.MomentVM.LikeCommand":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.ViewModel.MomentVM");
                xamlMember = new XamlMember(this, "LikeCommand", "System.Windows.Input.ICommand");
                xamlMember.Getter = get_263_MomentVM_LikeCommand;
                xamlMember.SetIsReadOnly();
                break;
            case "prilalix.ViewModel.MomentVM.CommentCommand":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.ViewModel.MomentVM");
                xamlMember = new XamlMember(this, "CommentCommand", "System.Windows.Input.ICommand");
                xamlMember.Getter = get_264_MomentVM_CommentCommand;
                xamlMember.SetIsReadOnly();
                break;
            case "prilalix.ViewModel.MomentVM.NewMsgTapCommand":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.ViewModel.MomentVM");
                xamlMember = new XamlMember(this, "NewMsgTapCommand", "System.Windows.Input.ICommand");
                xamlMember.Getter = get_265_MomentVM_NewMsgTapCommand;
                xamlMember.SetIsReadOnly();
                break;
            case "prilalix.ViewModel.MomentVM.SelectSnsBkImageCommand":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.ViewModel.MomentVM");
                xamlMember = new XamlMember(this, "SelectSnsBkImageCommand", "System.Windows.Input.ICommand");
                xamlMember.Getter = get_266_MomentVM_SelectSnsBkImageCommand;
                xamlMember.SetIsReadOnly();
                break;
            case "prilalix.ViewModel.MomentVM.DeleteFeedCommentCommand":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.ViewModel.MomentVM");
                xamlMember = new XamlMember(this, "DeleteFeedCommentCommand", "System.Windows.Input.ICommand");
                xamlMember.Getter = get_267_MomentVM_DeleteFeedCommentCommand;
                xamlMember.SetIsReadOnly();
                break;
            case "prilalix.ViewModel.MomentVM.DeleteFeedCommand":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.ViewModel.MomentVM");
                xamlMember = new XamlMember(this, "DeleteFeedCommand", "System.Windows.Input.ICommand");
                xamlMember.Getter = get_268_MomentVM_DeleteFeedCommand;
                xamlMember.SetIsReadOnly();
                break;
            case "prilalix.ViewModel.MomentVM.RetryCommand":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.ViewModel.MomentVM");
                xamlMember = new XamlMember(this, "RetryCommand", "System.Windows.Input.ICommand");
                xamlMember.Getter = get_269_MomentVM_RetryCommand;
                xamlMember.SetIsReadOnly();
                break;
            case "prilalix.ViewModel.MomentVM.SnsFeed":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.ViewModel.MomentVM");
                xamlMember = new XamlMember(this, "SnsFeed", "prilalix.Data.SnsFeed");
                xamlMember.Getter = get_270_MomentVM_SnsFeed;
                xamlMember.SetIsReadOnly();
                break;
            case "prilalix.ViewModel.MomentVM.SnsFeedComment":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.ViewModel.MomentVM");
                xamlMember = new XamlMember(this, "SnsFeedComment", "prilalix.Data.SnsFeedComment");
                xamlMember.Getter = get_271_MomentVM_SnsFeedComment;
                xamlMember.Setter = set_271_MomentVM_SnsFeedComment;
                break;
            case "prilalix.ViewModel.MomentVM.IsCommentting":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.ViewModel.MomentVM");
                xamlMember = new XamlMember(this, "IsCommentting", "Boolean");
                xamlMember.Getter = get_272_MomentVM_IsCommentting;
                xamlMember.Setter = set_272_MomentVM_IsCommentting;
                break;
            case "prilalix.ViewModel.MomentVM.IsFocused":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.ViewModel.MomentVM");
                xamlMember = new XamlMember(this, "IsFocused", "Boolean");
                xamlMember.Getter = get_273_MomentVM_IsFocused;
                xamlMember.Setter = set_273_MomentVM_IsFocused;
                break;
            case "prilalix.ViewModel.MomentVM.IsFocusedSns":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.ViewModel.MomentVM");
                xamlMember = new XamlMember(this, "IsFocusedSns", "Boolean");
                xamlMember.Getter = get_274_MomentVM_IsFocusedSns;
                xamlMember.Setter = set_274_MomentVM_IsFocusedSns;
                break;
            case "prilalix.ViewModel.MomentVM.CommentText":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.ViewModel.MomentVM");
                xamlMember = new XamlMember(this, "CommentText", "String");
                xamlMember.Getter = get_275_MomentVM_CommentText;
                xamlMember.Setter = set_275_MomentVM_CommentText;
                break;
            case "prilalix.ViewModel.MomentVM.IsAudioSwitch":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.ViewModel.MomentVM");
                xamlMember = new XamlMember(this, "IsAudioSwitch", "Boolean");
                xamlMember.Getter = get_276_MomentVM_IsAudioSwitch;
                xamlMember.Setter = set_276_MomentVM_IsAudioSwitch;
                break;
            case "prilalix.ViewModel.MomentVM.IsEmotSwitch":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.ViewModel.MomentVM");
                xamlMember = new XamlMember(this, "IsEmotSwitch", "Boolean");
                xamlMember.Getter = get_277_MomentVM_IsEmotSwitch;
                xamlMember.Setter = set_277_MomentVM_IsEmotSwitch;
                break;
            case "prilalix.ViewModel.MomentVM.TextBox":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.ViewModel.MomentVM");
                xamlMember = new XamlMember(this, "TextBox", "Windows.UI.Xaml.Controls.TextBox");
                xamlMember.Getter = get_278_MomentVM_TextBox;
                xamlMember.Setter = set_278_MomentVM_TextBox;
                break;
            case "prilalix.ViewModel.MomentVM.AudioRecordCompleted":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.ViewModel.MomentVM");
                xamlMember = new XamlMember(this, "AudioRecordCompleted", "System.Windows.Input.ICommand");
                xamlMember.Getter = get_279_MomentVM_AudioRecordCompleted;
                xamlMember.SetIsReadOnly();
                break;
            case "prilalix.ViewModel.MomentVM.CommentTap":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.ViewModel.MomentVM");
                xamlMember = new XamlMember(this, "CommentTap", "System.Windows.Input.ICommand");
                xamlMember.Getter = get_280_MomentVM_CommentTap;
                xamlMember.SetIsReadOnly();
                break;
            case "prilalix.ViewModel.MomentVM.AudioSwitchCommand":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.ViewModel.MomentVM");
                xamlMember = new XamlMember(this, "AudioSwitchCommand", "System.Windows.Input.ICommand");
                xamlMember.Getter = get_281_MomentVM_AudioSwitchCommand;
                xamlMember.SetIsReadOnly();
                break;
            case "prilalix.ViewModel.MomentVM.EmoticSwitchCommand":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.ViewModel.MomentVM");
                xamlMember = new XamlMember(this, "EmoticSwitchCommand", "System.Windows.Input.ICommand");
                xamlMember.Getter = get_282_MomentVM_EmoticSwitchCommand;
                xamlMember.SetIsReadOnly();
                break;
            case "prilalix.ViewModel.MomentVM.CoverTapCommand":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.ViewModel.MomentVM");
                xamlMember = new XamlMember(this, "CoverTapCommand", "System.Windows.Input.ICommand");
                xamlMember.Getter = get_283_MomentVM_CoverTapCommand;
                xamlMember.SetIsReadOnly();
                break;
            case "prilalix.ViewModel.MomentVM.ScrollToTopCommand":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.ViewModel.MomentVM");
                xamlMember = new XamlMember(this, "ScrollToTopCommand", "System.Windows.Input.ICommand");
                xamlMember.Getter = get_284_MomentVM_ScrollToTopCommand;
                xamlMember.SetIsReadOnly();
                break;
            case "prilalix.Data.SnsFeed.Fid":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.Data.SnsFeed");
                xamlMember = new XamlMember(this, "Fid", "Int64");
                xamlMember.Getter = get_285_SnsFeed_Fid;
                xamlMember.Setter = set_285_SnsFeed_Fid;
                break;
            case "prilalix.Data.SnsFeed.Snser":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.Data.SnsFeed");
                xamlMember = new XamlMember(this, "Snser", "prilalix.Data.Snser");
                xamlMember.Getter = get_286_SnsFeed_Snser;
                xamlMember.Setter = set_286_SnsFeed_Snser;
                break;
            case "prilalix.Data.SnsFeed.Timetag":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.Data.SnsFeed");
                xamlMember = new XamlMember(this, "Timetag", "System.DateTime");
                xamlMember.Getter = get_287_SnsFeed_Timetag;
                xamlMember.Setter = set_287_SnsFeed_Timetag;
                break;
            case "prilalix.Data.SnsFeed.FeedContent":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.Data.SnsFeed");
                xamlMember = new XamlMember(this, "FeedContent", "prilalix.Data.SnsFeedContent");
                xamlMember.Getter = get_288_SnsFeed_FeedContent;
                xamlMember.Setter = set_288_SnsFeed_FeedContent;
                break;
            case "prilalix.Data.SnsFeed.Shares":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.Data.SnsFeed");
                xamlMember = new XamlMember(this, "Shares", "Int32");
                xamlMember.Getter = get_289_SnsFeed_Shares;
                xamlMember.Setter = set_289_SnsFeed_Shares;
                break;
            case "prilalix.Data.SnsFeed.Reads":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.Data.SnsFeed");
                xamlMember = new XamlMember(this, "Reads", "Int32");
                xamlMember.Getter = get_290_SnsFeed_Reads;
                xamlMember.Setter = set_290_SnsFeed_Reads;
                break;
            case "prilalix.Data.SnsFeed.IsSelf":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.Data.SnsFeed");
                xamlMember = new XamlMember(this, "IsSelf", "Boolean");
                xamlMember.Getter = get_291_SnsFeed_IsSelf;
                xamlMember.SetIsReadOnly();
                break;
            case "prilalix.Data.SnsFeed.IsShowTimeOrLocation":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.Data.SnsFeed");
                xamlMember = new XamlMember(this, "IsShowTimeOrLocation", "Boolean");
                xamlMember.Getter = get_292_SnsFeed_IsShowTimeOrLocation;
                xamlMember.SetIsReadOnly();
                break;
            case "prilalix.Data.SnsFeed.SourceName":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.Data.SnsFeed");
                xamlMember = new XamlMember(this, "SourceName", "String");
                xamlMember.Getter = get_293_SnsFeed_SourceName;
                xamlMember.SetIsReadOnly();
                break;
            case "prilalix.Data.SnsFeed.IsMyLike":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.Data.SnsFeed");
                xamlMember = new XamlMember(this, "IsMyLike", "Boolean");
                xamlMember.Getter = get_294_SnsFeed_IsMyLike;
                xamlMember.Setter = set_294_SnsFeed_IsMyLike;
                break;
            case "prilalix.Data.SnsFeed.CanLikeOrComment":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.Data.SnsFeed");
                xamlMember = new XamlMember(this, "CanLikeOrComment", "Boolean");
                xamlMember.Getter = get_295_SnsFeed_CanLikeOrComment;
                xamlMember.SetIsReadOnly();
                break;
            case "prilalix.Data.SnsFeed.Comments":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.Data.SnsFeed");
                xamlMember = new XamlMember(this, "Comments", "prilalix.Data.SnsFeedCommentCollection");
                xamlMember.Getter = get_296_SnsFeed_Comments;
                xamlMember.Setter = set_296_SnsFeed_Comments;
                break;
            case "prilalix.Data.SnsFeed.Likes":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.Data.SnsFeed");
                xamlMember = new XamlMember(this, "Likes", "prilalix.Data.SnsFeedCommentCollection");
                xamlMember.Getter = get_297_SnsFeed_Likes;
                xamlMember.Setter = set_297_SnsFeed_Likes;
                break;
            case "prilalix.Data.SnsFeedComment.Cid":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.Data.SnsFeedComment");
                xamlMember = new XamlMember(this, "Cid", "Int64");
                xamlMember.Getter = get_348_SnsFeedComment_Cid;
                xamlMember.Setter = set_348_SnsFeedComment_Cid;
                break;
            case "prilalix.Data.SnsFeedComment.Fid":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.Data.SnsFeedComment");
                xamlMember = new XamlMember(this, "Fid", "Int64");
                xamlMember.Getter = get_349_SnsFeedComment_Fid;
                xamlMember.Setter = set_349_SnsFeedComment_Fid;
                break;
            case "prilalix.Data.SnsFeedComment.Timetag":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.Data.SnsFeedComment");
                xamlMember = new XamlMember(this, "Timetag", "System.DateTime");
                xamlMember.Getter = get_350_SnsFeedComment_Timetag;
                xamlMember.Setter = set_350_SnsFeedComment_Timetag;
                break;
            case "prilalix.Data.SnsFeedComment.Text":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.Data.SnsFeedComment");
                xamlMember = new XamlMember(this, "Text", "String");
                xamlMember.Getter = get_351_SnsFeedComment_Text;
                xamlMember.Setter = set_351_SnsFeedComment_Text;
                break;
            case "prilalix.Data.SnsFeedComment.Snser":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.Data.SnsFeedComment");
                xamlMember = new XamlMember(this, "Snser", "prilalix.Data.Snser");
                xamlMember.Getter = get_352_SnsFeedComment_Snser;
                xamlMember.Setter = set_352_SnsFeedComment_Snser;
                break;
            case "prilalix.Data.SnsFeedComment.SnserReplyTo":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.Data.SnsFeedComment");
                xamlMember = new XamlMember(this, "SnserReplyTo", "prilalix.Data.Snser");
                xamlMember.Getter = get_353_SnsFeedComment_SnserReplyTo;
                xamlMember.Setter = set_353_SnsFeedComment_SnserReplyTo;
                break;
            case "prilalix.Data.SnsFeedComment.FeedCommentType":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.Data.SnsFeedComment");
                xamlMember = new XamlMember(this, "FeedCommentType", "prilalix.Data.FeedCommentType");
                xamlMember.Getter = get_354_SnsFeedComment_FeedCommentType;
                xamlMember.Setter = set_354_SnsFeedComment_FeedCommentType;
                break;
            case "prilalix.Data.SnsFeedComment.Audio":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.Data.SnsFeedComment");
                xamlMember = new XamlMember(this, "Audio", "prilalix.Data.SnsFeedAudio");
                xamlMember.Getter = get_355_SnsFeedComment_Audio;
                xamlMember.Setter = set_355_SnsFeedComment_Audio;
                break;
            case "prilalix.Data.SnsFeedComment.Invalid":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.Data.SnsFeedComment");
                xamlMember = new XamlMember(this, "Invalid", "Boolean");
                xamlMember.Getter = get_356_SnsFeedComment_Invalid;
                xamlMember.Setter = set_356_SnsFeedComment_Invalid;
                break;
            case "prilalix.Common.ControlFocusBehavior.IsFocused":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.Common.ControlFocusBehavior");
                xamlMember = new XamlMember(this, "IsFocused", "Boolean");
                xamlMember.SetTargetTypeName("Windows.UI.Xaml.DependencyObject");
                xamlMember.SetIsDependencyProperty();
                xamlMember.SetIsAttachable();
                xamlMember.Getter = get_298_ControlFocusBehavior_IsFocused;
                xamlMember.Setter = set_298_ControlFocusBehavior_IsFocused;
                break;
            case "prilalix.Common.Controls.EmojiKeyboard.EmojiKBType":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.Common.Controls.EmojiKeyboard");
                xamlMember = new XamlMember(this, "EmojiKBType", "prilalix.Data.EmojiKBType");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_299_EmojiKeyboard_EmojiKBType;
                xamlMember.Setter = set_299_EmojiKeyboard_EmojiKBType;
                break;
            case "prilalix.Common.Controls.AudioRecordPanel.AudioRecordFormat":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.Common.Controls.AudioRecordPanel");
                xamlMember = new XamlMember(this, "AudioRecordFormat", "prilalix.Common.Controls.AudioRecordFormat");
                xamlMember.Getter = get_300_AudioRecordPanel_AudioRecordFormat;
                xamlMember.Setter = set_300_AudioRecordPanel_AudioRecordFormat;
                break;
            case "prilalix.Common.Controls.AudioRecordPanel.MaxAudioDurationMS":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.Common.Controls.AudioRecordPanel");
                xamlMember = new XamlMember(this, "MaxAudioDurationMS", "Int32");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_301_AudioRecordPanel_MaxAudioDurationMS;
                xamlMember.Setter = set_301_AudioRecordPanel_MaxAudioDurationMS;
                break;
            case "prilalix.Common.Controls.AudioRecordPanel.RecordVolume":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.Common.Controls.AudioRecordPanel");
                xamlMember = new XamlMember(this, "RecordVolume", "Int32");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_302_AudioRecordPanel_RecordVolume;
                xamlMember.Setter = set_302_AudioRecordPanel_RecordVolume;
                break;
            case "prilalix.Common.Controls.AudioRecordPanel.RecordStatus":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.Common.Controls.AudioRecordPanel");
                xamlMember = new XamlMember(this, "RecordStatus", "prilalix.Common.Controls.AudioRecordStatus");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_303_AudioRecordPanel_RecordStatus;
                xamlMember.Setter = set_303_AudioRecordPanel_RecordStatus;
                break;
            case "prilalix.Common.Controls.AudioRecordPanel.RecordFormUI":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.Common.Controls.AudioRecordPanel");
                xamlMember = new XamlMember(this, "RecordFormUI", "prilalix.Common.Controls.AudioRecordFormUI");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_304_AudioRecordPanel_RecordFormUI;
                xamlMember.Setter = set_304_AudioRecordPanel_RecordFormUI;
                break;
            case "prilalix.Common.Controls.AudioRecordCommand.AudioRecordCompletedCommand":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.Common.Controls.AudioRecordCommand");
                xamlMember = new XamlMember(this, "AudioRecordCompletedCommand", "System.Windows.Input.ICommand");
                xamlMember.SetTargetTypeName("Windows.UI.Xaml.DependencyObject");
                xamlMember.SetIsAttachable();
                xamlMember.Getter = get_305_AudioRecordCommand_AudioRecordCompletedCommand;
                xamlMember.Setter = set_305_AudioRecordCommand_AudioRecordCompletedCommand;
                break;
            case "prilalix.Common.Controls.AudioRecordCommand.AudioRecordStatusChangedCommand":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.Common.Controls.AudioRecordCommand");
                xamlMember = new XamlMember(this, "AudioRecordStatusChangedCommand", "System.Windows.Input.ICommand");
                xamlMember.SetTargetTypeName("Windows.UI.Xaml.DependencyObject");
                xamlMember.SetIsAttachable();
                xamlMember.Getter = get_306_AudioRecordCommand_AudioRecordStatusChangedCommand;
                xamlMember.Setter = set_306_AudioRecordCommand_AudioRecordStatusChangedCommand;
                break;
            case "prilalix.Common.Controls.AudioRecordCommand.AudioRecordVolumeChangedCommand":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.Common.Controls.AudioRecordCommand");
                xamlMember = new XamlMember(this, "AudioRecordVolumeChangedCommand", "System.Windows.Input.ICommand");
                xamlMember.SetTargetTypeName("Windows.UI.Xaml.DependencyObject");
                xamlMember.SetIsAttachable();
                xamlMember.Getter = get_307_AudioRecordCommand_AudioRecordVolumeChangedCommand;
                xamlMember.Setter = set_307_AudioRecordCommand_AudioRecordVolumeChangedCommand;
                break;
            case "prilalix.Common.Controls.AudioRecordTimer.TextForeground":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.Common.Controls.AudioRecordTimer");
                xamlMember = new XamlMember(this, "TextForeground", "Windows.UI.Xaml.Media.SolidColorBrush");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_308_AudioRecordTimer_TextForeground;
                xamlMember.Setter = set_308_AudioRecordTimer_TextForeground;
                break;
            case "prilalix.Common.Controls.AudioRecordTimer.TextSize":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.Common.Controls.AudioRecordTimer");
                xamlMember = new XamlMember(this, "TextSize", "Double");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_309_AudioRecordTimer_TextSize;
                xamlMember.Setter = set_309_AudioRecordTimer_TextSize;
                break;
            case "prilalix.Common.Controls.AudioRecordTimer.MaxTimerDurationMS":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.Common.Controls.AudioRecordTimer");
                xamlMember = new XamlMember(this, "MaxTimerDurationMS", "Int32");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_310_AudioRecordTimer_MaxTimerDurationMS;
                xamlMember.Setter = set_310_AudioRecordTimer_MaxTimerDurationMS;
                break;
            case "prilalix.Common.Controls.AudioRecordTimer.TimerStatus":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.Common.Controls.AudioRecordTimer");
                xamlMember = new XamlMember(this, "TimerStatus", "prilalix.Common.Controls.TimerStatus");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_311_AudioRecordTimer_TimerStatus;
                xamlMember.Setter = set_311_AudioRecordTimer_TimerStatus;
                break;
            case "prilalix.Common.Controls.AudioRecordVolumeFigure.RecordVolume":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.Common.Controls.AudioRecordVolumeFigure");
                xamlMember = new XamlMember(this, "RecordVolume", "Int32");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_312_AudioRecordVolumeFigure_RecordVolume;
                xamlMember.Setter = set_312_AudioRecordVolumeFigure_RecordVolume;
                break;
            case "prilalix.Common.Controls.AudioRecordVolumeFigure.RecordStatus":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.Common.Controls.AudioRecordVolumeFigure");
                xamlMember = new XamlMember(this, "RecordStatus", "prilalix.Common.Controls.AudioRecordStatus");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_313_AudioRecordVolumeFigure_RecordStatus;
                xamlMember.Setter = set_313_AudioRecordVolumeFigure_RecordStatus;
                break;
            case "prilalix.Common.Controls.AudioRecordVolumeFigure.FigureForeground":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.Common.Controls.AudioRecordVolumeFigure");
                xamlMember = new XamlMember(this, "FigureForeground", "Windows.UI.Xaml.Media.SolidColorBrush");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_314_AudioRecordVolumeFigure_FigureForeground;
                xamlMember.Setter = set_314_AudioRecordVolumeFigure_FigureForeground;
                break;
            case "prilalix.Common.InvokeCommandActionEx.Command":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.Common.InvokeCommandActionEx");
                xamlMember = new XamlMember(this, "Command", "System.Windows.Input.ICommand");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_315_InvokeCommandActionEx_Command;
                xamlMember.Setter = set_315_InvokeCommandActionEx_Command;
                break;
            case "prilalix.Common.InvokeCommandActionEx.CommandParameter":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.Common.InvokeCommandActionEx");
                xamlMember = new XamlMember(this, "CommandParameter", "Object");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_316_InvokeCommandActionEx_CommandParameter;
                xamlMember.Setter = set_316_InvokeCommandActionEx_CommandParameter;
                break;
            case "prilalix.Common.InvokeCommandActionEx.InputConverter":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.Common.InvokeCommandActionEx");
                xamlMember = new XamlMember(this, "InputConverter", "Windows.UI.Xaml.Data.IValueConverter");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_317_InvokeCommandActionEx_InputConverter;
                xamlMember.Setter = set_317_InvokeCommandActionEx_InputConverter;
                break;
            case "prilalix.Common.InvokeCommandActionEx.InputConverterParameter":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.Common.InvokeCommandActionEx");
                xamlMember = new XamlMember(this, "InputConverterParameter", "Object");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_318_InvokeCommandActionEx_InputConverterParameter;
                xamlMember.Setter = set_318_InvokeCommandActionEx_InputConverterParameter;
                break;
            case "prilalix.Common.InvokeCommandActionEx.InputConverterLanguage":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.Common.InvokeCommandActionEx");
                xamlMember = new XamlMember(this, "InputConverterLanguage", "String");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_319_InvokeCommandActionEx_InputConverterLanguage;
                xamlMember.Setter = set_319_InvokeCommandActionEx_InputConverterLanguage;
                break;
            case "prilalix.ViewModel.MomentCommentsVM.IsFetching":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.ViewModel.MomentCommentsVM");
                xamlMember = new XamlMember(this, "IsFetching", "Boolean");
                xamlMember.Getter = get_320_MomentCommentsVM_IsFetching;
                xamlMember.Setter = set_320_MomentCommentsVM_IsFetching;
                break;
            case "prilalix.ViewModel.MomentCommentsVM.SnsDataSet":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.ViewModel.MomentCommentsVM");
                xamlMember = new XamlMember(this, "SnsDataSet", "prilalix.Data.SnsDataSet");
                xamlMember.Getter = get_321_MomentCommentsVM_SnsDataSet;
                xamlMember.SetIsReadOnly();
                break;
            case "prilalix.ViewModel.MomentCommentsVM.SnsComments":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.ViewModel.MomentCommentsVM");
                xamlMember = new XamlMember(this, "SnsComments", "System.Collections.ObjectModel.ObservableCollection`1<prilalix.Data.SnsComment>");
                xamlMember.Getter = get_322_MomentCommentsVM_SnsComments;
                xamlMember.Setter = set_322_MomentCommentsVM_SnsComments;
                break;
            case "prilalix.ViewModel.MomentCommentsVM.IsHaveMore":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.ViewModel.MomentCommentsVM");
                xamlMember = new XamlMember(this, "IsHaveMore", "Boolean");
                xamlMember.Getter = get_323_MomentCommentsVM_IsHaveMore;
                xamlMember.Setter = set_323_MomentCommentsVM_IsHaveMore;
                break;
            case "prilalix.ViewModel.MomentCommentsVM.IsHaveComments":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.ViewModel.MomentCommentsVM");
                xamlMember = new XamlMember(this, "IsHaveComments", "Boolean");
                xamlMember.Getter = get_324_MomentCommentsVM_IsHaveComments;
                xamlMember.Setter = set_324_MomentCommentsVM_IsHaveComments;
                break;
            case "prilalix.ViewModel.MomentCommentsVM.FooterTemplate":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.ViewModel.MomentCommentsVM");
                xamlMember = new XamlMember(this, "FooterTemplate", "Windows.UI.Xaml.DataTemplate");
                xamlMember.Getter = get_325_MomentCommentsVM_FooterTemplate;
                xamlMember.Setter = set_325_MomentCommentsVM_FooterTemplate;
                break;
            case "prilalix.ViewModel.MomentCommentsVM.LoadMoreTip":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.ViewModel.MomentCommentsVM");
                xamlMember = new XamlMember(this, "LoadMoreTip", "String");
                xamlMember.Getter = get_326_MomentCommentsVM_LoadMoreTip;
                xamlMember.Setter = set_326_MomentCommentsVM_LoadMoreTip;
                break;
            case "prilalix.ViewModel.MomentCommentsVM.LoadMoreCommand":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.ViewModel.MomentCommentsVM");
                xamlMember = new XamlMember(this, "LoadMoreCommand", "System.Windows.Input.ICommand");
                xamlMember.Getter = get_327_MomentCommentsVM_LoadMoreCommand;
                xamlMember.SetIsReadOnly();
                break;
            case "prilalix.ViewModel.MomentCommentsVM.RemoveAllCommand":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.ViewModel.MomentCommentsVM");
                xamlMember = new XamlMember(this, "RemoveAllCommand", "System.Windows.Input.ICommand");
                xamlMember.Getter = get_411_MomentCommentsVM_RemoveAllCommand;
                xamlMember.SetIsReadOnly();
                break;
            case "prilalix.Data.SnsComment.SnsFeed":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.Data.SnsComment");
                xamlMember = new XamlMember(this, "SnsFeed", "prilalix.Data.SnsFeed");
                xamlMember.Getter = get_412_SnsComment_SnsFeed;
                xamlMember.Setter = set_412_SnsComment_SnsFeed;
                break;
            case "prilalix.Data.SnsComment.SnsFeedComment":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.Data.SnsComment");
                xamlMember = new XamlMember(this, "SnsFeedComment", "prilalix.Data.SnsFeedComment");
                xamlMember.Getter = get_413_SnsComment_SnsFeedComment;
                xamlMember.Setter = set_413_SnsComment_SnsFeedComment;
                break;
            case "prilalix.ViewModel.MomentDetailVM.SnsDataSet":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.ViewModel.MomentDetailVM");
                xamlMember = new XamlMember(this, "SnsDataSet", "prilalix.Data.SnsDataSet");
                xamlMember.Getter = get_414_MomentDetailVM_SnsDataSet;
                xamlMember.SetIsReadOnly();
                break;
            case "prilalix.ViewModel.MomentDetailVM.SnsFeed":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.ViewModel.MomentDetailVM");
                xamlMember = new XamlMember(this, "SnsFeed", "prilalix.Data.SnsFeed");
                xamlMember.Getter = get_415_MomentDetailVM_SnsFeed;
                xamlMember.SetIsReadOnly();
                break;
            case "prilalix.ViewModel.MomentDetailVM.SnsFeedComment":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.ViewModel.MomentDetailVM");
                xamlMember = new XamlMember(this, "SnsFeedComment", "prilalix.Data.SnsFeedComment");
                xamlMember.Getter = get_416_MomentDetailVM_SnsFeedComment;
                xamlMember.Setter = set_416_MomentDetailVM_SnsFeedComment;
                break;
            case "prilalix.ViewModel.MomentDetailVM.IsCommentting":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.ViewModel.MomentDetailVM");
                xamlMember = new XamlMember(this, "IsCommentting", "Boolean");
                xamlMember.Getter = get_417_MomentDetailVM_IsCommentting;
                xamlMember.Setter = set_417_MomentDetailVM_IsCommentting;
                break;
            case "prilalix.ViewModel.MomentDetailVM.IsFocused":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.ViewModel.MomentDetailVM");
                xamlMember = new XamlMember(this, "IsFocused", "Boolean");
                xamlMember.Getter = get_328_MomentDetailVM_IsFocused;
                xamlMember.Setter = set_328_MomentDetailVM_IsFocused;
                break;
            case "prilalix.ViewModel.MomentDetailVM.IsFocusedSns":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.ViewModel.MomentDetailVM");
                xamlMember = new XamlMember(this, "IsFocusedSns", "Boolean");
                xamlMember.Getter = get_329_MomentDetailVM_IsFocusedSns;
                xamlMember.Setter = set_329_MomentDetailVM_IsFocusedSns;
                break;
            case "prilalix.ViewModel.MomentDetailVM.CommentText":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.ViewModel.MomentDetailVM");
                xamlMember = new XamlMember(this, "CommentText", "String");
                xamlMember.Getter = get_330_MomentDetailVM_CommentText;
                xamlMember.Setter = set_330_MomentDetailVM_CommentText;
                break;
            case "prilalix.ViewModel.MomentDetailVM.IsAudioSwitch":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.ViewModel.MomentDetailVM");
                xamlMember = new XamlMember(this, "IsAudioSwitch", "Boolean");
                xamlMember.Getter = get_331_MomentDetailVM_IsAudioSwitch;
                xamlMember.Setter = set_331_MomentDetailVM_IsAudioSwitch;
                break;
            case "prilalix.ViewModel.MomentDetailVM.IsEmotSwitch":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.ViewModel.MomentDetailVM");
                xamlMember = new XamlMember(this, "IsEmotSwitch", "Boolean");
                xamlMember.Getter = get_332_MomentDetailVM_IsEmotSwitch;
                xamlMember.Setter = set_332_MomentDetailVM_IsEmotSwitch;
                break;
            case "prilalix.ViewModel.MomentDetailVM.TextBox":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.ViewModel.MomentDetailVM");
                xamlMember = new XamlMember(this, "TextBox", "Windows.UI.Xaml.Controls.TextBox");
                xamlMember.Getter = get_333_MomentDetailVM_TextBox;
                xamlMember.Setter = set_333_MomentDetailVM_TextBox;
                break;
            case "prilalix.ViewModel.MomentDetailVM.IsFreshing":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.ViewModel.MomentDetailVM");
                xamlMember = new XamlMember(this, "IsFreshing", "Boolean");
                xamlMember.Getter = get_334_MomentDetailVM_IsFreshing;
                xamlMember.Setter = set_334_MomentDetailVM_IsFreshing;
                break;
            case "prilalix.ViewModel.MomentDetailVM.EmoticonKBType":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.ViewModel.MomentDetailVM");
                xamlMember = new XamlMember(this, "EmoticonKBType", "prilalix.Data.EmojiKBType");
                xamlMember.Getter = get_335_MomentDetailVM_EmoticonKBType;
                xamlMember.Setter = set_335_MomentDetailVM_EmoticonKBType;
                break;
            case "prilalix.ViewModel.MomentDetailVM.AudioRecordCompleted":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.ViewModel.MomentDetailVM");
                xamlMember = new XamlMember(this, "AudioRecordCompleted", "System.Windows.Input.ICommand");
                xamlMember.Getter = get_336_MomentDetailVM_AudioRecordCompleted;
                xamlMember.SetIsReadOnly();
                break;
            case "prilalix.ViewModel.MomentDetailVM.CommentTap":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.ViewModel.MomentDetailVM");
                xamlMember = new XamlMember(this, "CommentTap", "System.Windows.Input.ICommand");
                xamlMember.Getter = get_337_MomentDetailVM_CommentTap;
                xamlMember.SetIsReadOnly();
                break;
            case "prilalix.ViewModel.MomentDetailVM.LikeCommand":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.ViewModel.MomentDetailVM");
                xamlMember = new XamlMember(this, "LikeCommand", "System.Windows.Input.ICommand");
                xamlMember.Getter = get_338_MomentDetailVM_LikeCommand;
                xamlMember.SetIsReadOnly();
                break;
            case "prilalix.ViewModel.MomentDetailVM.CommentCommand":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.ViewModel.MomentDetailVM");
                xamlMember = new XamlMember(this, "CommentCommand", "System.Windows.Input.ICommand");
                xamlMember.Getter = get_339_MomentDetailVM_CommentCommand;
                xamlMember.SetIsReadOnly();
                break;
            case "prilalix.ViewModel.MomentDetailVM.SnsImageTapCommand":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.ViewModel.MomentDetailVM");
                xamlMember = new XamlMember(this, "SnsImageTapCommand", "System.Windows.Input.ICommand");
                xamlMember.Getter = get_340_MomentDetailVM_SnsImageTapCommand;
                xamlMember.SetIsReadOnly();
                break;
            case "prilalix.ViewModel.MomentDetailVM.DeleteFeedCommand":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.ViewModel.MomentDetailVM");
                xamlMember = new XamlMember(this, "DeleteFeedCommand", "System.Windows.Input.ICommand");
                xamlMember.Getter = get_341_MomentDetailVM_DeleteFeedCommand;
                xamlMember.SetIsReadOnly();
                break;
            case "prilalix.ViewModel.MomentDetailVM.SDKShareTapCommand":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.ViewModel.MomentDetailVM");
                xamlMember = new XamlMember(this, "SDKShareTapCommand", "System.Windows.Input.ICommand");
                xamlMember.Getter = get_342_MomentDetailVM_SDKShareTapCommand;
                xamlMember.SetIsReadOnly();
                break;
            case "prilalix.ViewModel.MomentDetailVM.AudioSwitchCommand":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.ViewModel.MomentDetailVM");
                xamlMember = new XamlMember(this, "AudioSwitchCommand", "System.Windows.Input.ICommand");
                xamlMember.Getter = get_343_MomentDetailVM_AudioSwitchCommand;
                xamlMember.SetIsReadOnly();
                break;
            case "prilalix.ViewModel.MomentDetailVM.EmoticSwitchCommand":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.ViewModel.MomentDetailVM");
                xamlMember = new XamlMember(this, "EmoticSwitchCommand", "System.Windows.Input.ICommand");
                xamlMember.Getter = get_344_MomentDetailVM_EmoticSwitchCommand;
                xamlMember.SetIsReadOnly();
                break;
            case "prilalix.ViewModel.MomentDetailVM.CoverTapCommand":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.ViewModel.MomentDetailVM");
                xamlMember = new XamlMember(this, "CoverTapCommand", "System.Windows.Input.ICommand");
                xamlMember.Getter = get_345_MomentDetailVM_CoverTapCommand;
                xamlMember.SetIsReadOnly();
                break;
            case "prilalix.Common.ScrollViewerBehavior.ActualPullDistance":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.Common.ScrollViewerBehavior");
                xamlMember = new XamlMember(this, "ActualPullDistance", "Double");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_346_ScrollViewerBehavior_ActualPullDistance;
                xamlMember.Setter = set_346_ScrollViewerBehavior_ActualPullDistance;
                break;
            case "prilalix.ViewModel.MomentLikeDetailVM.Likes":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.ViewModel.MomentLikeDetailVM");
                xamlMember = new XamlMember(this, "Likes", "System.Collections.ObjectModel.ObservableCollection`1<prilalix.Data.SnsFeedComment>");
                xamlMember.Getter = get_347_MomentLikeDetailVM_Likes;
                xamlMember.Setter = set_347_MomentLikeDetailVM_Likes;
                break;
            case "prilalix.ViewModel.MomentLikeDetailVM.IsFreshing":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.ViewModel.MomentLikeDetailVM");
                xamlMember = new XamlMember(this, "IsFreshing", "Boolean");
                xamlMember.Getter = get_357_MomentLikeDetailVM_IsFreshing;
                xamlMember.Setter = set_357_MomentLikeDetailVM_IsFreshing;
                break;
            case "prilalix.Data.SnsFeedMedia.Url":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.Data.SnsFeedMedia");
                xamlMember = new XamlMember(this, "Url", "String");
                xamlMember.Getter = get_362_SnsFeedMedia_Url;
                xamlMember.Setter = set_362_SnsFeedMedia_Url;
                break;
            case "prilalix.Data.SnsFeedMedia.LocalUploadFilePath":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.Data.SnsFeedMedia");
                xamlMember = new XamlMember(this, "LocalUploadFilePath", "String");
                xamlMember.Getter = get_363_SnsFeedMedia_LocalUploadFilePath;
                xamlMember.Setter = set_363_SnsFeedMedia_LocalUploadFilePath;
                break;
            case "prilalix.Data.SnsFeedMedia.Md5":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.Data.SnsFeedMedia");
                xamlMember = new XamlMember(this, "Md5", "String");
                xamlMember.Getter = get_364_SnsFeedMedia_Md5;
                xamlMember.Setter = set_364_SnsFeedMedia_Md5;
                break;
            case "prilalix.Data.SnsFeedMedia.FileName":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.Data.SnsFeedMedia");
                xamlMember = new XamlMember(this, "FileName", "String");
                xamlMember.Getter = get_365_SnsFeedMedia_FileName;
                xamlMember.Setter = set_365_SnsFeedMedia_FileName;
                break;
            case "prilalix.Data.SnsFeedMedia.FileSize":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.Data.SnsFeedMedia");
                xamlMember = new XamlMember(this, "FileSize", "Int32");
                xamlMember.Getter = get_366_SnsFeedMedia_FileSize;
                xamlMember.Setter = set_366_SnsFeedMedia_FileSize;
                break;
            case "prilalix.ViewModel.MomentPublishVM.IsShowLocation":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.ViewModel.MomentPublishVM");
                xamlMember = new XamlMember(this, "IsShowLocation", "Boolean");
                xamlMember.Getter = get_358_MomentPublishVM_IsShowLocation;
                xamlMember.Setter = set_358_MomentPublishVM_IsShowLocation;
                break;
            case "prilalix.ViewModel.MomentPublishVM.IsPaste":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.ViewModel.MomentPublishVM");
                xamlMember = new XamlMember(this, "IsPaste", "Boolean");
                xamlMember.Getter = get_359_MomentPublishVM_IsPaste;
                xamlMember.Setter = set_359_MomentPublishVM_IsPaste;
                break;
            case "prilalix.ViewModel.MomentPublishVM.Text":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.ViewModel.MomentPublishVM");
                xamlMember = new XamlMember(this, "Text", "String");
                xamlMember.Getter = get_360_MomentPublishVM_Text;
                xamlMember.Setter = set_360_MomentPublishVM_Text;
                break;
            case "prilalix.ViewModel.MomentPublishVM.Images":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.ViewModel.MomentPublishVM");
                xamlMember = new XamlMember(this, "Images", "System.Collections.ObjectModel.ObservableCollection`1<prilalix.Data.SnsFeedMedia>");
                xamlMember.Getter = get_361_MomentPublishVM_Images;
                xamlMember.Setter = set_361_MomentPublishVM_Images;
                break;
            case "prilalix.ViewModel.MomentPublishVM.Audio":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.ViewModel.MomentPublishVM");
                xamlMember = new XamlMember(this, "Audio", "prilalix.Data.SnsFeedAudio");
                xamlMember.Getter = get_367_MomentPublishVM_Audio;
                xamlMember.Setter = set_367_MomentPublishVM_Audio;
                break;
            case "prilalix.ViewModel.MomentPublishVM.Location":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.ViewModel.MomentPublishVM");
                xamlMember = new XamlMember(this, "Location", "prilalix.Data.SnsFeedLocation");
                xamlMember.Getter = get_368_MomentPublishVM_Location;
                xamlMember.Setter = set_368_MomentPublishVM_Location;
                break;
            case "prilalix.ViewModel.MomentPublishVM.Emoticon":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.ViewModel.MomentPublishVM");
                xamlMember = new XamlMember(this, "Emoticon", "prilalix.Data.SnsFeedEmoticon");
                xamlMember.Getter = get_369_MomentPublishVM_Emoticon;
                xamlMember.Setter = set_369_MomentPublishVM_Emoticon;
                break;
            case "prilalix.ViewModel.MomentPublishVM.IsFocused":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.ViewModel.MomentPublishVM");
                xamlMember = new XamlMember(this, "IsFocused", "Boolean");
                xamlMember.Getter = get_370_MomentPublishVM_IsFocused;
                xamlMember.Setter = set_370_MomentPublishVM_IsFocused;
                break;
            case "prilalix.ViewModel.MomentPublishVM.IsFocusedViewer":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.ViewModel.MomentPublishVM");
                xamlMember = new XamlMember(this, "IsFocusedViewer", "Boolean");
                xamlMember.Getter = get_371_MomentPublishVM_IsFocusedViewer;
                xamlMember.Setter = set_371_MomentPublishVM_IsFocusedViewer;
                break;
            case "prilalix.ViewModel.MomentPublishVM.AppBarStates":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.ViewModel.MomentPublishVM");
                xamlMember = new XamlMember(this, "AppBarStates", "prilalix.ViewModel.PublishAppBarState");
                xamlMember.Getter = get_372_MomentPublishVM_AppBarStates;
                xamlMember.Setter = set_372_MomentPublishVM_AppBarStates;
                break;
            case "prilalix.ViewModel.MomentPublishVM.EmoticonKBType":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.ViewModel.MomentPublishVM");
                xamlMember = new XamlMember(this, "EmoticonKBType", "prilalix.Data.EmojiKBType");
                xamlMember.Getter = get_373_MomentPublishVM_EmoticonKBType;
                xamlMember.Setter = set_373_MomentPublishVM_EmoticonKBType;
                break;
            case "prilalix.ViewModel.MomentPublishVM.ViewImages":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.ViewModel.MomentPublishVM");
                xamlMember = new XamlMember(this, "ViewImages", "System.Collections.ObjectModel.ObservableCollection`1<Object>");
                xamlMember.Getter = get_374_MomentPublishVM_ViewImages;
                xamlMember.Setter = set_374_MomentPublishVM_ViewImages;
                break;
            case "prilalix.ViewModel.MomentPublishVM.TextBox":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.ViewModel.MomentPublishVM");
                xamlMember = new XamlMember(this, "TextBox", "Windows.UI.Xaml.Controls.TextBox");
                xamlMember.Getter = get_375_MomentPublishVM_TextBox;
                xamlMember.Setter = set_375_MomentPublishVM_TextBox;
                break;
            case "prilalix.ViewModel.MomentPublishVM.HeaderVisibility":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.ViewModel.MomentPublishVM");
                xamlMember = new XamlMember(this, "HeaderVisibility", "Windows.UI.Xaml.Visibility");
                xamlMember.Getter = get_376_MomentPublishVM_HeaderVisibility;
                xamlMember.Setter = set_376_MomentPublishVM_HeaderVisibility;
                break;
            case "prilalix.ViewModel.MomentPublishVM.CurrentImageIndex":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.ViewModel.MomentPublishVM");
                xamlMember = new XamlMember(this, "CurrentImageIndex", "Int32");
                xamlMember.Getter = get_377_MomentPublishVM_CurrentImageIndex;
                xamlMember.Setter = set_377_MomentPublishVM_CurrentImageIndex;
                break;
            case "prilalix.ViewModel.MomentPublishVM.MediaViewerTapCommand":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.ViewModel.MomentPublishVM");
                xamlMember = new XamlMember(this, "MediaViewerTapCommand", "System.Windows.Input.ICommand");
                xamlMember.Getter = get_378_MomentPublishVM_MediaViewerTapCommand;
                xamlMember.SetIsReadOnly();
                break;
            case "prilalix.ViewModel.MomentPublishVM.MediaViewerDoubleTapCommand":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.ViewModel.MomentPublishVM");
                xamlMember = new XamlMember(this, "MediaViewerDoubleTapCommand", "System.Windows.Input.ICommand");
                xamlMember.Getter = get_379_MomentPublishVM_MediaViewerDoubleTapCommand;
                xamlMember.SetIsReadOnly();
                break;
            case "prilalix.ViewModel.MomentPublishVM.MediaViewerRemoveCommand":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.ViewModel.MomentPublishVM");
                xamlMember = new XamlMember(this, "MediaViewerRemoveCommand", "System.Windows.Input.ICommand");
                xamlMember.Getter = get_380_MomentPublishVM_MediaViewerRemoveCommand;
                xamlMember.SetIsReadOnly();
                break;
            case "prilalix.ViewModel.MomentPublishVM.ImageTapCommand":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.ViewModel.MomentPublishVM");
                xamlMember = new XamlMember(this, "ImageTapCommand", "System.Windows.Input.ICommand");
                xamlMember.Getter = get_381_MomentPublishVM_ImageTapCommand;
                xamlMember.SetIsReadOnly();
                break;
            case "prilalix.ViewModel.MomentPublishVM.SnsImageTapCommand":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.ViewModel.MomentPublishVM");
                xamlMember = new XamlMember(this, "SnsImageTapCommand", "System.Windows.Input.ICommand");
                xamlMember.Getter = get_382_MomentPublishVM_SnsImageTapCommand;
                xamlMember.SetIsReadOnly();
                break;
            case "prilalix.ViewModel.MomentPublishVM.CoverTapCommand":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.ViewModel.MomentPublishVM");
                xamlMember = new XamlMember(this, "CoverTapCommand", "System.Windows.Input.ICommand");
                xamlMember.Getter = get_383_MomentPublishVM_CoverTapCommand;
                xamlMember.SetIsReadOnly();
                break;
            case "prilalix.ViewModel.MomentPublishVM.LocationSwitchCommand":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.ViewModel.MomentPublishVM");
                xamlMember = new XamlMember(this, "LocationSwitchCommand", "System.Windows.Input.ICommand");
                xamlMember.Getter = get_384_MomentPublishVM_LocationSwitchCommand;
                xamlMember.SetIsReadOnly();
                break;
            case "prilalix.ViewModel.MomentPublishVM.AudioRecordCommand":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.ViewModel.MomentPublishVM");
                xamlMember = new XamlMember(this, "AudioRecordCommand", "System.Windows.Input.ICommand");
                xamlMember.Getter = get_385_MomentPublishVM_AudioRecordCommand;
                xamlMember.SetIsReadOnly();
                break;
            case "prilalix.ViewModel.MomentPublishVM.AudioRemoveCommand":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.ViewModel.MomentPublishVM");
                xamlMember = new XamlMember(this, "AudioRemoveCommand", "System.Windows.Input.ICommand");
                xamlMember.Getter = get_386_MomentPublishVM_AudioRemoveCommand;
                xamlMember.SetIsReadOnly();
                break;
            case "prilalix.ViewModel.MomentPublishVM.PublishCommand":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.ViewModel.MomentPublishVM");
                xamlMember = new XamlMember(this, "PublishCommand", "System.Windows.Input.ICommand");
                xamlMember.Getter = get_387_MomentPublishVM_PublishCommand;
                xamlMember.SetIsReadOnly();
                break;
            case "prilalix.ViewModel.MomentPublishVM.EmotCommand":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.ViewModel.MomentPublishVM");
                xamlMember = new XamlMember(this, "EmotCommand", "System.Windows.Input.ICommand");
                xamlMember.Getter = get_388_MomentPublishVM_EmotCommand;
                xamlMember.SetIsReadOnly();
                break;
            case "prilalix.ViewModel.MomentPublishVM.KeyboardCommand":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.ViewModel.MomentPublishVM");
                xamlMember = new XamlMember(this, "KeyboardCommand", "System.Windows.Input.ICommand");
                xamlMember.Getter = get_389_MomentPublishVM_KeyboardCommand;
                xamlMember.SetIsReadOnly();
                break;
            case "prilalix.ViewModel.MomentPublishVM.EmoticonDeleteCommand":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.ViewModel.MomentPublishVM");
                xamlMember = new XamlMember(this, "EmoticonDeleteCommand", "System.Windows.Input.ICommand");
                xamlMember.Getter = get_390_MomentPublishVM_EmoticonDeleteCommand;
                xamlMember.SetIsReadOnly();
                break;
            case "prilalix.ViewModel.MomentPublishVM.EmotSendTap":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.ViewModel.MomentPublishVM");
                xamlMember = new XamlMember(this, "EmotSendTap", "System.EventHandler`1<System.EventArgs>");
                xamlMember.Getter = get_391_MomentPublishVM_EmotSendTap;
                xamlMember.SetIsReadOnly();
                break;
            case "prilalix.Common.Controls.MediaViewer.Items":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.Common.Controls.MediaViewer");
                xamlMember = new XamlMember(this, "Items", "System.Collections.ObjectModel.ObservableCollection`1<Object>");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_392_MediaViewer_Items;
                xamlMember.Setter = set_392_MediaViewer_Items;
                break;
            case "prilalix.Common.Controls.MediaViewer.InitiallyDisplayedElement":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.Common.Controls.MediaViewer");
                xamlMember = new XamlMember(this, "InitiallyDisplayedElement", "prilalix.Common.Controls.InitiallyDisplayedElementType");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_393_MediaViewer_InitiallyDisplayedElement;
                xamlMember.Setter = set_393_MediaViewer_InitiallyDisplayedElement;
                break;
            case "prilalix.Common.Controls.MediaViewer.DisplayedItemIndex":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.Common.Controls.MediaViewer");
                xamlMember = new XamlMember(this, "DisplayedItemIndex", "Int32");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_394_MediaViewer_DisplayedItemIndex;
                xamlMember.Setter = set_394_MediaViewer_DisplayedItemIndex;
                break;
            case "prilalix.Common.Controls.MediaViewer.ItemTemplate":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.Common.Controls.MediaViewer");
                xamlMember = new XamlMember(this, "ItemTemplate", "Windows.UI.Xaml.DataTemplate");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_395_MediaViewer_ItemTemplate;
                xamlMember.Setter = set_395_MediaViewer_ItemTemplate;
                break;
            case "prilalix.Common.Controls.MediaViewer.ItemConverter":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.Common.Controls.MediaViewer");
                xamlMember = new XamlMember(this, "ItemConverter", "Windows.UI.Xaml.Data.IValueConverter");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_396_MediaViewer_ItemConverter;
                xamlMember.Setter = set_396_MediaViewer_ItemConverter;
                break;
            case "prilalix.Common.Controls.MediaViewer.DisplayedElement":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.Common.Controls.MediaViewer");
                xamlMember = new XamlMember(this, "DisplayedElement", "prilalix.Common.Controls.DisplayedElementType");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_397_MediaViewer_DisplayedElement;
                xamlMember.SetIsReadOnly();
                break;
            case "prilalix.Common.Controls.MediaViewer.HeaderVisibility":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.Common.Controls.MediaViewer");
                xamlMember = new XamlMember(this, "HeaderVisibility", "Windows.UI.Xaml.Visibility");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_398_MediaViewer_HeaderVisibility;
                xamlMember.Setter = set_398_MediaViewer_HeaderVisibility;
                break;
            case "prilalix.Common.Controls.MediaViewer.FooterVisibility":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.Common.Controls.MediaViewer");
                xamlMember = new XamlMember(this, "FooterVisibility", "Windows.UI.Xaml.Visibility");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_399_MediaViewer_FooterVisibility;
                xamlMember.Setter = set_399_MediaViewer_FooterVisibility;
                break;
            case "prilalix.Common.Controls.MediaViewer.Header":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.Common.Controls.MediaViewer");
                xamlMember = new XamlMember(this, "Header", "Windows.UI.Xaml.FrameworkElement");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_400_MediaViewer_Header;
                xamlMember.Setter = set_400_MediaViewer_Header;
                break;
            case "prilalix.Common.Controls.MediaViewer.Footer":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.Common.Controls.MediaViewer");
                xamlMember = new XamlMember(this, "Footer", "Windows.UI.Xaml.FrameworkElement");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_401_MediaViewer_Footer;
                xamlMember.Setter = set_401_MediaViewer_Footer;
                break;
            case "prilalix.Common.Controls.MediaViewer.HeaderTemplate":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.Common.Controls.MediaViewer");
                xamlMember = new XamlMember(this, "HeaderTemplate", "Windows.UI.Xaml.DataTemplate");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_402_MediaViewer_HeaderTemplate;
                xamlMember.Setter = set_402_MediaViewer_HeaderTemplate;
                break;
            case "prilalix.Common.Controls.MediaViewer.FooterTemplate":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.Common.Controls.MediaViewer");
                xamlMember = new XamlMember(this, "FooterTemplate", "Windows.UI.Xaml.DataTemplate");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_403_MediaViewer_FooterTemplate;
                xamlMember.Setter = set_403_MediaViewer_FooterTemplate;
                break;
            case "prilalix.Common.Controls.MediaViewer.DragEnabled":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.Common.Controls.MediaViewer");
                xamlMember = new XamlMember(this, "DragEnabled", "Boolean");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_404_MediaViewer_DragEnabled;
                xamlMember.Setter = set_404_MediaViewer_DragEnabled;
                break;
            case "prilalix.Common.Controls.MediaViewer.AutoScroll":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.Common.Controls.MediaViewer");
                xamlMember = new XamlMember(this, "AutoScroll", "Int32");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_405_MediaViewer_AutoScroll;
                xamlMember.Setter = set_405_MediaViewer_AutoScroll;
                break;
            case "prilalix.ViewModel.MomentSetRightsVM.SnsBlack":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.ViewModel.MomentSetRightsVM");
                xamlMember = new XamlMember(this, "SnsBlack", "prilalix.Data.SettingItem`1<prilalix.Data.SnsSetTag>");
                xamlMember.Getter = get_406_MomentSetRightsVM_SnsBlack;
                xamlMember.Setter = set_406_MomentSetRightsVM_SnsBlack;
                break;
            case "prilalix.ViewModel.MomentSetRightsVM.SnsBlock":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.ViewModel.MomentSetRightsVM");
                xamlMember = new XamlMember(this, "SnsBlock", "prilalix.Data.SettingItem`1<prilalix.Data.SnsSetTag>");
                xamlMember.Getter = get_407_MomentSetRightsVM_SnsBlock;
                xamlMember.Setter = set_407_MomentSetRightsVM_SnsBlock;
                break;
            case "prilalix.ViewModel.MomentSetRightsVM.BlacklistRightChanged":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.ViewModel.MomentSetRightsVM");
                xamlMember = new XamlMember(this, "BlacklistRightChanged", "System.EventHandler`1<Boolean>");
                xamlMember.Getter = get_408_MomentSetRightsVM_BlacklistRightChanged;
                xamlMember.SetIsReadOnly();
                break;
            case "prilalix.ViewModel.MomentSetRightsVM.BlockRightChanged":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.ViewModel.MomentSetRightsVM");
                xamlMember = new XamlMember(this, "BlockRightChanged", "System.EventHandler`1<Boolean>");
                xamlMember.Getter = get_409_MomentSetRightsVM_BlockRightChanged;
                xamlMember.SetIsReadOnly();
                break;
            case "prilalix.Common.Controls.SettingItemControl.IsChecked":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.Common.Controls.SettingItemControl");
                xamlMember = new XamlMember(this, "IsChecked", "Boolean");
                xamlMember.Getter = get_410_SettingItemControl_IsChecked;
                xamlMember.Setter = set_410_SettingItemControl_IsChecked;
                break;
            case "prilalix.Common.Controls.SettingTrigger.SettingChanged":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.Common.Controls.SettingTrigger");
                xamlMember = new XamlMember(this, "SettingChanged", "System.EventHandler`1<Boolean>");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_418_SettingTrigger_SettingChanged;
                xamlMember.Setter = set_418_SettingTrigger_SettingChanged;
                break;
            case "prilalix.Common.TriggerBase.Actions":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.Common.TriggerBase");
                xamlMember = new XamlMember(this, "Actions", "Microsoft.Xaml.Interactivity.ActionCollection");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_419_TriggerBase_Actions;
                xamlMember.SetIsReadOnly();
                break;
            case "prilalix.ViewModel.MomentViewerVM.SnsFeed":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.ViewModel.MomentViewerVM");
                xamlMember = new XamlMember(this, "SnsFeed", "prilalix.Data.SnsFeed");
                xamlMember.Getter = get_420_MomentViewerVM_SnsFeed;
                xamlMember.Setter = set_420_MomentViewerVM_SnsFeed;
                break;
            case "prilalix.ViewModel.MomentViewerVM.AppBarStates":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.ViewModel.MomentViewerVM");
                xamlMember = new XamlMember(this, "AppBarStates", "prilalix.ViewModel.MomentViewerState");
                xamlMember.Getter = get_421_MomentViewerVM_AppBarStates;
                xamlMember.Setter = set_421_MomentViewerVM_AppBarStates;
                break;
            case "prilalix.ViewModel.MomentViewerVM.MomentViewerType":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.ViewModel.MomentViewerVM");
                xamlMember = new XamlMember(this, "MomentViewerType", "prilalix.ViewModel.MomentViewerType");
                xamlMember.Getter = get_422_MomentViewerVM_MomentViewerType;
                xamlMember.Setter = set_422_MomentViewerVM_MomentViewerType;
                break;
            case "prilalix.ViewModel.MomentViewerVM.LikeCommand":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.ViewModel.MomentViewerVM");
                xamlMember = new XamlMember(this, "LikeCommand", "System.Windows.Input.ICommand");
                xamlMember.Getter = get_423_MomentViewerVM_LikeCommand;
                xamlMember.SetIsReadOnly();
                break;
            case "prilalix.ViewModel.MomentViewerVM.ViewImages":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.ViewModel.MomentViewerVM");
                xamlMember = new XamlMember(this, "ViewImages", "System.Collections.ObjectModel.ObservableCollection`1<Object>");
                xamlMember.Getter = get_424_MomentViewerVM_ViewImages;
                xamlMember.Setter = set_424_MomentViewerVM_ViewImages;
                break;
            case "prilalix.ViewModel.MomentViewerVM.HeaderVisibility":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.ViewModel.MomentViewerVM");
                xamlMember = new XamlMember(this, "HeaderVisibility", "Windows.UI.Xaml.Visibility");
                xamlMember.Getter = get_425_MomentViewerVM_HeaderVisibility;
                xamlMember.Setter = set_425_MomentViewerVM_HeaderVisibility;
                break;
            case "prilalix.ViewModel.MomentViewerVM.CurrentImageIndex":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.ViewModel.MomentViewerVM");
                xamlMember = new XamlMember(this, "CurrentImageIndex", "Int32");
                xamlMember.Getter = get_426_MomentViewerVM_CurrentImageIndex;
                xamlMember.Setter = set_426_MomentViewerVM_CurrentImageIndex;
                break;
            case "prilalix.ViewModel.MomentViewerVM.MediaViewerTapCommand":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.ViewModel.MomentViewerVM");
                xamlMember = new XamlMember(this, "MediaViewerTapCommand", "System.Windows.Input.ICommand");
                xamlMember.Getter = get_427_MomentViewerVM_MediaViewerTapCommand;
                xamlMember.SetIsReadOnly();
                break;
            case "prilalix.ViewModel.MomentViewerVM.MediaViewerDoubleTapCommand":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.ViewModel.MomentViewerVM");
                xamlMember = new XamlMember(this, "MediaViewerDoubleTapCommand", "System.Windows.Input.ICommand");
                xamlMember.Getter = get_428_MomentViewerVM_MediaViewerDoubleTapCommand;
                xamlMember.SetIsReadOnly();
                break;
            case "prilalix.ViewModel.MomentViewerVM.SaveToMobileCommand":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.ViewModel.MomentViewerVM");
                xamlMember = new XamlMember(this, "SaveToMobileCommand", "System.Windows.Input.ICommand");
                xamlMember.Getter = get_429_MomentViewerVM_SaveToMobileCommand;
                xamlMember.SetIsReadOnly();
                break;
            case "prilalix.ViewModel.MomentViewerVM.ShareToFriendCommand":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.ViewModel.MomentViewerVM");
                xamlMember = new XamlMember(this, "ShareToFriendCommand", "System.Windows.Input.ICommand");
                xamlMember.Getter = get_430_MomentViewerVM_ShareToFriendCommand;
                xamlMember.SetIsReadOnly();
                break;
            case "prilalix.ViewModel.TextViewerVM.DisplayText":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.ViewModel.TextViewerVM");
                xamlMember = new XamlMember(this, "DisplayText", "String");
                xamlMember.Getter = get_431_TextViewerVM_DisplayText;
                xamlMember.Setter = set_431_TextViewerVM_DisplayText;
                break;
            case "prilalix.ViewModel.MyDetailInfoVM.DataSet":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.ViewModel.MyDetailInfoVM");
                xamlMember = new XamlMember(this, "DataSet", "prilalix.Data.UsersDataSet");
                xamlMember.Getter = get_432_MyDetailInfoVM_DataSet;
                xamlMember.SetIsReadOnly();
                break;
            case "prilalix.ViewModel.MyQRCodeVM.QRCodeBitmap":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.ViewModel.MyQRCodeVM");
                xamlMember = new XamlMember(this, "QRCodeBitmap", "Windows.UI.Xaml.Media.Imaging.WriteableBitmap");
                xamlMember.Getter = get_433_MyQRCodeVM_QRCodeBitmap;
                xamlMember.SetIsReadOnly();
                break;
            case "prilalix.ViewModel.MyQRCodeVM.CurrentStyle":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.ViewModel.MyQRCodeVM");
                xamlMember = new XamlMember(this, "CurrentStyle", "prilalix.ViewModel.QRImageStyleInfo");
                xamlMember.Getter = get_434_MyQRCodeVM_CurrentStyle;
                xamlMember.SetIsReadOnly();
                break;
            case "prilalix.ViewModel.MyQRCodeVM.MyInfomation":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.ViewModel.MyQRCodeVM");
                xamlMember = new XamlMember(this, "MyInfomation", "prilalix.Data.Friend");
                xamlMember.Getter = get_435_MyQRCodeVM_MyInfomation;
                xamlMember.SetIsReadOnly();
                break;
            case "prilalix.Data.Friend.Uid":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.Data.Friend");
                xamlMember = new XamlMember(this, "Uid", "String");
                xamlMember.Getter = get_436_Friend_Uid;
                xamlMember.Setter = set_436_Friend_Uid;
                break;
            case "prilalix.Data.Friend.Alias":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.Data.Friend");
                xamlMember = new XamlMember(this, "Alias", "String");
                xamlMember.Getter = get_437_Friend_Alias;
                xamlMember.Setter = set_437_Friend_Alias;
                break;
            case "prilalix.Data.Friend.Name":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.Data.Friend");
                xamlMember = new XamlMember(this, "Name", "String");
                xamlMember.Getter = get_438_Friend_Name;
                xamlMember.Setter = set_438_Friend_Name;
                break;
            case "prilalix.Data.Friend.BasicType":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.Data.Friend");
                xamlMember = new XamlMember(this, "BasicType", "UInt32");
                xamlMember.Getter = get_439_Friend_BasicType;
                xamlMember.Setter = set_439_Friend_BasicType;
                break;
            case "prilalix.Data.Friend.ExternType":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.Data.Friend");
                xamlMember = new XamlMember(this, "ExternType", "UInt32");
                xamlMember.Getter = get_440_Friend_ExternType;
                xamlMember.Setter = set_440_Friend_ExternType;
                break;
            case "prilalix.Data.Friend.Flag":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.Data.Friend");
                xamlMember = new XamlMember(this, "Flag", "UInt32");
                xamlMember.Getter = get_441_Friend_Flag;
                xamlMember.Setter = set_441_Friend_Flag;
                break;
            case "prilalix.Data.Friend.BeFlag":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.Data.Friend");
                xamlMember = new XamlMember(this, "BeFlag", "UInt32");
                xamlMember.Getter = get_442_Friend_BeFlag;
                xamlMember.Setter = set_442_Friend_BeFlag;
                break;
            case "prilalix.Data.Friend.Source":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.Data.Friend");
                xamlMember = new XamlMember(this, "Source", "nbiz.provider.FriendSource");
                xamlMember.Getter = get_443_Friend_Source;
                xamlMember.Setter = set_443_Friend_Source;
                break;
            case "prilalix.Data.Friend.TimeTag":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.Data.Friend");
                xamlMember = new XamlMember(this, "TimeTag", "System.DateTime");
                xamlMember.Getter = get_444_Friend_TimeTag;
                xamlMember.Setter = set_444_Friend_TimeTag;
                break;
            case "prilalix.Data.Friend.Bits":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.Data.Friend");
                xamlMember = new XamlMember(this, "Bits", "Int64");
                xamlMember.Getter = get_445_Friend_Bits;
                xamlMember.Setter = set_445_Friend_Bits;
                break;
            case "prilalix.Data.Friend.NewMsgNotify":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.Data.Friend");
                xamlMember = new XamlMember(this, "NewMsgNotify", "Boolean");
                xamlMember.Getter = get_446_Friend_NewMsgNotify;
                xamlMember.Setter = set_446_Friend_NewMsgNotify;
                break;
            case "prilalix.Data.Friend.UserInfo":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.Data.Friend");
                xamlMember = new XamlMember(this, "UserInfo", "prilalix.Data.UserInfo");
                xamlMember.Getter = get_447_Friend_UserInfo;
                xamlMember.Setter = set_447_Friend_UserInfo;
                break;
            case "prilalix.Common.Controls.PublicAccountMenuUI.MenuItems":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.Common.Controls.PublicAccountMenuUI");
                xamlMember = new XamlMember(this, "MenuItems", "System.Collections.Generic.List`1<prilalix.Data.PublicAccountMenuData>");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_448_PublicAccountMenuUI_MenuItems;
                xamlMember.Setter = set_448_PublicAccountMenuUI_MenuItems;
                break;
            case "prilalix.Common.Controls.PublicAccountMenuUI.OwnerAccountID":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.Common.Controls.PublicAccountMenuUI");
                xamlMember = new XamlMember(this, "OwnerAccountID", "String");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_449_PublicAccountMenuUI_OwnerAccountID;
                xamlMember.Setter = set_449_PublicAccountMenuUI_OwnerAccountID;
                break;
            case "prilalix.Common.Controls.PublicAccountMenuUI.SelectedMenuItem":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.Common.Controls.PublicAccountMenuUI");
                xamlMember = new XamlMember(this, "SelectedMenuItem", "prilalix.Data.PublicAccountMenuData");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_450_PublicAccountMenuUI_SelectedMenuItem;
                xamlMember.Setter = set_450_PublicAccountMenuUI_SelectedMenuItem;
                break;
            case "prilalix.Common.Controls.PublicAccountMenuUI.MenuPanelVisibility":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.Common.Controls.PublicAccountMenuUI");
                xamlMember = new XamlMember(this, "MenuPanelVisibility", "Windows.UI.Xaml.Visibility");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_451_PublicAccountMenuUI_MenuPanelVisibility;
                xamlMember.Setter = set_451_PublicAccountMenuUI_MenuPanelVisibility;
                break;
            case "prilalix.Common.Controls.PublicAccountMenuUI.OnMenuItemTapped":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.Common.Controls.PublicAccountMenuUI");
                xamlMember = new XamlMember(this, "OnMenuItemTapped", "System.Windows.Input.ICommand");
                xamlMember.Getter = get_452_PublicAccountMenuUI_OnMenuItemTapped;
                xamlMember.SetIsReadOnly();
                break;
            case "prilalix.Data.PublicAccountMenuData.Name":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.Data.PublicAccountMenuData");
                xamlMember = new XamlMember(this, "Name", "String");
                xamlMember.Getter = get_453_PublicAccountMenuData_Name;
                xamlMember.Setter = set_453_PublicAccountMenuData_Name;
                break;
            case "prilalix.Data.PublicAccountMenuData.Type":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.Data.PublicAccountMenuData");
                xamlMember = new XamlMember(this, "Type", "String");
                xamlMember.Getter = get_454_PublicAccountMenuData_Type;
                xamlMember.Setter = set_454_PublicAccountMenuData_Type;
                break;
            case "prilalix.Data.PublicAccountMenuData.Key":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.Data.PublicAccountMenuData");
                xamlMember = new XamlMember(this, "Key", "String");
                xamlMember.Getter = get_455_PublicAccountMenuData_Key;
                xamlMember.Setter = set_455_PublicAccountMenuData_Key;
                break;
            case "prilalix.Data.PublicAccountMenuData.Url":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.Data.PublicAccountMenuData");
                xamlMember = new XamlMember(this, "Url", "String");
                xamlMember.Getter = get_456_PublicAccountMenuData_Url;
                xamlMember.Setter = set_456_PublicAccountMenuData_Url;
                break;
            case "prilalix.Data.PublicAccountMenuData.SubMenus":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.Data.PublicAccountMenuData");
                xamlMember = new XamlMember(this, "SubMenus", "prilalix.Data.PublicAccountMenuData[]");
                xamlMember.Getter = get_457_PublicAccountMenuData_SubMenus;
                xamlMember.Setter = set_457_PublicAccountMenuData_SubMenus;
                break;
            case "prilalix.Data.PublicAccountMenuData.SubMenuOpened":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.Data.PublicAccountMenuData");
                xamlMember = new XamlMember(this, "SubMenuOpened", "Boolean");
                xamlMember.Getter = get_458_PublicAccountMenuData_SubMenuOpened;
                xamlMember.Setter = set_458_PublicAccountMenuData_SubMenuOpened;
                break;
            case "prilalix.ViewModel.PublicAccountListVM.AccountsCollection":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.ViewModel.PublicAccountListVM");
                xamlMember = new XamlMember(this, "AccountsCollection", "prilalix.Data.PublicAccountCollection");
                xamlMember.Getter = get_459_PublicAccountListVM_AccountsCollection;
                xamlMember.SetIsReadOnly();
                break;
            case "prilalix.ViewModel.PublicAccountListVM.PublicAccountDataSet":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.ViewModel.PublicAccountListVM");
                xamlMember = new XamlMember(this, "PublicAccountDataSet", "prilalix.Data.PaDataSet");
                xamlMember.Getter = get_460_PublicAccountListVM_PublicAccountDataSet;
                xamlMember.SetIsReadOnly();
                break;
            case "prilalix.ViewModel.PublicAccountListVM.ViewPaCardCommand":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.ViewModel.PublicAccountListVM");
                xamlMember = new XamlMember(this, "ViewPaCardCommand", "System.Windows.Input.ICommand");
                xamlMember.Getter = get_461_PublicAccountListVM_ViewPaCardCommand;
                xamlMember.SetIsReadOnly();
                break;
            case "prilalix.Data.PublicAccountBase.Pid":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.Data.PublicAccountBase");
                xamlMember = new XamlMember(this, "Pid", "String");
                xamlMember.Getter = get_462_PublicAccountBase_Pid;
                xamlMember.Setter = set_462_PublicAccountBase_Pid;
                break;
            case "prilalix.Data.PublicAccountBase.BaseInfo":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.Data.PublicAccountBase");
                xamlMember = new XamlMember(this, "BaseInfo", "prilalix.Data.IPaBasicInfo");
                xamlMember.Getter = get_463_PublicAccountBase_BaseInfo;
                xamlMember.Setter = set_463_PublicAccountBase_BaseInfo;
                break;
            case "prilalix.Data.PublicAccountBase.DetailInfo":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.Data.PublicAccountBase");
                xamlMember = new XamlMember(this, "DetailInfo", "prilalix.Data.IPaDetailedInfo");
                xamlMember.Getter = get_464_PublicAccountBase_DetailInfo;
                xamlMember.Setter = set_464_PublicAccountBase_DetailInfo;
                break;
            case "prilalix.Data.PublicAccountBase.HasTeams":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.Data.PublicAccountBase");
                xamlMember = new XamlMember(this, "HasTeams", "Boolean");
                xamlMember.Getter = get_465_PublicAccountBase_HasTeams;
                xamlMember.Setter = set_465_PublicAccountBase_HasTeams;
                break;
            case "prilalix.ViewModel.ScanVM.MediaCapture":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.ViewModel.ScanVM");
                xamlMember = new XamlMember(this, "MediaCapture", "Windows.Media.Capture.MediaCapture");
                xamlMember.Getter = get_466_ScanVM_MediaCapture;
                xamlMember.Setter = set_466_ScanVM_MediaCapture;
                break;
            case "prilalix.ViewModel.ScanVM.Preview":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.ViewModel.ScanVM");
                xamlMember = new XamlMember(this, "Preview", "Windows.UI.Xaml.Controls.CaptureElement");
                xamlMember.Getter = get_467_ScanVM_Preview;
                xamlMember.Setter = set_467_ScanVM_Preview;
                break;
            case "prilalix.ViewModel.ScanVM.IsQuerying":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.ViewModel.ScanVM");
                xamlMember = new XamlMember(this, "IsQuerying", "Boolean");
                xamlMember.Getter = get_468_ScanVM_IsQuerying;
                xamlMember.Setter = set_468_ScanVM_IsQuerying;
                break;
            case "prilalix.ViewModel.ScanVM.CanDo":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.ViewModel.ScanVM");
                xamlMember = new XamlMember(this, "CanDo", "Boolean");
                xamlMember.Getter = get_469_ScanVM_CanDo;
                xamlMember.SetIsReadOnly();
                break;
            case "prilalix.ViewModel.ScanVM.IsTorchSupported":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.ViewModel.ScanVM");
                xamlMember = new XamlMember(this, "IsTorchSupported", "Boolean");
                xamlMember.Getter = get_470_ScanVM_IsTorchSupported;
                xamlMember.Setter = set_470_ScanVM_IsTorchSupported;
                break;
            case "prilalix.ViewModel.ScanVM.TorchEnableCommand":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.ViewModel.ScanVM");
                xamlMember = new XamlMember(this, "TorchEnableCommand", "System.Windows.Input.ICommand");
                xamlMember.Getter = get_471_ScanVM_TorchEnableCommand;
                xamlMember.SetIsReadOnly();
                break;
            case "prilalix.ViewModel.ScanVM.ScanFromLibraryCommand":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.ViewModel.ScanVM");
                xamlMember = new XamlMember(this, "ScanFromLibraryCommand", "System.Windows.Input.ICommand");
                xamlMember.Getter = get_472_ScanVM_ScanFromLibraryCommand;
                xamlMember.SetIsReadOnly();
                break;
            case "prilalix.ViewModel.ScanVM.NavigateToMyDimensionCommand":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.ViewModel.ScanVM");
                xamlMember = new XamlMember(this, "NavigateToMyDimensionCommand", "System.Windows.Input.ICommand");
                xamlMember.Getter = get_473_ScanVM_NavigateToMyDimensionCommand;
                xamlMember.SetIsReadOnly();
                break;
            case "prilalix.ViewModel.SearchVM.SearchResult":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.ViewModel.SearchVM");
                xamlMember = new XamlMember(this, "SearchResult", "System.Collections.Generic.List`1<prilalix.Common.AlphaKeyGroup`1<Object>>");
                xamlMember.Getter = get_474_SearchVM_SearchResult;
                xamlMember.Setter = set_474_SearchVM_SearchResult;
                break;
            case "prilalix.ViewModel.SearchVM.Filter":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.ViewModel.SearchVM");
                xamlMember = new XamlMember(this, "Filter", "String");
                xamlMember.Getter = get_475_SearchVM_Filter;
                xamlMember.Setter = set_475_SearchVM_Filter;
                break;
            case "prilalix.ViewModel.SearchVM.SearchRange":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.ViewModel.SearchVM");
                xamlMember = new XamlMember(this, "SearchRange", "Int32");
                xamlMember.Getter = get_476_SearchVM_SearchRange;
                xamlMember.Setter = set_476_SearchVM_SearchRange;
                break;
            case "prilalix.ViewModel.SearchVM.IsSearching":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.ViewModel.SearchVM");
                xamlMember = new XamlMember(this, "IsSearching", "Boolean");
                xamlMember.Getter = get_477_SearchVM_IsSearching;
                xamlMember.Setter = set_477_SearchVM_IsSearching;
                break;
            case "prilalix.ViewModel.SearchVM.SearchOpacity":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.ViewModel.SearchVM");
                xamlMember = new XamlMember(this, "SearchOpacity", "Double");
                xamlMember.Getter = get_478_SearchVM_SearchOpacity;
                xamlMember.Setter = set_478_SearchVM_SearchOpacity;
                break;
            case "prilalix.ViewModel.SearchVM.SearchTipVisibility":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.ViewModel.SearchVM");
                xamlMember = new XamlMember(this, "SearchTipVisibility", "Windows.UI.Xaml.Visibility");
                xamlMember.Getter = get_479_SearchVM_SearchTipVisibility;
                xamlMember.Setter = set_479_SearchVM_SearchTipVisibility;
                break;
            case "prilalix.ViewModel.SearchVM.StrangerTapCommand":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.ViewModel.SearchVM");
                xamlMember = new XamlMember(this, "StrangerTapCommand", "System.Windows.Input.ICommand");
                xamlMember.Getter = get_480_SearchVM_StrangerTapCommand;
                xamlMember.SetIsReadOnly();
                break;
            case "prilalix.ViewModel.SearchVM.SessionUriCommand":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.ViewModel.SearchVM");
                xamlMember = new XamlMember(this, "SessionUriCommand", "System.Windows.Input.ICommand");
                xamlMember.Getter = get_481_SearchVM_SessionUriCommand;
                xamlMember.SetIsReadOnly();
                break;
            case "prilalix.Common.AlphaKeyGroup`1<Object>.Key":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.Common.AlphaKeyGroup`1<Object>");
                xamlMember = new XamlMember(this, "Key", "String");
                xamlMember.Getter = get_482_AlphaKeyGroup_Key;
                xamlMember.Setter = set_482_AlphaKeyGroup_Key;
                break;
            case "System.Collections.Generic.List`1<Object>.Capacity":
                _ = (XamlUserType)GetXamlTypeByName("System.Collections.Generic.List`1<Object>");
                xamlMember = new XamlMember(this, "Capacity", "Int32");
                xamlMember.Getter = get_483_List_Capacity;
                xamlMember.Setter = set_483_List_Capacity;
                break;
            case "System.Collections.Generic.List`1<Object>.Count":
                _ = (XamlUserType)GetXamlTypeByName("System.Collections.Generic.List`1<Object>");
                xamlMember = new XamlMember(this, "Count", "Int32");
                xamlMember.Getter = get_484_List_Count;
                xamlMember.SetIsReadOnly();
                break;
            case "prilalix.Common.Controls.HtmlRichTextBox.Text":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.Common.Controls.HtmlRichTextBox");
                xamlMember = new XamlMember(this, "Text", "String");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_485_HtmlRichTextBox_Text;
                xamlMember.Setter = set_485_HtmlRichTextBox_Text;
                break;
            case "prilalix.Common.Controls.HtmlRichTextBox.HyperlinkClickCommand":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.Common.Controls.HtmlRichTextBox");
                xamlMember = new XamlMember(this, "HyperlinkClickCommand", "System.Windows.Input.ICommand");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_486_HtmlRichTextBox_HyperlinkClickCommand;
                xamlMember.Setter = set_486_HtmlRichTextBox_HyperlinkClickCommand;
                break;
            case "prilalix.View.Bubbles.PAImgTextBubble.HyperlinkClickCommand":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.View.Bubbles.PAImgTextBubble");
                xamlMember = new XamlMember(this, "HyperlinkClickCommand", "System.Windows.Input.ICommand");
                xamlMember.Getter = get_487_PAImgTextBubble_HyperlinkClickCommand;
                xamlMember.SetIsReadOnly();
                break;
            case "prilalix.ViewModel.DoubleSessionInfoVM.FriendInSession":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.ViewModel.DoubleSessionInfoVM");
                xamlMember = new XamlMember(this, "FriendInSession", "prilalix.Data.Friend");
                xamlMember.Getter = get_488_DoubleSessionInfoVM_FriendInSession;
                xamlMember.Setter = set_488_DoubleSessionInfoVM_FriendInSession;
                break;
            case "prilalix.ViewModel.DoubleSessionInfoVM.NewMsgNotify":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.ViewModel.DoubleSessionInfoVM");
                xamlMember = new XamlMember(this, "NewMsgNotify", "Boolean");
                xamlMember.Getter = get_489_DoubleSessionInfoVM_NewMsgNotify;
                xamlMember.Setter = set_489_DoubleSessionInfoVM_NewMsgNotify;
                break;
            case "prilalix.ViewModel.DoubleSessionInfoVM.MySelf":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.ViewModel.DoubleSessionInfoVM");
                xamlMember = new XamlMember(this, "MySelf", "prilalix.Data.Friend");
                xamlMember.Getter = get_490_DoubleSessionInfoVM_MySelf;
                xamlMember.SetIsReadOnly();
                break;
            case "prilalix.View.FileDetailControl.FileData":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.View.FileDetailControl");
                xamlMember = new XamlMember(this, "FileData", "prilalix.Data.FileMsgInfo");
                xamlMember.Getter = get_491_FileDetailControl_FileData;
                xamlMember.Setter = set_491_FileDetailControl_FileData;
                break;
            case "prilalix.View.FileDetailControl.MsgData":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.View.FileDetailControl");
                xamlMember = new XamlMember(this, "MsgData", "prilalix.Data.SessionMsgData");
                xamlMember.Getter = get_492_FileDetailControl_MsgData;
                xamlMember.Setter = set_492_FileDetailControl_MsgData;
                break;
            case "prilalix.Data.SessionMsgData.MsgbodyJsonID":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.Data.SessionMsgData");
                xamlMember = new XamlMember(this, "MsgbodyJsonID", "String");
                xamlMember.Getter = get_493_SessionMsgData_MsgbodyJsonID;
                xamlMember.Setter = set_493_SessionMsgData_MsgbodyJsonID;
                break;
            case "prilalix.Data.SessionMsgData.MsgbodyJsonName":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.Data.SessionMsgData");
                xamlMember = new XamlMember(this, "MsgbodyJsonName", "String");
                xamlMember.Getter = get_494_SessionMsgData_MsgbodyJsonName;
                xamlMember.Setter = set_494_SessionMsgData_MsgbodyJsonName;
                break;
            case "prilalix.Data.SessionMsgData.MsgbodyJsonDesc":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.Data.SessionMsgData");
                xamlMember = new XamlMember(this, "MsgbodyJsonDesc", "String");
                xamlMember.Getter = get_495_SessionMsgData_MsgbodyJsonDesc;
                xamlMember.Setter = set_495_SessionMsgData_MsgbodyJsonDesc;
                break;
            case "prilalix.Data.SessionMsgData.MsgbodyJsonSource":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.Data.SessionMsgData");
                xamlMember = new XamlMember(this, "MsgbodyJsonSource", "String");
                xamlMember.Getter = get_496_SessionMsgData_MsgbodyJsonSource;
                xamlMember.Setter = set_496_SessionMsgData_MsgbodyJsonSource;
                break;
            case "prilalix.Data.SessionMsgData.MsgbodyJsonUri":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.Data.SessionMsgData");
                xamlMember = new XamlMember(this, "MsgbodyJsonUri", "String");
                xamlMember.Getter = get_497_SessionMsgData_MsgbodyJsonUri;
                xamlMember.Setter = set_497_SessionMsgData_MsgbodyJsonUri;
                break;
            case "prilalix.Data.SessionMsgData.MsgbodyJsonType":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.Data.SessionMsgData");
                xamlMember = new XamlMember(this, "MsgbodyJsonType", "UInt32");
                xamlMember.Getter = get_498_SessionMsgData_MsgbodyJsonType;
                xamlMember.Setter = set_498_SessionMsgData_MsgbodyJsonType;
                break;
            case "prilalix.Data.SessionMsgData.MsgbodyJsonContentUri":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.Data.SessionMsgData");
                xamlMember = new XamlMember(this, "MsgbodyJsonContentUri", "String");
                xamlMember.Getter = get_499_SessionMsgData_MsgbodyJsonContentUri;
                xamlMember.Setter = set_499_SessionMsgData_MsgbodyJsonContentUri;
                break;
            case "prilalix.Data.SessionMsgData.PAMessage":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.Data.SessionMsgData");
                xamlMember = new XamlMember(this, "PAMessage", "prilalix.Data.PublicAccountMessage");
                xamlMember.Getter = get_500_SessionMsgData_PAMessage;
                xamlMember.Setter = set_500_SessionMsgData_PAMessage;
                break;
            case "prilalix.Data.SessionMsgData.ReceiverID":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.Data.SessionMsgData");
                xamlMember = new XamlMember(this, "ReceiverID", "String");
                xamlMember.Getter = get_501_SessionMsgData_ReceiverID;
                xamlMember.Setter = set_501_SessionMsgData_ReceiverID;
                break;
            case "prilalix.Data.SessionMsgData.SenderID":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.Data.SessionMsgData");
                xamlMember = new XamlMember(this, "SenderID", "String");
                xamlMember.Getter = get_502_SessionMsgData_SenderID;
                xamlMember.Setter = set_502_SessionMsgData_SenderID;
                break;
            case "prilalix.Data.SessionMsgData.MsgBody":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.Data.SessionMsgData");
                xamlMember = new XamlMember(this, "MsgBody", "String");
                xamlMember.Getter = get_503_SessionMsgData_MsgBody;
                xamlMember.Setter = set_503_SessionMsgData_MsgBody;
                break;
            case "prilalix.Data.SessionMsgData.MsgTime":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.Data.SessionMsgData");
                xamlMember = new XamlMember(this, "MsgTime", "System.DateTime");
                xamlMember.Getter = get_504_SessionMsgData_MsgTime;
                xamlMember.Setter = set_504_SessionMsgData_MsgTime;
                break;
            case "prilalix.Data.SessionMsgData.MsglogContentType":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.Data.SessionMsgData");
                xamlMember = new XamlMember(this, "MsglogContentType", "nbiz.provider.MsgLogContentType");
                xamlMember.Getter = get_505_SessionMsgData_MsglogContentType;
                xamlMember.Setter = set_505_SessionMsgData_MsglogContentType;
                break;
            case "prilalix.Data.SessionMsgData.ClientMsgID":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.Data.SessionMsgData");
                xamlMember = new XamlMember(this, "ClientMsgID", "String");
                xamlMember.Getter = get_506_SessionMsgData_ClientMsgID;
                xamlMember.Setter = set_506_SessionMsgData_ClientMsgID;
                break;
            case "prilalix.Data.SessionMsgData.ServerMsgID":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.Data.SessionMsgData");
                xamlMember = new XamlMember(this, "ServerMsgID", "String");
                xamlMember.Getter = get_507_SessionMsgData_ServerMsgID;
                xamlMember.Setter = set_507_SessionMsgData_ServerMsgID;
                break;
            case "prilalix.Data.SessionMsgData.ResendFlag":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.Data.SessionMsgData");
                xamlMember = new XamlMember(this, "ResendFlag", "Boolean");
                xamlMember.Getter = get_508_SessionMsgData_ResendFlag;
                xamlMember.Setter = set_508_SessionMsgData_ResendFlag;
                break;
            case "prilalix.Data.SessionMsgData.UInfoTimetag":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.Data.SessionMsgData");
                xamlMember = new XamlMember(this, "UInfoTimetag", "Int32");
                xamlMember.Getter = get_509_SessionMsgData_UInfoTimetag;
                xamlMember.Setter = set_509_SessionMsgData_UInfoTimetag;
                break;
            case "prilalix.Data.SessionMsgData.PushTimetag":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.Data.SessionMsgData");
                xamlMember = new XamlMember(this, "PushTimetag", "Int32");
                xamlMember.Getter = get_510_SessionMsgData_PushTimetag;
                xamlMember.Setter = set_510_SessionMsgData_PushTimetag;
                break;
            case "prilalix.Data.SessionMsgData.FromGateType":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.Data.SessionMsgData");
                xamlMember = new XamlMember(this, "FromGateType", "nbiz.provider.GateType");
                xamlMember.Getter = get_511_SessionMsgData_FromGateType;
                xamlMember.Setter = set_511_SessionMsgData_FromGateType;
                break;
            case "prilalix.Data.SessionMsgData.FromClientType":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.Data.SessionMsgData");
                xamlMember = new XamlMember(this, "FromClientType", "Int32");
                xamlMember.Getter = get_512_SessionMsgData_FromClientType;
                xamlMember.Setter = set_512_SessionMsgData_FromClientType;
                break;
            case "prilalix.Data.SessionMsgData.FromDeviceID":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.Data.SessionMsgData");
                xamlMember = new XamlMember(this, "FromDeviceID", "String");
                xamlMember.Getter = get_513_SessionMsgData_FromDeviceID;
                xamlMember.Setter = set_513_SessionMsgData_FromDeviceID;
                break;
            case "prilalix.Data.SessionMsgData.MediaName":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.Data.SessionMsgData");
                xamlMember = new XamlMember(this, "MediaName", "String");
                xamlMember.Getter = get_514_SessionMsgData_MediaName;
                xamlMember.Setter = set_514_SessionMsgData_MediaName;
                break;
            case "prilalix.Data.SessionMsgData.MediaMD5":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.Data.SessionMsgData");
                xamlMember = new XamlMember(this, "MediaMD5", "String");
                xamlMember.Getter = get_515_SessionMsgData_MediaMD5;
                xamlMember.Setter = set_515_SessionMsgData_MediaMD5;
                break;
            case "prilalix.Data.SessionMsgData.MediaURI":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.Data.SessionMsgData");
                xamlMember = new XamlMember(this, "MediaURI", "String");
                xamlMember.Getter = get_516_SessionMsgData_MediaURI;
                xamlMember.Setter = set_516_SessionMsgData_MediaURI;
                break;
            case "prilalix.Data.SessionMsgData.MediaSize":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.Data.SessionMsgData");
                xamlMember = new XamlMember(this, "MediaSize", "Int32");
                xamlMember.Getter = get_517_SessionMsgData_MediaSize;
                xamlMember.Setter = set_517_SessionMsgData_MediaSize;
                break;
            case "prilalix.Data.SessionMsgData.MediaDuration":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.Data.SessionMsgData");
                xamlMember = new XamlMember(this, "MediaDuration", "Int32");
                xamlMember.Getter = get_518_SessionMsgData_MediaDuration;
                xamlMember.Setter = set_518_SessionMsgData_MediaDuration;
                break;
            case "prilalix.Data.SessionMsgData.MediaMimeType":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.Data.SessionMsgData");
                xamlMember = new XamlMember(this, "MediaMimeType", "String");
                xamlMember.Getter = get_519_SessionMsgData_MediaMimeType;
                xamlMember.Setter = set_519_SessionMsgData_MediaMimeType;
                break;
            case "prilalix.Data.SessionMsgData.MediaExtend":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.Data.SessionMsgData");
                xamlMember = new XamlMember(this, "MediaExtend", "String");
                xamlMember.Getter = get_520_SessionMsgData_MediaExtend;
                xamlMember.Setter = set_520_SessionMsgData_MediaExtend;
                break;
            case "prilalix.Data.SessionMsgData.MediaHDImage":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.Data.SessionMsgData");
                xamlMember = new XamlMember(this, "MediaHDImage", "Boolean");
                xamlMember.Getter = get_521_SessionMsgData_MediaHDImage;
                xamlMember.Setter = set_521_SessionMsgData_MediaHDImage;
                break;
            case "prilalix.Data.SessionMsgData.ShowMsgTime":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.Data.SessionMsgData");
                xamlMember = new XamlMember(this, "ShowMsgTime", "Boolean");
                xamlMember.Getter = get_522_SessionMsgData_ShowMsgTime;
                xamlMember.Setter = set_522_SessionMsgData_ShowMsgTime;
                break;
            case "prilalix.Data.SessionMsgData.BubbleTypeUI":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.Data.SessionMsgData");
                xamlMember = new XamlMember(this, "BubbleTypeUI", "prilalix.Data.BubbleType");
                xamlMember.Getter = get_523_SessionMsgData_BubbleTypeUI;
                xamlMember.Setter = set_523_SessionMsgData_BubbleTypeUI;
                break;
            case "prilalix.Data.SessionMsgData.MsgPosUI":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.Data.SessionMsgData");
                xamlMember = new XamlMember(this, "MsgPosUI", "prilalix.Data.MsgPos");
                xamlMember.Getter = get_524_SessionMsgData_MsgPosUI;
                xamlMember.Setter = set_524_SessionMsgData_MsgPosUI;
                break;
            case "prilalix.Data.SessionMsgData.MsgSerialId":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.Data.SessionMsgData");
                xamlMember = new XamlMember(this, "MsgSerialId", "Int64");
                xamlMember.Getter = get_525_SessionMsgData_MsgSerialId;
                xamlMember.Setter = set_525_SessionMsgData_MsgSerialId;
                break;
            case "prilalix.Data.SessionMsgData.MsglogType":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.Data.SessionMsgData");
                xamlMember = new XamlMember(this, "MsglogType", "nbiz.provider.MsgLogType");
                xamlMember.Getter = get_526_SessionMsgData_MsglogType;
                xamlMember.Setter = set_526_SessionMsgData_MsglogType;
                break;
            case "prilalix.Data.SessionMsgData.MsglogStatus":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.Data.SessionMsgData");
                xamlMember = new XamlMember(this, "MsglogStatus", "nbiz.provider.MsgLogStatus");
                xamlMember.Getter = get_527_SessionMsgData_MsglogStatus;
                xamlMember.Setter = set_527_SessionMsgData_MsglogStatus;
                break;
            case "prilalix.Data.SessionMsgData.MsglogSubStatus":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.Data.SessionMsgData");
                xamlMember = new XamlMember(this, "MsglogSubStatus", "nbiz.provider.MsgLogSubStatus");
                xamlMember.Getter = get_528_SessionMsgData_MsglogSubStatus;
                xamlMember.Setter = set_528_SessionMsgData_MsglogSubStatus;
                break;
            case "prilalix.Data.SessionMsgData.MenuShowRetweet":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.Data.SessionMsgData");
                xamlMember = new XamlMember(this, "MenuShowRetweet", "Boolean");
                xamlMember.Getter = get_529_SessionMsgData_MenuShowRetweet;
                xamlMember.Setter = set_529_SessionMsgData_MenuShowRetweet;
                break;
            case "prilalix.Data.SessionMsgData.MenuShowBulletin":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.Data.SessionMsgData");
                xamlMember = new XamlMember(this, "MenuShowBulletin", "Boolean");
                xamlMember.Getter = get_530_SessionMsgData_MenuShowBulletin;
                xamlMember.Setter = set_530_SessionMsgData_MenuShowBulletin;
                break;
            case "prilalix.Data.SessionMsgData.MenuShowCopy":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.Data.SessionMsgData");
                xamlMember = new XamlMember(this, "MenuShowCopy", "Boolean");
                xamlMember.Getter = get_531_SessionMsgData_MenuShowCopy;
                xamlMember.Setter = set_531_SessionMsgData_MenuShowCopy;
                break;
            case "prilalix.Data.SessionMsgData.MenuShowSMS":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.Data.SessionMsgData");
                xamlMember = new XamlMember(this, "MenuShowSMS", "Boolean");
                xamlMember.Getter = get_532_SessionMsgData_MenuShowSMS;
                xamlMember.Setter = set_532_SessionMsgData_MenuShowSMS;
                break;
            case "prilalix.Data.SessionMsgData.MenuShowFavorite":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.Data.SessionMsgData");
                xamlMember = new XamlMember(this, "MenuShowFavorite", "Boolean");
                xamlMember.Getter = get_533_SessionMsgData_MenuShowFavorite;
                xamlMember.Setter = set_533_SessionMsgData_MenuShowFavorite;
                break;
            case "prilalix.Data.SessionMsgData.MenuShowDel":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.Data.SessionMsgData");
                xamlMember = new XamlMember(this, "MenuShowDel", "Boolean");
                xamlMember.Getter = get_534_SessionMsgData_MenuShowDel;
                xamlMember.Setter = set_534_SessionMsgData_MenuShowDel;
                break;
            case "prilalix.Data.SessionMsgData.MenuShowTel":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.Data.SessionMsgData");
                xamlMember = new XamlMember(this, "MenuShowTel", "Boolean");
                xamlMember.Getter = get_535_SessionMsgData_MenuShowTel;
                xamlMember.Setter = set_535_SessionMsgData_MenuShowTel;
                break;
            case "prilalix.Data.SessionMsgData.MenuShowAudioEarphone":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.Data.SessionMsgData");
                xamlMember = new XamlMember(this, "MenuShowAudioEarphone", "Boolean");
                xamlMember.Getter = get_536_SessionMsgData_MenuShowAudioEarphone;
                xamlMember.SetIsReadOnly();
                break;
            case "prilalix.Data.SessionMsgData.MsgShowBody":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.Data.SessionMsgData");
                xamlMember = new XamlMember(this, "MsgShowBody", "String");
                xamlMember.Getter = get_537_SessionMsgData_MsgShowBody;
                xamlMember.Setter = set_537_SessionMsgData_MsgShowBody;
                break;
            case "prilalix.Data.SessionMsgData.RemoteTip":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.Data.SessionMsgData");
                xamlMember = new XamlMember(this, "RemoteTip", "String");
                xamlMember.Getter = get_538_SessionMsgData_RemoteTip;
                xamlMember.Setter = set_538_SessionMsgData_RemoteTip;
                break;
            case "prilalix.Data.SessionMsgData.HttpProgressValue":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.Data.SessionMsgData");
                xamlMember = new XamlMember(this, "HttpProgressValue", "Int32");
                xamlMember.Getter = get_539_SessionMsgData_HttpProgressValue;
                xamlMember.Setter = set_539_SessionMsgData_HttpProgressValue;
                break;
            case "prilalix.Data.SessionMsgData.CustomLogStatus":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.Data.SessionMsgData");
                xamlMember = new XamlMember(this, "CustomLogStatus", "prilalix.Data.MsgDataCustomLogStatus");
                xamlMember.Getter = get_540_SessionMsgData_CustomLogStatus;
                xamlMember.Setter = set_540_SessionMsgData_CustomLogStatus;
                break;
            case "prilalix.Data.SessionMsgData.MediaPlayState":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.Data.SessionMsgData");
                xamlMember = new XamlMember(this, "MediaPlayState", "Windows.Media.Playback.MediaPlayerState");
                xamlMember.Getter = get_541_SessionMsgData_MediaPlayState;
                xamlMember.Setter = set_541_SessionMsgData_MediaPlayState;
                break;
            case "prilalix.Data.SessionMsgData.MediaPlayMillisecond":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.Data.SessionMsgData");
                xamlMember = new XamlMember(this, "MediaPlayMillisecond", "Int32");
                xamlMember.Getter = get_542_SessionMsgData_MediaPlayMillisecond;
                xamlMember.Setter = set_542_SessionMsgData_MediaPlayMillisecond;
                break;
            case "prilalix.Data.SessionMsgData.LocalMediaFile":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.Data.SessionMsgData");
                xamlMember = new XamlMember(this, "LocalMediaFile", "String");
                xamlMember.Getter = get_543_SessionMsgData_LocalMediaFile;
                xamlMember.Setter = set_543_SessionMsgData_LocalMediaFile;
                break;
            case "prilalix.Data.SessionMsgData.LocalMediaCover":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.Data.SessionMsgData");
                xamlMember = new XamlMember(this, "LocalMediaCover", "String");
                xamlMember.Getter = get_544_SessionMsgData_LocalMediaCover;
                xamlMember.Setter = set_544_SessionMsgData_LocalMediaCover;
                break;
            case "prilalix.Data.SessionMsgData.Object":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.Data.SessionMsgData");
                xamlMember = new XamlMember(this, "Object", "Object");
                xamlMember.Getter = get_545_SessionMsgData_Object;
                xamlMember.Setter = set_545_SessionMsgData_Object;
                break;
            case "prilalix.Data.SessionMsgData.CardObject":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.Data.SessionMsgData");
                xamlMember = new XamlMember(this, "CardObject", "Object");
                xamlMember.Getter = get_546_SessionMsgData_CardObject;
                xamlMember.Setter = set_546_SessionMsgData_CardObject;
                break;
            case "prilalix.Data.SessionMsgData.SessionID":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.Data.SessionMsgData");
                xamlMember = new XamlMember(this, "SessionID", "String");
                xamlMember.Getter = get_547_SessionMsgData_SessionID;
                xamlMember.SetIsReadOnly();
                break;
            case "prilalix.Data.SessionMsgData.IsMyMsg":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.Data.SessionMsgData");
                xamlMember = new XamlMember(this, "IsMyMsg", "Boolean");
                xamlMember.Getter = get_548_SessionMsgData_IsMyMsg;
                xamlMember.SetIsReadOnly();
                break;
            case "prilalix.Data.SessionMsgData.IsNewMsg":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.Data.SessionMsgData");
                xamlMember = new XamlMember(this, "IsNewMsg", "Boolean");
                xamlMember.Getter = get_549_SessionMsgData_IsNewMsg;
                xamlMember.SetIsReadOnly();
                break;
            case "prilalix.Data.SessionMsgData.SessionType":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.Data.SessionMsgData");
                xamlMember = new XamlMember(this, "SessionType", "nbiz.provider.SessionType");
                xamlMember.Getter = get_550_SessionMsgData_SessionType;
                xamlMember.SetIsReadOnly();
                break;
            case "prilalix.ViewModel.SessionPageVM.SessionDataSet":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.ViewModel.SessionPageVM");
                xamlMember = new XamlMember(this, "SessionDataSet", "prilalix.Data.SessionDataSet");
                xamlMember.Getter = get_551_SessionPageVM_SessionDataSet;
                xamlMember.Setter = set_551_SessionPageVM_SessionDataSet;
                break;
            case "prilalix.ViewModel.SessionPageVM.SettingDataSet":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.ViewModel.SessionPageVM");
                xamlMember = new XamlMember(this, "SettingDataSet", "prilalix.Data.SettingDataSet");
                xamlMember.Getter = get_552_SessionPageVM_SettingDataSet;
                xamlMember.SetIsReadOnly();
                break;
            case "prilalix.ViewModel.SessionPageVM.WorkedSessionType":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.ViewModel.SessionPageVM");
                xamlMember = new XamlMember(this, "WorkedSessionType", "nbiz.provider.SessionType");
                xamlMember.Getter = get_553_SessionPageVM_WorkedSessionType;
                xamlMember.Setter = set_553_SessionPageVM_WorkedSessionType;
                break;
            case "prilalix.ViewModel.SessionPageVM.SessionId":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.ViewModel.SessionPageVM");
                xamlMember = new XamlMember(this, "SessionId", "String");
                xamlMember.Getter = get_554_SessionPageVM_SessionId;
                xamlMember.SetIsReadOnly();
                break;
            case "prilalix.ViewModel.SessionPageVM.SessionPhone":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.ViewModel.SessionPageVM");
                xamlMember = new XamlMember(this, "SessionPhone", "String");
                xamlMember.Getter = get_555_SessionPageVM_SessionPhone;
                xamlMember.SetIsReadOnly();
                break;
            case "prilalix.ViewModel.SessionPageVM.DisableInputPanelVisibility":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.ViewModel.SessionPageVM");
                xamlMember = new XamlMember(this, "DisableInputPanelVisibility", "Windows.UI.Xaml.Visibility");
                xamlMember.Getter = get_556_SessionPageVM_DisableInputPanelVisibility;
                xamlMember.Setter = set_556_SessionPageVM_DisableInputPanelVisibility;
                break;
            case "prilalix.ViewModel.SessionPageVM.MsgCollection":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.ViewModel.SessionPageVM");
                xamlMember = new XamlMember(this, "MsgCollection", "prilalix.Data.SessionMsgDataCollection");
                xamlMember.Getter = get_557_SessionPageVM_MsgCollection;
                xamlMember.Setter = set_557_SessionPageVM_MsgCollection;
                break;
            case "prilalix.ViewModel.SessionPageVM.MsgListViewStretchingCompletedCommand":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.ViewModel.SessionPageVM");
                xamlMember = new XamlMember(this, "MsgListViewStretchingCompletedCommand", "prilalix.Common.DelegateCommand`1<prilalix.Common.Controls.StretchingCompletedEventArgs>");
                xamlMember.Getter = get_558_SessionPageVM_MsgListViewStretchingCompletedCommand;
                xamlMember.SetIsReadOnly();
                break;
            case "prilalix.ViewModel.SessionPageVM.SessionPageSetTapCommand":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.ViewModel.SessionPageVM");
                xamlMember = new XamlMember(this, "SessionPageSetTapCommand", "System.Windows.Input.ICommand");
                xamlMember.Getter = get_559_SessionPageVM_SessionPageSetTapCommand;
                xamlMember.SetIsReadOnly();
                break;
            case "prilalix.ViewModel.SessionPageVM.OnLayerPointerExitedCommand":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.ViewModel.SessionPageVM");
                xamlMember = new XamlMember(this, "OnLayerPointerExitedCommand", "System.Windows.Input.ICommand");
                xamlMember.Getter = get_560_SessionPageVM_OnLayerPointerExitedCommand;
                xamlMember.SetIsReadOnly();
                break;
            case "prilalix.ViewModel.SessionPageVM.NewMsgPanelTipTappedCommand":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.ViewModel.SessionPageVM");
                xamlMember = new XamlMember(this, "NewMsgPanelTipTappedCommand", "System.Windows.Input.ICommand");
                xamlMember.Getter = get_561_SessionPageVM_NewMsgPanelTipTappedCommand;
                xamlMember.SetIsReadOnly();
                break;
            case "prilalix.ViewModel.SessionPageVM.TeamBoardCloseCommand":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.ViewModel.SessionPageVM");
                xamlMember = new XamlMember(this, "TeamBoardCloseCommand", "System.Windows.Input.ICommand");
                xamlMember.Getter = get_562_SessionPageVM_TeamBoardCloseCommand;
                xamlMember.SetIsReadOnly();
                break;
            case "prilalix.ViewModel.SessionPageVM.TeamBoardTapCommand":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.ViewModel.SessionPageVM");
                xamlMember = new XamlMember(this, "TeamBoardTapCommand", "System.Windows.Input.ICommand");
                xamlMember.Getter = get_563_SessionPageVM_TeamBoardTapCommand;
                xamlMember.SetIsReadOnly();
                break;
            case "prilalix.ViewModel.SessionPageVM.DoubleTapAudioTipTapCommand":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.ViewModel.SessionPageVM");
                xamlMember = new XamlMember(this, "DoubleTapAudioTipTapCommand", "System.Windows.Input.ICommand");
                xamlMember.Getter = get_564_SessionPageVM_DoubleTapAudioTipTapCommand;
                xamlMember.SetIsReadOnly();
                break;
            case "prilalix.ViewModel.SessionPageVM.SendSmsTipTappedCommand":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.ViewModel.SessionPageVM");
                xamlMember = new XamlMember(this, "SendSmsTipTappedCommand", "System.Windows.Input.ICommand");
                xamlMember.Getter = get_565_SessionPageVM_SendSmsTipTappedCommand;
                xamlMember.SetIsReadOnly();
                break;
            case "prilalix.ViewModel.SessionPageVM.VoiceStatusTipTappedCommand":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.ViewModel.SessionPageVM");
                xamlMember = new XamlMember(this, "VoiceStatusTipTappedCommand", "System.Windows.Input.ICommand");
                xamlMember.Getter = get_566_SessionPageVM_VoiceStatusTipTappedCommand;
                xamlMember.SetIsReadOnly();
                break;
            case "prilalix.ViewModel.SessionPageVM.TextViewerCommand":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.ViewModel.SessionPageVM");
                xamlMember = new XamlMember(this, "TextViewerCommand", "System.Windows.Input.ICommand");
                xamlMember.Getter = get_567_SessionPageVM_TextViewerCommand;
                xamlMember.SetIsReadOnly();
                break;
            case "prilalix.ViewModel.SessionPageVM.RetryCommand":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.ViewModel.SessionPageVM");
                xamlMember = new XamlMember(this, "RetryCommand", "System.Windows.Input.ICommand");
                xamlMember.Getter = get_568_SessionPageVM_RetryCommand;
                xamlMember.SetIsReadOnly();
                break;
            case "prilalix.ViewModel.SessionPageVM.MsgListHeaderTappedCommand":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.ViewModel.SessionPageVM");
                xamlMember = new XamlMember(this, "MsgListHeaderTappedCommand", "System.Windows.Input.ICommand");
                xamlMember.Getter = get_569_SessionPageVM_MsgListHeaderTappedCommand;
                xamlMember.SetIsReadOnly();
                break;
            case "prilalix.ViewModel.SessionPageVM.MsgListHeaderHoldCommand":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.ViewModel.SessionPageVM");
                xamlMember = new XamlMember(this, "MsgListHeaderHoldCommand", "System.Windows.Input.ICommand");
                xamlMember.Getter = get_570_SessionPageVM_MsgListHeaderHoldCommand;
                xamlMember.SetIsReadOnly();
                break;
            case "prilalix.ViewModel.SessionPageVM.MsgListViewDoubleTappedCommand":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.ViewModel.SessionPageVM");
                xamlMember = new XamlMember(this, "MsgListViewDoubleTappedCommand", "prilalix.Common.DelegateCommand`1<Windows.UI.Xaml.Input.DoubleTappedRoutedEventArgs>");
                xamlMember.Getter = get_571_SessionPageVM_MsgListViewDoubleTappedCommand;
                xamlMember.SetIsReadOnly();
                break;
            case "prilalix.ViewModel.SessionPageVM.ChatViewElementVisible":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.ViewModel.SessionPageVM");
                xamlMember = new XamlMember(this, "ChatViewElementVisible", "prilalix.ViewModel.ChatViewElementEnum");
                xamlMember.Getter = get_572_SessionPageVM_ChatViewElementVisible;
                xamlMember.Setter = set_572_SessionPageVM_ChatViewElementVisible;
                break;
            case "prilalix.ViewModel.SessionPageVM.InputBoxGotFocusCommand":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.ViewModel.SessionPageVM");
                xamlMember = new XamlMember(this, "InputBoxGotFocusCommand", "prilalix.Common.DelegateCommand`1<Windows.UI.Xaml.RoutedEventArgs>");
                xamlMember.Getter = get_573_SessionPageVM_InputBoxGotFocusCommand;
                xamlMember.SetIsReadOnly();
                break;
            case "prilalix.ViewModel.SessionPageVM.InputBoxLostFocusCommand":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.ViewModel.SessionPageVM");
                xamlMember = new XamlMember(this, "InputBoxLostFocusCommand", "prilalix.Common.DelegateCommand`1<Windows.UI.Xaml.RoutedEventArgs>");
                xamlMember.Getter = get_574_SessionPageVM_InputBoxLostFocusCommand;
                xamlMember.SetIsReadOnly();
                break;
            case "prilalix.ViewModel.SessionPageVM.InputBoxTextChangedCommand":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.ViewModel.SessionPageVM");
                xamlMember = new XamlMember(this, "InputBoxTextChangedCommand", "prilalix.Common.DelegateCommand`1<Windows.UI.Xaml.Controls.TextChangedEventArgs>");
                xamlMember.Getter = get_575_SessionPageVM_InputBoxTextChangedCommand;
                xamlMember.SetIsReadOnly();
                break;
            case "prilalix.ViewModel.SessionPageVM.InputBoxKeyUpCommand":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.ViewModel.SessionPageVM");
                xamlMember = new XamlMember(this, "InputBoxKeyUpCommand", "prilalix.Common.DelegateCommand`1<Windows.UI.Xaml.Input.KeyRoutedEventArgs>");
                xamlMember.Getter = get_576_SessionPageVM_InputBoxKeyUpCommand;
                xamlMember.SetIsReadOnly();
                break;
            case "prilalix.ViewModel.SessionPageVM.EmojiKBOutputCommand":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.ViewModel.SessionPageVM");
                xamlMember = new XamlMember(this, "EmojiKBOutputCommand", "prilalix.Common.DelegateCommand`1<prilalix.Common.Controls.EmojiKBOutputArgs>");
                xamlMember.Getter = get_577_SessionPageVM_EmojiKBOutputCommand;
                xamlMember.SetIsReadOnly();
                break;
            case "prilalix.ViewModel.SessionPageVM.EmojiKBFunctionCommand":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.ViewModel.SessionPageVM");
                xamlMember = new XamlMember(this, "EmojiKBFunctionCommand", "prilalix.Common.DelegateCommand`1<prilalix.Common.Controls.EmojiKBFunctionArgs>");
                xamlMember.Getter = get_578_SessionPageVM_EmojiKBFunctionCommand;
                xamlMember.SetIsReadOnly();
                break;
            case "prilalix.ViewModel.SessionPageVM.MediaBtnCommand":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.ViewModel.SessionPageVM");
                xamlMember = new XamlMember(this, "MediaBtnCommand", "System.Windows.Input.ICommand");
                xamlMember.Getter = get_579_SessionPageVM_MediaBtnCommand;
                xamlMember.SetIsReadOnly();
                break;
            case "prilalix.ViewModel.SessionPageVM.EmotBtnCommand":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.ViewModel.SessionPageVM");
                xamlMember = new XamlMember(this, "EmotBtnCommand", "System.Windows.Input.ICommand");
                xamlMember.Getter = get_580_SessionPageVM_EmotBtnCommand;
                xamlMember.SetIsReadOnly();
                break;
            case "prilalix.ViewModel.SessionPageVM.KBBtnCommand":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.ViewModel.SessionPageVM");
                xamlMember = new XamlMember(this, "KBBtnCommand", "System.Windows.Input.ICommand");
                xamlMember.Getter = get_581_SessionPageVM_KBBtnCommand;
                xamlMember.SetIsReadOnly();
                break;
            case "prilalix.ViewModel.SessionPageVM.AudioBtnCommand":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.ViewModel.SessionPageVM");
                xamlMember = new XamlMember(this, "AudioBtnCommand", "System.Windows.Input.ICommand");
                xamlMember.Getter = get_582_SessionPageVM_AudioBtnCommand;
                xamlMember.SetIsReadOnly();
                break;
            case "prilalix.ViewModel.SessionPageVM.TelBtnCommand":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.ViewModel.SessionPageVM");
                xamlMember = new XamlMember(this, "TelBtnCommand", "System.Windows.Input.ICommand");
                xamlMember.Getter = get_583_SessionPageVM_TelBtnCommand;
                xamlMember.SetIsReadOnly();
                break;
            case "prilalix.ViewModel.SessionPageVM.CancelSmsBtnCommand":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.ViewModel.SessionPageVM");
                xamlMember = new XamlMember(this, "CancelSmsBtnCommand", "System.Windows.Input.ICommand");
                xamlMember.Getter = get_584_SessionPageVM_CancelSmsBtnCommand;
                xamlMember.SetIsReadOnly();
                break;
            case "prilalix.ViewModel.SessionPageVM.SmsBtnCommand":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.ViewModel.SessionPageVM");
                xamlMember = new XamlMember(this, "SmsBtnCommand", "System.Windows.Input.ICommand");
                xamlMember.Getter = get_585_SessionPageVM_SmsBtnCommand;
                xamlMember.SetIsReadOnly();
                break;
            case "prilalix.ViewModel.SessionPageVM.SwitchToMenuBtnCommand":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.ViewModel.SessionPageVM");
                xamlMember = new XamlMember(this, "SwitchToMenuBtnCommand", "System.Windows.Input.ICommand");
                xamlMember.Getter = get_586_SessionPageVM_SwitchToMenuBtnCommand;
                xamlMember.SetIsReadOnly();
                break;
            case "prilalix.ViewModel.SessionPageVM.AudioRecordStatusChangedCommand":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.ViewModel.SessionPageVM");
                xamlMember = new XamlMember(this, "AudioRecordStatusChangedCommand", "prilalix.Common.DelegateCommand`1<prilalix.Common.Controls.AudioRecordStatusChangedArgs>");
                xamlMember.Getter = get_587_SessionPageVM_AudioRecordStatusChangedCommand;
                xamlMember.SetIsReadOnly();
                break;
            case "prilalix.ViewModel.SessionPageVM.AudioRecordCompletedCommand":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.ViewModel.SessionPageVM");
                xamlMember = new XamlMember(this, "AudioRecordCompletedCommand", "prilalix.Common.DelegateCommand`1<prilalix.Common.Controls.AudioRecordCompletedArgs>");
                xamlMember.Getter = get_588_SessionPageVM_AudioRecordCompletedCommand;
                xamlMember.SetIsReadOnly();
                break;
            case "prilalix.ViewModel.SessionPageVM.MediaKBClickCommand":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.ViewModel.SessionPageVM");
                xamlMember = new XamlMember(this, "MediaKBClickCommand", "prilalix.Common.DelegateCommand`1<prilalix.Common.Controls.MediaKBEventArgs>");
                xamlMember.Getter = get_589_SessionPageVM_MediaKBClickCommand;
                xamlMember.SetIsReadOnly();
                break;
            case "prilalix.ViewModel.SessionPageVM.MsgTapped":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.ViewModel.SessionPageVM");
                xamlMember = new XamlMember(this, "MsgTapped", "prilalix.Common.DelegateCommand`1<Object>");
                xamlMember.Getter = get_590_SessionPageVM_MsgTapped;
                xamlMember.SetIsReadOnly();
                break;
            case "prilalix.ViewModel.SessionPageVM.MsgHolding":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.ViewModel.SessionPageVM");
                xamlMember = new XamlMember(this, "MsgHolding", "prilalix.Common.DelegateCommand`1<Object>");
                xamlMember.Getter = get_591_SessionPageVM_MsgHolding;
                xamlMember.SetIsReadOnly();
                break;
            case "prilalix.ViewModel.SessionPageVM.PAMenuData":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.ViewModel.SessionPageVM");
                xamlMember = new XamlMember(this, "PAMenuData", "System.Collections.Generic.List`1<prilalix.Data.PublicAccountMenuData>");
                xamlMember.Getter = get_592_SessionPageVM_PAMenuData;
                xamlMember.Setter = set_592_SessionPageVM_PAMenuData;
                break;
            case "prilalix.ViewModel.SessionPageVM.MsgListFooterType":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.ViewModel.SessionPageVM");
                xamlMember = new XamlMember(this, "MsgListFooterType", "prilalix.ViewModel.MsgListFooterTypeEnum");
                xamlMember.Getter = get_593_SessionPageVM_MsgListFooterType;
                xamlMember.Setter = set_593_SessionPageVM_MsgListFooterType;
                break;
            case "prilalix.ViewModel.SessionPageVM.ShowBillboard":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.ViewModel.SessionPageVM");
                xamlMember = new XamlMember(this, "ShowBillboard", "Boolean");
                xamlMember.Getter = get_594_SessionPageVM_ShowBillboard;
                xamlMember.Setter = set_594_SessionPageVM_ShowBillboard;
                break;
            case "prilalix.ViewModel.SessionPageVM.BillboardTitle":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.ViewModel.SessionPageVM");
                xamlMember = new XamlMember(this, "BillboardTitle", "String");
                xamlMember.Getter = get_595_SessionPageVM_BillboardTitle;
                xamlMember.Setter = set_595_SessionPageVM_BillboardTitle;
                break;
            case "prilalix.ViewModel.SessionPageVM.BillboardContent":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.ViewModel.SessionPageVM");
                xamlMember = new XamlMember(this, "BillboardContent", "String");
                xamlMember.Getter = get_596_SessionPageVM_BillboardContent;
                xamlMember.Setter = set_596_SessionPageVM_BillboardContent;
                break;
            case "prilalix.ViewModel.SessionPageVM.BillboardTid":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.ViewModel.SessionPageVM");
                xamlMember = new XamlMember(this, "BillboardTid", "String");
                xamlMember.Getter = get_597_SessionPageVM_BillboardTid;
                xamlMember.Setter = set_597_SessionPageVM_BillboardTid;
                break;
            case "prilalix.ViewModel.SessionPageVM.ShowEarphoneModeIcon":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.ViewModel.SessionPageVM");
                xamlMember = new XamlMember(this, "ShowEarphoneModeIcon", "Boolean");
                xamlMember.Getter = get_598_SessionPageVM_ShowEarphoneModeIcon;
                xamlMember.SetIsReadOnly();
                break;
            case "prilalix.ViewModel.SessionPageVM.ShowSessionSetPanel":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.ViewModel.SessionPageVM");
                xamlMember = new XamlMember(this, "ShowSessionSetPanel", "Boolean");
                xamlMember.Getter = get_599_SessionPageVM_ShowSessionSetPanel;
                xamlMember.SetIsReadOnly();
                break;
            case "prilalix.ViewModel.SessionPageVM.SessionPageFunctionPanelsHitTestVisible":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.ViewModel.SessionPageVM");
                xamlMember = new XamlMember(this, "SessionPageFunctionPanelsHitTestVisible", "Boolean");
                xamlMember.Getter = get_600_SessionPageVM_SessionPageFunctionPanelsHitTestVisible;
                xamlMember.Setter = set_600_SessionPageVM_SessionPageFunctionPanelsHitTestVisible;
                break;
            case "prilalix.ViewModel.SessionPageVM.ShowLoadingMsgPanel":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.ViewModel.SessionPageVM");
                xamlMember = new XamlMember(this, "ShowLoadingMsgPanel", "Boolean");
                xamlMember.Getter = get_601_SessionPageVM_ShowLoadingMsgPanel;
                xamlMember.Setter = set_601_SessionPageVM_ShowLoadingMsgPanel;
                break;
            case "prilalix.ViewModel.SessionPageVM.UserTipType":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.ViewModel.SessionPageVM");
                xamlMember = new XamlMember(this, "UserTipType", "prilalix.ViewModel.UserTipTypeEnum");
                xamlMember.Getter = get_602_SessionPageVM_UserTipType;
                xamlMember.Setter = set_602_SessionPageVM_UserTipType;
                break;
            case "prilalix.ViewModel.SessionPageVM.ShowDoubleTapAudioTip":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.ViewModel.SessionPageVM");
                xamlMember = new XamlMember(this, "ShowDoubleTapAudioTip", "Boolean");
                xamlMember.Getter = get_603_SessionPageVM_ShowDoubleTapAudioTip;
                xamlMember.Setter = set_603_SessionPageVM_ShowDoubleTapAudioTip;
                break;
            case "prilalix.ViewModel.SessionPageVM.InputType":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.ViewModel.SessionPageVM");
                xamlMember = new XamlMember(this, "InputType", "prilalix.ViewModel.SessionPageInputType");
                xamlMember.Getter = get_604_SessionPageVM_InputType;
                xamlMember.Setter = set_604_SessionPageVM_InputType;
                break;
            case "prilalix.ViewModel.SessionPageVM.InputPanelUnFold":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.ViewModel.SessionPageVM");
                xamlMember = new XamlMember(this, "InputPanelUnFold", "Boolean");
                xamlMember.Getter = get_605_SessionPageVM_InputPanelUnFold;
                xamlMember.Setter = set_605_SessionPageVM_InputPanelUnFold;
                break;
            case "prilalix.ViewModel.SessionPageVM.InputBoxText":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.ViewModel.SessionPageVM");
                xamlMember = new XamlMember(this, "InputBoxText", "String");
                xamlMember.Getter = get_606_SessionPageVM_InputBoxText;
                xamlMember.Setter = set_606_SessionPageVM_InputBoxText;
                break;
            case "prilalix.ViewModel.SessionPageVM.InputBoxMaskVisible":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.ViewModel.SessionPageVM");
                xamlMember = new XamlMember(this, "InputBoxMaskVisible", "Boolean");
                xamlMember.Getter = get_607_SessionPageVM_InputBoxMaskVisible;
                xamlMember.Setter = set_607_SessionPageVM_InputBoxMaskVisible;
                break;
            case "prilalix.ViewModel.SessionPageVM.KBPlaceHolderPanelVisible":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.ViewModel.SessionPageVM");
                xamlMember = new XamlMember(this, "KBPlaceHolderPanelVisible", "Boolean");
                xamlMember.Getter = get_608_SessionPageVM_KBPlaceHolderPanelVisible;
                xamlMember.Setter = set_608_SessionPageVM_KBPlaceHolderPanelVisible;
                break;
            case "prilalix.ViewModel.SessionPageVM.OnInputBoxMaskLayerPointerExitedCommand":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.ViewModel.SessionPageVM");
                xamlMember = new XamlMember(this, "OnInputBoxMaskLayerPointerExitedCommand", "System.Windows.Input.ICommand");
                xamlMember.Getter = get_609_SessionPageVM_OnInputBoxMaskLayerPointerExitedCommand;
                xamlMember.SetIsReadOnly();
                break;
            case "prilalix.ViewModel.SessionPageVM.RelationTipAddButtonClickCommand":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.ViewModel.SessionPageVM");
                xamlMember = new XamlMember(this, "RelationTipAddButtonClickCommand", "System.Windows.Input.ICommand");
                xamlMember.Getter = get_610_SessionPageVM_RelationTipAddButtonClickCommand;
                xamlMember.SetIsReadOnly();
                break;
            case "prilalix.ViewModel.SessionPageVM.RelationTipInviteButtonClickCommand":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.ViewModel.SessionPageVM");
                xamlMember = new XamlMember(this, "RelationTipInviteButtonClickCommand", "System.Windows.Input.ICommand");
                xamlMember.Getter = get_611_SessionPageVM_RelationTipInviteButtonClickCommand;
                xamlMember.SetIsReadOnly();
                break;
            case "prilalix.Common.Controls.MediaKeyboard.FunctionCombination":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.Common.Controls.MediaKeyboard");
                xamlMember = new XamlMember(this, "FunctionCombination", "prilalix.Common.Controls.FunctionCombinationEnum");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_612_MediaKeyboard_FunctionCombination;
                xamlMember.Setter = set_612_MediaKeyboard_FunctionCombination;
                break;
            case "prilalix.Common.Controls.MediaKeyboardCommand.MediaKBClickCommand":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.Common.Controls.MediaKeyboardCommand");
                xamlMember = new XamlMember(this, "MediaKBClickCommand", "System.Windows.Input.ICommand");
                xamlMember.SetTargetTypeName("Windows.UI.Xaml.DependencyObject");
                xamlMember.SetIsDependencyProperty();
                xamlMember.SetIsAttachable();
                xamlMember.Getter = get_613_MediaKeyboardCommand_MediaKBClickCommand;
                xamlMember.Setter = set_613_MediaKeyboardCommand_MediaKBClickCommand;
                break;
            case "prilalix.Common.Controls.EmojiKBCommand.EmojiClickCommand":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.Common.Controls.EmojiKBCommand");
                xamlMember = new XamlMember(this, "EmojiClickCommand", "System.Windows.Input.ICommand");
                xamlMember.SetTargetTypeName("Windows.UI.Xaml.DependencyObject");
                xamlMember.SetIsDependencyProperty();
                xamlMember.SetIsAttachable();
                xamlMember.Getter = get_614_EmojiKBCommand_EmojiClickCommand;
                xamlMember.Setter = set_614_EmojiKBCommand_EmojiClickCommand;
                break;
            case "prilalix.Common.Controls.EmojiKBCommand.EmojiFuncCommand":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.Common.Controls.EmojiKBCommand");
                xamlMember = new XamlMember(this, "EmojiFuncCommand", "System.Windows.Input.ICommand");
                xamlMember.SetTargetTypeName("Windows.UI.Xaml.DependencyObject");
                xamlMember.SetIsDependencyProperty();
                xamlMember.SetIsAttachable();
                xamlMember.Getter = get_615_EmojiKBCommand_EmojiFuncCommand;
                xamlMember.Setter = set_615_EmojiKBCommand_EmojiFuncCommand;
                break;
            case "prilalix.Data.ChatMsgBrushConverter.LeftBubbleBrush":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.Data.ChatMsgBrushConverter");
                xamlMember = new XamlMember(this, "LeftBubbleBrush", "Windows.UI.Xaml.Media.Brush");
                xamlMember.Getter = get_616_ChatMsgBrushConverter_LeftBubbleBrush;
                xamlMember.Setter = set_616_ChatMsgBrushConverter_LeftBubbleBrush;
                break;
            case "prilalix.Data.ChatMsgBrushConverter.RightBubbleBrush":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.Data.ChatMsgBrushConverter");
                xamlMember = new XamlMember(this, "RightBubbleBrush", "Windows.UI.Xaml.Media.Brush");
                xamlMember.Getter = get_617_ChatMsgBrushConverter_RightBubbleBrush;
                xamlMember.Setter = set_617_ChatMsgBrushConverter_RightBubbleBrush;
                break;
            case "prilalix.Data.ChatMsgBrushConverter.MidBubbleBrush":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.Data.ChatMsgBrushConverter");
                xamlMember = new XamlMember(this, "MidBubbleBrush", "Windows.UI.Xaml.Media.Brush");
                xamlMember.Getter = get_618_ChatMsgBrushConverter_MidBubbleBrush;
                xamlMember.Setter = set_618_ChatMsgBrushConverter_MidBubbleBrush;
                break;
            case "prilalix.Data.BubbleContentColorConverter.LeftBubbleBrush":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.Data.BubbleContentColorConverter");
                xamlMember = new XamlMember(this, "LeftBubbleBrush", "Windows.UI.Xaml.Media.Brush");
                xamlMember.Getter = get_619_BubbleContentColorConverter_LeftBubbleBrush;
                xamlMember.Setter = set_619_BubbleContentColorConverter_LeftBubbleBrush;
                break;
            case "prilalix.Data.BubbleContentColorConverter.RightBubbleBrush":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.Data.BubbleContentColorConverter");
                xamlMember = new XamlMember(this, "RightBubbleBrush", "Windows.UI.Xaml.Media.Brush");
                xamlMember.Getter = get_620_BubbleContentColorConverter_RightBubbleBrush;
                xamlMember.Setter = set_620_BubbleContentColorConverter_RightBubbleBrush;
                break;
            case "prilalix.Data.BubbleContentMarginConverter.LeftBubbleContentMargin":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.Data.BubbleContentMarginConverter");
                xamlMember = new XamlMember(this, "LeftBubbleContentMargin", "Windows.UI.Xaml.Thickness");
                xamlMember.Getter = get_621_BubbleContentMarginConverter_LeftBubbleContentMargin;
                xamlMember.Setter = set_621_BubbleContentMarginConverter_LeftBubbleContentMargin;
                break;
            case "prilalix.Data.BubbleContentMarginConverter.RightBubbleContentMargin":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.Data.BubbleContentMarginConverter");
                xamlMember = new XamlMember(this, "RightBubbleContentMargin", "Windows.UI.Xaml.Thickness");
                xamlMember.Getter = get_622_BubbleContentMarginConverter_RightBubbleContentMargin;
                xamlMember.Setter = set_622_BubbleContentMarginConverter_RightBubbleContentMargin;
                break;
            case "prilalix.View.Bubbles.Bubble.BubbleBackground":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.View.Bubbles.Bubble");
                xamlMember = new XamlMember(this, "BubbleBackground", "Windows.UI.Xaml.Media.Brush");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_623_Bubble_BubbleBackground;
                xamlMember.Setter = set_623_Bubble_BubbleBackground;
                break;
            case "prilalix.ViewModel.TeamInvitationDetailInfoVM.TeamName":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.ViewModel.TeamInvitationDetailInfoVM");
                xamlMember = new XamlMember(this, "TeamName", "String");
                xamlMember.Getter = get_624_TeamInvitationDetailInfoVM_TeamName;
                xamlMember.Setter = set_624_TeamInvitationDetailInfoVM_TeamName;
                break;
            case "prilalix.ViewModel.TeamInvitationDetailInfoVM.MembersCount":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.ViewModel.TeamInvitationDetailInfoVM");
                xamlMember = new XamlMember(this, "MembersCount", "UInt32");
                xamlMember.Getter = get_625_TeamInvitationDetailInfoVM_MembersCount;
                xamlMember.Setter = set_625_TeamInvitationDetailInfoVM_MembersCount;
                break;
            case "prilalix.ViewModel.TeamInvitationDetailInfoVM.InvitorName":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.ViewModel.TeamInvitationDetailInfoVM");
                xamlMember = new XamlMember(this, "InvitorName", "String");
                xamlMember.Getter = get_626_TeamInvitationDetailInfoVM_InvitorName;
                xamlMember.Setter = set_626_TeamInvitationDetailInfoVM_InvitorName;
                break;
            case "prilalix.ViewModel.TeamInvitationDetailInfoVM.InvitationDesc":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.ViewModel.TeamInvitationDetailInfoVM");
                xamlMember = new XamlMember(this, "InvitationDesc", "String");
                xamlMember.Getter = get_627_TeamInvitationDetailInfoVM_InvitationDesc;
                xamlMember.Setter = set_627_TeamInvitationDetailInfoVM_InvitationDesc;
                break;
            case "prilalix.ViewModel.TeamInvitationDetailInfoVM.CanAcceptInvitation":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.ViewModel.TeamInvitationDetailInfoVM");
                xamlMember = new XamlMember(this, "CanAcceptInvitation", "Boolean");
                xamlMember.Getter = get_628_TeamInvitationDetailInfoVM_CanAcceptInvitation;
                xamlMember.Setter = set_628_TeamInvitationDetailInfoVM_CanAcceptInvitation;
                break;
            case "prilalix.ViewModel.TeamInvitationDetailInfoVM.ContentText":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.ViewModel.TeamInvitationDetailInfoVM");
                xamlMember = new XamlMember(this, "ContentText", "String");
                xamlMember.Getter = get_629_TeamInvitationDetailInfoVM_ContentText;
                xamlMember.Setter = set_629_TeamInvitationDetailInfoVM_ContentText;
                break;
            case "prilalix.View.TeamMemberListPanel.ItemSelectionCommand":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.View.TeamMemberListPanel");
                xamlMember = new XamlMember(this, "ItemSelectionCommand", "System.Windows.Input.ICommand");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_630_TeamMemberListPanel_ItemSelectionCommand;
                xamlMember.Setter = set_630_TeamMemberListPanel_ItemSelectionCommand;
                break;
            case "prilalix.View.TeamMemberListPanel.SearchBoxVisibility":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.View.TeamMemberListPanel");
                xamlMember = new XamlMember(this, "SearchBoxVisibility", "Windows.UI.Xaml.Visibility");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_631_TeamMemberListPanel_SearchBoxVisibility;
                xamlMember.Setter = set_631_TeamMemberListPanel_SearchBoxVisibility;
                break;
            case "prilalix.ViewModel.AccountManagerVM.DataSet":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.ViewModel.AccountManagerVM");
                xamlMember = new XamlMember(this, "DataSet", "prilalix.Data.UsersDataSet");
                xamlMember.Getter = get_632_AccountManagerVM_DataSet;
                xamlMember.SetIsReadOnly();
                break;
            case "prilalix.ViewModel.AccountManagerVM.ConfigDataSet":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.ViewModel.AccountManagerVM");
                xamlMember = new XamlMember(this, "ConfigDataSet", "prilalix.Data.SettingDataSet");
                xamlMember.Getter = get_633_AccountManagerVM_ConfigDataSet;
                xamlMember.SetIsReadOnly();
                break;
            case "prilalix.ViewModel.TrustedDeviceManagerVM.TrustedDeviceCollection":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.ViewModel.TrustedDeviceManagerVM");
                xamlMember = new XamlMember(this, "TrustedDeviceCollection", "System.Collections.ObjectModel.ObservableCollection`1<prilalix.ViewModel.TrustedDeviceInfo>");
                xamlMember.Getter = get_634_TrustedDeviceManagerVM_TrustedDeviceCollection;
                xamlMember.Setter = set_634_TrustedDeviceManagerVM_TrustedDeviceCollection;
                break;
            case "prilalix.ViewModel.TrustedDeviceManagerVM.ConfigDataSet":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.ViewModel.TrustedDeviceManagerVM");
                xamlMember = new XamlMember(this, "ConfigDataSet", "prilalix.Data.SettingDataSet");
                xamlMember.Getter = get_635_TrustedDeviceManagerVM_ConfigDataSet;
                xamlMember.SetIsReadOnly();
                break;
            case "prilalix.ViewModel.TrustedDeviceManagerVM.DeleteDeviceCommand":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.ViewModel.TrustedDeviceManagerVM");
                xamlMember = new XamlMember(this, "DeleteDeviceCommand", "System.Windows.Input.ICommand");
                xamlMember.Getter = get_636_TrustedDeviceManagerVM_DeleteDeviceCommand;
                xamlMember.SetIsReadOnly();
                break;
            case "prilalix.ViewModel.TrustedDeviceManagerVM.AccountProtectionStateChanged":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.ViewModel.TrustedDeviceManagerVM");
                xamlMember = new XamlMember(this, "AccountProtectionStateChanged", "System.EventHandler`1<Boolean>");
                xamlMember.Getter = get_637_TrustedDeviceManagerVM_AccountProtectionStateChanged;
                xamlMember.SetIsReadOnly();
                break;
            case "prilalix.ViewModel.TrustedDeviceInfo.DeviceID":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.ViewModel.TrustedDeviceInfo");
                xamlMember = new XamlMember(this, "DeviceID", "prilalix.Common.NotificationProperty`1<String>");
                xamlMember.Getter = get_638_TrustedDeviceInfo_DeviceID;
                xamlMember.Setter = set_638_TrustedDeviceInfo_DeviceID;
                break;
            case "prilalix.ViewModel.TrustedDeviceInfo.DeviceName":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.ViewModel.TrustedDeviceInfo");
                xamlMember = new XamlMember(this, "DeviceName", "prilalix.Common.NotificationProperty`1<String>");
                xamlMember.Getter = get_639_TrustedDeviceInfo_DeviceName;
                xamlMember.Setter = set_639_TrustedDeviceInfo_DeviceName;
                break;
            case "prilalix.ViewModel.TrustedDeviceInfo.DeviceOS":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.ViewModel.TrustedDeviceInfo");
                xamlMember = new XamlMember(this, "DeviceOS", "prilalix.Common.NotificationProperty`1<String>");
                xamlMember.Getter = get_640_TrustedDeviceInfo_DeviceOS;
                xamlMember.Setter = set_640_TrustedDeviceInfo_DeviceOS;
                break;
            case "prilalix.ViewModel.TrustedDeviceInfo.DeviceClientType":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.ViewModel.TrustedDeviceInfo");
                xamlMember = new XamlMember(this, "DeviceClientType", "prilalix.Common.NotificationProperty`1<String>");
                xamlMember.Getter = get_641_TrustedDeviceInfo_DeviceClientType;
                xamlMember.Setter = set_641_TrustedDeviceInfo_DeviceClientType;
                break;
            case "prilalix.ViewModel.TrustedDeviceInfo.DeviceType":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.ViewModel.TrustedDeviceInfo");
                xamlMember = new XamlMember(this, "DeviceType", "Int32");
                xamlMember.Getter = get_642_TrustedDeviceInfo_DeviceType;
                xamlMember.Setter = set_642_TrustedDeviceInfo_DeviceType;
                break;
            case "prilalix.ViewModel.TrustedDeviceInfo.UserID":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.ViewModel.TrustedDeviceInfo");
                xamlMember = new XamlMember(this, "UserID", "String");
                xamlMember.Getter = get_643_TrustedDeviceInfo_UserID;
                xamlMember.Setter = set_643_TrustedDeviceInfo_UserID;
                break;
            case "prilalix.ViewModel.ChangeBindingVM.ChangeBindingPhone":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.ViewModel.ChangeBindingVM");
                xamlMember = new XamlMember(this, "ChangeBindingPhone", "String");
                xamlMember.Getter = get_644_ChangeBindingVM_ChangeBindingPhone;
                xamlMember.Setter = set_644_ChangeBindingVM_ChangeBindingPhone;
                break;
            case "prilalix.ViewModel.ChangeBindingVM.CurrentChangeBindingStep":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.ViewModel.ChangeBindingVM");
                xamlMember = new XamlMember(this, "CurrentChangeBindingStep", "Int32");
                xamlMember.Getter = get_645_ChangeBindingVM_CurrentChangeBindingStep;
                xamlMember.Setter = set_645_ChangeBindingVM_CurrentChangeBindingStep;
                break;
            case "prilalix.ViewModel.ChangeBindingVM.ChangeBindingStep":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.ViewModel.ChangeBindingVM");
                xamlMember = new XamlMember(this, "ChangeBindingStep", "prilalix.ViewModel.ChangeBindingStep");
                xamlMember.Getter = get_646_ChangeBindingVM_ChangeBindingStep;
                xamlMember.Setter = set_646_ChangeBindingVM_ChangeBindingStep;
                break;
            case "prilalix.ViewModel.ChangeBindingVM.Password":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.ViewModel.ChangeBindingVM");
                xamlMember = new XamlMember(this, "Password", "String");
                xamlMember.Getter = get_647_ChangeBindingVM_Password;
                xamlMember.Setter = set_647_ChangeBindingVM_Password;
                break;
            case "prilalix.ViewModel.ChangeBindingVM.CurrentPhoneNumber":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.ViewModel.ChangeBindingVM");
                xamlMember = new XamlMember(this, "CurrentPhoneNumber", "String");
                xamlMember.Getter = get_648_ChangeBindingVM_CurrentPhoneNumber;
                xamlMember.SetIsReadOnly();
                break;
            case "prilalix.ViewModel.ChangeBindingVM.AreaCode":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.ViewModel.ChangeBindingVM");
                xamlMember = new XamlMember(this, "AreaCode", "String");
                xamlMember.Getter = get_649_ChangeBindingVM_AreaCode;
                xamlMember.Setter = set_649_ChangeBindingVM_AreaCode;
                break;
            case "prilalix.ViewModel.ChangeBindingVM.CountryName":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.ViewModel.ChangeBindingVM");
                xamlMember = new XamlMember(this, "CountryName", "String");
                xamlMember.Getter = get_650_ChangeBindingVM_CountryName;
                xamlMember.Setter = set_650_ChangeBindingVM_CountryName;
                break;
            case "prilalix.ViewModel.ChangeBindingVM.CountDownTime":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.ViewModel.ChangeBindingVM");
                xamlMember = new XamlMember(this, "CountDownTime", "Int32");
                xamlMember.Getter = get_651_ChangeBindingVM_CountDownTime;
                xamlMember.Setter = set_651_ChangeBindingVM_CountDownTime;
                break;
            case "prilalix.ViewModel.ChangeBindingVM.FinalPhoneNumber":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.ViewModel.ChangeBindingVM");
                xamlMember = new XamlMember(this, "FinalPhoneNumber", "String");
                xamlMember.Getter = get_652_ChangeBindingVM_FinalPhoneNumber;
                xamlMember.SetIsReadOnly();
                break;
            case "prilalix.ViewModel.ChangeBindingVM.VerifyCode":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.ViewModel.ChangeBindingVM");
                xamlMember = new XamlMember(this, "VerifyCode", "String");
                xamlMember.Getter = get_653_ChangeBindingVM_VerifyCode;
                xamlMember.Setter = set_653_ChangeBindingVM_VerifyCode;
                break;
            case "prilalix.ViewModel.ChangeBindingVM.CanDoNextWork":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.ViewModel.ChangeBindingVM");
                xamlMember = new XamlMember(this, "CanDoNextWork", "Boolean");
                xamlMember.Getter = get_654_ChangeBindingVM_CanDoNextWork;
                xamlMember.SetIsReadOnly();
                break;
            case "prilalix.ViewModel.ChangeBindingVM.DoNextWorkCommand":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.ViewModel.ChangeBindingVM");
                xamlMember = new XamlMember(this, "DoNextWorkCommand", "System.Windows.Input.ICommand");
                xamlMember.Getter = get_655_ChangeBindingVM_DoNextWorkCommand;
                xamlMember.SetIsReadOnly();
                break;
            case "prilalix.ViewModel.ChangeBindingVM.CountrySelectCommand":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.ViewModel.ChangeBindingVM");
                xamlMember = new XamlMember(this, "CountrySelectCommand", "System.Windows.Input.ICommand");
                xamlMember.Getter = get_656_ChangeBindingVM_CountrySelectCommand;
                xamlMember.SetIsReadOnly();
                break;
            case "prilalix.ViewModel.Setting.ChatSettingVM.DataSet":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.ViewModel.Setting.ChatSettingVM");
                xamlMember = new XamlMember(this, "DataSet", "prilalix.Data.SettingDataSet");
                xamlMember.Getter = get_657_ChatSettingVM_DataSet;
                xamlMember.SetIsReadOnly();
                break;
            case "prilalix.ViewModel.Setting.ChatSettingVM.OnEarPhoneModelChanged":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.ViewModel.Setting.ChatSettingVM");
                xamlMember = new XamlMember(this, "OnEarPhoneModelChanged", "System.EventHandler`1<Boolean>");
                xamlMember.Getter = get_658_ChatSettingVM_OnEarPhoneModelChanged;
                xamlMember.SetIsReadOnly();
                break;
            case "prilalix.ViewModel.Setting.ChatSettingVM.OnDoubleTapRecordChanged":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.ViewModel.Setting.ChatSettingVM");
                xamlMember = new XamlMember(this, "OnDoubleTapRecordChanged", "System.EventHandler`1<Boolean>");
                xamlMember.Getter = get_659_ChatSettingVM_OnDoubleTapRecordChanged;
                xamlMember.SetIsReadOnly();
                break;
            case "prilalix.ViewModel.ClearCacheVM.TotleSize":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.ViewModel.ClearCacheVM");
                xamlMember = new XamlMember(this, "TotleSize", "UInt64");
                xamlMember.Getter = get_660_ClearCacheVM_TotleSize;
                xamlMember.SetIsReadOnly();
                break;
            case "prilalix.ViewModel.ClearCacheVM.Processing":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.ViewModel.ClearCacheVM");
                xamlMember = new XamlMember(this, "Processing", "Boolean");
                xamlMember.Getter = get_661_ClearCacheVM_Processing;
                xamlMember.SetIsReadOnly();
                break;
            case "prilalix.ViewModel.NotificationSettingVM.NewMsgNotify":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.ViewModel.NotificationSettingVM");
                xamlMember = new XamlMember(this, "NewMsgNotify", "Boolean");
                xamlMember.Getter = get_662_NotificationSettingVM_NewMsgNotify;
                xamlMember.Setter = set_662_NotificationSettingVM_NewMsgNotify;
                break;
            case "prilalix.ViewModel.NotificationSettingVM.NewMessagePushHint":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.ViewModel.NotificationSettingVM");
                xamlMember = new XamlMember(this, "NewMessagePushHint", "String");
                xamlMember.Getter = get_663_NotificationSettingVM_NewMessagePushHint;
                xamlMember.SetIsReadOnly();
                break;
            case "prilalix.ViewModel.NotificationSettingVM.SettingDataSet":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.ViewModel.NotificationSettingVM");
                xamlMember = new XamlMember(this, "SettingDataSet", "prilalix.Data.SettingDataSet");
                xamlMember.Getter = get_664_NotificationSettingVM_SettingDataSet;
                xamlMember.SetIsReadOnly();
                break;
            case "prilalix.ViewModel.NotificationSettingVM.NewMsgNotifySetting":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.ViewModel.NotificationSettingVM");
                xamlMember = new XamlMember(this, "NewMsgNotifySetting", "prilalix.Data.SettingItem`1<prilalix.Data.NewMsgNotifyTag>");
                xamlMember.Getter = get_665_NotificationSettingVM_NewMsgNotifySetting;
                xamlMember.Setter = set_665_NotificationSettingVM_NewMsgNotifySetting;
                break;
            case "prilalix.ViewModel.NotificationSettingVM.RingingSettingChanged":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.ViewModel.NotificationSettingVM");
                xamlMember = new XamlMember(this, "RingingSettingChanged", "System.EventHandler`1<Boolean>");
                xamlMember.Getter = get_666_NotificationSettingVM_RingingSettingChanged;
                xamlMember.SetIsReadOnly();
                break;
            case "prilalix.ViewModel.NotificationSettingVM.VibratorSettingChanged":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.ViewModel.NotificationSettingVM");
                xamlMember = new XamlMember(this, "VibratorSettingChanged", "System.EventHandler`1<Boolean>");
                xamlMember.Getter = get_667_NotificationSettingVM_VibratorSettingChanged;
                xamlMember.SetIsReadOnly();
                break;
            case "prilalix.ViewModel.NotificationSettingVM.HideContentSettingChanged":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.ViewModel.NotificationSettingVM");
                xamlMember = new XamlMember(this, "HideContentSettingChanged", "System.EventHandler`1<Boolean>");
                xamlMember.Getter = get_668_NotificationSettingVM_HideContentSettingChanged;
                xamlMember.SetIsReadOnly();
                break;
            case "prilalix.ViewModel.NotificationSettingVM.NoDistributionChanged":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.ViewModel.NotificationSettingVM");
                xamlMember = new XamlMember(this, "NoDistributionChanged", "System.EventHandler`1<Boolean>");
                xamlMember.Getter = get_669_NotificationSettingVM_NoDistributionChanged;
                xamlMember.SetIsReadOnly();
                break;
            case "prilalix.ViewModel.BlacklistVM.DataSet":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.ViewModel.BlacklistVM");
                xamlMember = new XamlMember(this, "DataSet", "prilalix.Data.UsersDataSet");
                xamlMember.Getter = get_670_BlacklistVM_DataSet;
                xamlMember.SetIsReadOnly();
                break;
            case "prilalix.ViewModel.BlacklistVM.RemoveUserFromBlacklistCommand":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.ViewModel.BlacklistVM");
                xamlMember = new XamlMember(this, "RemoveUserFromBlacklistCommand", "System.Windows.Input.ICommand");
                xamlMember.Getter = get_671_BlacklistVM_RemoveUserFromBlacklistCommand;
                xamlMember.SetIsReadOnly();
                break;
            case "prilalix.ViewModel.PrivacySettingVM.DataSet":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.ViewModel.PrivacySettingVM");
                xamlMember = new XamlMember(this, "DataSet", "prilalix.Data.SettingDataSet");
                xamlMember.Getter = get_672_PrivacySettingVM_DataSet;
                xamlMember.SetIsReadOnly();
                break;
            case "prilalix.ViewModel.PrivacySettingVM.PrivacySettingChanged":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.ViewModel.PrivacySettingVM");
                xamlMember = new XamlMember(this, "PrivacySettingChanged", "System.EventHandler`1<Boolean>");
                xamlMember.Getter = get_673_PrivacySettingVM_PrivacySettingChanged;
                xamlMember.SetIsReadOnly();
                break;
            case "prilalix.ViewModel.SettingVM.ListItemSource":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.ViewModel.SettingVM");
                xamlMember = new XamlMember(this, "ListItemSource", "System.Collections.Generic.List`1<prilalix.ViewModel.SettingListItem>");
                xamlMember.Getter = get_674_SettingVM_ListItemSource;
                xamlMember.SetIsReadOnly();
                break;
            case "prilalix.ViewModel.SettingVM.SettingItemSelectedChangedCommand":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.ViewModel.SettingVM");
                xamlMember = new XamlMember(this, "SettingItemSelectedChangedCommand", "System.Windows.Input.ICommand");
                xamlMember.Getter = get_675_SettingVM_SettingItemSelectedChangedCommand;
                xamlMember.SetIsReadOnly();
                break;
            case "prilalix.ViewModel.SettingListItem.CommandType":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.ViewModel.SettingListItem");
                xamlMember = new XamlMember(this, "CommandType", "prilalix.ViewModel.SettingListItem.ExcutingType");
                xamlMember.Getter = get_676_SettingListItem_CommandType;
                xamlMember.Setter = set_676_SettingListItem_CommandType;
                break;
            case "prilalix.ViewModel.SettingListItem.Icon":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.ViewModel.SettingListItem");
                xamlMember = new XamlMember(this, "Icon", "String");
                xamlMember.Getter = get_677_SettingListItem_Icon;
                xamlMember.Setter = set_677_SettingListItem_Icon;
                break;
            case "prilalix.ViewModel.SettingListItem.Text":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.ViewModel.SettingListItem");
                xamlMember = new XamlMember(this, "Text", "String");
                xamlMember.Getter = get_678_SettingListItem_Text;
                xamlMember.Setter = set_678_SettingListItem_Text;
                break;
            case "prilalix.ViewModel.SettingListItem.MethodName":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.ViewModel.SettingListItem");
                xamlMember = new XamlMember(this, "MethodName", "String");
                xamlMember.Getter = get_679_SettingListItem_MethodName;
                xamlMember.Setter = set_679_SettingListItem_MethodName;
                break;
            case "prilalix.ViewModel.SettingListItem.PageType":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.ViewModel.SettingListItem");
                xamlMember = new XamlMember(this, "PageType", "System.Type");
                xamlMember.Getter = get_680_SettingListItem_PageType;
                xamlMember.Setter = set_680_SettingListItem_PageType;
                break;
            case "prilalix.ViewModel.SNSPrivilegeSettingVM.UsersInMySnsBlackList":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.ViewModel.SNSPrivilegeSettingVM");
                xamlMember = new XamlMember(this, "UsersInMySnsBlackList", "prilalix.Data.SNSBlacklist");
                xamlMember.Getter = get_681_SNSPrivilegeSettingVM_UsersInMySnsBlackList;
                xamlMember.SetIsReadOnly();
                break;
            case "prilalix.ViewModel.SNSPrivilegeSettingVM.UsersIgnoredInSns":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.ViewModel.SNSPrivilegeSettingVM");
                xamlMember = new XamlMember(this, "UsersIgnoredInSns", "prilalix.Data.SNSBlockedlist");
                xamlMember.Getter = get_682_SNSPrivilegeSettingVM_UsersIgnoredInSns;
                xamlMember.SetIsReadOnly();
                break;
            case "prilalix.ViewModel.SNSPrivilegeSettingVM.RemoveMemberFromRefusedVisitorsCommand":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.ViewModel.SNSPrivilegeSettingVM");
                xamlMember = new XamlMember(this, "RemoveMemberFromRefusedVisitorsCommand", "System.Windows.Input.ICommand");
                xamlMember.Getter = get_683_SNSPrivilegeSettingVM_RemoveMemberFromRefusedVisitorsCommand;
                xamlMember.SetIsReadOnly();
                break;
            case "prilalix.ViewModel.SNSPrivilegeSettingVM.RemoveMemberFromUninterestedFriendsCommand":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.ViewModel.SNSPrivilegeSettingVM");
                xamlMember = new XamlMember(this, "RemoveMemberFromUninterestedFriendsCommand", "System.Windows.Input.ICommand");
                xamlMember.Getter = get_684_SNSPrivilegeSettingVM_RemoveMemberFromUninterestedFriendsCommand;
                xamlMember.SetIsReadOnly();
                break;
            case "prilalix.ViewModel.StartChatVM.TopLimit":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.ViewModel.StartChatVM");
                xamlMember = new XamlMember(this, "TopLimit", "Int32");
                xamlMember.Getter = get_685_StartChatVM_TopLimit;
                xamlMember.Setter = set_685_StartChatVM_TopLimit;
                break;
            case "prilalix.ViewModel.StartChatVM.IsCreating":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.ViewModel.StartChatVM");
                xamlMember = new XamlMember(this, "IsCreating", "Boolean");
                xamlMember.Getter = get_686_StartChatVM_IsCreating;
                xamlMember.SetIsReadOnly();
                break;
            case "prilalix.ViewModel.StartChatVM.SearchOpacity":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.ViewModel.StartChatVM");
                xamlMember = new XamlMember(this, "SearchOpacity", "Double");
                xamlMember.Getter = get_687_StartChatVM_SearchOpacity;
                xamlMember.Setter = set_687_StartChatVM_SearchOpacity;
                break;
            case "prilalix.ViewModel.StartChatVM.Friends":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.ViewModel.StartChatVM");
                xamlMember = new XamlMember(this, "Friends", "System.Collections.Generic.List`1<prilalix.Common.AlphaKeyGroup`1<prilalix.Data.FriendSelect>>");
                xamlMember.Getter = get_688_StartChatVM_Friends;
                xamlMember.Setter = set_688_StartChatVM_Friends;
                break;
            case "prilalix.ViewModel.StartChatVM.Filter":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.ViewModel.StartChatVM");
                xamlMember = new XamlMember(this, "Filter", "String");
                xamlMember.Getter = get_689_StartChatVM_Filter;
                xamlMember.Setter = set_689_StartChatVM_Filter;
                break;
            case "prilalix.ViewModel.StartChatVM.SplashIndeterminate":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.ViewModel.StartChatVM");
                xamlMember = new XamlMember(this, "SplashIndeterminate", "Boolean");
                xamlMember.Getter = get_690_StartChatVM_SplashIndeterminate;
                xamlMember.Setter = set_690_StartChatVM_SplashIndeterminate;
                break;
            case "prilalix.ViewModel.StartChatVM.SelectedFriends":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.ViewModel.StartChatVM");
                xamlMember = new XamlMember(this, "SelectedFriends", "System.Collections.ObjectModel.ObservableCollection`1<prilalix.Data.FriendSelect>");
                xamlMember.Getter = get_691_StartChatVM_SelectedFriends;
                xamlMember.Setter = set_691_StartChatVM_SelectedFriends;
                break;
            case "prilalix.ViewModel.StartChatVM.SearchResult":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.ViewModel.StartChatVM");
                xamlMember = new XamlMember(this, "SearchResult", "System.Collections.Generic.List`1<prilalix.Data.FriendSelect>");
                xamlMember.Getter = get_692_StartChatVM_SearchResult;
                xamlMember.Setter = set_692_StartChatVM_SearchResult;
                break;
            case "prilalix.ViewModel.StartChatVM.TapCommand":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.ViewModel.StartChatVM");
                xamlMember = new XamlMember(this, "TapCommand", "System.Windows.Input.ICommand");
                xamlMember.Getter = get_693_StartChatVM_TapCommand;
                xamlMember.SetIsReadOnly();
                break;
            case "prilalix.ViewModel.StartChatVM.SelectedTapCommand":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.ViewModel.StartChatVM");
                xamlMember = new XamlMember(this, "SelectedTapCommand", "System.Windows.Input.ICommand");
                xamlMember.Getter = get_694_StartChatVM_SelectedTapCommand;
                xamlMember.SetIsReadOnly();
                break;
            case "prilalix.ViewModel.StartChatVM.StartChatCommand":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.ViewModel.StartChatVM");
                xamlMember = new XamlMember(this, "StartChatCommand", "System.Windows.Input.ICommand");
                xamlMember.Getter = get_695_StartChatVM_StartChatCommand;
                xamlMember.SetIsReadOnly();
                break;
            case "prilalix.Common.AlphaKeyGroup`1<prilalix.Data.FriendSelect>.Key":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.Common.AlphaKeyGroup`1<prilalix.Data.FriendSelect>");
                xamlMember = new XamlMember(this, "Key", "String");
                xamlMember.Getter = get_696_AlphaKeyGroup_Key;
                xamlMember.Setter = set_696_AlphaKeyGroup_Key;
                break;
            case "System.Collections.Generic.List`1<prilalix.Data.FriendSelect>.Capacity":
                _ = (XamlUserType)GetXamlTypeByName("System.Collections.Generic.List`1<prilalix.Data.FriendSelect>");
                xamlMember = new XamlMember(this, "Capacity", "Int32");
                xamlMember.Getter = get_697_List_Capacity;
                xamlMember.Setter = set_697_List_Capacity;
                break;
            case "System.Collections.Generic.List`1<prilalix.Data.FriendSelect>.Count":
                _ = (XamlUserType)GetXamlTypeByName("System.Collections.Generic.List`1<prilalix.Data.FriendSelect>");
                xamlMember = new XamlMember(this, "Count", "Int32");
                xamlMember.Getter = get_698_List_Count;
                xamlMember.SetIsReadOnly();
                break;
            case "prilalix.Data.FriendSelect.IsSelected":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.Data.FriendSelect");
                xamlMember = new XamlMember(this, "IsSelected", "Boolean");
                xamlMember.Getter = get_699_FriendSelect_IsSelected;
                xamlMember.Setter = set_699_FriendSelect_IsSelected;
                break;
            case "prilalix.Data.FriendSelect.IsEnabled":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.Data.FriendSelect");
                xamlMember = new XamlMember(this, "IsEnabled", "Boolean");
                xamlMember.Getter = get_700_FriendSelect_IsEnabled;
                xamlMember.Setter = set_700_FriendSelect_IsEnabled;
                break;
            case "prilalix.Data.FriendSelect.Friend":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.Data.FriendSelect");
                xamlMember = new XamlMember(this, "Friend", "prilalix.Data.Friend");
                xamlMember.Getter = get_701_FriendSelect_Friend;
                xamlMember.Setter = set_701_FriendSelect_Friend;
                break;
            case "prilalix.ViewModel.StartChatOthersVM.SessionType":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.ViewModel.StartChatOthersVM");
                xamlMember = new XamlMember(this, "SessionType", "nbiz.provider.SessionType");
                xamlMember.Getter = get_702_StartChatOthersVM_SessionType;
                xamlMember.Setter = set_702_StartChatOthersVM_SessionType;
                break;
            case "prilalix.ViewModel.StartChatOthersVM.Title":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.ViewModel.StartChatOthersVM");
                xamlMember = new XamlMember(this, "Title", "String");
                xamlMember.Getter = get_703_StartChatOthersVM_Title;
                xamlMember.Setter = set_703_StartChatOthersVM_Title;
                break;
            case "prilalix.ViewModel.StartChatOthersVM.Strangers":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.ViewModel.StartChatOthersVM");
                xamlMember = new XamlMember(this, "Strangers", "System.Collections.Generic.List`1<prilalix.Common.AlphaKeyGroup`1<prilalix.Data.Stranger>>");
                xamlMember.Getter = get_704_StartChatOthersVM_Strangers;
                xamlMember.Setter = set_704_StartChatOthersVM_Strangers;
                break;
            case "prilalix.ViewModel.StartChatOthersVM.StrangerCollection":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.ViewModel.StartChatOthersVM");
                xamlMember = new XamlMember(this, "StrangerCollection", "System.Collections.ObjectModel.ObservableCollection`1<prilalix.Common.AlphaKeyGroup`1<prilalix.Data.Stranger>>");
                xamlMember.Getter = get_705_StartChatOthersVM_StrangerCollection;
                xamlMember.SetIsReadOnly();
                break;
            case "prilalix.ViewModel.StartChatOthersVM.SearchResult":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.ViewModel.StartChatOthersVM");
                xamlMember = new XamlMember(this, "SearchResult", "System.Collections.Generic.List`1<prilalix.Data.Stranger>");
                xamlMember.Getter = get_706_StartChatOthersVM_SearchResult;
                xamlMember.Setter = set_706_StartChatOthersVM_SearchResult;
                break;
            case "prilalix.ViewModel.StartChatOthersVM.Filter":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.ViewModel.StartChatOthersVM");
                xamlMember = new XamlMember(this, "Filter", "String");
                xamlMember.Getter = get_707_StartChatOthersVM_Filter;
                xamlMember.Setter = set_707_StartChatOthersVM_Filter;
                break;
            case "prilalix.ViewModel.StartChatOthersVM.IsContactsReloading":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.ViewModel.StartChatOthersVM");
                xamlMember = new XamlMember(this, "IsContactsReloading", "Boolean");
                xamlMember.Getter = get_708_StartChatOthersVM_IsContactsReloading;
                xamlMember.Setter = set_708_StartChatOthersVM_IsContactsReloading;
                break;
            case "prilalix.ViewModel.StartChatOthersVM.SearchOpacity":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.ViewModel.StartChatOthersVM");
                xamlMember = new XamlMember(this, "SearchOpacity", "Double");
                xamlMember.Getter = get_709_StartChatOthersVM_SearchOpacity;
                xamlMember.Setter = set_709_StartChatOthersVM_SearchOpacity;
                break;
            case "prilalix.ViewModel.StartChatOthersVM.TapCommand":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.ViewModel.StartChatOthersVM");
                xamlMember = new XamlMember(this, "TapCommand", "System.Windows.Input.ICommand");
                xamlMember.Getter = get_710_StartChatOthersVM_TapCommand;
                xamlMember.SetIsReadOnly();
                break;
            case "prilalix.ViewModel.TeamListVM.Teams":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.ViewModel.TeamListVM");
                xamlMember = new XamlMember(this, "Teams", "prilalix.Data.TeamInAddressBook");
                xamlMember.Getter = get_711_TeamListVM_Teams;
                xamlMember.Setter = set_711_TeamListVM_Teams;
                break;
            case "prilalix.ViewModel.TeamListVM.TapCommand":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.ViewModel.TeamListVM");
                xamlMember = new XamlMember(this, "TapCommand", "System.Windows.Input.ICommand");
                xamlMember.Getter = get_712_TeamListVM_TapCommand;
                xamlMember.SetIsReadOnly();
                break;
            case "prilalix.ViewModel.TeamListVM.DeleteTeamCommand":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.ViewModel.TeamListVM");
                xamlMember = new XamlMember(this, "DeleteTeamCommand", "System.Windows.Input.ICommand");
                xamlMember.Getter = get_713_TeamListVM_DeleteTeamCommand;
                xamlMember.SetIsReadOnly();
                break;
            case "prilalix.Data.Team.TeamBoardInfomation":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.Data.Team");
                xamlMember = new XamlMember(this, "TeamBoardInfomation", "prilalix.Data.TeamBoardInfo");
                xamlMember.Getter = get_714_Team_TeamBoardInfomation;
                xamlMember.SetIsReadOnly();
                break;
            case "prilalix.Data.Team.Tid":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.Data.Team");
                xamlMember = new XamlMember(this, "Tid", "String");
                xamlMember.Getter = get_715_Team_Tid;
                xamlMember.Setter = set_715_Team_Tid;
                break;
            case "prilalix.Data.Team.Name":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.Data.Team");
                xamlMember = new XamlMember(this, "Name", "String");
                xamlMember.Getter = get_716_Team_Name;
                xamlMember.Setter = set_716_Team_Name;
                break;
            case "prilalix.Data.Team.Creator":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.Data.Team");
                xamlMember = new XamlMember(this, "Creator", "String");
                xamlMember.Getter = get_717_Team_Creator;
                xamlMember.Setter = set_717_Team_Creator;
                break;
            case "prilalix.Data.Team.IsMyTeam":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.Data.Team");
                xamlMember = new XamlMember(this, "IsMyTeam", "Boolean");
                xamlMember.Getter = get_718_Team_IsMyTeam;
                xamlMember.Setter = set_718_Team_IsMyTeam;
                break;
            case "prilalix.Data.Team.CreateTime":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.Data.Team");
                xamlMember = new XamlMember(this, "CreateTime", "System.DateTime");
                xamlMember.Getter = get_719_Team_CreateTime;
                xamlMember.Setter = set_719_Team_CreateTime;
                break;
            case "prilalix.Data.Team.Level":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.Data.Team");
                xamlMember = new XamlMember(this, "Level", "Int32");
                xamlMember.Getter = get_720_Team_Level;
                xamlMember.Setter = set_720_Team_Level;
                break;
            case "prilalix.Data.Team.TimeTag":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.Data.Team");
                xamlMember = new XamlMember(this, "TimeTag", "System.DateTime");
                xamlMember.Getter = get_721_Team_TimeTag;
                xamlMember.Setter = set_721_Team_TimeTag;
                break;
            case "prilalix.Data.Team.ValidFlag":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.Data.Team");
                xamlMember = new XamlMember(this, "ValidFlag", "Boolean");
                xamlMember.Getter = get_722_Team_ValidFlag;
                xamlMember.Setter = set_722_Team_ValidFlag;
                break;
            case "prilalix.Data.Team.HeadIcon":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.Data.Team");
                xamlMember = new XamlMember(this, "HeadIcon", "String");
                xamlMember.Getter = get_723_Team_HeadIcon;
                xamlMember.Setter = set_723_Team_HeadIcon;
                break;
            case "prilalix.Data.Team.IconUsers":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.Data.Team");
                xamlMember = new XamlMember(this, "IconUsers", "System.Collections.Generic.List`1<String>");
                xamlMember.Getter = get_724_Team_IconUsers;
                xamlMember.Setter = set_724_Team_IconUsers;
                break;
            case "prilalix.Data.Team.NameUsers":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.Data.Team");
                xamlMember = new XamlMember(this, "NameUsers", "System.Collections.Generic.List`1<String>");
                xamlMember.Getter = get_725_Team_NameUsers;
                xamlMember.Setter = set_725_Team_NameUsers;
                break;
            case "prilalix.Data.Team.MemberValid":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.Data.Team");
                xamlMember = new XamlMember(this, "MemberValid", "Boolean");
                xamlMember.Getter = get_726_Team_MemberValid;
                xamlMember.Setter = set_726_Team_MemberValid;
                break;
            case "prilalix.Data.Team.IsInAddressBook":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.Data.Team");
                xamlMember = new XamlMember(this, "IsInAddressBook", "Boolean");
                xamlMember.Getter = get_727_Team_IsInAddressBook;
                xamlMember.Setter = set_727_Team_IsInAddressBook;
                break;
            case "prilalix.Data.Team.NewMsgNotify":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.Data.Team");
                xamlMember = new XamlMember(this, "NewMsgNotify", "Boolean");
                xamlMember.Getter = get_728_Team_NewMsgNotify;
                xamlMember.Setter = set_728_Team_NewMsgNotify;
                break;
            case "prilalix.Data.Team.Icon":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.Data.Team");
                xamlMember = new XamlMember(this, "Icon", "String");
                xamlMember.Getter = get_729_Team_Icon;
                xamlMember.Setter = set_729_Team_Icon;
                break;
            case "prilalix.Data.Team.TypeOfTeam":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.Data.Team");
                xamlMember = new XamlMember(this, "TypeOfTeam", "nbiz.provider.TeamType");
                xamlMember.Getter = get_730_Team_TypeOfTeam;
                xamlMember.Setter = set_730_Team_TypeOfTeam;
                break;
            case "prilalix.Data.Team.TeamMuted":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.Data.Team");
                xamlMember = new XamlMember(this, "TeamMuted", "Boolean");
                xamlMember.Getter = get_731_Team_TeamMuted;
                xamlMember.Setter = set_731_Team_TeamMuted;
                break;
            case "prilalix.ViewModel.CallRecordDetailVM.CombinedCallRecord":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.ViewModel.CallRecordDetailVM");
                xamlMember = new XamlMember(this, "CombinedCallRecord", "prilalix.Data.CombinedCallRecord");
                xamlMember.Getter = get_732_CallRecordDetailVM_CombinedCallRecord;
                xamlMember.Setter = set_732_CallRecordDetailVM_CombinedCallRecord;
                break;
            case "prilalix.ViewModel.CallRecordDetailVM.StartYxCallCommand":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.ViewModel.CallRecordDetailVM");
                xamlMember = new XamlMember(this, "StartYxCallCommand", "System.Windows.Input.ICommand");
                xamlMember.Getter = get_733_CallRecordDetailVM_StartYxCallCommand;
                xamlMember.SetIsReadOnly();
                break;
            case "prilalix.ViewModel.CallRecordDetailVM.AddToPhoneBookCommand":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.ViewModel.CallRecordDetailVM");
                xamlMember = new XamlMember(this, "AddToPhoneBookCommand", "System.Windows.Input.ICommand");
                xamlMember.Getter = get_734_CallRecordDetailVM_AddToPhoneBookCommand;
                xamlMember.SetIsReadOnly();
                break;
            case "prilalix.Common.WebViewTextStringBehavior.TextString":
                _ = (XamlUserType)GetXamlTypeByName("prilalix.Common.WebViewTextStringBehavior");
                xamlMember = new XamlMember(this, "TextString", "String");
                xamlMember.SetTargetTypeName("Windows.UI.Xaml.DependencyObject");
                xamlMember.SetIsDependencyProperty();
                xamlMember.SetIsAttachable();
                xamlMember.Getter = get_735_WebViewTextStringBehavior_TextString;
                xamlMember.Setter = set_735_WebViewTextStringBehavior_TextString;
                break;
            }
            return xamlMember;
        }

        private object get_89_List_Capacity(object instance) {
            global::System.Collections.Generic.List<global::prilalix.Data.Stranger> that = (global::System.Collections.Generic.List<global::prilalix.Data.Stranger>)instance;
            return that.Capacity;
        }
        private void set_89_List_Capacity(object instance, object Value) {
            global::System.Collections.Generic.List<global::prilalix.Data.Stranger> that = (global::System.Collections.Generic.List<global::prilalix.Data.Stranger>)instance;
            that.Capacity = (global::System.Int32)Value;
        }
        private object get_90_List_Count(object instance) {
            global::System.Collections.Generic.List<global::prilalix.Data.Stranger> that = (global::System.Collections.Generic.List<global::prilalix.Data.Stranger>)instance;
            return that.Count;
        }
        private object get_91_InvokeCommandAction_Command(object instance) {
            global::Microsoft.Xaml.Interactions.Core.InvokeCommandAction that = (global::Microsoft.Xaml.Interactions.Core.InvokeCommandAction)instance;
            return that.Command;
        }
        private void set_91_InvokeCommandAction_Command(object instance, object Value) {
            global::Microsoft.Xaml.Interactions.Core.InvokeCommandAction that = (global::Microsoft.Xaml.Interactions.Core.InvokeCommandAction)instance;
            that.Command = (global::System.Windows.Input.ICommand)Value;
        }
        private object get_92_InvokeCommandAction_CommandParameter(object instance) {
            global::Microsoft.Xaml.Interactions.Core.InvokeCommandAction that = (global::Microsoft.Xaml.Interactions.Core.InvokeCommandAction)instance;
            return that.CommandParameter;
        }
        private void set_92_InvokeCommandAction_CommandParameter(object instance, object Value) {
            global::Microsoft.Xaml.Interactions.Core.InvokeCommandAction that = (global::Microsoft.Xaml.Interactions.Core.InvokeCommandAction)instance;
            that.CommandParameter = (global::System.Object)Value;
        }
        private object get_93_InvokeCommandAction_InputConverter(object instance) {
            global::Microsoft.Xaml.Interactions.Core.InvokeCommandAction that = (global::Microsoft.Xaml.Interactions.Core.InvokeCommandAction)instance;
            return that.InputConverter;
        }
        private void set_93_InvokeCommandAction_InputConverter(object instance, object Value) {
            global::Microsoft.Xaml.Interactions.Core.InvokeCommandAction that = (global::Microsoft.Xaml.Interactions.Core.InvokeCommandAction)instance;
            that.InputConverter = (global::Windows.UI.Xaml.Data.IValueConverter)Value;
        }
        private object get_94_InvokeCommandAction_InputConverterParameter(object instance) {
            global::Microsoft.Xaml.Interactions.Core.InvokeCommandAction that = (global::Microsoft.Xaml.Interactions.Core.InvokeCommandAction)instance;
            return that.InputConverterParameter;
        }
        private void set_94_InvokeCommandAction_InputConverterParameter(object instance, object Value) {
            global::Microsoft.Xaml.Interactions.Core.InvokeCommandAction that = (global::Microsoft.Xaml.Interactions.Core.InvokeCommandAction)instance;
            that.InputConverterParameter = (global::System.Object)Value;
        }
        private object get_95_InvokeCommandAction_InputConverterLanguage(object instance) {
            global::Microsoft.Xaml.Interactions.Core.InvokeCommandAction that = (global::Microsoft.Xaml.Interactions.Core.InvokeCommandAction)instance;
            return that.InputConverterLanguage;
        }
        private void set_95_InvokeCommandAction_InputConverterLanguage(object instance, object Value) {
            global::Microsoft.Xaml.Interactions.Core.InvokeCommandAction that = (global::Microsoft.Xaml.Interactions.Core.InvokeCommandAction)instance;
            that.InputConverterLanguage = (global::System.String)Value;
        }
        private object get_96_LoginVM_LoginPivotVM(object instance) {
            global::prilalix.ViewModel.LoginVM that = (global::prilalix.ViewModel.LoginVM)instance;
            return that.LoginPivotVM;
        }
        private object get_97_LoginVM_UserRegisterPivotVM(object instance) {
            global::prilalix.ViewModel.LoginVM that = (global::prilalix.ViewModel.LoginVM)instance;
            return that.UserRegisterPivotVM;
        }
        private object get_98_LoginVM_RegisterItemLocked(object instance) {
            global::prilalix.ViewModel.LoginVM that = (global::prilalix.ViewModel.LoginVM)instance;
            return that.RegisterItemLocked;
        }
        private void set_98_LoginVM_RegisterItemLocked(object instance, object Value) {
            global::prilalix.ViewModel.LoginVM that = (global::prilalix.ViewModel.LoginVM)instance;
            that.RegisterItemLocked = (global::System.Boolean)Value;
        }
        private object get_99_LoginVM_AppbarState(object instance) {
            global::prilalix.ViewModel.LoginVM that = (global::prilalix.ViewModel.LoginVM)instance;
            return that.AppbarState;
        }
        private void set_99_LoginVM_AppbarState(object instance, object Value) {
            global::prilalix.ViewModel.LoginVM that = (global::prilalix.ViewModel.LoginVM)instance;
            that.AppbarState = (global::System.String)Value;
        }
        private object get_100_PublicAccountAuthIcon_AuthValue(object instance) {
            global::prilalix.View.PublicAccountAuthIcon that = (global::prilalix.View.PublicAccountAuthIcon)instance;
            return that.AuthValue;
        }
        private void set_100_PublicAccountAuthIcon_AuthValue(object instance, object Value) {
            global::prilalix.View.PublicAccountAuthIcon that = (global::prilalix.View.PublicAccountAuthIcon)instance;
            that.AuthValue = (global::System.Object)Value;
        }
        private object get_101_CustomTextBox_LengthIndicatorVisible(object instance) {
            global::prilalix.Common.Controls.CustomTextBox that = (global::prilalix.Common.Controls.CustomTextBox)instance;
            return that.LengthIndicatorVisible;
        }
        private void set_101_CustomTextBox_LengthIndicatorVisible(object instance, object Value) {
            global::prilalix.Common.Controls.CustomTextBox that = (global::prilalix.Common.Controls.CustomTextBox)instance;
            that.LengthIndicatorVisible = (global::System.Boolean)Value;
        }
        private object get_102_RefreshableListView_ActualPullDistance(object instance) {
            global::prilalix.Common.Controls.RefreshableListView that = (global::prilalix.Common.Controls.RefreshableListView)instance;
            return that.ActualPullDistance;
        }
        private void set_102_RefreshableListView_ActualPullDistance(object instance, object Value) {
            global::prilalix.Common.Controls.RefreshableListView that = (global::prilalix.Common.Controls.RefreshableListView)instance;
            that.ActualPullDistance = (global::System.Double)Value;
        }
        private object get_103_VoipExtraInformationVM_VoipExtraInformation(object instance) {
            global::prilalix.ViewModel.VoipExtraInformationVM that = (global::prilalix.ViewModel.VoipExtraInformationVM)instance;
            return that.VoipExtraInformation;
        }
        private void set_103_VoipExtraInformationVM_VoipExtraInformation(object instance, object Value) {
            global::prilalix.ViewModel.VoipExtraInformationVM that = (global::prilalix.ViewModel.VoipExtraInformationVM)instance;
            that.VoipExtraInformation = (global::System.Collections.Generic.List<global::prilalix.ViewModel.VoipExtraItem>)Value;
        }
        private object get_104_VoipExtraInformationVM_InitialIndex(object instance) {
            global::prilalix.ViewModel.VoipExtraInformationVM that = (global::prilalix.ViewModel.VoipExtraInformationVM)instance;
            return that.InitialIndex;
        }
        private void set_104_VoipExtraInformationVM_InitialIndex(object instance, object Value) {
            global::prilalix.ViewModel.VoipExtraInformationVM that = (global::prilalix.ViewModel.VoipExtraInformationVM)instance;
            that.InitialIndex = (global::System.Int32)Value;
        }
        private object get_105_VoipExtraItem_Header(object instance) {
            global::prilalix.ViewModel.VoipExtraItem that = (global::prilalix.ViewModel.VoipExtraItem)instance;
            return that.Header;
        }
        private void set_105_VoipExtraItem_Header(object instance, object Value) {
            global::prilalix.ViewModel.VoipExtraItem that = (global::prilalix.ViewModel.VoipExtraItem)instance;
            that.Header = (global::System.String)Value;
        }
        private object get_106_VoipExtraItem_DetailView(object instance) {
            global::prilalix.ViewModel.VoipExtraItem that = (global::prilalix.ViewModel.VoipExtraItem)instance;
            return that.DetailView;
        }
        private void set_106_VoipExtraItem_DetailView(object instance, object Value) {
            global::prilalix.ViewModel.VoipExtraItem that = (global::prilalix.ViewModel.VoipExtraItem)instance;
            that.DetailView = (global::Windows.UI.Xaml.Controls.UserControl)Value;
        }
        private object get_107_VoipExtraInformation_WebViewComponent(object instance) {
            global::prilalix.View.VoipExtraInformation that = (global::prilalix.View.VoipExtraInformation)instance;
            return that.WebViewComponent;
        }
        private object get_108_WebViewComponent_PageTitleVisibility(object instance) {
            global::prilalix.Common.Controls.WebViewComponent that = (global::prilalix.Common.Controls.WebViewComponent)instance;
            return that.PageTitleVisibility;
        }
        private void set_108_WebViewComponent_PageTitleVisibility(object instance, object Value) {
            global::prilalix.Common.Controls.WebViewComponent that = (global::prilalix.Common.Controls.WebViewComponent)instance;
            that.PageTitleVisibility = (global::Windows.UI.Xaml.Visibility)Value;
        }
        private object get_109_WebViewComponent_Source(object instance) {
            global::prilalix.Common.Controls.WebViewComponent that = (global::prilalix.Common.Controls.WebViewComponent)instance;
            return that.Source;
        }
        private void set_109_WebViewComponent_Source(object instance, object Value) {
            global::prilalix.Common.Controls.WebViewComponent that = (global::prilalix.Common.Controls.WebViewComponent)instance;
            that.Source = (global::System.String)Value;
        }
        private object get_110_WebViewComponent_PageIsLoading(object instance) {
            global::prilalix.Common.Controls.WebViewComponent that = (global::prilalix.Common.Controls.WebViewComponent)instance;
            return that.PageIsLoading;
        }
        private object get_111_WebViewComponent_ShowProgressIndicator(object instance) {
            global::prilalix.Common.Controls.WebViewComponent that = (global::prilalix.Common.Controls.WebViewComponent)instance;
            return that.ShowProgressIndicator;
        }
        private void set_111_WebViewComponent_ShowProgressIndicator(object instance, object Value) {
            global::prilalix.Common.Controls.WebViewComponent that = (global::prilalix.Common.Controls.WebViewComponent)instance;
            that.ShowProgressIndicator = (global::System.Boolean)Value;
        }
        private object get_112_WebViewComponent_WebViewObject(object instance) {
            global::prilalix.Common.Controls.WebViewComponent that = (global::prilalix.Common.Controls.WebViewComponent)instance;
            return that.WebViewObject;
        }
        private object get_113_WebViewComponent_CurrentUri(object instance) {
            global::prilalix.Common.Controls.WebViewComponent that = (global::prilalix.Common.Controls.WebViewComponent)instance;
            return that.CurrentUri;
        }
        private void set_114_WebViewComponent_PreProcessNavigationStartingEvent(object instance, object Value) {
            global::prilalix.Common.Controls.WebViewComponent that = (global::prilalix.Common.Controls.WebViewComponent)instance;
            that.PreProcessNavigationStartingEvent = (global::System.Action<global::Windows.UI.Xaml.Controls.WebView, global::Windows.UI.Xaml.Controls.WebViewNavigationStartingEventArgs>)Value;
        }
        private object get_115_PurchaseRecordsVM_PuchasedChartletList(object instance) {
            global::prilalix.ViewModel.PurchaseRecordsVM that = (global::prilalix.ViewModel.PurchaseRecordsVM)instance;
            return that.PuchasedChartletList;
        }
        private void set_115_PurchaseRecordsVM_PuchasedChartletList(object instance, object Value) {
            global::prilalix.ViewModel.PurchaseRecordsVM that = (global::prilalix.ViewModel.PurchaseRecordsVM)instance;
            that.PuchasedChartletList = (global::System.Collections.ObjectModel.ObservableCollection<global::prilalix.ViewModel.RecordInfo>)Value;
        }
        private object get_116_PurchaseRecordsVM_ListItemClickCommand(object instance) {
            global::prilalix.ViewModel.PurchaseRecordsVM that = (global::prilalix.ViewModel.PurchaseRecordsVM)instance;
            return that.ListItemClickCommand;
        }
        private object get_117_RecordInfo_StickerData(object instance) {
            global::prilalix.ViewModel.RecordInfo that = (global::prilalix.ViewModel.RecordInfo)instance;
            return that.StickerData;
        }
        private void set_117_RecordInfo_StickerData(object instance, object Value) {
            global::prilalix.ViewModel.RecordInfo that = (global::prilalix.ViewModel.RecordInfo)instance;
            that.StickerData = (global::prilalix.Data.StickerInfoData)Value;
        }
        private object get_118_RecordInfo_IsLocal(object instance) {
            global::prilalix.ViewModel.RecordInfo that = (global::prilalix.ViewModel.RecordInfo)instance;
            return that.IsLocal;
        }
        private void set_118_RecordInfo_IsLocal(object instance, object Value) {
            global::prilalix.ViewModel.RecordInfo that = (global::prilalix.ViewModel.RecordInfo)instance;
            that.IsLocal = (global::System.Boolean)Value;
        }
        private object get_119_ListViewBaseCommand_ItemClickCommand(object instance) {
            return global::prilalix.Common.ListViewBaseCommand.GetItemClickCommand((global::Windows.UI.Xaml.DependencyObject)instance);
        }
        private void set_119_ListViewBaseCommand_ItemClickCommand(object instance, object Value) {
            global::prilalix.Common.ListViewBaseCommand.SetItemClickCommand((global::Windows.UI.Xaml.DependencyObject)instance, (global::System.Windows.Input.ICommand)Value);
        }
        private object get_120_ListViewBaseCommand_ContainerContentChangingCommand(object instance) {
            return global::prilalix.Common.ListViewBaseCommand.GetContainerContentChangingCommand((global::Windows.UI.Xaml.DependencyObject)instance);
        }
        private void set_120_ListViewBaseCommand_ContainerContentChangingCommand(object instance, object Value) {
            global::prilalix.Common.ListViewBaseCommand.SetContainerContentChangingCommand((global::Windows.UI.Xaml.DependencyObject)instance, (global::System.Windows.Input.ICommand)Value);
        }
        private object get_121_StickerManagePageVM_StickerDatas(object instance) {
            global::prilalix.ViewModel.StickerManagePageVM that = (global::prilalix.ViewModel.StickerManagePageVM)instance;
            return that.StickerDatas;
        }
        private void set_121_StickerManagePageVM_StickerDatas(object instance, object Value) {
            global::prilalix.ViewModel.StickerManagePageVM that = (global::prilalix.ViewModel.StickerManagePageVM)instance;
            that.StickerDatas = (global::prilalix.Data.StickerLogoCollection)Value;
        }
        private object get_122_StickerManagePageVM_DeleteCommand(object instance) {
            global::prilalix.ViewModel.StickerManagePageVM that = (global::prilalix.ViewModel.StickerManagePageVM)instance;
            return that.DeleteCommand;
        }
        private object get_123_StickerManagePageVM_ListItemClickCommand(object instance) {
            global::prilalix.ViewModel.StickerManagePageVM that = (global::prilalix.ViewModel.StickerManagePageVM)instance;
            return that.ListItemClickCommand;
        }
        private object get_124_StickerLogoData_StickerName(object instance) {
            global::prilalix.Data.StickerLogoData that = (global::prilalix.Data.StickerLogoData)instance;
            return that.StickerName;
        }
        private void set_124_StickerLogoData_StickerName(object instance, object Value) {
            global::prilalix.Data.StickerLogoData that = (global::prilalix.Data.StickerLogoData)instance;
            that.StickerName = (global::System.String)Value;
        }
        private object get_125_StickerLogoData_PressedLogoFile(object instance) {
            global::prilalix.Data.StickerLogoData that = (global::prilalix.Data.StickerLogoData)instance;
            return that.PressedLogoFile;
        }
        private void set_125_StickerLogoData_PressedLogoFile(object instance, object Value) {
            global::prilalix.Data.StickerLogoData that = (global::prilalix.Data.StickerLogoData)instance;
            that.PressedLogoFile = (global::System.String)Value;
        }
        private object get_126_StickerLogoData_NormalLogoFile(object instance) {
            global::prilalix.Data.StickerLogoData that = (global::prilalix.Data.StickerLogoData)instance;
            return that.NormalLogoFile;
        }
        private void set_126_StickerLogoData_NormalLogoFile(object instance, object Value) {
            global::prilalix.Data.StickerLogoData that = (global::prilalix.Data.StickerLogoData)instance;
            that.NormalLogoFile = (global::System.String)Value;
        }
        private object get_127_StickerLogoData_EmojiPageCount(object instance) {
            global::prilalix.Data.StickerLogoData that = (global::prilalix.Data.StickerLogoData)instance;
            return that.EmojiPageCount;
        }
        private void set_127_StickerLogoData_EmojiPageCount(object instance, object Value) {
            global::prilalix.Data.StickerLogoData that = (global::prilalix.Data.StickerLogoData)instance;
            that.EmojiPageCount = (global::System.Int32)Value;
        }
        private object get_128_StickerLogoData_EmojiPageIndex(object instance) {
            global::prilalix.Data.StickerLogoData that = (global::prilalix.Data.StickerLogoData)instance;
            return that.EmojiPageIndex;
        }
        private void set_128_StickerLogoData_EmojiPageIndex(object instance, object Value) {
            global::prilalix.Data.StickerLogoData that = (global::prilalix.Data.StickerLogoData)instance;
            that.EmojiPageIndex = (global::System.Int32)Value;
        }
        private object get_129_StickerLogoData_Type(object instance) {
            global::prilalix.Data.StickerLogoData that = (global::prilalix.Data.StickerLogoData)instance;
            return that.Type;
        }
        private void set_129_StickerLogoData_Type(object instance, object Value) {
            global::prilalix.Data.StickerLogoData that = (global::prilalix.Data.StickerLogoData)instance;
            that.Type = (global::prilalix.Data.StickerDataType)Value;
        }
        private object get_130_StickerLogoData_Stickers(object instance) {
            global::prilalix.Data.StickerLogoData that = (global::prilalix.Data.StickerLogoData)instance;
            return that.Stickers;
        }
        private void set_130_StickerLogoData_Stickers(object instance, object Value) {
            global::prilalix.Data.StickerLogoData that = (global::prilalix.Data.StickerLogoData)instance;
            that.Stickers = (global::prilalix.Data.StickerCollection)Value;
        }
        private object get_131_StickerData_StickerFullName(object instance) {
            global::prilalix.Data.StickerData that = (global::prilalix.Data.StickerData)instance;
            return that.StickerFullName;
        }
        private void set_131_StickerData_StickerFullName(object instance, object Value) {
            global::prilalix.Data.StickerData that = (global::prilalix.Data.StickerData)instance;
            that.StickerFullName = (global::System.String)Value;
        }
        private object get_132_StickerData_InputFilePath(object instance) {
            global::prilalix.Data.StickerData that = (global::prilalix.Data.StickerData)instance;
            return that.InputFilePath;
        }
        private void set_132_StickerData_InputFilePath(object instance, object Value) {
            global::prilalix.Data.StickerData that = (global::prilalix.Data.StickerData)instance;
            that.InputFilePath = (global::System.String)Value;
        }
        private object get_133_StickerData_SourceFilePath(object instance) {
            global::prilalix.Data.StickerData that = (global::prilalix.Data.StickerData)instance;
            return that.SourceFilePath;
        }
        private void set_133_StickerData_SourceFilePath(object instance, object Value) {
            global::prilalix.Data.StickerData that = (global::prilalix.Data.StickerData)instance;
            that.SourceFilePath = (global::System.String)Value;
        }
        private object get_134_StickerData_Desc(object instance) {
            global::prilalix.Data.StickerData that = (global::prilalix.Data.StickerData)instance;
            return that.Desc;
        }
        private void set_134_StickerData_Desc(object instance, object Value) {
            global::prilalix.Data.StickerData that = (global::prilalix.Data.StickerData)instance;
            that.Desc = (global::System.String)Value;
        }
        private object get_135_StickerData_Type(object instance) {
            global::prilalix.Data.StickerData that = (global::prilalix.Data.StickerData)instance;
            return that.Type;
        }
        private void set_135_StickerData_Type(object instance, object Value) {
            global::prilalix.Data.StickerData that = (global::prilalix.Data.StickerData)instance;
            that.Type = (global::prilalix.Data.StickerDataType)Value;
        }
        private object get_136_StickerData_ShowDesc(object instance) {
            global::prilalix.Data.StickerData that = (global::prilalix.Data.StickerData)instance;
            return that.ShowDesc;
        }
        private void set_136_StickerData_ShowDesc(object instance, object Value) {
            global::prilalix.Data.StickerData that = (global::prilalix.Data.StickerData)instance;
            that.ShowDesc = (global::System.Boolean)Value;
        }
        private object get_137_StickerData_HasSound(object instance) {
            global::prilalix.Data.StickerData that = (global::prilalix.Data.StickerData)instance;
            return that.HasSound;
        }
        private void set_137_StickerData_HasSound(object instance, object Value) {
            global::prilalix.Data.StickerData that = (global::prilalix.Data.StickerData)instance;
            that.HasSound = (global::System.Boolean)Value;
        }
        private object get_138_StickerData_SoundType(object instance) {
            global::prilalix.Data.StickerData that = (global::prilalix.Data.StickerData)instance;
            return that.SoundType;
        }
        private void set_138_StickerData_SoundType(object instance, object Value) {
            global::prilalix.Data.StickerData that = (global::prilalix.Data.StickerData)instance;
            that.SoundType = (global::prilalix.Data.StickerSoundType)Value;
        }
        private object get_139_StickerData_SoundFilePath(object instance) {
            global::prilalix.Data.StickerData that = (global::prilalix.Data.StickerData)instance;
            return that.SoundFilePath;
        }
        private void set_139_StickerData_SoundFilePath(object instance, object Value) {
            global::prilalix.Data.StickerData that = (global::prilalix.Data.StickerData)instance;
            that.SoundFilePath = (global::System.String)Value;
        }
        private object get_140_FlyoutMenuService_MenuFlyout(object instance) {
            return global::prilalix.Common.Controls.FlyoutMenuService.GetMenuFlyout((global::Windows.UI.Xaml.DependencyObject)instance);
        }
        private void set_140_FlyoutMenuService_MenuFlyout(object instance, object Value) {
            global::prilalix.Common.Controls.FlyoutMenuService.SetMenuFlyout((global::Windows.UI.Xaml.DependencyObject)instance, (global::Windows.UI.Xaml.Controls.MenuFlyout)Value);
        }
        private object get_141_StickerPreviewControl_DataSet(object instance) {
            global::prilalix.View.StickerPreviewControl that = (global::prilalix.View.StickerPreviewControl)instance;
            return that.DataSet;
        }
        private void set_141_StickerPreviewControl_DataSet(object instance, object Value) {
            global::prilalix.View.StickerPreviewControl that = (global::prilalix.View.StickerPreviewControl)instance;
            that.DataSet = (global::prilalix.Data.StickerDataSet)Value;
        }
        private object get_142_StickerPreviewControl_StickerUrl(object instance) {
            global::prilalix.View.StickerPreviewControl that = (global::prilalix.View.StickerPreviewControl)instance;
            return that.StickerUrl;
        }
        private void set_142_StickerPreviewControl_StickerUrl(object instance, object Value) {
            global::prilalix.View.StickerPreviewControl that = (global::prilalix.View.StickerPreviewControl)instance;
            that.StickerUrl = (global::System.String)Value;
        }
        private object get_143_StickerDetailControl_DataSet(object instance) {
            global::prilalix.View.StickerDetailControl that = (global::prilalix.View.StickerDetailControl)instance;
            return that.DataSet;
        }
        private void set_143_StickerDetailControl_DataSet(object instance, object Value) {
            global::prilalix.View.StickerDetailControl that = (global::prilalix.View.StickerDetailControl)instance;
            that.DataSet = (global::prilalix.Data.StickerDataSet)Value;
        }
        private object get_144_StickerDetailControl_StickerHoldingCommand(object instance) {
            global::prilalix.View.StickerDetailControl that = (global::prilalix.View.StickerDetailControl)instance;
            return that.StickerHoldingCommand;
        }
        private object get_145_StickerDetailControl_StickerPointerCaptureLostCommand(object instance) {
            global::prilalix.View.StickerDetailControl that = (global::prilalix.View.StickerDetailControl)instance;
            return that.StickerPointerCaptureLostCommand;
        }
        private object get_146_StickerDetailControl_BuyChartletAction(object instance) {
            global::prilalix.View.StickerDetailControl that = (global::prilalix.View.StickerDetailControl)instance;
            return that.BuyChartletAction;
        }
        private void set_146_StickerDetailControl_BuyChartletAction(object instance, object Value) {
            global::prilalix.View.StickerDetailControl that = (global::prilalix.View.StickerDetailControl)instance;
            that.BuyChartletAction = (global::System.Action<global::prilalix.Service.StarCoinError>)Value;
        }
        private object get_147_AnimatedImage_Stretch(object instance) {
            global::prilalix.Common.Controls.AnimatedImage that = (global::prilalix.Common.Controls.AnimatedImage)instance;
            return that.Stretch;
        }
        private void set_147_AnimatedImage_Stretch(object instance, object Value) {
            global::prilalix.Common.Controls.AnimatedImage that = (global::prilalix.Common.Controls.AnimatedImage)instance;
            that.Stretch = (global::Windows.UI.Xaml.Media.Stretch)Value;
        }
        private object get_148_AnimatedImage_Source(object instance) {
            global::prilalix.Common.Controls.AnimatedImage that = (global::prilalix.Common.Controls.AnimatedImage)instance;
            return that.Source;
        }
        private void set_148_AnimatedImage_Source(object instance, object Value) {
            global::prilalix.Common.Controls.AnimatedImage that = (global::prilalix.Common.Controls.AnimatedImage)instance;
            that.Source = (global::Windows.UI.Xaml.Media.ImageSource)Value;
        }
        private object get_149_AnimatedImage_NineGrid(object instance) {
            global::prilalix.Common.Controls.AnimatedImage that = (global::prilalix.Common.Controls.AnimatedImage)instance;
            return that.NineGrid;
        }
        private void set_149_AnimatedImage_NineGrid(object instance, object Value) {
            global::prilalix.Common.Controls.AnimatedImage that = (global::prilalix.Common.Controls.AnimatedImage)instance;
            that.NineGrid = (global::Windows.UI.Xaml.Thickness)Value;
        }
        private object get_150_AnimatedSource_DefaultUri(object instance) {
            global::prilalix.Common.Controls.AnimatedSource that = (global::prilalix.Common.Controls.AnimatedSource)instance;
            return that.DefaultUri;
        }
        private void set_150_AnimatedSource_DefaultUri(object instance, object Value) {
            global::prilalix.Common.Controls.AnimatedSource that = (global::prilalix.Common.Controls.AnimatedSource)instance;
            that.DefaultUri = (global::System.String)Value;
        }
        private object get_151_AnimatedSource_Uri(object instance) {
            global::prilalix.Common.Controls.AnimatedSource that = (global::prilalix.Common.Controls.AnimatedSource)instance;
            return that.Uri;
        }
        private void set_151_AnimatedSource_Uri(object instance, object Value) {
            global::prilalix.Common.Controls.AnimatedSource that = (global::prilalix.Common.Controls.AnimatedSource)instance;
            that.Uri = (global::System.String)Value;
        }
        private object get_152_AnimatedSource_IsAutoAnimated(object instance) {
            global::prilalix.Common.Controls.AnimatedSource that = (global::prilalix.Common.Controls.AnimatedSource)instance;
            return that.IsAutoAnimated;
        }
        private void set_152_AnimatedSource_IsAutoAnimated(object instance, object Value) {
            global::prilalix.Common.Controls.AnimatedSource that = (global::prilalix.Common.Controls.AnimatedSource)instance;
            that.IsAutoAnimated = (global::System.Boolean)Value;
        }
        private object get_153_AnimatedSource_IsAnimated(object instance) {
            global::prilalix.Common.Controls.AnimatedSource that = (global::prilalix.Common.Controls.AnimatedSource)instance;
            return that.IsAnimated;
        }
        private object get_154_StickerShopVM_StickerDataSet(object instance) {
            global::prilalix.ViewModel.StickerShopVM that = (global::prilalix.ViewModel.StickerShopVM)instance;
            return that.StickerDataSet;
        }
        private void set_154_StickerShopVM_StickerDataSet(object instance, object Value) {
            global::prilalix.ViewModel.StickerShopVM that = (global::prilalix.ViewModel.StickerShopVM)instance;
            that.StickerDataSet = (global::prilalix.Data.StickerDataSet)Value;
        }
        private object get_155_StickerShopVM_CommandStickerTapCommand(object instance) {
            global::prilalix.ViewModel.StickerShopVM that = (global::prilalix.ViewModel.StickerShopVM)instance;
            return that.CommandStickerTapCommand;
        }
        private object get_156_StickerShopVM_ListItemClickCommand(object instance) {
            global::prilalix.ViewModel.StickerShopVM that = (global::prilalix.ViewModel.StickerShopVM)instance;
            return that.ListItemClickCommand;
        }
        private object get_157_StickerShopVM_AppBarMyStickerCommand(object instance) {
            global::prilalix.ViewModel.StickerShopVM that = (global::prilalix.ViewModel.StickerShopVM)instance;
            return that.AppBarMyStickerCommand;
        }
        private object get_158_StickerShopVM_DisplayIndex(object instance) {
            global::prilalix.ViewModel.StickerShopVM that = (global::prilalix.ViewModel.StickerShopVM)instance;
            return that.DisplayIndex;
        }
        private void set_158_StickerShopVM_DisplayIndex(object instance, object Value) {
            global::prilalix.ViewModel.StickerShopVM that = (global::prilalix.ViewModel.StickerShopVM)instance;
            that.DisplayIndex = (global::System.Int32)Value;
        }
        private object get_159_StickerShopVM_FreeBtnCommand(object instance) {
            global::prilalix.ViewModel.StickerShopVM that = (global::prilalix.ViewModel.StickerShopVM)instance;
            return that.FreeBtnCommand;
        }
        private object get_160_StickerShopVM_DownloadBtnCommand(object instance) {
            global::prilalix.ViewModel.StickerShopVM that = (global::prilalix.ViewModel.StickerShopVM)instance;
            return that.DownloadBtnCommand;
        }
        private object get_161_StickerShopVM_ProgressTapCommand(object instance) {
            global::prilalix.ViewModel.StickerShopVM that = (global::prilalix.ViewModel.StickerShopVM)instance;
            return that.ProgressTapCommand;
        }
        private object get_162_StickerShopVM_ContinueBtnCommand(object instance) {
            global::prilalix.ViewModel.StickerShopVM that = (global::prilalix.ViewModel.StickerShopVM)instance;
            return that.ContinueBtnCommand;
        }
        private object get_163_StickerShopVM_SendBtnCommand(object instance) {
            global::prilalix.ViewModel.StickerShopVM that = (global::prilalix.ViewModel.StickerShopVM)instance;
            return that.SendBtnCommand;
        }
        private object get_164_CandidateVM_CandidateDataSet(object instance) {
            global::prilalix.ViewModel.CandidateVM that = (global::prilalix.ViewModel.CandidateVM)instance;
            return that.CandidateDataSet;
        }
        private void set_164_CandidateVM_CandidateDataSet(object instance, object Value) {
            global::prilalix.ViewModel.CandidateVM that = (global::prilalix.ViewModel.CandidateVM)instance;
            that.CandidateDataSet = (global::prilalix.Data.CandidateDataSet)Value;
        }
        private object get_165_CandidateVM_UserCardCommand(object instance) {
            global::prilalix.ViewModel.CandidateVM that = (global::prilalix.ViewModel.CandidateVM)instance;
            return that.UserCardCommand;
        }
        private object get_166_CandidateVM_CandidateCommand(object instance) {
            global::prilalix.ViewModel.CandidateVM that = (global::prilalix.ViewModel.CandidateVM)instance;
            return that.CandidateCommand;
        }
        private object get_167_CandidateVM_DeleteCandidateCommand(object instance) {
            global::prilalix.ViewModel.CandidateVM that = (global::prilalix.ViewModel.CandidateVM)instance;
            return that.DeleteCandidateCommand;
        }
        private object get_168_CandidateVM_RemoveAllCommand(object instance) {
            global::prilalix.ViewModel.CandidateVM that = (global::prilalix.ViewModel.CandidateVM)instance;
            return that.RemoveAllCommand;
        }
        private object get_169_FriendAddVM_IsSearching(object instance) {
            global::prilalix.ViewModel.FriendAddVM that = (global::prilalix.ViewModel.FriendAddVM)instance;
            return that.IsSearching;
        }
        private void set_169_FriendAddVM_IsSearching(object instance, object Value) {
            global::prilalix.ViewModel.FriendAddVM that = (global::prilalix.ViewModel.FriendAddVM)instance;
            that.IsSearching = (global::System.Boolean)Value;
        }
        private object get_170_FriendAddFromPhoneVM_Strangers(object instance) {
            global::prilalix.ViewModel.FriendAddFromPhoneVM that = (global::prilalix.ViewModel.FriendAddFromPhoneVM)instance;
            return that.Strangers;
        }
        private object get_171_FriendAddFromPhoneVM_SearchResult(object instance) {
            global::prilalix.ViewModel.FriendAddFromPhoneVM that = (global::prilalix.ViewModel.FriendAddFromPhoneVM)instance;
            return that.SearchResult;
        }
        private void set_171_FriendAddFromPhoneVM_SearchResult(object instance, object Value) {
            global::prilalix.ViewModel.FriendAddFromPhoneVM that = (global::prilalix.ViewModel.FriendAddFromPhoneVM)instance;
            that.SearchResult = (global::System.Collections.Generic.List<global::prilalix.Data.Stranger>)Value;
        }
        private object get_172_FriendAddFromPhoneVM_Filter(object instance) {
            global::prilalix.ViewModel.FriendAddFromPhoneVM that = (global::prilalix.ViewModel.FriendAddFromPhoneVM)instance;
            return that.Filter;
        }
        private void set_172_FriendAddFromPhoneVM_Filter(object instance, object Value) {
            global::prilalix.ViewModel.FriendAddFromPhoneVM that = (global::prilalix.ViewModel.FriendAddFromPhoneVM)instance;
            that.Filter = (global::System.String)Value;
        }
        private object get_173_FriendAddFromPhoneVM_AddFreindCommand(object instance) {
            global::prilalix.ViewModel.FriendAddFromPhoneVM that = (global::prilalix.ViewModel.FriendAddFromPhoneVM)instance;
            return that.AddFreindCommand;
        }
        private object get_174_FriendAddFromPhoneVM_InviteFriendCommand(object instance) {
            global::prilalix.ViewModel.FriendAddFromPhoneVM that = (global::prilalix.ViewModel.FriendAddFromPhoneVM)instance;
            return that.InviteFriendCommand;
        }
        private object get_175_FriendAddFromPhoneVM_StrangerCommand(object instance) {
            global::prilalix.ViewModel.FriendAddFromPhoneVM that = (global::prilalix.ViewModel.FriendAddFromPhoneVM)instance;
            return that.StrangerCommand;
        }
        private object get_176_FriendAddFromPhoneVM_StrangerTappedCommand(object instance) {
            global::prilalix.ViewModel.FriendAddFromPhoneVM that = (global::prilalix.ViewModel.FriendAddFromPhoneVM)instance;
            return that.StrangerTappedCommand;
        }
        private object get_177_AlphaKeyGroup_Key(object instance) {
            global::prilalix.Common.AlphaKeyGroup<global::prilalix.Data.Stranger> that = (global::prilalix.Common.AlphaKeyGroup<global::prilalix.Data.Stranger>)instance;
            return that.Key;
        }
        private void set_177_AlphaKeyGroup_Key(object instance, object Value) {
            global::prilalix.Common.AlphaKeyGroup<global::prilalix.Data.Stranger> that = (global::prilalix.Common.AlphaKeyGroup<global::prilalix.Data.Stranger>)instance;
            that.Key = (global::System.String)Value;
        }
        private object get_178_CustomSemanticZoom_ZoomedInView(object instance) {
            global::prilalix.Common.Controls.CustomSemanticZoom that = (global::prilalix.Common.Controls.CustomSemanticZoom)instance;
            return that.ZoomedInView;
        }
        private void set_178_CustomSemanticZoom_ZoomedInView(object instance, object Value) {
            global::prilalix.Common.Controls.CustomSemanticZoom that = (global::prilalix.Common.Controls.CustomSemanticZoom)instance;
            that.ZoomedInView = (global::Windows.UI.Xaml.Controls.ISemanticZoomInformation)Value;
        }
        private object get_179_CustomSemanticZoom_ZoomedOutView(object instance) {
            global::prilalix.Common.Controls.CustomSemanticZoom that = (global::prilalix.Common.Controls.CustomSemanticZoom)instance;
            return that.ZoomedOutView;
        }
        private void set_179_CustomSemanticZoom_ZoomedOutView(object instance, object Value) {
            global::prilalix.Common.Controls.CustomSemanticZoom that = (global::prilalix.Common.Controls.CustomSemanticZoom)instance;
            that.ZoomedOutView = (global::Windows.UI.Xaml.Controls.ISemanticZoomInformation)Value;
        }
        private object get_180_CustomSemanticZoom_CanChangeViews(object instance) {
            global::prilalix.Common.Controls.CustomSemanticZoom that = (global::prilalix.Common.Controls.CustomSemanticZoom)instance;
            return that.CanChangeViews;
        }
        private void set_180_CustomSemanticZoom_CanChangeViews(object instance, object Value) {
            global::prilalix.Common.Controls.CustomSemanticZoom that = (global::prilalix.Common.Controls.CustomSemanticZoom)instance;
            that.CanChangeViews = (global::System.Boolean)Value;
        }
        private object get_181_CustomSemanticZoom_IsZoomedInViewActive(object instance) {
            global::prilalix.Common.Controls.CustomSemanticZoom that = (global::prilalix.Common.Controls.CustomSemanticZoom)instance;
            return that.IsZoomedInViewActive;
        }
        private void set_181_CustomSemanticZoom_IsZoomedInViewActive(object instance, object Value) {
            global::prilalix.Common.Controls.CustomSemanticZoom that = (global::prilalix.Common.Controls.CustomSemanticZoom)instance;
            that.IsZoomedInViewActive = (global::System.Boolean)Value;
        }
        private object get_182_CustomSemanticZoom_IsZoomOutButtonEnabled(object instance) {
            global::prilalix.Common.Controls.CustomSemanticZoom that = (global::prilalix.Common.Controls.CustomSemanticZoom)instance;
            return that.IsZoomOutButtonEnabled;
        }
        private void set_182_CustomSemanticZoom_IsZoomOutButtonEnabled(object instance, object Value) {
            global::prilalix.Common.Controls.CustomSemanticZoom that = (global::prilalix.Common.Controls.CustomSemanticZoom)instance;
            that.IsZoomOutButtonEnabled = (global::System.Boolean)Value;
        }
        private object get_183_FriendInviteVM_Filter(object instance) {
            global::prilalix.ViewModel.FriendInviteVM that = (global::prilalix.ViewModel.FriendInviteVM)instance;
            return that.Filter;
        }
        private void set_183_FriendInviteVM_Filter(object instance, object Value) {
            global::prilalix.ViewModel.FriendInviteVM that = (global::prilalix.ViewModel.FriendInviteVM)instance;
            that.Filter = (global::System.String)Value;
        }
        private object get_184_FriendInviteVM_TopLimit(object instance) {
            global::prilalix.ViewModel.FriendInviteVM that = (global::prilalix.ViewModel.FriendInviteVM)instance;
            return that.TopLimit;
        }
        private void set_184_FriendInviteVM_TopLimit(object instance, object Value) {
            global::prilalix.ViewModel.FriendInviteVM that = (global::prilalix.ViewModel.FriendInviteVM)instance;
            that.TopLimit = (global::System.Int32)Value;
        }
        private object get_185_FriendInviteVM_Strangers(object instance) {
            global::prilalix.ViewModel.FriendInviteVM that = (global::prilalix.ViewModel.FriendInviteVM)instance;
            return that.Strangers;
        }
        private void set_185_FriendInviteVM_Strangers(object instance, object Value) {
            global::prilalix.ViewModel.FriendInviteVM that = (global::prilalix.ViewModel.FriendInviteVM)instance;
            that.Strangers = (global::System.Collections.Generic.List<global::prilalix.Common.AlphaKeyGroup<global::prilalix.ViewModel.StrangerSelect>>)Value;
        }
        private object get_186_FriendInviteVM_SelectedStrangers(object instance) {
            global::prilalix.ViewModel.FriendInviteVM that = (global::prilalix.ViewModel.FriendInviteVM)instance;
            return that.SelectedStrangers;
        }
        private void set_186_FriendInviteVM_SelectedStrangers(object instance, object Value) {
            global::prilalix.ViewModel.FriendInviteVM that = (global::prilalix.ViewModel.FriendInviteVM)instance;
            that.SelectedStrangers = (global::System.Collections.ObjectModel.ObservableCollection<global::prilalix.ViewModel.StrangerSelect>)Value;
        }
        private object get_187_FriendInviteVM_SearchResult(object instance) {
            global::prilalix.ViewModel.FriendInviteVM that = (global::prilalix.ViewModel.FriendInviteVM)instance;
            return that.SearchResult;
        }
        private void set_187_FriendInviteVM_SearchResult(object instance, object Value) {
            global::prilalix.ViewModel.FriendInviteVM that = (global::prilalix.ViewModel.FriendInviteVM)instance;
            that.SearchResult = (global::System.Collections.Generic.List<global::prilalix.ViewModel.StrangerSelect>)Value;
        }
        private object get_188_FriendInviteVM_TapCommand(object instance) {
            global::prilalix.ViewModel.FriendInviteVM that = (global::prilalix.ViewModel.FriendInviteVM)instance;
            return that.TapCommand;
        }
        private object get_189_FriendInviteVM_StartInviteCommand(object instance) {
            global::prilalix.ViewModel.FriendInviteVM that = (global::prilalix.ViewModel.FriendInviteVM)instance;
            return that.StartInviteCommand;
        }
        private object get_190_AlphaKeyGroup_Key(object instance) {
            global::prilalix.Common.AlphaKeyGroup<global::prilalix.ViewModel.StrangerSelect> that = (global::prilalix.Common.AlphaKeyGroup<global::prilalix.ViewModel.StrangerSelect>)instance;
            return that.Key;
        }
        private void set_190_AlphaKeyGroup_Key(object instance, object Value) {
            global::prilalix.Common.AlphaKeyGroup<global::prilalix.ViewModel.StrangerSelect> that = (global::prilalix.Common.AlphaKeyGroup<global::prilalix.ViewModel.StrangerSelect>)instance;
            that.Key = (global::System.String)Value;
        }
        private object get_191_List_Capacity(object instance) {
            global::System.Collections.Generic.List<global::prilalix.ViewModel.StrangerSelect> that = (global::System.Collections.Generic.List<global::prilalix.ViewModel.StrangerSelect>)instance;
            return that.Capacity;
        }
        private void set_191_List_Capacity(object instance, object Value) {
            global::System.Collections.Generic.List<global::prilalix.ViewModel.StrangerSelect> that = (global::System.Collections.Generic.List<global::prilalix.ViewModel.StrangerSelect>)instance;
            that.Capacity = (global::System.Int32)Value;
        }
        private object get_192_List_Count(object instance) {
            global::System.Collections.Generic.List<global::prilalix.ViewModel.StrangerSelect> that = (global::System.Collections.Generic.List<global::prilalix.ViewModel.StrangerSelect>)instance;
            return that.Count;
        }
        private object get_193_StrangerSelect_IsSelected(object instance) {
            global::prilalix.ViewModel.StrangerSelect that = (global::prilalix.ViewModel.StrangerSelect)instance;
            return that.IsSelected;
        }
        private void set_193_StrangerSelect_IsSelected(object instance, object Value) {
            global::prilalix.ViewModel.StrangerSelect that = (global::prilalix.ViewModel.StrangerSelect)instance;
            that.IsSelected = (global::System.Boolean)Value;
        }
        private object get_194_StrangerSelect_Stranger(object instance) {
            global::prilalix.ViewModel.StrangerSelect that = (global::prilalix.ViewModel.StrangerSelect)instance;
            return that.Stranger;
        }
        private void set_194_StrangerSelect_Stranger(object instance, object Value) {
            global::prilalix.ViewModel.StrangerSelect that = (global::prilalix.ViewModel.StrangerSelect)instance;
            that.Stranger = (global::prilalix.Data.Stranger)Value;
        }
        private object get_195_SessionListVM_SessionDataSet(object instance) {
            global::prilalix.ViewModel.SessionListVM that = (global::prilalix.ViewModel.SessionListVM)instance;
            return that.SessionDataSet;
        }
        private void set_195_SessionListVM_SessionDataSet(object instance, object Value) {
            global::prilalix.ViewModel.SessionListVM that = (global::prilalix.ViewModel.SessionListVM)instance;
            that.SessionDataSet = (global::prilalix.Data.SessionDataSet)Value;
        }
        private object get_196_SessionListVM_PASessionItemTappedCommand(object instance) {
            global::prilalix.ViewModel.SessionListVM that = (global::prilalix.ViewModel.SessionListVM)instance;
            return that.PASessionItemTappedCommand;
        }
        private object get_197_SessionListVM_DeleteSessionCommand(object instance) {
            global::prilalix.ViewModel.SessionListVM that = (global::prilalix.ViewModel.SessionListVM)instance;
            return that.DeleteSessionCommand;
        }
        private object get_198_CustomDataTemplateSelector_Resources(object instance) {
            global::prilalix.Common.CustomDataTemplateSelector that = (global::prilalix.Common.CustomDataTemplateSelector)instance;
            return that.Resources;
        }
        private object get_199_CustomDataTemplateSelector_Default(object instance) {
            global::prilalix.Common.CustomDataTemplateSelector that = (global::prilalix.Common.CustomDataTemplateSelector)instance;
            return that.Default;
        }
        private void set_199_CustomDataTemplateSelector_Default(object instance, object Value) {
            global::prilalix.Common.CustomDataTemplateSelector that = (global::prilalix.Common.CustomDataTemplateSelector)instance;
            that.Default = (global::System.String)Value;
        }
        private object get_200_PivotBehavior_SlideInAnimationGroup(object instance) {
            return global::prilalix.Common.PivotBehavior.GetSlideInAnimationGroup((global::Windows.UI.Xaml.DependencyObject)instance);
        }
        private void set_200_PivotBehavior_SlideInAnimationGroup(object instance, object Value) {
            global::prilalix.Common.PivotBehavior.SetSlideInAnimationGroup((global::Windows.UI.Xaml.DependencyObject)instance, (global::System.Int32)Value);
        }
        private object get_201_VisualStateBehavior_StateName(object instance) {
            global::prilalix.Common.VisualStateBehavior that = (global::prilalix.Common.VisualStateBehavior)instance;
            return that.StateName;
        }
        private void set_201_VisualStateBehavior_StateName(object instance, object Value) {
            global::prilalix.Common.VisualStateBehavior that = (global::prilalix.Common.VisualStateBehavior)instance;
            that.StateName = (global::System.String)Value;
        }
        private object get_202_CustomTipsControl_IsAutoToggled(object instance) {
            global::prilalix.Common.Controls.CustomTipsControl that = (global::prilalix.Common.Controls.CustomTipsControl)instance;
            return that.IsAutoToggled;
        }
        private void set_202_CustomTipsControl_IsAutoToggled(object instance, object Value) {
            global::prilalix.Common.Controls.CustomTipsControl that = (global::prilalix.Common.Controls.CustomTipsControl)instance;
            that.IsAutoToggled = (global::System.Boolean)Value;
        }
        private object get_203_CustomTipsControl_StateName(object instance) {
            global::prilalix.Common.Controls.CustomTipsControl that = (global::prilalix.Common.Controls.CustomTipsControl)instance;
            return that.StateName;
        }
        private void set_203_CustomTipsControl_StateName(object instance, object Value) {
            global::prilalix.Common.Controls.CustomTipsControl that = (global::prilalix.Common.Controls.CustomTipsControl)instance;
            that.StateName = (global::System.String)Value;
        }
        private object get_204_CustomTipsControl_Header(object instance) {
            global::prilalix.Common.Controls.CustomTipsControl that = (global::prilalix.Common.Controls.CustomTipsControl)instance;
            return that.Header;
        }
        private void set_204_CustomTipsControl_Header(object instance, object Value) {
            global::prilalix.Common.Controls.CustomTipsControl that = (global::prilalix.Common.Controls.CustomTipsControl)instance;
            that.Header = (global::System.Object)Value;
        }
        private object get_205_CustomTipsControl_HeaderTemplate(object instance) {
            global::prilalix.Common.Controls.CustomTipsControl that = (global::prilalix.Common.Controls.CustomTipsControl)instance;
            return that.HeaderTemplate;
        }
        private void set_205_CustomTipsControl_HeaderTemplate(object instance, object Value) {
            global::prilalix.Common.Controls.CustomTipsControl that = (global::prilalix.Common.Controls.CustomTipsControl)instance;
            that.HeaderTemplate = (global::Windows.UI.Xaml.DataTemplate)Value;
        }
        private object get_206_VerifyingDeviceVM_Mobile(object instance) {
            global::prilalix.ViewModel.VerifyingDeviceVM that = (global::prilalix.ViewModel.VerifyingDeviceVM)instance;
            return that.Mobile;
        }
        private void set_206_VerifyingDeviceVM_Mobile(object instance, object Value) {
            global::prilalix.ViewModel.VerifyingDeviceVM that = (global::prilalix.ViewModel.VerifyingDeviceVM)instance;
            that.Mobile = (global::System.String)Value;
        }
        private object get_207_VerifyingDeviceVM_Password(object instance) {
            global::prilalix.ViewModel.VerifyingDeviceVM that = (global::prilalix.ViewModel.VerifyingDeviceVM)instance;
            return that.Password;
        }
        private void set_207_VerifyingDeviceVM_Password(object instance, object Value) {
            global::prilalix.ViewModel.VerifyingDeviceVM that = (global::prilalix.ViewModel.VerifyingDeviceVM)instance;
            that.Password = (global::System.String)Value;
        }
        private object get_208_VerifyingDeviceVM_VerifyCode(object instance) {
            global::prilalix.ViewModel.VerifyingDeviceVM that = (global::prilalix.ViewModel.VerifyingDeviceVM)instance;
            return that.VerifyCode;
        }
        private void set_208_VerifyingDeviceVM_VerifyCode(object instance, object Value) {
            global::prilalix.ViewModel.VerifyingDeviceVM that = (global::prilalix.ViewModel.VerifyingDeviceVM)instance;
            that.VerifyCode = (global::System.String)Value;
        }
        private object get_209_VerifyingDeviceVM_RefetchButtonEnabled(object instance) {
            global::prilalix.ViewModel.VerifyingDeviceVM that = (global::prilalix.ViewModel.VerifyingDeviceVM)instance;
            return that.RefetchButtonEnabled;
        }
        private void set_209_VerifyingDeviceVM_RefetchButtonEnabled(object instance, object Value) {
            global::prilalix.ViewModel.VerifyingDeviceVM that = (global::prilalix.ViewModel.VerifyingDeviceVM)instance;
            that.RefetchButtonEnabled = (global::System.Boolean)Value;
        }
        private object get_210_VerifyingDeviceVM_RefetchButtonContent(object instance) {
            global::prilalix.ViewModel.VerifyingDeviceVM that = (global::prilalix.ViewModel.VerifyingDeviceVM)instance;
            return that.RefetchButtonContent;
        }
        private void set_210_VerifyingDeviceVM_RefetchButtonContent(object instance, object Value) {
            global::prilalix.ViewModel.VerifyingDeviceVM that = (global::prilalix.ViewModel.VerifyingDeviceVM)instance;
            that.RefetchButtonContent = (global::System.String)Value;
        }
        private object get_211_Dictionary_Comparer(object instance) {
            global::System.Collections.Generic.Dictionary<global::System.Object, global::System.Object> that = (global::System.Collections.Generic.Dictionary<global::System.Object, global::System.Object>)instance;
            return that.Comparer;
        }
        private object get_212_Dictionary_Count(object instance) {
            global::System.Collections.Generic.Dictionary<global::System.Object, global::System.Object> that = (global::System.Collections.Generic.Dictionary<global::System.Object, global::System.Object>)instance;
            return that.Count;
        }
        private object get_213_Dictionary_Keys(object instance) {
            global::System.Collections.Generic.Dictionary<global::System.Object, global::System.Object> that = (global::System.Collections.Generic.Dictionary<global::System.Object, global::System.Object>)instance;
            return that.Keys;
        }
        private object get_214_Dictionary_Values(object instance) {
            global::System.Collections.Generic.Dictionary<global::System.Object, global::System.Object> that = (global::System.Collections.Generic.Dictionary<global::System.Object, global::System.Object>)instance;
            return that.Values;
        }
        private object get_215_RatingControl_Rating(object instance) {
            global::prilalix.Common.Controls.RatingControl that = (global::prilalix.Common.Controls.RatingControl)instance;
            return that.Rating;
        }
        private void set_215_RatingControl_Rating(object instance, object Value) {
            global::prilalix.Common.Controls.RatingControl that = (global::prilalix.Common.Controls.RatingControl)instance;
            that.Rating = (global::System.Int32)Value;
        }
        private object get_216_RatingControl_RatingIcon(object instance) {
            global::prilalix.Common.Controls.RatingControl that = (global::prilalix.Common.Controls.RatingControl)instance;
            return that.RatingIcon;
        }
        private void set_216_RatingControl_RatingIcon(object instance, object Value) {
            global::prilalix.Common.Controls.RatingControl that = (global::prilalix.Common.Controls.RatingControl)instance;
            that.RatingIcon = (global::System.String)Value;
        }
        private object get_217_RatingControl_RatingImages(object instance) {
            global::prilalix.Common.Controls.RatingControl that = (global::prilalix.Common.Controls.RatingControl)instance;
            return that.RatingImages;
        }
        private object get_218_PlacedOnTopBackgroundConverter_PlacedOnTopBackground(object instance) {
            global::prilalix.ViewModel.PlacedOnTopBackgroundConverter that = (global::prilalix.ViewModel.PlacedOnTopBackgroundConverter)instance;
            return that.PlacedOnTopBackground;
        }
        private void set_218_PlacedOnTopBackgroundConverter_PlacedOnTopBackground(object instance, object Value) {
            global::prilalix.ViewModel.PlacedOnTopBackgroundConverter that = (global::prilalix.ViewModel.PlacedOnTopBackgroundConverter)instance;
            that.PlacedOnTopBackground = (global::Windows.UI.Xaml.Media.Brush)Value;
        }
        private object get_219_PlacedOnTopBackgroundConverter_Default(object instance) {
            global::prilalix.ViewModel.PlacedOnTopBackgroundConverter that = (global::prilalix.ViewModel.PlacedOnTopBackgroundConverter)instance;
            return that.Default;
        }
        private void set_219_PlacedOnTopBackgroundConverter_Default(object instance, object Value) {
            global::prilalix.ViewModel.PlacedOnTopBackgroundConverter that = (global::prilalix.ViewModel.PlacedOnTopBackgroundConverter)instance;
            that.Default = (global::Windows.UI.Xaml.Media.Brush)Value;
        }
        private object get_220_AudioPlayerControl_AutoMonitor(object instance) {
            global::prilalix.Common.Controls.AudioPlayerControl that = (global::prilalix.Common.Controls.AudioPlayerControl)instance;
            return that.AutoMonitor;
        }
        private void set_220_AudioPlayerControl_AutoMonitor(object instance, object Value) {
            global::prilalix.Common.Controls.AudioPlayerControl that = (global::prilalix.Common.Controls.AudioPlayerControl)instance;
            that.AutoMonitor = (global::System.Boolean)Value;
        }
        private object get_221_AudioPlayerControl_ContentInfo(object instance) {
            global::prilalix.Common.Controls.AudioPlayerControl that = (global::prilalix.Common.Controls.AudioPlayerControl)instance;
            return that.ContentInfo;
        }
        private void set_221_AudioPlayerControl_ContentInfo(object instance, object Value) {
            global::prilalix.Common.Controls.AudioPlayerControl that = (global::prilalix.Common.Controls.AudioPlayerControl)instance;
            that.ContentInfo = (global::System.Object)Value;
        }
        private object get_222_AudioPlayerControl_ContentInfoTemplate(object instance) {
            global::prilalix.Common.Controls.AudioPlayerControl that = (global::prilalix.Common.Controls.AudioPlayerControl)instance;
            return that.ContentInfoTemplate;
        }
        private void set_222_AudioPlayerControl_ContentInfoTemplate(object instance, object Value) {
            global::prilalix.Common.Controls.AudioPlayerControl that = (global::prilalix.Common.Controls.AudioPlayerControl)instance;
            that.ContentInfoTemplate = (global::Windows.UI.Xaml.DataTemplate)Value;
        }
        private object get_223_AudioPlayerControl_AudioTag(object instance) {
            global::prilalix.Common.Controls.AudioPlayerControl that = (global::prilalix.Common.Controls.AudioPlayerControl)instance;
            return that.AudioTag;
        }
        private void set_223_AudioPlayerControl_AudioTag(object instance, object Value) {
            global::prilalix.Common.Controls.AudioPlayerControl that = (global::prilalix.Common.Controls.AudioPlayerControl)instance;
            that.AudioTag = (global::System.String)Value;
        }
        private object get_224_AudioPlayerControl_AudioUri(object instance) {
            global::prilalix.Common.Controls.AudioPlayerControl that = (global::prilalix.Common.Controls.AudioPlayerControl)instance;
            return that.AudioUri;
        }
        private void set_224_AudioPlayerControl_AudioUri(object instance, object Value) {
            global::prilalix.Common.Controls.AudioPlayerControl that = (global::prilalix.Common.Controls.AudioPlayerControl)instance;
            that.AudioUri = (global::System.String)Value;
        }
        private object get_225_AudioPlayerControl_Album(object instance) {
            global::prilalix.Common.Controls.AudioPlayerControl that = (global::prilalix.Common.Controls.AudioPlayerControl)instance;
            return that.Album;
        }
        private void set_225_AudioPlayerControl_Album(object instance, object Value) {
            global::prilalix.Common.Controls.AudioPlayerControl that = (global::prilalix.Common.Controls.AudioPlayerControl)instance;
            that.Album = (global::System.String)Value;
        }
        private object get_226_AudioPlayerControl_AlbumArt(object instance) {
            global::prilalix.Common.Controls.AudioPlayerControl that = (global::prilalix.Common.Controls.AudioPlayerControl)instance;
            return that.AlbumArt;
        }
        private void set_226_AudioPlayerControl_AlbumArt(object instance, object Value) {
            global::prilalix.Common.Controls.AudioPlayerControl that = (global::prilalix.Common.Controls.AudioPlayerControl)instance;
            that.AlbumArt = (global::System.String)Value;
        }
        private object get_227_AudioPlayerControl_Artist(object instance) {
            global::prilalix.Common.Controls.AudioPlayerControl that = (global::prilalix.Common.Controls.AudioPlayerControl)instance;
            return that.Artist;
        }
        private void set_227_AudioPlayerControl_Artist(object instance, object Value) {
            global::prilalix.Common.Controls.AudioPlayerControl that = (global::prilalix.Common.Controls.AudioPlayerControl)instance;
            that.Artist = (global::System.String)Value;
        }
        private object get_228_AudioPlayerControl_Title(object instance) {
            global::prilalix.Common.Controls.AudioPlayerControl that = (global::prilalix.Common.Controls.AudioPlayerControl)instance;
            return that.Title;
        }
        private void set_228_AudioPlayerControl_Title(object instance, object Value) {
            global::prilalix.Common.Controls.AudioPlayerControl that = (global::prilalix.Common.Controls.AudioPlayerControl)instance;
            that.Title = (global::System.String)Value;
        }
        private object get_229_AudioPlayerControl_MusicFilter(object instance) {
            global::prilalix.Common.Controls.AudioPlayerControl that = (global::prilalix.Common.Controls.AudioPlayerControl)instance;
            return that.MusicFilter;
        }
        private void set_229_AudioPlayerControl_MusicFilter(object instance, object Value) {
            global::prilalix.Common.Controls.AudioPlayerControl that = (global::prilalix.Common.Controls.AudioPlayerControl)instance;
            that.MusicFilter = (global::System.String)Value;
        }
        private object get_230_AudioPlayerControl_CurrentState(object instance) {
            global::prilalix.Common.Controls.AudioPlayerControl that = (global::prilalix.Common.Controls.AudioPlayerControl)instance;
            return that.CurrentState;
        }
        private void set_230_AudioPlayerControl_CurrentState(object instance, object Value) {
            global::prilalix.Common.Controls.AudioPlayerControl that = (global::prilalix.Common.Controls.AudioPlayerControl)instance;
            that.CurrentState = (global::prilalix.Common.Controls.PlayState)Value;
        }
        private object get_231_ListViewBaseBehavior_IsAllSelected(object instance) {
            global::prilalix.Common.ListViewBaseBehavior that = (global::prilalix.Common.ListViewBaseBehavior)instance;
            return that.IsAllSelected;
        }
        private void set_231_ListViewBaseBehavior_IsAllSelected(object instance, object Value) {
            global::prilalix.Common.ListViewBaseBehavior that = (global::prilalix.Common.ListViewBaseBehavior)instance;
            that.IsAllSelected = (global::System.Boolean)Value;
        }
        private object get_232_ListViewBaseBehavior_SelectedItems(object instance) {
            global::prilalix.Common.ListViewBaseBehavior that = (global::prilalix.Common.ListViewBaseBehavior)instance;
            return that.SelectedItems;
        }
        private void set_232_ListViewBaseBehavior_SelectedItems(object instance, object Value) {
            global::prilalix.Common.ListViewBaseBehavior that = (global::prilalix.Common.ListViewBaseBehavior)instance;
            that.SelectedItems = (global::System.Collections.Generic.IList<global::System.Object>)Value;
        }
        private object get_233_ListViewBaseBehavior_SelectAll(object instance) {
            return global::prilalix.Common.ListViewBaseBehavior.GetSelectAll((global::Windows.UI.Xaml.DependencyObject)instance);
        }
        private void set_233_ListViewBaseBehavior_SelectAll(object instance, object Value) {
            global::prilalix.Common.ListViewBaseBehavior.SetSelectAll((global::Windows.UI.Xaml.DependencyObject)instance, (global::System.Boolean)Value);
        }
        private object get_234_LoginedClientVM_MultiLoginState(object instance) {
            global::prilalix.ViewModel.LoginedClientVM that = (global::prilalix.ViewModel.LoginedClientVM)instance;
            return that.MultiLoginState;
        }
        private void set_234_LoginedClientVM_MultiLoginState(object instance, object Value) {
            global::prilalix.ViewModel.LoginedClientVM that = (global::prilalix.ViewModel.LoginedClientVM)instance;
            that.MultiLoginState = (global::prilalix.ViewModel.MultiLoginState)Value;
        }
        private object get_235_LoginedClientVM_LoginOtherClient(object instance) {
            global::prilalix.ViewModel.LoginedClientVM that = (global::prilalix.ViewModel.LoginedClientVM)instance;
            return that.LoginOtherClient;
        }
        private void set_235_LoginedClientVM_LoginOtherClient(object instance, object Value) {
            global::prilalix.ViewModel.LoginedClientVM that = (global::prilalix.ViewModel.LoginedClientVM)instance;
            that.LoginOtherClient = (global::prilalix.Data.LoginedClient)Value;
        }
        private object get_236_LoginedClientVM_IsLogining(object instance) {
            global::prilalix.ViewModel.LoginedClientVM that = (global::prilalix.ViewModel.LoginedClientVM)instance;
            return that.IsLogining;
        }
        private void set_236_LoginedClientVM_IsLogining(object instance, object Value) {
            global::prilalix.ViewModel.LoginedClientVM that = (global::prilalix.ViewModel.LoginedClientVM)instance;
            that.IsLogining = (global::System.Boolean)Value;
        }
        private object get_237_LoginedClientVM_AuthDataSet(object instance) {
            global::prilalix.ViewModel.LoginedClientVM that = (global::prilalix.ViewModel.LoginedClientVM)instance;
            return that.AuthDataSet;
        }
        private void set_237_LoginedClientVM_AuthDataSet(object instance, object Value) {
            global::prilalix.ViewModel.LoginedClientVM that = (global::prilalix.ViewModel.LoginedClientVM)instance;
            that.AuthDataSet = (global::prilalix.Data.AuthDataSet)Value;
        }
        private object get_238_LoginedClientVM_StartLoginCommand(object instance) {
            global::prilalix.ViewModel.LoginedClientVM that = (global::prilalix.ViewModel.LoginedClientVM)instance;
            return that.StartLoginCommand;
        }
        private object get_239_LoginedClientVM_CancelCommand(object instance) {
            global::prilalix.ViewModel.LoginedClientVM that = (global::prilalix.ViewModel.LoginedClientVM)instance;
            return that.CancelCommand;
        }
        private object get_240_LoginedClientVM_KickoutCommand(object instance) {
            global::prilalix.ViewModel.LoginedClientVM that = (global::prilalix.ViewModel.LoginedClientVM)instance;
            return that.KickoutCommand;
        }
        private object get_241_LoginedClientVM_SwitchClientNotifyCommand(object instance) {
            global::prilalix.ViewModel.LoginedClientVM that = (global::prilalix.ViewModel.LoginedClientVM)instance;
            return that.SwitchClientNotifyCommand;
        }
        private object get_242_CountrySelectButton_AreaCode(object instance) {
            global::prilalix.Common.Controls.CountrySelectButton that = (global::prilalix.Common.Controls.CountrySelectButton)instance;
            return that.AreaCode;
        }
        private void set_242_CountrySelectButton_AreaCode(object instance, object Value) {
            global::prilalix.Common.Controls.CountrySelectButton that = (global::prilalix.Common.Controls.CountrySelectButton)instance;
            that.AreaCode = (global::System.String)Value;
        }
        private object get_243_CountrySelectButton_CountryName(object instance) {
            global::prilalix.Common.Controls.CountrySelectButton that = (global::prilalix.Common.Controls.CountrySelectButton)instance;
            return that.CountryName;
        }
        private void set_243_CountrySelectButton_CountryName(object instance, object Value) {
            global::prilalix.Common.Controls.CountrySelectButton that = (global::prilalix.Common.Controls.CountrySelectButton)instance;
            that.CountryName = (global::System.String)Value;
        }
        private object get_244_CountrySelectButton_AreaCodeSpace(object instance) {
            global::prilalix.Common.Controls.CountrySelectButton that = (global::prilalix.Common.Controls.CountrySelectButton)instance;
            return that.AreaCodeSpace;
        }
        private void set_244_CountrySelectButton_AreaCodeSpace(object instance, object Value) {
            global::prilalix.Common.Controls.CountrySelectButton that = (global::prilalix.Common.Controls.CountrySelectButton)instance;
            that.AreaCodeSpace = (global::System.Double)Value;
        }
        private object get_245_RichTextBlockBehavior_Paragraphs(object instance) {
            return global::prilalix.Common.RichTextBlockBehavior.GetParagraphs((global::Windows.UI.Xaml.DependencyObject)instance);
        }
        private void set_245_RichTextBlockBehavior_Paragraphs(object instance, object Value) {
            global::prilalix.Common.RichTextBlockBehavior.SetParagraphs((global::Windows.UI.Xaml.DependencyObject)instance, (global::System.Collections.Generic.List<global::System.Collections.Generic.List<global::Windows.UI.Xaml.Documents.Inline>>)Value);
        }
        private object get_246_List_Capacity(object instance) {
            global::System.Collections.Generic.List<global::Windows.UI.Xaml.Documents.Inline> that = (global::System.Collections.Generic.List<global::Windows.UI.Xaml.Documents.Inline>)instance;
            return that.Capacity;
        }
        private void set_246_List_Capacity(object instance, object Value) {
            global::System.Collections.Generic.List<global::Windows.UI.Xaml.Documents.Inline> that = (global::System.Collections.Generic.List<global::Windows.UI.Xaml.Documents.Inline>)instance;
            that.Capacity = (global::System.Int32)Value;
        }
        private object get_247_List_Count(object instance) {
            global::System.Collections.Generic.List<global::Windows.UI.Xaml.Documents.Inline> that = (global::System.Collections.Generic.List<global::Windows.UI.Xaml.Documents.Inline>)instance;
            return that.Count;
        }
        private object get_248_MomentVM_Snser(object instance) {
            global::prilalix.ViewModel.MomentVM that = (global::prilalix.ViewModel.MomentVM)instance;
            return that.Snser;
        }
        private void set_248_MomentVM_Snser(object instance, object Value) {
            global::prilalix.ViewModel.MomentVM that = (global::prilalix.ViewModel.MomentVM)instance;
            that.Snser = (global::prilalix.Data.Snser)Value;
        }
        private object get_249_MomentVM_SnserOriginal(object instance) {
            global::prilalix.ViewModel.MomentVM that = (global::prilalix.ViewModel.MomentVM)instance;
            return that.SnserOriginal;
        }
        private void set_249_MomentVM_SnserOriginal(object instance, object Value) {
            global::prilalix.ViewModel.MomentVM that = (global::prilalix.ViewModel.MomentVM)instance;
            that.SnserOriginal = (global::prilalix.Data.Snser)Value;
        }
        private object get_250_MomentVM_FeedCollection(object instance) {
            global::prilalix.ViewModel.MomentVM that = (global::prilalix.ViewModel.MomentVM)instance;
            return that.FeedCollection;
        }
        private void set_250_MomentVM_FeedCollection(object instance, object Value) {
            global::prilalix.ViewModel.MomentVM that = (global::prilalix.ViewModel.MomentVM)instance;
            that.FeedCollection = (global::prilalix.Data.FeedCollection)Value;
        }
        private object get_251_MomentVM_AppBarStates(object instance) {
            global::prilalix.ViewModel.MomentVM that = (global::prilalix.ViewModel.MomentVM)instance;
            return that.AppBarStates;
        }
        private void set_251_MomentVM_AppBarStates(object instance, object Value) {
            global::prilalix.ViewModel.MomentVM that = (global::prilalix.ViewModel.MomentVM)instance;
            that.AppBarStates = (global::prilalix.ViewModel.MomentAppBarState)Value;
        }
        private object get_252_MomentVM_SnsDataSet(object instance) {
            global::prilalix.ViewModel.MomentVM that = (global::prilalix.ViewModel.MomentVM)instance;
            return that.SnsDataSet;
        }
        private object get_253_MomentVM_IsFreshing(object instance) {
            global::prilalix.ViewModel.MomentVM that = (global::prilalix.ViewModel.MomentVM)instance;
            return that.IsFreshing;
        }
        private void set_253_MomentVM_IsFreshing(object instance, object Value) {
            global::prilalix.ViewModel.MomentVM that = (global::prilalix.ViewModel.MomentVM)instance;
            that.IsFreshing = (global::System.Boolean)Value;
        }
        private object get_254_MomentVM_IsLoading(object instance) {
            global::prilalix.ViewModel.MomentVM that = (global::prilalix.ViewModel.MomentVM)instance;
            return that.IsLoading;
        }
        private void set_254_MomentVM_IsLoading(object instance, object Value) {
            global::prilalix.ViewModel.MomentVM that = (global::prilalix.ViewModel.MomentVM)instance;
            that.IsLoading = (global::System.Boolean)Value;
        }
        private object get_255_MomentVM_HaveMore(object instance) {
            global::prilalix.ViewModel.MomentVM that = (global::prilalix.ViewModel.MomentVM)instance;
            return that.HaveMore;
        }
        private void set_255_MomentVM_HaveMore(object instance, object Value) {
            global::prilalix.ViewModel.MomentVM that = (global::prilalix.ViewModel.MomentVM)instance;
            that.HaveMore = (global::System.Boolean)Value;
        }
        private object get_256_MomentVM_FooterTemplate(object instance) {
            global::prilalix.ViewModel.MomentVM that = (global::prilalix.ViewModel.MomentVM)instance;
            return that.FooterTemplate;
        }
        private void set_256_MomentVM_FooterTemplate(object instance, object Value) {
            global::prilalix.ViewModel.MomentVM that = (global::prilalix.ViewModel.MomentVM)instance;
            that.FooterTemplate = (global::Windows.UI.Xaml.DataTemplate)Value;
        }
        private object get_257_MomentVM_ActualPullDistance(object instance) {
            global::prilalix.ViewModel.MomentVM that = (global::prilalix.ViewModel.MomentVM)instance;
            return that.ActualPullDistance;
        }
        private void set_257_MomentVM_ActualPullDistance(object instance, object Value) {
            global::prilalix.ViewModel.MomentVM that = (global::prilalix.ViewModel.MomentVM)instance;
            that.ActualPullDistance = (global::System.Double)Value;
        }
        private object get_258_MomentVM_PullDownDistance(object instance) {
            global::prilalix.ViewModel.MomentVM that = (global::prilalix.ViewModel.MomentVM)instance;
            return that.PullDownDistance;
        }
        private void set_258_MomentVM_PullDownDistance(object instance, object Value) {
            global::prilalix.ViewModel.MomentVM that = (global::prilalix.ViewModel.MomentVM)instance;
            that.PullDownDistance = (global::System.Double)Value;
        }
        private object get_259_MomentVM_LoadingState(object instance) {
            global::prilalix.ViewModel.MomentVM that = (global::prilalix.ViewModel.MomentVM)instance;
            return that.LoadingState;
        }
        private void set_259_MomentVM_LoadingState(object instance, object Value) {
            global::prilalix.ViewModel.MomentVM that = (global::prilalix.ViewModel.MomentVM)instance;
            that.LoadingState = (global::prilalix.ViewModel.LoadState)Value;
        }
        private object get_260_MomentVM_EmoticonKBType(object instance) {
            global::prilalix.ViewModel.MomentVM that = (global::prilalix.ViewModel.MomentVM)instance;
            return that.EmoticonKBType;
        }
        private void set_260_MomentVM_EmoticonKBType(object instance, object Value) {
            global::prilalix.ViewModel.MomentVM that = (global::prilalix.ViewModel.MomentVM)instance;
            that.EmoticonKBType = (global::prilalix.Data.EmojiKBType)Value;
        }
        private object get_261_MomentVM_ScanFromLibraryCommand(object instance) {
            global::prilalix.ViewModel.MomentVM that = (global::prilalix.ViewModel.MomentVM)instance;
            return that.ScanFromLibraryCommand;
        }
        private object get_262_MomentVM_SnsImageTapCommand(object instance) {
            global::prilalix.ViewModel.MomentVM that = (global::prilalix.ViewModel.MomentVM)instance;
            return that.SnsImageTapCommand;
        }
        private object get_263_MomentVM_LikeCommand(object instance) {
            global::prilalix.ViewModel.MomentVM that = (global::prilalix.ViewModel.MomentVM)instance;
            return that.LikeCommand;
        }
        private object get_264_MomentVM_CommentCommand(object instance) {
            global::prilalix.ViewModel.MomentVM that = (global::prilalix.ViewModel.MomentVM)instance;
            return that.CommentCommand;
        }
        private object get_265_MomentVM_NewMsgTapCommand(object instance) {
            global::prilalix.ViewModel.MomentVM that = (global::prilalix.ViewModel.MomentVM)instance;
            return that.NewMsgTapCommand;
        }
        private object get_266_MomentVM_SelectSnsBkImageCommand(object instance) {
            global::prilalix.ViewModel.MomentVM that = (global::prilalix.ViewModel.MomentVM)instance;
            return that.SelectSnsBkImageCommand;
        }
        private object get_267_MomentVM_DeleteFeedCommentCommand(object instance) {
            global::prilalix.ViewModel.MomentVM that = (global::prilalix.ViewModel.MomentVM)instance;
            return that.DeleteFeedCommentCommand;
        }
        private object get_268_MomentVM_DeleteFeedCommand(object instance) {
            global::prilalix.ViewModel.MomentVM that = (global::prilalix.ViewModel.MomentVM)instance;
            return that.DeleteFeedCommand;
        }
        private object get_269_MomentVM_RetryCommand(object instance) {
            global::prilalix.ViewModel.MomentVM that = (global::prilalix.ViewModel.MomentVM)instance;
            return that.RetryCommand;
        }
        private object get_270_MomentVM_SnsFeed(object instance) {
            global::prilalix.ViewModel.MomentVM that = (global::prilalix.ViewModel.MomentVM)instance;
            return that.SnsFeed;
        }
        private object get_271_MomentVM_SnsFeedComment(object instance) {
            global::prilalix.ViewModel.MomentVM that = (global::prilalix.ViewModel.MomentVM)instance;
            return that.SnsFeedComment;
        }
        private void set_271_MomentVM_SnsFeedComment(object instance, object Value) {
            global::prilalix.ViewModel.MomentVM that = (global::prilalix.ViewModel.MomentVM)instance;
            that.SnsFeedComment = (global::prilalix.Data.SnsFeedComment)Value;
        }
        private object get_272_MomentVM_IsCommentting(object instance) {
            global::prilalix.ViewModel.MomentVM that = (global::prilalix.ViewModel.MomentVM)instance;
            return that.IsCommentting;
        }
        private void set_272_MomentVM_IsCommentting(object instance, object Value) {
            global::prilalix.ViewModel.MomentVM that = (global::prilalix.ViewModel.MomentVM)instance;
            that.IsCommentting = (global::System.Boolean)Value;
        }
        private object get_273_MomentVM_IsFocused(object instance) {
            global::prilalix.ViewModel.MomentVM that = (global::prilalix.ViewModel.MomentVM)instance;
            return that.IsFocused;
        }
        private void set_273_MomentVM_IsFocused(object instance, object Value) {
            global::prilalix.ViewModel.MomentVM that = (global::prilalix.ViewModel.MomentVM)instance;
            that.IsFocused = (global::System.Boolean)Value;
        }
        private object get_274_MomentVM_IsFocusedSns(object instance) {
            global::prilalix.ViewModel.MomentVM that = (global::prilalix.ViewModel.MomentVM)instance;
            return that.IsFocusedSns;
        }
        private void set_274_MomentVM_IsFocusedSns(object instance, object Value) {
            global::prilalix.ViewModel.MomentVM that = (global::prilalix.ViewModel.MomentVM)instance;
            that.IsFocusedSns = (global::System.Boolean)Value;
        }
        private object get_275_MomentVM_CommentText(object instance) {
            global::prilalix.ViewModel.MomentVM that = (global::prilalix.ViewModel.MomentVM)instance;
            return that.CommentText;
        }
        private void set_275_MomentVM_CommentText(object instance, object Value) {
            global::prilalix.ViewModel.MomentVM that = (global::prilalix.ViewModel.MomentVM)instance;
            that.CommentText = (global::System.String)Value;
        }
        private object get_276_MomentVM_IsAudioSwitch(object instance) {
            global::prilalix.ViewModel.MomentVM that = (global::prilalix.ViewModel.MomentVM)instance;
            return that.IsAudioSwitch;
        }
        private void set_276_MomentVM_IsAudioSwitch(object instance, object Value) {
            global::prilalix.ViewModel.MomentVM that = (global::prilalix.ViewModel.MomentVM)instance;
            that.IsAudioSwitch = (global::System.Boolean)Value;
        }
        private object get_277_MomentVM_IsEmotSwitch(object instance) {
            global::prilalix.ViewModel.MomentVM that = (global::prilalix.ViewModel.MomentVM)instance;
            return that.IsEmotSwitch;
        }
        private void set_277_MomentVM_IsEmotSwitch(object instance, object Value) {
            global::prilalix.ViewModel.MomentVM that = (global::prilalix.ViewModel.MomentVM)instance;
            that.IsEmotSwitch = (global::System.Boolean)Value;
        }
        private object get_278_MomentVM_TextBox(object instance) {
            global::prilalix.ViewModel.MomentVM that = (global::prilalix.ViewModel.MomentVM)instance;
            return that.TextBox;
        }
        private void set_278_MomentVM_TextBox(object instance, object Value) {
            global::prilalix.ViewModel.MomentVM that = (global::prilalix.ViewModel.MomentVM)instance;
            that.TextBox = (global::Windows.UI.Xaml.Controls.TextBox)Value;
        }
        private object get_279_MomentVM_AudioRecordCompleted(object instance) {
            global::prilalix.ViewModel.MomentVM that = (global::prilalix.ViewModel.MomentVM)instance;
            return that.AudioRecordCompleted;
        }
        private object get_280_MomentVM_CommentTap(object instance) {
            global::prilalix.ViewModel.MomentVM that = (global::prilalix.ViewModel.MomentVM)instance;
            return that.CommentTap;
        }
        private object get_281_MomentVM_AudioSwitchCommand(object instance) {
            global::prilalix.ViewModel.MomentVM that = (global::prilalix.ViewModel.MomentVM)instance;
            return that.AudioSwitchCommand;
        }
        private object get_282_MomentVM_EmoticSwitchCommand(object instance) {
            global::prilalix.ViewModel.MomentVM that = (global::prilalix.ViewModel.MomentVM)instance;
            return that.EmoticSwitchCommand;
        }
        private object get_283_MomentVM_CoverTapCommand(object instance) {
            global::prilalix.ViewModel.MomentVM that = (global::prilalix.ViewModel.MomentVM)instance;
            return that.CoverTapCommand;
        }
        private object get_284_MomentVM_ScrollToTopCommand(object instance) {
            global::prilalix.ViewModel.MomentVM that = (global::prilalix.ViewModel.MomentVM)instance;
            return that.ScrollToTopCommand;
        }
        private object get_285_SnsFeed_Fid(object instance) {
            global::prilalix.Data.SnsFeed that = (global::prilalix.Data.SnsFeed)instance;
            return that.Fid;
        }
        private void set_285_SnsFeed_Fid(object instance, object Value) {
            global::prilalix.Data.SnsFeed that = (global::prilalix.Data.SnsFeed)instance;
            that.Fid = (global::System.Int64)Value;
        }
        private object get_286_SnsFeed_Snser(object instance) {
            global::prilalix.Data.SnsFeed that = (global::prilalix.Data.SnsFeed)instance;
            return that.Snser;
        }
        private void set_286_SnsFeed_Snser(object instance, object Value) {
            global::prilalix.Data.SnsFeed that = (global::prilalix.Data.SnsFeed)instance;
            that.Snser = (global::prilalix.Data.Snser)Value;
        }
        private object get_287_SnsFeed_Timetag(object instance) {
            global::prilalix.Data.SnsFeed that = (global::prilalix.Data.SnsFeed)instance;
            return that.Timetag;
        }
        private void set_287_SnsFeed_Timetag(object instance, object Value) {
            global::prilalix.Data.SnsFeed that = (global::prilalix.Data.SnsFeed)instance;
            that.Timetag = (global::System.DateTime)Value;
        }
        private object get_288_SnsFeed_FeedContent(object instance) {
            global::prilalix.Data.SnsFeed that = (global::prilalix.Data.SnsFeed)instance;
            return that.FeedContent;
        }
        private void set_288_SnsFeed_FeedContent(object instance, object Value) {
            global::prilalix.Data.SnsFeed that = (global::prilalix.Data.SnsFeed)instance;
            that.FeedContent = (global::prilalix.Data.SnsFeedContent)Value;
        }
        private object get_289_SnsFeed_Shares(object instance) {
            global::prilalix.Data.SnsFeed that = (global::prilalix.Data.SnsFeed)instance;
            return that.Shares;
        }
        private void set_289_SnsFeed_Shares(object instance, object Value) {
            global::prilalix.Data.SnsFeed that = (global::prilalix.Data.SnsFeed)instance;
            that.Shares = (global::System.Int32)Value;
        }
        private object get_290_SnsFeed_Reads(object instance) {
            global::prilalix.Data.SnsFeed that = (global::prilalix.Data.SnsFeed)instance;
            return that.Reads;
        }
        private void set_290_SnsFeed_Reads(object instance, object Value) {
            global::prilalix.Data.SnsFeed that = (global::prilalix.Data.SnsFeed)instance;
            that.Reads = (global::System.Int32)Value;
        }
        private object get_291_SnsFeed_IsSelf(object instance) {
            global::prilalix.Data.SnsFeed that = (global::prilalix.Data.SnsFeed)instance;
            return that.IsSelf;
        }
        private object get_292_SnsFeed_IsShowTimeOrLocation(object instance) {
            global::prilalix.Data.SnsFeed that = (global::prilalix.Data.SnsFeed)instance;
            return that.IsShowTimeOrLocation;
        }
        private object get_293_SnsFeed_SourceName(object instance) {
            global::prilalix.Data.SnsFeed that = (global::prilalix.Data.SnsFeed)instance;
            return that.SourceName;
        }
        private object get_294_SnsFeed_IsMyLike(object instance) {
            global::prilalix.Data.SnsFeed that = (global::prilalix.Data.SnsFeed)instance;
            return that.IsMyLike;
        }
        private void set_294_SnsFeed_IsMyLike(object instance, object Value) {
            global::prilalix.Data.SnsFeed that = (global::prilalix.Data.SnsFeed)instance;
            that.IsMyLike = (global::System.Boolean)Value;
        }
        private object get_295_SnsFeed_CanLikeOrComment(object instance) {
            global::prilalix.Data.SnsFeed that = (global::prilalix.Data.SnsFeed)instance;
            return that.CanLikeOrComment;
        }
        private object get_296_SnsFeed_Comments(object instance) {
            global::prilalix.Data.SnsFeed that = (global::prilalix.Data.SnsFeed)instance;
            return that.Comments;
        }
        private void set_296_SnsFeed_Comments(object instance, object Value) {
            global::prilalix.Data.SnsFeed that = (global::prilalix.Data.SnsFeed)instance;
            that.Comments = (global::prilalix.Data.SnsFeedCommentCollection)Value;
        }
        private object get_297_SnsFeed_Likes(object instance) {
            global::prilalix.Data.SnsFeed that = (global::prilalix.Data.SnsFeed)instance;
            return that.Likes;
        }
        private void set_297_SnsFeed_Likes(object instance, object Value) {
            global::prilalix.Data.SnsFeed that = (global::prilalix.Data.SnsFeed)instance;
            that.Likes = (global::prilalix.Data.SnsFeedCommentCollection)Value;
        }
        private object get_298_ControlFocusBehavior_IsFocused(object instance) {
            return global::prilalix.Common.ControlFocusBehavior.GetIsFocused((global::Windows.UI.Xaml.DependencyObject)instance);
        }
        private void set_298_ControlFocusBehavior_IsFocused(object instance, object Value) {
            global::prilalix.Common.ControlFocusBehavior.SetIsFocused((global::Windows.UI.Xaml.DependencyObject)instance, (global::System.Boolean)Value);
        }
        private object get_299_EmojiKeyboard_EmojiKBType(object instance) {
            global::prilalix.Common.Controls.EmojiKeyboard that = (global::prilalix.Common.Controls.EmojiKeyboard)instance;
            return that.EmojiKBType;
        }
        private void set_299_EmojiKeyboard_EmojiKBType(object instance, object Value) {
            global::prilalix.Common.Controls.EmojiKeyboard that = (global::prilalix.Common.Controls.EmojiKeyboard)instance;
            that.EmojiKBType = (global::prilalix.Data.EmojiKBType)Value;
        }
        private object get_300_AudioRecordPanel_AudioRecordFormat(object instance) {
            global::prilalix.Common.Controls.AudioRecordPanel that = (global::prilalix.Common.Controls.AudioRecordPanel)instance;
            return that.AudioRecordFormat;
        }
        private void set_300_AudioRecordPanel_AudioRecordFormat(object instance, object Value) {
            global::prilalix.Common.Controls.AudioRecordPanel that = (global::prilalix.Common.Controls.AudioRecordPanel)instance;
            that.AudioRecordFormat = (global::prilalix.Common.Controls.AudioRecordFormat)Value;
        }
        private object get_301_AudioRecordPanel_MaxAudioDurationMS(object instance) {
            global::prilalix.Common.Controls.AudioRecordPanel that = (global::prilalix.Common.Controls.AudioRecordPanel)instance;
            return that.MaxAudioDurationMS;
        }
        private void set_301_AudioRecordPanel_MaxAudioDurationMS(object instance, object Value) {
            global::prilalix.Common.Controls.AudioRecordPanel that = (global::prilalix.Common.Controls.AudioRecordPanel)instance;
            that.MaxAudioDurationMS = (global::System.Int32)Value;
        }
        private object get_302_AudioRecordPanel_RecordVolume(object instance) {
            global::prilalix.Common.Controls.AudioRecordPanel that = (global::prilalix.Common.Controls.AudioRecordPanel)instance;
            return that.RecordVolume;
        }
        private void set_302_AudioRecordPanel_RecordVolume(object instance, object Value) {
            global::prilalix.Common.Controls.AudioRecordPanel that = (global::prilalix.Common.Controls.AudioRecordPanel)instance;
            that.RecordVolume = (global::System.Int32)Value;
        }
        private object get_303_AudioRecordPanel_RecordStatus(object instance) {
            global::prilalix.Common.Controls.AudioRecordPanel that = (global::prilalix.Common.Controls.AudioRecordPanel)instance;
            return that.RecordStatus;
        }
        private void set_303_AudioRecordPanel_RecordStatus(object instance, object Value) {
            global::prilalix.Common.Controls.AudioRecordPanel that = (global::prilalix.Common.Controls.AudioRecordPanel)instance;
            that.RecordStatus = (global::prilalix.Common.Controls.AudioRecordStatus)Value;
        }
        private object get_304_AudioRecordPanel_RecordFormUI(object instance) {
            global::prilalix.Common.Controls.AudioRecordPanel that = (global::prilalix.Common.Controls.AudioRecordPanel)instance;
            return that.RecordFormUI;
        }
        private void set_304_AudioRecordPanel_RecordFormUI(object instance, object Value) {
            global::prilalix.Common.Controls.AudioRecordPanel that = (global::prilalix.Common.Controls.AudioRecordPanel)instance;
            that.RecordFormUI = (global::prilalix.Common.Controls.AudioRecordFormUI)Value;
        }
        private object get_305_AudioRecordCommand_AudioRecordCompletedCommand(object instance) {
            return global::prilalix.Common.Controls.AudioRecordCommand.GetAudioRecordCompletedCommand((global::Windows.UI.Xaml.DependencyObject)instance);
        }
        private void set_305_AudioRecordCommand_AudioRecordCompletedCommand(object instance, object Value) {
            global::prilalix.Common.Controls.AudioRecordCommand.SetAudioRecordCompletedCommand((global::Windows.UI.Xaml.DependencyObject)instance, (global::System.Windows.Input.ICommand)Value);
        }
        private object get_306_AudioRecordCommand_AudioRecordStatusChangedCommand(object instance) {
            return global::prilalix.Common.Controls.AudioRecordCommand.GetAudioRecordStatusChangedCommand((global::Windows.UI.Xaml.DependencyObject)instance);
        }
        private void set_306_AudioRecordCommand_AudioRecordStatusChangedCommand(object instance, object Value) {
            global::prilalix.Common.Controls.AudioRecordCommand.SetAudioRecordStatusChangedCommand((global::Windows.UI.Xaml.DependencyObject)instance, (global::System.Windows.Input.ICommand)Value);
        }
        private object get_307_AudioRecordCommand_AudioRecordVolumeChangedCommand(object instance) {
            return global::prilalix.Common.Controls.AudioRecordCommand.GetAudioRecordVolumeChangedCommand((global::Windows.UI.Xaml.DependencyObject)instance);
        }
        private void set_307_AudioRecordCommand_AudioRecordVolumeChangedCommand(object instance, object Value) {
            global::prilalix.Common.Controls.AudioRecordCommand.SetAudioRecordVolumeChangedCommand((global::Windows.UI.Xaml.DependencyObject)instance, (global::System.Windows.Input.ICommand)Value);
        }
        private object get_308_AudioRecordTimer_TextForeground(object instance) {
            global::prilalix.Common.Controls.AudioRecordTimer that = (global::prilalix.Common.Controls.AudioRecordTimer)instance;
            return that.TextForeground;
        }
        private void set_308_AudioRecordTimer_TextForeground(object instance, object Value) {
            global::prilalix.Common.Controls.AudioRecordTimer that = (global::prilalix.Common.Controls.AudioRecordTimer)instance;
            that.TextForeground = (global::Windows.UI.Xaml.Media.SolidColorBrush)Value;
        }
        private object get_309_AudioRecordTimer_TextSize(object instance) {
            global::prilalix.Common.Controls.AudioRecordTimer that = (global::prilalix.Common.Controls.AudioRecordTimer)instance;
            return that.TextSize;
        }
        private void set_309_AudioRecordTimer_TextSize(object instance, object Value) {
            global::prilalix.Common.Controls.AudioRecordTimer that = (global::prilalix.Common.Controls.AudioRecordTimer)instance;
            that.TextSize = (global::System.Double)Value;
        }
        private object get_310_AudioRecordTimer_MaxTimerDurationMS(object instance) {
            global::prilalix.Common.Controls.AudioRecordTimer that = (global::prilalix.Common.Controls.AudioRecordTimer)instance;
            return that.MaxTimerDurationMS;
        }
        private void set_310_AudioRecordTimer_MaxTimerDurationMS(object instance, object Value) {
            global::prilalix.Common.Controls.AudioRecordTimer that = (global::prilalix.Common.Controls.AudioRecordTimer)instance;
            that.MaxTimerDurationMS = (global::System.Int32)Value;
        }
        private object get_311_AudioRecordTimer_TimerStatus(object instance) {
            global::prilalix.Common.Controls.AudioRecordTimer that = (global::prilalix.Common.Controls.AudioRecordTimer)instance;
            return that.TimerStatus;
        }
        private void set_311_AudioRecordTimer_TimerStatus(object instance, object Value) {
            global::prilalix.Common.Controls.AudioRecordTimer that = (global::prilalix.Common.Controls.AudioRecordTimer)instance;
            that.TimerStatus = (global::prilalix.Common.Controls.TimerStatus)Value;
        }
        private object get_312_AudioRecordVolumeFigure_RecordVolume(object instance) {
            global::prilalix.Common.Controls.AudioRecordVolumeFigure that = (global::prilalix.Common.Controls.AudioRecordVolumeFigure)instance;
            return that.RecordVolume;
        }
        private void set_312_AudioRecordVolumeFigure_RecordVolume(object instance, object Value) {
            global::prilalix.Common.Controls.AudioRecordVolumeFigure that = (global::prilalix.Common.Controls.AudioRecordVolumeFigure)instance;
            that.RecordVolume = (global::System.Int32)Value;
        }
        private object get_313_AudioRecordVolumeFigure_RecordStatus(object instance) {
            global::prilalix.Common.Controls.AudioRecordVolumeFigure that = (global::prilalix.Common.Controls.AudioRecordVolumeFigure)instance;
            return that.RecordStatus;
        }
        private void set_313_AudioRecordVolumeFigure_RecordStatus(object instance, object Value) {
            global::prilalix.Common.Controls.AudioRecordVolumeFigure that = (global::prilalix.Common.Controls.AudioRecordVolumeFigure)instance;
            that.RecordStatus = (global::prilalix.Common.Controls.AudioRecordStatus)Value;
        }
        private object get_314_AudioRecordVolumeFigure_FigureForeground(object instance) {
            global::prilalix.Common.Controls.AudioRecordVolumeFigure that = (global::prilalix.Common.Controls.AudioRecordVolumeFigure)instance;
            return that.FigureForeground;
        }
        private void set_314_AudioRecordVolumeFigure_FigureForeground(object instance, object Value) {
            global::prilalix.Common.Controls.AudioRecordVolumeFigure that = (global::prilalix.Common.Controls.AudioRecordVolumeFigure)instance;
            that.FigureForeground = (global::Windows.UI.Xaml.Media.SolidColorBrush)Value;
        }
        private object get_315_InvokeCommandActionEx_Command(object instance) {
            global::prilalix.Common.InvokeCommandActionEx that = (global::prilalix.Common.InvokeCommandActionEx)instance;
            return that.Command;
        }
        private void set_315_InvokeCommandActionEx_Command(object instance, object Value) {
            global::prilalix.Common.InvokeCommandActionEx that = (global::prilalix.Common.InvokeCommandActionEx)instance;
            that.Command = (global::System.Windows.Input.ICommand)Value;
        }
        private object get_316_InvokeCommandActionEx_CommandParameter(object instance) {
            global::prilalix.Common.InvokeCommandActionEx that = (global::prilalix.Common.InvokeCommandActionEx)instance;
            return that.CommandParameter;
        }
        private void set_316_InvokeCommandActionEx_CommandParameter(object instance, object Value) {
            global::prilalix.Common.InvokeCommandActionEx that = (global::prilalix.Common.InvokeCommandActionEx)instance;
            that.CommandParameter = (global::System.Object)Value;
        }
        private object get_317_InvokeCommandActionEx_InputConverter(object instance) {
            global::prilalix.Common.InvokeCommandActionEx that = (global::prilalix.Common.InvokeCommandActionEx)instance;
            return that.InputConverter;
        }
        private void set_317_InvokeCommandActionEx_InputConverter(object instance, object Value) {
            global::prilalix.Common.InvokeCommandActionEx that = (global::prilalix.Common.InvokeCommandActionEx)instance;
            that.InputConverter = (global::Windows.UI.Xaml.Data.IValueConverter)Value;
        }
        private object get_318_InvokeCommandActionEx_InputConverterParameter(object instance) {
            global::prilalix.Common.InvokeCommandActionEx that = (global::prilalix.Common.InvokeCommandActionEx)instance;
            return that.InputConverterParameter;
        }
        private void set_318_InvokeCommandActionEx_InputConverterParameter(object instance, object Value) {
            global::prilalix.Common.InvokeCommandActionEx that = (global::prilalix.Common.InvokeCommandActionEx)instance;
            that.InputConverterParameter = (global::System.Object)Value;
        }
        private object get_319_InvokeCommandActionEx_InputConverterLanguage(object instance) {
            global::prilalix.Common.InvokeCommandActionEx that = (global::prilalix.Common.InvokeCommandActionEx)instance;
            return that.InputConverterLanguage;
        }
        private void set_319_InvokeCommandActionEx_InputConverterLanguage(object instance, object Value) {
            global::prilalix.Common.InvokeCommandActionEx that = (global::prilalix.Common.InvokeCommandActionEx)instance;
            that.InputConverterLanguage = (global::System.String)Value;
        }
        private object get_320_MomentCommentsVM_IsFetching(object instance) {
            global::prilalix.ViewModel.MomentCommentsVM that = (global::prilalix.ViewModel.MomentCommentsVM)instance;
            return that.IsFetching;
        }
        private void set_320_MomentCommentsVM_IsFetching(object instance, object Value) {
            global::prilalix.ViewModel.MomentCommentsVM that = (global::prilalix.ViewModel.MomentCommentsVM)instance;
            that.IsFetching = (global::System.Boolean)Value;
        }
        private object get_321_MomentCommentsVM_SnsDataSet(object instance) {
            global::prilalix.ViewModel.MomentCommentsVM that = (global::prilalix.ViewModel.MomentCommentsVM)instance;
            return that.SnsDataSet;
        }
        private object get_322_MomentCommentsVM_SnsComments(object instance) {
            global::prilalix.ViewModel.MomentCommentsVM that = (global::prilalix.ViewModel.MomentCommentsVM)instance;
            return that.SnsComments;
        }
        private void set_322_MomentCommentsVM_SnsComments(object instance, object Value) {
            global::prilalix.ViewModel.MomentCommentsVM that = (global::prilalix.ViewModel.MomentCommentsVM)instance;
            that.SnsComments = (global::System.Collections.ObjectModel.ObservableCollection<global::prilalix.Data.SnsComment>)Value;
        }
        private object get_323_MomentCommentsVM_IsHaveMore(object instance) {
            global::prilalix.ViewModel.MomentCommentsVM that = (global::prilalix.ViewModel.MomentCommentsVM)instance;
            return that.IsHaveMore;
        }
        private void set_323_MomentCommentsVM_IsHaveMore(object instance, object Value) {
            global::prilalix.ViewModel.MomentCommentsVM that = (global::prilalix.ViewModel.MomentCommentsVM)instance;
            that.IsHaveMore = (global::System.Boolean)Value;
        }
        private object get_324_MomentCommentsVM_IsHaveComments(object instance) {
            global::prilalix.ViewModel.MomentCommentsVM that = (global::prilalix.ViewModel.MomentCommentsVM)instance;
            return that.IsHaveComments;
        }
        private void set_324_MomentCommentsVM_IsHaveComments(object instance, object Value) {
            global::prilalix.ViewModel.MomentCommentsVM that = (global::prilalix.ViewModel.MomentCommentsVM)instance;
            that.IsHaveComments = (global::System.Boolean)Value;
        }
        private object get_325_MomentCommentsVM_FooterTemplate(object instance) {
            global::prilalix.ViewModel.MomentCommentsVM that = (global::prilalix.ViewModel.MomentCommentsVM)instance;
            return that.FooterTemplate;
        }
        private void set_325_MomentCommentsVM_FooterTemplate(object instance, object Value) {
            global::prilalix.ViewModel.MomentCommentsVM that = (global::prilalix.ViewModel.MomentCommentsVM)instance;
            that.FooterTemplate = (global::Windows.UI.Xaml.DataTemplate)Value;
        }
        private object get_326_MomentCommentsVM_LoadMoreTip(object instance) {
            global::prilalix.ViewModel.MomentCommentsVM that = (global::prilalix.ViewModel.MomentCommentsVM)instance;
            return that.LoadMoreTip;
        }
        private void set_326_MomentCommentsVM_LoadMoreTip(object instance, object Value) {
            global::prilalix.ViewModel.MomentCommentsVM that = (global::prilalix.ViewModel.MomentCommentsVM)instance;
            that.LoadMoreTip = (global::System.String)Value;
        }
        private object get_327_MomentCommentsVM_LoadMoreCommand(object instance) {
            global::prilalix.ViewModel.MomentCommentsVM that = (global::prilalix.ViewModel.MomentCommentsVM)instance;
            return that.LoadMoreCommand;
        }
        private object get_411_MomentCommentsVM_RemoveAllCommand(object instance) {
            global::prilalix.ViewModel.MomentCommentsVM that = (global::prilalix.ViewModel.MomentCommentsVM)instance;
            return that.RemoveAllCommand;
        }
        private object get_412_SnsComment_SnsFeed(object instance) {
            global::prilalix.Data.SnsComment that = (global::prilalix.Data.SnsComment)instance;
            return that.SnsFeed;
        }
        private void set_412_SnsComment_SnsFeed(object instance, object Value) {
            global::prilalix.Data.SnsComment that = (global::prilalix.Data.SnsComment)instance;
            that.SnsFeed = (global::prilalix.Data.SnsFeed)Value;
        }
        private object get_413_SnsComment_SnsFeedComment(object instance) {
            global::prilalix.Data.SnsComment that = (global::prilalix.Data.SnsComment)instance;
            return that.SnsFeedComment;
        }
        private void set_413_SnsComment_SnsFeedComment(object instance, object Value) {
            global::prilalix.Data.SnsComment that = (global::prilalix.Data.SnsComment)instance;
            that.SnsFeedComment = (global::prilalix.Data.SnsFeedComment)Value;
        }
        private object get_414_MomentDetailVM_SnsDataSet(object instance) {
            global::prilalix.ViewModel.MomentDetailVM that = (global::prilalix.ViewModel.MomentDetailVM)instance;
            return that.SnsDataSet;
        }
        private object get_415_MomentDetailVM_SnsFeed(object instance) {
            global::prilalix.ViewModel.MomentDetailVM that = (global::prilalix.ViewModel.MomentDetailVM)instance;
            return that.SnsFeed;
        }
        private object get_416_MomentDetailVM_SnsFeedComment(object instance) {
            global::prilalix.ViewModel.MomentDetailVM that = (global::prilalix.ViewModel.MomentDetailVM)instance;
            return that.SnsFeedComment;
        }
        private void set_416_MomentDetailVM_SnsFeedComment(object instance, object Value) {
            global::prilalix.ViewModel.MomentDetailVM that = (global::prilalix.ViewModel.MomentDetailVM)instance;
            that.SnsFeedComment = (global::prilalix.Data.SnsFeedComment)Value;
        }
        private object get_417_MomentDetailVM_IsCommentting(object instance) {
            global::prilalix.ViewModel.MomentDetailVM that = (global::prilalix.ViewModel.MomentDetailVM)instance;
            return that.IsCommentting;
        }
        private void set_417_MomentDetailVM_IsCommentting(object instance, object Value) {
            global::prilalix.ViewModel.MomentDetailVM that = (global::prilalix.ViewModel.MomentDetailVM)instance;
            that.IsCommentting = (global::System.Boolean)Value;
        }
        private object get_328_MomentDetailVM_IsFocused(object instance) {
            global::prilalix.ViewModel.MomentDetailVM that = (global::prilalix.ViewModel.MomentDetailVM)instance;
            return that.IsFocused;
        }
        private void set_410_SettingItemControl_IsChecked(object instance, object Value) {
            global::prilalix.Common.Controls.SettingItemControl that = (global::prilalix.Common.Controls.SettingItemControl)instance;
            that.IsChecked = (global::System.Boolean)Value;
        }
        private object get_418_SettingTrigger_SettingChanged(object instance) {
            global::prilalix.Common.Controls.SettingTrigger that = (global::prilalix.Common.Controls.SettingTrigger)instance;
            return that.SettingChanged;
        }
        private void set_418_SettingTrigger_SettingChanged(object instance, object Value) {
            global::prilalix.Common.Controls.SettingTrigger that = (global::prilalix.Common.Controls.SettingTrigger)instance;
            that.SettingChanged = (global::System.EventHandler<global::System.Boolean>)Value;
        }
        private object get_419_TriggerBase_Actions(object instance) {
            global::prilalix.Common.TriggerBase that = (global::prilalix.Common.TriggerBase)instance;
            return that.Actions;
        }
        private object get_420_MomentViewerVM_SnsFeed(object instance) {
            global::prilalix.ViewModel.MomentViewerVM that = (global::prilalix.ViewModel.MomentViewerVM)instance;
            return that.SnsFeed;
        }
        private void set_420_MomentViewerVM_SnsFeed(object instance, object Value) {
            global::prilalix.ViewModel.MomentViewerVM that = (global::prilalix.ViewModel.MomentViewerVM)instance;
            that.SnsFeed = (global::prilalix.Data.SnsFeed)Value;
        }
        private object get_421_MomentViewerVM_AppBarStates(object instance) {
            global::prilalix.ViewModel.MomentViewerVM that = (global::prilalix.ViewModel.MomentViewerVM)instance;
            return that.AppBarStates;
        }
        private void set_421_MomentViewerVM_AppBarStates(object instance, object Value) {
            global::prilalix.ViewModel.MomentViewerVM that = (global::prilalix.ViewModel.MomentViewerVM)instance;
            that.AppBarStates = (global::prilalix.ViewModel.MomentViewerState)Value;
        }
        private object get_422_MomentViewerVM_MomentViewerType(object instance) {
            global::prilalix.ViewModel.MomentViewerVM that = (global::prilalix.ViewModel.MomentViewerVM)instance;
            return that.MomentViewerType;
        }
        private void set_422_MomentViewerVM_MomentViewerType(object instance, object Value) {
            global::prilalix.ViewModel.MomentViewerVM that = (global::prilalix.ViewModel.MomentViewerVM)instance;
            that.MomentViewerType = (global::prilalix.ViewModel.MomentViewerType)Value;
        }
        private object get_423_MomentViewerVM_LikeCommand(object instance) {
            global::prilalix.ViewModel.MomentViewerVM that = (global::prilalix.ViewModel.MomentViewerVM)instance;
            return that.LikeCommand;
        }
        private object get_424_MomentViewerVM_ViewImages(object instance) {
            global::prilalix.ViewModel.MomentViewerVM that = (global::prilalix.ViewModel.MomentViewerVM)instance;
            return that.ViewImages;
        }
        private void set_424_MomentViewerVM_ViewImages(object instance, object Value) {
            global::prilalix.ViewModel.MomentViewerVM that = (global::prilalix.ViewModel.MomentViewerVM)instance;
            that.ViewImages = (global::System.Collections.ObjectModel.ObservableCollection<global::System.Object>)Value;
        }
        private object get_425_MomentViewerVM_HeaderVisibility(object instance) {
            global::prilalix.ViewModel.MomentViewerVM that = (global::prilalix.ViewModel.MomentViewerVM)instance;
            return that.HeaderVisibility;
        }
        private void set_425_MomentViewerVM_HeaderVisibility(object instance, object Value) {
            global::prilalix.ViewModel.MomentViewerVM that = (global::prilalix.ViewModel.MomentViewerVM)instance;
            that.HeaderVisibility = (global::Windows.UI.Xaml.Visibility)Value;
        }
        private object get_426_MomentViewerVM_CurrentImageIndex(object instance) {
            global::prilalix.ViewModel.MomentViewerVM that = (global::prilalix.ViewModel.MomentViewerVM)instance;
            return that.CurrentImageIndex;
        }
        private void set_426_MomentViewerVM_CurrentImageIndex(object instance, object Value) {
            global::prilalix.ViewModel.MomentViewerVM that = (global::prilalix.ViewModel.MomentViewerVM)instance;
            that.CurrentImageIndex = (global::System.Int32)Value;
        }
        private object get_427_MomentViewerVM_MediaViewerTapCommand(object instance) {
            global::prilalix.ViewModel.MomentViewerVM that = (global::prilalix.ViewModel.MomentViewerVM)instance;
            return that.MediaViewerTapCommand;
        }
        private object get_428_MomentViewerVM_MediaViewerDoubleTapCommand(object instance) {
            global::prilalix.ViewModel.MomentViewerVM that = (global::prilalix.ViewModel.MomentViewerVM)instance;
            return that.MediaViewerDoubleTapCommand;
        }
        private object get_429_MomentViewerVM_SaveToMobileCommand(object instance) {
            global::prilalix.ViewModel.MomentViewerVM that = (global::prilalix.ViewModel.MomentViewerVM)instance;
            return that.SaveToMobileCommand;
        }
        private object get_430_MomentViewerVM_ShareToFriendCommand(object instance) {
            global::prilalix.ViewModel.MomentViewerVM that = (global::prilalix.ViewModel.MomentViewerVM)instance;
            return that.ShareToFriendCommand;
        }
        private object get_431_TextViewerVM_DisplayText(object instance) {
            global::prilalix.ViewModel.TextViewerVM that = (global::prilalix.ViewModel.TextViewerVM)instance;
            return that.DisplayText;
        }
        private void set_431_TextViewerVM_DisplayText(object instance, object Value) {
            global::prilalix.ViewModel.TextViewerVM that = (global::prilalix.ViewModel.TextViewerVM)instance;
            that.DisplayText = (global::System.String)Value;
        }
        private object get_432_MyDetailInfoVM_DataSet(object instance) {
            global::prilalix.ViewModel.MyDetailInfoVM that = (global::prilalix.ViewModel.MyDetailInfoVM)instance;
            return that.DataSet;
        }
        private object get_433_MyQRCodeVM_QRCodeBitmap(object instance) {
            global::prilalix.ViewModel.MyQRCodeVM that = (global::prilalix.ViewModel.MyQRCodeVM)instance;
            return that.QRCodeBitmap;
        }
        private object get_434_MyQRCodeVM_CurrentStyle(object instance) {
            global::prilalix.ViewModel.MyQRCodeVM that = (global::prilalix.ViewModel.MyQRCodeVM)instance;
            return that.CurrentStyle;
        }
        private object get_435_MyQRCodeVM_MyInfomation(object instance) {
            global::prilalix.ViewModel.MyQRCodeVM that = (global::prilalix.ViewModel.MyQRCodeVM)instance;
            return that.MyInfomation;
        }
        private object get_436_Friend_Uid(object instance) {
            global::prilalix.Data.Friend that = (global::prilalix.Data.Friend)instance;
            return that.Uid;
        }
        private void set_436_Friend_Uid(object instance, object Value) {
            global::prilalix.Data.Friend that = (global::prilalix.Data.Friend)instance;
            that.Uid = (global::System.String)Value;
        }
        private object get_437_Friend_Alias(object instance) {
            global::prilalix.Data.Friend that = (global::prilalix.Data.Friend)instance;
            return that.Alias;
        }
        private void set_437_Friend_Alias(object instance, object Value) {
            global::prilalix.Data.Friend that = (global::prilalix.Data.Friend)instance;
            that.Alias = (global::System.String)Value;
        }
        private object get_438_Friend_Name(object instance) {
            global::prilalix.Data.Friend that = (global::prilalix.Data.Friend)instance;
            return that.Name;
        }
        private void set_438_Friend_Name(object instance, object Value) {
            global::prilalix.Data.Friend that = (global::prilalix.Data.Friend)instance;
            that.Name = (global::System.String)Value;
        }
        private object get_439_Friend_BasicType(object instance) {
            global::prilalix.Data.Friend that = (global::prilalix.Data.Friend)instance;
            return that.BasicType;
        }
        private void set_439_Friend_BasicType(object instance, object Value) {
            global::prilalix.Data.Friend that = (global::prilalix.Data.Friend)instance;
            that.BasicType = (global::System.UInt32)Value;
        }
        private object get_440_Friend_ExternType(object instance) {
            global::prilalix.Data.Friend that = (global::prilalix.Data.Friend)instance;
            return that.ExternType;
        }
        private void set_440_Friend_ExternType(object instance, object Value) {
            global::prilalix.Data.Friend that = (global::prilalix.Data.Friend)instance;
            that.ExternType = (global::System.UInt32)Value;
        }
        private object get_441_Friend_Flag(object instance) {
            global::prilalix.Data.Friend that = (global::prilalix.Data.Friend)instance;
            return that.Flag;
        }
        private void set_441_Friend_Flag(object instance, object Value) {
            global::prilalix.Data.Friend that = (global::prilalix.Data.Friend)instance;
            that.Flag = (global::System.UInt32)Value;
        }
        private object get_442_Friend_BeFlag(object instance) {
            global::prilalix.Data.Friend that = (global::prilalix.Data.Friend)instance;
            return that.BeFlag;
        }
        private void set_442_Friend_BeFlag(object instance, object Value) {
            global::prilalix.Data.Friend that = (global::prilalix.Data.Friend)instance;
            that.BeFlag = (global::System.UInt32)Value;
        }
        private object get_443_Friend_Source(object instance) {
            global::prilalix.Data.Friend that = (global::prilalix.Data.Friend)instance;
            return that.Source;
        }
        private void set_443_Friend_Source(object instance, object Value) {
            global::prilalix.Data.Friend that = (global::prilalix.Data.Friend)instance;
            that.Source = (global::nbiz.provider.FriendSource)Value;
        }
        private object get_444_Friend_TimeTag(object instance) {
            global::prilalix.Data.Friend that = (global::prilalix.Data.Friend)instance;
            return that.TimeTag;
        }
        private void set_444_Friend_TimeTag(object instance, object Value) {
            global::prilalix.Data.Friend that = (global::prilalix.Data.Friend)instance;
            that.TimeTag = (global::System.DateTime)Value;
        }
        private object get_445_Friend_Bits(object instance) {
            global::prilalix.Data.Friend that = (global::prilalix.Data.Friend)instance;
            return that.Bits;
        }
        private void set_445_Friend_Bits(object instance, object Value) {
            global::prilalix.Data.Friend that = (global::prilalix.Data.Friend)instance;
            that.Bits = (global::System.Int64)Value;
        }
        private object get_446_Friend_NewMsgNotify(object instance) {
            global::prilalix.Data.Friend that = (global::prilalix.Data.Friend)instance;
            return that.NewMsgNotify;
        }
        private void set_446_Friend_NewMsgNotify(object instance, object Value) {
            global::prilalix.Data.Friend that = (global::prilalix.Data.Friend)instance;
            that.NewMsgNotify = (global::System.Boolean)Value;
        }
        private object get_447_Friend_UserInfo(object instance) {
            global::prilalix.Data.Friend that = (global::prilalix.Data.Friend)instance;
            return that.UserInfo;
        }
        private void set_447_Friend_UserInfo(object instance, object Value) {
            global::prilalix.Data.Friend that = (global::prilalix.Data.Friend)instance;
            that.UserInfo = (global::prilalix.Data.UserInfo)Value;
        }
        private object get_448_PublicAccountMenuUI_MenuItems(object instance) {
            global::prilalix.Common.Controls.PublicAccountMenuUI that = (global::prilalix.Common.Controls.PublicAccountMenuUI)instance;
            return that.MenuItems;
        }
        private void set_448_PublicAccountMenuUI_MenuItems(object instance, object Value) {
            global::prilalix.Common.Controls.PublicAccountMenuUI that = (global::prilalix.Common.Controls.PublicAccountMenuUI)instance;
            that.MenuItems = (global::System.Collections.Generic.List<global::prilalix.Data.PublicAccountMenuData>)Value;
        }
        private object get_449_PublicAccountMenuUI_OwnerAccountID(object instance) {
            global::prilalix.Common.Controls.PublicAccountMenuUI that = (global::prilalix.Common.Controls.PublicAccountMenuUI)instance;
            return that.OwnerAccountID;
        }
        private void set_449_PublicAccountMenuUI_OwnerAccountID(object instance, object Value) {
            global::prilalix.Common.Controls.PublicAccountMenuUI that = (global::prilalix.Common.Controls.PublicAccountMenuUI)instance;
            that.OwnerAccountID = (global::System.String)Value;
        }
        private object get_450_PublicAccountMenuUI_SelectedMenuItem(object instance) {
            global::prilalix.Common.Controls.PublicAccountMenuUI that = (global::prilalix.Common.Controls.PublicAccountMenuUI)instance;
            return that.SelectedMenuItem;
        }
        private void set_450_PublicAccountMenuUI_SelectedMenuItem(object instance, object Value) {
            global::prilalix.Common.Controls.PublicAccountMenuUI that = (global::prilalix.Common.Controls.PublicAccountMenuUI)instance;
            that.SelectedMenuItem = (global::prilalix.Data.PublicAccountMenuData)Value;
        }
        private object get_451_PublicAccountMenuUI_MenuPanelVisibility(object instance) {
            global::prilalix.Common.Controls.PublicAccountMenuUI that = (global::prilalix.Common.Controls.PublicAccountMenuUI)instance;
            return that.MenuPanelVisibility;
        }
        private void set_451_PublicAccountMenuUI_MenuPanelVisibility(object instance, object Value) {
            global::prilalix.Common.Controls.PublicAccountMenuUI that = (global::prilalix.Common.Controls.PublicAccountMenuUI)instance;
            that.MenuPanelVisibility = (global::Windows.UI.Xaml.Visibility)Value;
        }
        private object get_452_PublicAccountMenuUI_OnMenuItemTapped(object instance) {
            global::prilalix.Common.Controls.PublicAccountMenuUI that = (global::prilalix.Common.Controls.PublicAccountMenuUI)instance;
            return that.OnMenuItemTapped;
        }
        private object get_453_PublicAccountMenuData_Name(object instance) {
            global::prilalix.Data.PublicAccountMenuData that = (global::prilalix.Data.PublicAccountMenuData)instance;
            return that.Name;
        }
        private void set_453_PublicAccountMenuData_Name(object instance, object Value) {
            global::prilalix.Data.PublicAccountMenuData that = (global::prilalix.Data.PublicAccountMenuData)instance;
            that.Name = (global::System.String)Value;
        }
        private object get_454_PublicAccountMenuData_Type(object instance) {
            global::prilalix.Data.PublicAccountMenuData that = (global::prilalix.Data.PublicAccountMenuData)instance;
            return that.Type;
        }
        private void set_454_PublicAccountMenuData_Type(object instance, object Value) {
            global::prilalix.Data.PublicAccountMenuData that = (global::prilalix.Data.PublicAccountMenuData)instance;
            that.Type = (global::System.String)Value;
        }
        private object get_455_PublicAccountMenuData_Key(object instance) {
            global::prilalix.Data.PublicAccountMenuData that = (global::prilalix.Data.PublicAccountMenuData)instance;
            return that.Key;
        }
        private void set_455_PublicAccountMenuData_Key(object instance, object Value) {
            global::prilalix.Data.PublicAccountMenuData that = (global::prilalix.Data.PublicAccountMenuData)instance;
            that.Key = (global::System.String)Value;
        }
        private object get_456_PublicAccountMenuData_Url(object instance) {
            global::prilalix.Data.PublicAccountMenuData that = (global::prilalix.Data.PublicAccountMenuData)instance;
            return that.Url;
        }
        private void set_456_PublicAccountMenuData_Url(object instance, object Value) {
            global::prilalix.Data.PublicAccountMenuData that = (global::prilalix.Data.PublicAccountMenuData)instance;
            that.Url = (global::System.String)Value;
        }
        private object get_457_PublicAccountMenuData_SubMenus(object instance) {
            global::prilalix.Data.PublicAccountMenuData that = (global::prilalix.Data.PublicAccountMenuData)instance;
            return that.SubMenus;
        }
        private void set_457_PublicAccountMenuData_SubMenus(object instance, object Value) {
            global::prilalix.Data.PublicAccountMenuData that = (global::prilalix.Data.PublicAccountMenuData)instance;
            that.SubMenus = (global::prilalix.Data.PublicAccountMenuData[])Value;
        }
        private object get_458_PublicAccountMenuData_SubMenuOpened(object instance) {
            global::prilalix.Data.PublicAccountMenuData that = (global::prilalix.Data.PublicAccountMenuData)instance;
            return that.SubMenuOpened;
        }
        private void set_458_PublicAccountMenuData_SubMenuOpened(object instance, object Value) {
            global::prilalix.Data.PublicAccountMenuData that = (global::prilalix.Data.PublicAccountMenuData)instance;
            that.SubMenuOpened = (global::System.Boolean)Value;
        }
        private object get_459_PublicAccountListVM_AccountsCollection(object instance) {
            global::prilalix.ViewModel.PublicAccountListVM that = (global::prilalix.ViewModel.PublicAccountListVM)instance;
            return that.AccountsCollection;
        }
        private object get_460_PublicAccountListVM_PublicAccountDataSet(object instance) {
            global::prilalix.ViewModel.PublicAccountListVM that = (global::prilalix.ViewModel.PublicAccountListVM)instance;
            return that.PublicAccountDataSet;
        }
        private object get_461_PublicAccountListVM_ViewPaCardCommand(object instance) {
            global::prilalix.ViewModel.PublicAccountListVM that = (global::prilalix.ViewModel.PublicAccountListVM)instance;
            return that.ViewPaCardCommand;
        }
        private object get_462_PublicAccountBase_Pid(object instance) {
            global::prilalix.Data.PublicAccountBase that = (global::prilalix.Data.PublicAccountBase)instance;
            return that.Pid;
        }
        private void set_462_PublicAccountBase_Pid(object instance, object Value) {
            global::prilalix.Data.PublicAccountBase that = (global::prilalix.Data.PublicAccountBase)instance;
            that.Pid = (global::System.String)Value;
        }
        private object get_463_PublicAccountBase_BaseInfo(object instance) {
            global::prilalix.Data.PublicAccountBase that = (global::prilalix.Data.PublicAccountBase)instance;
            return that.BaseInfo;
        }
        private void set_463_PublicAccountBase_BaseInfo(object instance, object Value) {
            global::prilalix.Data.PublicAccountBase that = (global::prilalix.Data.PublicAccountBase)instance;
            that.BaseInfo = (global::prilalix.Data.IPaBasicInfo)Value;
        }
        private object get_464_PublicAccountBase_DetailInfo(object instance) {
            global::prilalix.Data.PublicAccountBase that = (global::prilalix.Data.PublicAccountBase)instance;
            return that.DetailInfo;
        }
        private void set_464_PublicAccountBase_DetailInfo(object instance, object Value) {
            global::prilalix.Data.PublicAccountBase that = (global::prilalix.Data.PublicAccountBase)instance;
            that.DetailInfo = (global::prilalix.Data.IPaDetailedInfo)Value;
        }
        private object get_465_PublicAccountBase_HasTeams(object instance) {
            global::prilalix.Data.PublicAccountBase that = (global::prilalix.Data.PublicAccountBase)instance;
            return that.HasTeams;
        }
        private void set_465_PublicAccountBase_HasTeams(object instance, object Value) {
            global::prilalix.Data.PublicAccountBase that = (global::prilalix.Data.PublicAccountBase)instance;
            that.HasTeams = (global::System.Boolean)Value;
        }
        private object get_466_ScanVM_MediaCapture(object instance) {
            global::prilalix.ViewModel.ScanVM that = (global::prilalix.ViewModel.ScanVM)instance;
            return that.MediaCapture;
        }
        private void set_466_ScanVM_MediaCapture(object instance, object Value) {
            global::prilalix.ViewModel.ScanVM that = (global::prilalix.ViewModel.ScanVM)instance;
            that.MediaCapture = (global::Windows.Media.Capture.MediaCapture)Value;
        }
        private object get_467_ScanVM_Preview(object instance) {
            global::prilalix.ViewModel.ScanVM that = (global::prilalix.ViewModel.ScanVM)instance;
            return that.Preview;
        }
        private void set_467_ScanVM_Preview(object instance, object Value) {
            global::prilalix.ViewModel.ScanVM that = (global::prilalix.ViewModel.ScanVM)instance;
            that.Preview = (global::Windows.UI.Xaml.Controls.CaptureElement)Value;
        }
        private object get_468_ScanVM_IsQuerying(object instance) {
            global::prilalix.ViewModel.ScanVM that = (global::prilalix.ViewModel.ScanVM)instance;
            return that.IsQuerying;
        }
        private void set_468_ScanVM_IsQuerying(object instance, object Value) {
            global::prilalix.ViewModel.ScanVM that = (global::prilalix.ViewModel.ScanVM)instance;
            that.IsQuerying = (global::System.Boolean)Value;
        }
        private object get_469_ScanVM_CanDo(object instance) {
            global::prilalix.ViewModel.ScanVM that = (global::prilalix.ViewModel.ScanVM)instance;
            return that.CanDo;
        }
        private object get_470_ScanVM_IsTorchSupported(object instance) {
            global::prilalix.ViewModel.ScanVM that = (global::prilalix.ViewModel.ScanVM)instance;
            return that.IsTorchSupported;
        }
        private void set_470_ScanVM_IsTorchSupported(object instance, object Value) {
            global::prilalix.ViewModel.ScanVM that = (global::prilalix.ViewModel.ScanVM)instance;
            that.IsTorchSupported = (global::System.Boolean)Value;
        }
        private object get_471_ScanVM_TorchEnableCommand(object instance) {
            global::prilalix.ViewModel.ScanVM that = (global::prilalix.ViewModel.ScanVM)instance;
            return that.TorchEnableCommand;
        }
        private object get_472_ScanVM_ScanFromLibraryCommand(object instance) {
            global::prilalix.ViewModel.ScanVM that = (global::prilalix.ViewModel.ScanVM)instance;
            return that.ScanFromLibraryCommand;
        }
        private object get_473_ScanVM_NavigateToMyDimensionCommand(object instance) {
            global::prilalix.ViewModel.ScanVM that = (global::prilalix.ViewModel.ScanVM)instance;
            return that.NavigateToMyDimensionCommand;
        }
        private object get_474_SearchVM_SearchResult(object instance) {
            global::prilalix.ViewModel.SearchVM that = (global::prilalix.ViewModel.SearchVM)instance;
            return that.SearchResult;
        }
        private void set_474_SearchVM_SearchResult(object instance, object Value) {
            global::prilalix.ViewModel.SearchVM that = (global::prilalix.ViewModel.SearchVM)instance;
            that.SearchResult = (global::System.Collections.Generic.List<global::prilalix.Common.AlphaKeyGroup<global::System.Object>>)Value;
        }
        private object get_475_SearchVM_Filter(object instance) {
            global::prilalix.ViewModel.SearchVM that = (global::prilalix.ViewModel.SearchVM)instance;
            return that.Filter;
        }
        private void set_475_SearchVM_Filter(object instance, object Value) {
            global::prilalix.ViewModel.SearchVM that = (global::prilalix.ViewModel.SearchVM)instance;
            that.Filter = (global::System.String)Value;
        }
        private object get_476_SearchVM_SearchRange(object instance) {
            global::prilalix.ViewModel.SearchVM that = (global::prilalix.ViewModel.SearchVM)instance;
            return that.SearchRange;
        }
        private void set_476_SearchVM_SearchRange(object instance, object Value) {
            global::prilalix.ViewModel.SearchVM that = (global::prilalix.ViewModel.SearchVM)instance;
            that.SearchRange = (global::System.Int32)Value;
        }
        private object get_477_SearchVM_IsSearching(object instance) {
            global::prilalix.ViewModel.SearchVM that = (global::prilalix.ViewModel.SearchVM)instance;
            return that.IsSearching;
        }
        private void set_477_SearchVM_IsSearching(object instance, object Value) {
            global::prilalix.ViewModel.SearchVM that = (global::prilalix.ViewModel.SearchVM)instance;
            that.IsSearching = (global::System.Boolean)Value;
        }
        private object get_478_SearchVM_SearchOpacity(object instance) {
            global::prilalix.ViewModel.SearchVM that = (global::prilalix.ViewModel.SearchVM)instance;
            return that.SearchOpacity;
        }
        private void set_478_SearchVM_SearchOpacity(object instance, object Value) {
            global::prilalix.ViewModel.SearchVM that = (global::prilalix.ViewModel.SearchVM)instance;
            that.SearchOpacity = (global::System.Double)Value;
        }
        private object get_479_SearchVM_SearchTipVisibility(object instance) {
            global::prilalix.ViewModel.SearchVM that = (global::prilalix.ViewModel.SearchVM)instance;
            return that.SearchTipVisibility;
        }
        private void set_479_SearchVM_SearchTipVisibility(object instance, object Value) {
            global::prilalix.ViewModel.SearchVM that = (global::prilalix.ViewModel.SearchVM)instance;
            that.SearchTipVisibility = (global::Windows.UI.Xaml.Visibility)Value;
        }
        private object get_480_SearchVM_StrangerTapCommand(object instance) {
            global::prilalix.ViewModel.SearchVM that = (global::prilalix.ViewModel.SearchVM)instance;
            return that.StrangerTapCommand;
        }
        private object get_481_SearchVM_SessionUriCommand(object instance) {
            global::prilalix.ViewModel.SearchVM that = (global::prilalix.ViewModel.SearchVM)instance;
            return that.SessionUriCommand;
        }
        private object get_482_AlphaKeyGroup_Key(object instance) {
            global::prilalix.Common.AlphaKeyGroup<global::System.Object> that = (global::prilalix.Common.AlphaKeyGroup<global::System.Object>)instance;
            return that.Key;
        }
        private void set_482_AlphaKeyGroup_Key(object instance, object Value) {
            global::prilalix.Common.AlphaKeyGroup<global::System.Object> that = (global::prilalix.Common.AlphaKeyGroup<global::System.Object>)instance;
            that.Key = (global::System.String)Value;
        }
        private object get_483_List_Capacity(object instance) {
            global::System.Collections.Generic.List<global::System.Object> that = (global::System.Collections.Generic.List<global::System.Object>)instance;
            return that.Capacity;
        }
        private void set_483_List_Capacity(object instance, object Value) {
            global::System.Collections.Generic.List<global::System.Object> that = (global::System.Collections.Generic.List<global::System.Object>)instance;
            that.Capacity = (global::System.Int32)Value;
        }
        private object get_484_List_Count(object instance) {
            global::System.Collections.Generic.List<global::System.Object> that = (global::System.Collections.Generic.List<global::System.Object>)instance;
            return that.Count;
        }
        private object get_485_HtmlRichTextBox_Text(object instance) {
            global::prilalix.Common.Controls.HtmlRichTextBox that = (global::prilalix.Common.Controls.HtmlRichTextBox)instance;
            return that.Text;
        }
        private void set_485_HtmlRichTextBox_Text(object instance, object Value) {
            global::prilalix.Common.Controls.HtmlRichTextBox that = (global::prilalix.Common.Controls.HtmlRichTextBox)instance;
            that.Text = (global::System.String)Value;
        }
        private object get_486_HtmlRichTextBox_HyperlinkClickCommand(object instance) {
            global::prilalix.Common.Controls.HtmlRichTextBox that = (global::prilalix.Common.Controls.HtmlRichTextBox)instance;
            return that.HyperlinkClickCommand;
        }
        private void set_486_HtmlRichTextBox_HyperlinkClickCommand(object instance, object Value) {
            global::prilalix.Common.Controls.HtmlRichTextBox that = (global::prilalix.Common.Controls.HtmlRichTextBox)instance;
            that.HyperlinkClickCommand = (global::System.Windows.Input.ICommand)Value;
        }
        private object get_487_PAImgTextBubble_HyperlinkClickCommand(object instance) {
            global::prilalix.View.Bubbles.PAImgTextBubble that = (global::prilalix.View.Bubbles.PAImgTextBubble)instance;
            return that.HyperlinkClickCommand;
        }
        private object get_488_DoubleSessionInfoVM_FriendInSession(object instance) {
            global::prilalix.ViewModel.DoubleSessionInfoVM that = (global::prilalix.ViewModel.DoubleSessionInfoVM)instance;
            return that.FriendInSession;
        }
        private void set_488_DoubleSessionInfoVM_FriendInSession(object instance, object Value) {
            global::prilalix.ViewModel.DoubleSessionInfoVM that = (global::prilalix.ViewModel.DoubleSessionInfoVM)instance;
            that.FriendInSession = (global::prilalix.Data.Friend)Value;
        }
        private object get_489_DoubleSessionInfoVM_NewMsgNotify(object instance) {
            global::prilalix.ViewModel.DoubleSessionInfoVM that = (global::prilalix.ViewModel.DoubleSessionInfoVM)instance;
            return that.NewMsgNotify;
        }
        private void set_489_DoubleSessionInfoVM_NewMsgNotify(object instance, object Value) {
            global::prilalix.ViewModel.DoubleSessionInfoVM that = (global::prilalix.ViewModel.DoubleSessionInfoVM)instance;
            that.NewMsgNotify = (global::System.Boolean)Value;
        }
        private object get_490_DoubleSessionInfoVM_MySelf(object instance) {
            global::prilalix.ViewModel.DoubleSessionInfoVM that = (global::prilalix.ViewModel.DoubleSessionInfoVM)instance;
            return that.MySelf;
        }
        private object get_491_FileDetailControl_FileData(object instance) {
            global::prilalix.View.FileDetailControl that = (global::prilalix.View.FileDetailControl)instance;
            return that.FileData;
        }
        private void set_491_FileDetailControl_FileData(object instance, object Value) {
            global::prilalix.View.FileDetailControl that = (global::prilalix.View.FileDetailControl)instance;
            that.FileData = (global::prilalix.Data.FileMsgInfo)Value;
        }
        private object get_492_FileDetailControl_MsgData(object instance) {
            global::prilalix.View.FileDetailControl that = (global::prilalix.View.FileDetailControl)instance;
            return that.MsgData;
        }
        private void set_492_FileDetailControl_MsgData(object instance, object Value) {
            global::prilalix.View.FileDetailControl that = (global::prilalix.View.FileDetailControl)instance;
            that.MsgData = (global::prilalix.Data.SessionMsgData)Value;
        }
        private object get_493_SessionMsgData_MsgbodyJsonID(object instance) {
            global::prilalix.Data.SessionMsgData that = (global::prilalix.Data.SessionMsgData)instance;
            return that.MsgbodyJsonID;
        }
        private void set_493_SessionMsgData_MsgbodyJsonID(object instance, object Value) {
            global::prilalix.Data.SessionMsgData that = (global::prilalix.Data.SessionMsgData)instance;
            that.MsgbodyJsonID = (global::System.String)Value;
        }
        private object get_494_SessionMsgData_MsgbodyJsonName(object instance) {
            global::prilalix.Data.SessionMsgData that = (global::prilalix.Data.SessionMsgData)instance;
            return that.MsgbodyJsonName;
        }
        private void set_494_SessionMsgData_MsgbodyJsonName(object instance, object Value) {
            global::prilalix.Data.SessionMsgData that = (global::prilalix.Data.SessionMsgData)instance;
            that.MsgbodyJsonName = (global::System.String)Value;
        }
        private object get_495_SessionMsgData_MsgbodyJsonDesc(object instance) {
            global::prilalix.Data.SessionMsgData that = (global::prilalix.Data.SessionMsgData)instance;
            return that.MsgbodyJsonDesc;
        }
        private void set_495_SessionMsgData_MsgbodyJsonDesc(object instance, object Value) {
            global::prilalix.Data.SessionMsgData that = (global::prilalix.Data.SessionMsgData)instance;
            that.MsgbodyJsonDesc = (global::System.String)Value;
        }
        private object get_496_SessionMsgData_MsgbodyJsonSource(object instance) {
            global::prilalix.Data.SessionMsgData that = (global::prilalix.Data.SessionMsgData)instance;
            return that.MsgbodyJsonSource;
        }
        private void set_496_SessionMsgData_MsgbodyJsonSource(object instance, object Value) {
            global::prilalix.Data.SessionMsgData that = (global::prilalix.Data.SessionMsgData)instance;
            that.MsgbodyJsonSource = (global::System.String)Value;
        }
        private object get_497_SessionMsgData_MsgbodyJsonUri(object instance) {
            global::prilalix.Data.SessionMsgData that = (global::prilalix.Data.SessionMsgData)instance;
            return that.MsgbodyJsonUri;
        }
        private void set_497_SessionMsgData_MsgbodyJsonUri(object instance, object Value) {
            global::prilalix.Data.SessionMsgData that = (global::prilalix.Data.SessionMsgData)instance;
            that.MsgbodyJsonUri = (global::System.String)Value;
        }
        private object get_498_SessionMsgData_MsgbodyJsonType(object instance) {
            global::prilalix.Data.SessionMsgData that = (global::prilalix.Data.SessionMsgData)instance;
            return that.MsgbodyJsonType;
        }
        private void set_498_SessionMsgData_MsgbodyJsonType(object instance, object Value) {
            global::prilalix.Data.SessionMsgData that = (global::prilalix.Data.SessionMsgData)instance;
            that.MsgbodyJsonType = (global::System.UInt32)Value;
        }
        private object get_499_SessionMsgData_MsgbodyJsonContentUri(object instance) {
            global::prilalix.Data.SessionMsgData that = (global::prilalix.Data.SessionMsgData)instance;
            return that.MsgbodyJsonContentUri;
        }
        private void set_499_SessionMsgData_MsgbodyJsonContentUri(object instance, object Value) {
            global::prilalix.Data.SessionMsgData that = (global::prilalix.Data.SessionMsgData)instance;
            that.MsgbodyJsonContentUri = (global::System.String)Value;
        }
        private object get_500_SessionMsgData_PAMessage(object instance) {
            global::prilalix.Data.SessionMsgData that = (global::prilalix.Data.SessionMsgData)instance;
            return that.PAMessage;
        }
        private void set_500_SessionMsgData_PAMessage(object instance, object Value) {
            global::prilalix.Data.SessionMsgData that = (global::prilalix.Data.SessionMsgData)instance;
            that.PAMessage = (global::prilalix.Data.PublicAccountMessage)Value;
        }
        private object get_501_SessionMsgData_ReceiverID(object instance) {
            global::prilalix.Data.SessionMsgData that = (global::prilalix.Data.SessionMsgData)instance;
            return that.ReceiverID;
        }
        private void set_501_SessionMsgData_ReceiverID(object instance, object Value) {
            global::prilalix.Data.SessionMsgData that = (global::prilalix.Data.SessionMsgData)instance;
            that.ReceiverID = (global::System.String)Value;
        }
        private object get_502_SessionMsgData_SenderID(object instance) {
            global::prilalix.Data.SessionMsgData that = (global::prilalix.Data.SessionMsgData)instance;
            return that.SenderID;
        }
        private void set_502_SessionMsgData_SenderID(object instance, object Value) {
            global::prilalix.Data.SessionMsgData that = (global::prilalix.Data.SessionMsgData)instance;
            that.SenderID = (global::System.String)Value;
        }
        private object get_503_SessionMsgData_MsgBody(object instance) {
            global::prilalix.Data.SessionMsgData that = (global::prilalix.Data.SessionMsgData)instance;
            return that.MsgBody;
        }
        private void set_503_SessionMsgData_MsgBody(object instance, object Value) {
            global::prilalix.Data.SessionMsgData that = (global::prilalix.Data.SessionMsgData)instance;
            that.MsgBody = (global::System.String)Value;
        }
        private object get_504_SessionMsgData_MsgTime(object instance) {
            global::prilalix.Data.SessionMsgData that = (global::prilalix.Data.SessionMsgData)instance;
            return that.MsgTime;
        }
        private void set_504_SessionMsgData_MsgTime(object instance, object Value) {
            global::prilalix.Data.SessionMsgData that = (global::prilalix.Data.SessionMsgData)instance;
            that.MsgTime = (global::System.DateTime)Value;
        }
        private object get_505_SessionMsgData_MsglogContentType(object instance) {
            global::prilalix.Data.SessionMsgData that = (global::prilalix.Data.SessionMsgData)instance;
            return that.MsglogContentType;
        }
        private void set_505_SessionMsgData_MsglogContentType(object instance, object Value) {
            global::prilalix.Data.SessionMsgData that = (global::prilalix.Data.SessionMsgData)instance;
            that.MsglogContentType = (global::nbiz.provider.MsgLogContentType)Value;
        }
        private object get_506_SessionMsgData_ClientMsgID(object instance) {
            global::prilalix.Data.SessionMsgData that = (global::prilalix.Data.SessionMsgData)instance;
            return that.ClientMsgID;
        }
        private void set_506_SessionMsgData_ClientMsgID(object instance, object Value) {
            global::prilalix.Data.SessionMsgData that = (global::prilalix.Data.SessionMsgData)instance;
            that.ClientMsgID = (global::System.String)Value;
        }
        private object get_507_SessionMsgData_ServerMsgID(object instance) {
            global::prilalix.Data.SessionMsgData that = (global::prilalix.Data.SessionMsgData)instance;
            return that.ServerMsgID;
        }
        private void set_507_SessionMsgData_ServerMsgID(object instance, object Value) {
            global::prilalix.Data.SessionMsgData that = (global::prilalix.Data.SessionMsgData)instance;
            that.ServerMsgID = (global::System.String)Value;
        }
        private object get_508_SessionMsgData_ResendFlag(object instance) {
            global::prilalix.Data.SessionMsgData that = (global::prilalix.Data.SessionMsgData)instance;
            return that.ResendFlag;
        }
        private void set_508_SessionMsgData_ResendFlag(object instance, object Value) {
            global::prilalix.Data.SessionMsgData that = (global::prilalix.Data.SessionMsgData)instance;
            that.ResendFlag = (global::System.Boolean)Value;
        }
        private object get_509_SessionMsgData_UInfoTimetag(object instance) {
            global::prilalix.Data.SessionMsgData that = (global::prilalix.Data.SessionMsgData)instance;
            return that.UInfoTimetag;
        }
        private void set_509_SessionMsgData_UInfoTimetag(object instance, object Value) {
            global::prilalix.Data.SessionMsgData that = (global::prilalix.Data.SessionMsgData)instance;
            that.UInfoTimetag = (global::System.Int32)Value;
        }
        private object get_510_SessionMsgData_PushTimetag(object instance) {
            global::prilalix.Data.SessionMsgData that = (global::prilalix.Data.SessionMsgData)instance;
            return that.PushTimetag;
        }
        private void set_510_SessionMsgData_PushTimetag(object instance, object Value) {
            global::prilalix.Data.SessionMsgData that = (global::prilalix.Data.SessionMsgData)instance;
            that.PushTimetag = (global::System.Int32)Value;
        }
        private object get_511_SessionMsgData_FromGateType(object instance) {
            global::prilalix.Data.SessionMsgData that = (global::prilalix.Data.SessionMsgData)instance;
            return that.FromGateType;
        }
        private void set_511_SessionMsgData_FromGateType(object instance, object Value) {
            global::prilalix.Data.SessionMsgData that = (global::prilalix.Data.SessionMsgData)instance;
            that.FromGateType = (global::nbiz.provider.GateType)Value;
        }
        private object get_512_SessionMsgData_FromClientType(object instance) {
            global::prilalix.Data.SessionMsgData that = (global::prilalix.Data.SessionMsgData)instance;
            return that.FromClientType;
        }
        private void set_512_SessionMsgData_FromClientType(object instance, object Value) {
            global::prilalix.Data.SessionMsgData that = (global::prilalix.Data.SessionMsgData)instance;
            that.FromClientType = (global::System.Int32)Value;
        }
        private object get_513_SessionMsgData_FromDeviceID(object instance) {
            global::prilalix.Data.SessionMsgData that = (global::prilalix.Data.SessionMsgData)instance;
            return that.FromDeviceID;
        }
        private void set_513_SessionMsgData_FromDeviceID(object instance, object Value) {
            global::prilalix.Data.SessionMsgData that = (global::prilalix.Data.SessionMsgData)instance;
            that.FromDeviceID = (global::System.String)Value;
        }
        private object get_514_SessionMsgData_MediaName(object instance) {
            global::prilalix.Data.SessionMsgData that = (global::prilalix.Data.SessionMsgData)instance;
            return that.MediaName;
        }
        private void set_514_SessionMsgData_MediaName(object instance, object Value) {
            global::prilalix.Data.SessionMsgData that = (global::prilalix.Data.SessionMsgData)instance;
            that.MediaName = (global::System.String)Value;
        }
        private object get_515_SessionMsgData_MediaMD5(object instance) {
            global::prilalix.Data.SessionMsgData that = (global::prilalix.Data.SessionMsgData)instance;
            return that.MediaMD5;
        }
        private void set_515_SessionMsgData_MediaMD5(object instance, object Value) {
            global::prilalix.Data.SessionMsgData that = (global::prilalix.Data.SessionMsgData)instance;
            that.MediaMD5 = (global::System.String)Value;
        }
        private object get_516_SessionMsgData_MediaURI(object instance) {
            global::prilalix.Data.SessionMsgData that = (global::prilalix.Data.SessionMsgData)instance;
            return that.MediaURI;
        }
        private void set_516_SessionMsgData_MediaURI(object instance, object Value) {
            global::prilalix.Data.SessionMsgData that = (global::prilalix.Data.SessionMsgData)instance;
            that.MediaURI = (global::System.String)Value;
        }
        private object get_517_SessionMsgData_MediaSize(object instance) {
            global::prilalix.Data.SessionMsgData that = (global::prilalix.Data.SessionMsgData)instance;
            return that.MediaSize;
        }
        private void set_517_SessionMsgData_MediaSize(object instance, object Value) {
            global::prilalix.Data.SessionMsgData that = (global::prilalix.Data.SessionMsgData)instance;
            that.MediaSize = (global::System.Int32)Value;
        }
        private object get_518_SessionMsgData_MediaDuration(object instance) {
            global::prilalix.Data.SessionMsgData that = (global::prilalix.Data.SessionMsgData)instance;
            return that.MediaDuration;
        }
        private void set_518_SessionMsgData_MediaDuration(object instance, object Value) {
            global::prilalix.Data.SessionMsgData that = (global::prilalix.Data.SessionMsgData)instance;
            that.MediaDuration = (global::System.Int32)Value;
        }
        private object get_519_SessionMsgData_MediaMimeType(object instance) {
            global::prilalix.Data.SessionMsgData that = (global::prilalix.Data.SessionMsgData)instance;
            return that.MediaMimeType;
        }
        private void set_519_SessionMsgData_MediaMimeType(object instance, object Value) {
            global::prilalix.Data.SessionMsgData that = (global::prilalix.Data.SessionMsgData)instance;
            that.MediaMimeType = (global::System.String)Value;
        }
        private object get_520_SessionMsgData_MediaExtend(object instance) {
            global::prilalix.Data.SessionMsgData that = (global::prilalix.Data.SessionMsgData)instance;
            return that.MediaExtend;
        }
        private void set_520_SessionMsgData_MediaExtend(object instance, object Value) {
            global::prilalix.Data.SessionMsgData that = (global::prilalix.Data.SessionMsgData)instance;
            that.MediaExtend = (global::System.String)Value;
        }
        private object get_521_SessionMsgData_MediaHDImage(object instance) {
            global::prilalix.Data.SessionMsgData that = (global::prilalix.Data.SessionMsgData)instance;
            return that.MediaHDImage;
        }
        private void set_521_SessionMsgData_MediaHDImage(object instance, object Value) {
            global::prilalix.Data.SessionMsgData that = (global::prilalix.Data.SessionMsgData)instance;
            that.MediaHDImage = (global::System.Boolean)Value;
        }
        private object get_522_SessionMsgData_ShowMsgTime(object instance) {
            global::prilalix.Data.SessionMsgData that = (global::prilalix.Data.SessionMsgData)instance;
            return that.ShowMsgTime;
        }
        private void set_522_SessionMsgData_ShowMsgTime(object instance, object Value) {
            global::prilalix.Data.SessionMsgData that = (global::prilalix.Data.SessionMsgData)instance;
            that.ShowMsgTime = (global::System.Boolean)Value;
        }
        private object get_523_SessionMsgData_BubbleTypeUI(object instance) {
            global::prilalix.Data.SessionMsgData that = (global::prilalix.Data.SessionMsgData)instance;
            return that.BubbleTypeUI;
        }
        private void set_523_SessionMsgData_BubbleTypeUI(object instance, object Value) {
            global::prilalix.Data.SessionMsgData that = (global::prilalix.Data.SessionMsgData)instance;
            that.BubbleTypeUI = (global::prilalix.Data.BubbleType)Value;
        }
        private object get_524_SessionMsgData_MsgPosUI(object instance) {
            global::prilalix.Data.SessionMsgData that = (global::prilalix.Data.SessionMsgData)instance;
            return that.MsgPosUI;
        }
        private void set_524_SessionMsgData_MsgPosUI(object instance, object Value) {
            global::prilalix.Data.SessionMsgData that = (global::prilalix.Data.SessionMsgData)instance;
            that.MsgPosUI = (global::prilalix.Data.MsgPos)Value;
        }
        private object get_525_SessionMsgData_MsgSerialId(object instance) {
            global::prilalix.Data.SessionMsgData that = (global::prilalix.Data.SessionMsgData)instance;
            return that.MsgSerialId;
        }
        private void set_525_SessionMsgData_MsgSerialId(object instance, object Value) {
            global::prilalix.Data.SessionMsgData that = (global::prilalix.Data.SessionMsgData)instance;
            that.MsgSerialId = (global::System.Int64)Value;
        }
        private object get_526_SessionMsgData_MsglogType(object instance) {
            global::prilalix.Data.SessionMsgData that = (global::prilalix.Data.SessionMsgData)instance;
            return that.MsglogType;
        }
        private void set_526_SessionMsgData_MsglogType(object instance, object Value) {
            global::prilalix.Data.SessionMsgData that = (global::prilalix.Data.SessionMsgData)instance;
            that.MsglogType = (global::nbiz.provider.MsgLogType)Value;
        }
        private object get_527_SessionMsgData_MsglogStatus(object instance) {
            global::prilalix.Data.SessionMsgData that = (global::prilalix.Data.SessionMsgData)instance;
            return that.MsglogStatus;
        }
        private void set_527_SessionMsgData_MsglogStatus(object instance, object Value) {
            global::prilalix.Data.SessionMsgData that = (global::prilalix.Data.SessionMsgData)instance;
            that.MsglogStatus = (global::nbiz.provider.MsgLogStatus)Value;
        }
        private object get_528_SessionMsgData_MsglogSubStatus(object instance) {
            global::prilalix.Data.SessionMsgData that = (global::prilalix.Data.SessionMsgData)instance;
            return that.MsglogSubStatus;
        }
        private void set_528_SessionMsgData_MsglogSubStatus(object instance, object Value) {
            global::prilalix.Data.SessionMsgData that = (global::prilalix.Data.SessionMsgData)instance;
            that.MsglogSubStatus = (global::nbiz.provider.MsgLogSubStatus)Value;
        }
        private object get_529_SessionMsgData_MenuShowRetweet(object instance) {
            global::prilalix.Data.SessionMsgData that = (global::prilalix.Data.SessionMsgData)instance;
            return that.MenuShowRetweet;
        }
        private void set_529_SessionMsgData_MenuShowRetweet(object instance, object Value) {
            global::prilalix.Data.SessionMsgData that = (global::prilalix.Data.SessionMsgData)instance;
            that.MenuShowRetweet = (global::System.Boolean)Value;
        }
        private object get_530_SessionMsgData_MenuShowBulletin(object instance) {
            global::prilalix.Data.SessionMsgData that = (global::prilalix.Data.SessionMsgData)instance;
            return that.MenuShowBulletin;
        }
        private void set_530_SessionMsgData_MenuShowBulletin(object instance, object Value) {
            global::prilalix.Data.SessionMsgData that = (global::prilalix.Data.SessionMsgData)instance;
            that.MenuShowBulletin = (global::System.Boolean)Value;
        }
        private object get_531_SessionMsgData_MenuShowCopy(object instance) {
            global::prilalix.Data.SessionMsgData that = (global::prilalix.Data.SessionMsgData)instance;
            return that.MenuShowCopy;
        }
        private void set_531_SessionMsgData_MenuShowCopy(object instance, object Value) {
            global::prilalix.Data.SessionMsgData that = (global::prilalix.Data.SessionMsgData)instance;
            that.MenuShowCopy = (global::System.Boolean)Value;
        }
        private object get_532_SessionMsgData_MenuShowSMS(object instance) {
            global::prilalix.Data.SessionMsgData that = (global::prilalix.Data.SessionMsgData)instance;
            return that.MenuShowSMS;
        }
        private void set_532_SessionMsgData_MenuShowSMS(object instance, object Value) {
            global::prilalix.Data.SessionMsgData that = (global::prilalix.Data.SessionMsgData)instance;
            that.MenuShowSMS = (global::System.Boolean)Value;
        }
        private object get_533_SessionMsgData_MenuShowFavorite(object instance) {
            global::prilalix.Data.SessionMsgData that = (global::prilalix.Data.SessionMsgData)instance;
            return that.MenuShowFavorite;
        }
        private void set_533_SessionMsgData_MenuShowFavorite(object instance, object Value) {
            global::prilalix.Data.SessionMsgData that = (global::prilalix.Data.SessionMsgData)instance;
            that.MenuShowFavorite = (global::System.Boolean)Value;
        }
        private object get_534_SessionMsgData_MenuShowDel(object instance) {
            global::prilalix.Data.SessionMsgData that = (global::prilalix.Data.SessionMsgData)instance;
            return that.MenuShowDel;
        }
        private void set_534_SessionMsgData_MenuShowDel(object instance, object Value) {
            global::prilalix.Data.SessionMsgData that = (global::prilalix.Data.SessionMsgData)instance;
            that.MenuShowDel = (global::System.Boolean)Value;
        }
        private object get_535_SessionMsgData_MenuShowTel(object instance) {
            global::prilalix.Data.SessionMsgData that = (global::prilalix.Data.SessionMsgData)instance;
            return that.MenuShowTel;
        }
        private void set_535_SessionMsgData_MenuShowTel(object instance, object Value) {
            global::prilalix.Data.SessionMsgData that = (global::prilalix.Data.SessionMsgData)instance;
            that.MenuShowTel = (global::System.Boolean)Value;
        }
        private object get_536_SessionMsgData_MenuShowAudioEarphone(object instance) {
            global::prilalix.Data.SessionMsgData that = (global::prilalix.Data.SessionMsgData)instance;
            return that.MenuShowAudioEarphone;
        }
        private object get_537_SessionMsgData_MsgShowBody(object instance) {
            global::prilalix.Data.SessionMsgData that = (global::prilalix.Data.SessionMsgData)instance;
            return that.MsgShowBody;
        }
        private void set_537_SessionMsgData_MsgShowBody(object instance, object Value) {
            global::prilalix.Data.SessionMsgData that = (global::prilalix.Data.SessionMsgData)instance;
            that.MsgShowBody = (global::System.String)Value;
        }
        private object get_538_SessionMsgData_RemoteTip(object instance) {
            global::prilalix.Data.SessionMsgData that = (global::prilalix.Data.SessionMsgData)instance;
            return that.RemoteTip;
        }
        private void set_538_SessionMsgData_RemoteTip(object instance, object Value) {
            global::prilalix.Data.SessionMsgData that = (global::prilalix.Data.SessionMsgData)instance;
            that.RemoteTip = (global::System.String)Value;
        }
        private object get_539_SessionMsgData_HttpProgressValue(object instance) {
            global::prilalix.Data.SessionMsgData that = (global::prilalix.Data.SessionMsgData)instance;
            return that.HttpProgressValue;
        }
        private void set_539_SessionMsgData_HttpProgressValue(object instance, object Value) {
            global::prilalix.Data.SessionMsgData that = (global::prilalix.Data.SessionMsgData)instance;
            that.HttpProgressValue = (global::System.Int32)Value;
        }
        private object get_540_SessionMsgData_CustomLogStatus(object instance) {
            global::prilalix.Data.SessionMsgData that = (global::prilalix.Data.SessionMsgData)instance;
            return that.CustomLogStatus;
        }
        private void set_540_SessionMsgData_CustomLogStatus(object instance, object Value) {
            global::prilalix.Data.SessionMsgData that = (global::prilalix.Data.SessionMsgData)instance;
            that.CustomLogStatus = (global::prilalix.Data.MsgDataCustomLogStatus)Value;
        }
        private object get_541_SessionMsgData_MediaPlayState(object instance) {
            global::prilalix.Data.SessionMsgData that = (global::prilalix.Data.SessionMsgData)instance;
            return that.MediaPlayState;
        }
        private void set_541_SessionMsgData_MediaPlayState(object instance, object Value) {
            global::prilalix.Data.SessionMsgData that = (global::prilalix.Data.SessionMsgData)instance;
            that.MediaPlayState = (global::Windows.Media.Playback.MediaPlayerState)Value;
        }
        private object get_542_SessionMsgData_MediaPlayMillisecond(object instance) {
            global::prilalix.Data.SessionMsgData that = (global::prilalix.Data.SessionMsgData)instance;
            return that.MediaPlayMillisecond;
        }
        private void set_542_SessionMsgData_MediaPlayMillisecond(object instance, object Value) {
            global::prilalix.Data.SessionMsgData that = (global::prilalix.Data.SessionMsgData)instance;
            that.MediaPlayMillisecond = (global::System.Int32)Value;
        }
        private object get_543_SessionMsgData_LocalMediaFile(object instance) {
            global::prilalix.Data.SessionMsgData that = (global::prilalix.Data.SessionMsgData)instance;
            return that.LocalMediaFile;
        }
        private void set_543_SessionMsgData_LocalMediaFile(object instance, object Value) {
            global::prilalix.Data.SessionMsgData that = (global::prilalix.Data.SessionMsgData)instance;
            that.LocalMediaFile = (global::System.String)Value;
        }
        private object get_544_SessionMsgData_LocalMediaCover(object instance) {
            global::prilalix.Data.SessionMsgData that = (global::prilalix.Data.SessionMsgData)instance;
            return that.LocalMediaCover;
        }
        private void set_544_SessionMsgData_LocalMediaCover(object instance, object Value) {
            global::prilalix.Data.SessionMsgData that = (global::prilalix.Data.SessionMsgData)instance;
            that.LocalMediaCover = (global::System.String)Value;
        }
        private object get_545_SessionMsgData_Object(object instance) {
            global::prilalix.Data.SessionMsgData that = (global::prilalix.Data.SessionMsgData)instance;
            return that.Object;
        }
        private void set_545_SessionMsgData_Object(object instance, object Value) {
            global::prilalix.Data.SessionMsgData that = (global::prilalix.Data.SessionMsgData)instance;
            that.Object = (global::System.Object)Value;
        }
        private object get_546_SessionMsgData_CardObject(object instance) {
            global::prilalix.Data.SessionMsgData that = (global::prilalix.Data.SessionMsgData)instance;
            return that.CardObject;
        }
        private void set_546_SessionMsgData_CardObject(object instance, object Value) {
            global::prilalix.Data.SessionMsgData that = (global::prilalix.Data.SessionMsgData)instance;
            that.CardObject = (global::System.Object)Value;
        }
        private object get_547_SessionMsgData_SessionID(object instance) {
            global::prilalix.Data.SessionMsgData that = (global::prilalix.Data.SessionMsgData)instance;
            return that.SessionID;
        }
        private object get_548_SessionMsgData_IsMyMsg(object instance) {
            global::prilalix.Data.SessionMsgData that = (global::prilalix.Data.SessionMsgData)instance;
            return that.IsMyMsg;
        }
        private object get_549_SessionMsgData_IsNewMsg(object instance) {
            global::prilalix.Data.SessionMsgData that = (global::prilalix.Data.SessionMsgData)instance;
            return that.IsNewMsg;
        }
        private object get_550_SessionMsgData_SessionType(object instance) {
            global::prilalix.Data.SessionMsgData that = (global::prilalix.Data.SessionMsgData)instance;
            return that.SessionType;
        }
        private object get_551_SessionPageVM_SessionDataSet(object instance) {
            global::prilalix.ViewModel.SessionPageVM that = (global::prilalix.ViewModel.SessionPageVM)instance;
            return that.SessionDataSet;
        }
        private void set_551_SessionPageVM_SessionDataSet(object instance, object Value) {
            global::prilalix.ViewModel.SessionPageVM that = (global::prilalix.ViewModel.SessionPageVM)instance;
            that.SessionDataSet = (global::prilalix.Data.SessionDataSet)Value;
        }
        private object get_552_SessionPageVM_SettingDataSet(object instance) {
            global::prilalix.ViewModel.SessionPageVM that = (global::prilalix.ViewModel.SessionPageVM)instance;
            return that.SettingDataSet;
        }
        private object get_553_SessionPageVM_WorkedSessionType(object instance) {
            global::prilalix.ViewModel.SessionPageVM that = (global::prilalix.ViewModel.SessionPageVM)instance;
            return that.WorkedSessionType;
        }
        private void set_553_SessionPageVM_WorkedSessionType(object instance, object Value) {
            global::prilalix.ViewModel.SessionPageVM that = (global::prilalix.ViewModel.SessionPageVM)instance;
            that.WorkedSessionType = (global::nbiz.provider.SessionType)Value;
        }
        private object get_554_SessionPageVM_SessionId(object instance) {
            global::prilalix.ViewModel.SessionPageVM that = (global::prilalix.ViewModel.SessionPageVM)instance;
            return that.SessionId;
        }
        private object get_555_SessionPageVM_SessionPhone(object instance) {
            global::prilalix.ViewModel.SessionPageVM that = (global::prilalix.ViewModel.SessionPageVM)instance;
            return that.SessionPhone;
        }
        private object get_556_SessionPageVM_DisableInputPanelVisibility(object instance) {
            global::prilalix.ViewModel.SessionPageVM that = (global::prilalix.ViewModel.SessionPageVM)instance;
            return that.DisableInputPanelVisibility;
        }
        private void set_556_SessionPageVM_DisableInputPanelVisibility(object instance, object Value) {
            global::prilalix.ViewModel.SessionPageVM that = (global::prilalix.ViewModel.SessionPageVM)instance;
            that.DisableInputPanelVisibility = (global::Windows.UI.Xaml.Visibility)Value;
        }
        private object get_557_SessionPageVM_MsgCollection(object instance) {
            global::prilalix.ViewModel.SessionPageVM that = (global::prilalix.ViewModel.SessionPageVM)instance;
            return that.MsgCollection;
        }
        private void set_557_SessionPageVM_MsgCollection(object instance, object Value) {
            global::prilalix.ViewModel.SessionPageVM that = (global::prilalix.ViewModel.SessionPageVM)instance;
            that.MsgCollection = (global::prilalix.Data.SessionMsgDataCollection)Value;
        }
        private object get_558_SessionPageVM_MsgListViewStretchingCompletedCommand(object instance) {
            global::prilalix.ViewModel.SessionPageVM that = (global::prilalix.ViewModel.SessionPageVM)instance;
            return that.MsgListViewStretchingCompletedCommand;
        }
        private object get_559_SessionPageVM_SessionPageSetTapCommand(object instance) {
            global::prilalix.ViewModel.SessionPageVM that = (global::prilalix.ViewModel.SessionPageVM)instance;
            return that.SessionPageSetTapCommand;
        }
        private object get_560_SessionPageVM_OnLayerPointerExitedCommand(object instance) {
            global::prilalix.ViewModel.SessionPageVM that = (global::prilalix.ViewModel.SessionPageVM)instance;
            return that.OnLayerPointerExitedCommand;
        }
        private object get_561_SessionPageVM_NewMsgPanelTipTappedCommand(object instance) {
            global::prilalix.ViewModel.SessionPageVM that = (global::prilalix.ViewModel.SessionPageVM)instance;
            return that.NewMsgPanelTipTappedCommand;
        }
        private object get_562_SessionPageVM_TeamBoardCloseCommand(object instance) {
            global::prilalix.ViewModel.SessionPageVM that = (global::prilalix.ViewModel.SessionPageVM)instance;
            return that.TeamBoardCloseCommand;
        }
        private object get_563_SessionPageVM_TeamBoardTapCommand(object instance) {
            global::prilalix.ViewModel.SessionPageVM that = (global::prilalix.ViewModel.SessionPageVM)instance;
            return that.TeamBoardTapCommand;
        }
        private object get_564_SessionPageVM_DoubleTapAudioTipTapCommand(object instance) {
            global::prilalix.ViewModel.SessionPageVM that = (global::prilalix.ViewModel.SessionPageVM)instance;
            return that.DoubleTapAudioTipTapCommand;
        }
        private object get_565_SessionPageVM_SendSmsTipTappedCommand(object instance) {
            global::prilalix.ViewModel.SessionPageVM that = (global::prilalix.ViewModel.SessionPageVM)instance;
            return that.SendSmsTipTappedCommand;
        }
        private object get_566_SessionPageVM_VoiceStatusTipTappedCommand(object instance) {
            global::prilalix.ViewModel.SessionPageVM that = (global::prilalix.ViewModel.SessionPageVM)instance;
            return that.VoiceStatusTipTappedCommand;
        }
        private object get_567_SessionPageVM_TextViewerCommand(object instance) {
            global::prilalix.ViewModel.SessionPageVM that = (global::prilalix.ViewModel.SessionPageVM)instance;
            return that.TextViewerCommand;
        }
        private object get_568_SessionPageVM_RetryCommand(object instance) {
            global::prilalix.ViewModel.SessionPageVM that = (global::prilalix.ViewModel.SessionPageVM)instance;
            return that.RetryCommand;
        }
        private object get_569_SessionPageVM_MsgListHeaderTappedCommand(object instance) {
            global::prilalix.ViewModel.SessionPageVM that = (global::prilalix.ViewModel.SessionPageVM)instance;
            return that.MsgListHeaderTappedCommand;
        }
        private object get_570_SessionPageVM_MsgListHeaderHoldCommand(object instance) {
            global::prilalix.ViewModel.SessionPageVM that = (global::prilalix.ViewModel.SessionPageVM)instance;
            return that.MsgListHeaderHoldCommand;
        }
        private object get_571_SessionPageVM_MsgListViewDoubleTappedCommand(object instance) {
            global::prilalix.ViewModel.SessionPageVM that = (global::prilalix.ViewModel.SessionPageVM)instance;
            return that.MsgListViewDoubleTappedCommand;
        }
        private object get_572_SessionPageVM_ChatViewElementVisible(object instance) {
            global::prilalix.ViewModel.SessionPageVM that = (global::prilalix.ViewModel.SessionPageVM)instance;
            return that.ChatViewElementVisible;
        }
        private void set_572_SessionPageVM_ChatViewElementVisible(object instance, object Value) {
            global::prilalix.ViewModel.SessionPageVM that = (global::prilalix.ViewModel.SessionPageVM)instance;
            that.ChatViewElementVisible = (global::prilalix.ViewModel.ChatViewElementEnum)Value;
        }
        private object get_573_SessionPageVM_InputBoxGotFocusCommand(object instance) {
            global::prilalix.ViewModel.SessionPageVM that = (global::prilalix.ViewModel.SessionPageVM)instance;
            return that.InputBoxGotFocusCommand;
        }
        private object get_574_SessionPageVM_InputBoxLostFocusCommand(object instance) {
            global::prilalix.ViewModel.SessionPageVM that = (global::prilalix.ViewModel.SessionPageVM)instance;
            return that.InputBoxLostFocusCommand;
        }
        private object get_575_SessionPageVM_InputBoxTextChangedCommand(object instance) {
            global::prilalix.ViewModel.SessionPageVM that = (global::prilalix.ViewModel.SessionPageVM)instance;
            return that.InputBoxTextChangedCommand;
        }
        private object get_576_SessionPageVM_InputBoxKeyUpCommand(object instance) {
            global::prilalix.ViewModel.SessionPageVM that = (global::prilalix.ViewModel.SessionPageVM)instance;
            return that.InputBoxKeyUpCommand;
        }
        private object get_577_SessionPageVM_EmojiKBOutputCommand(object instance) {
            global::prilalix.ViewModel.SessionPageVM that = (global::prilalix.ViewModel.SessionPageVM)instance;
            return that.EmojiKBOutputCommand;
        }
        private object get_578_SessionPageVM_EmojiKBFunctionCommand(object instance) {
            global::prilalix.ViewModel.SessionPageVM that = (global::prilalix.ViewModel.SessionPageVM)instance;
            return that.EmojiKBFunctionCommand;
        }
        private object get_579_SessionPageVM_MediaBtnCommand(object instance) {
            global::prilalix.ViewModel.SessionPageVM that = (global::prilalix.ViewModel.SessionPageVM)instance;
            return that.MediaBtnCommand;
        }
        private object get_580_SessionPageVM_EmotBtnCommand(object instance) {
            global::prilalix.ViewModel.SessionPageVM that = (global::prilalix.ViewModel.SessionPageVM)instance;
            return that.EmotBtnCommand;
        }
        private object get_581_SessionPageVM_KBBtnCommand(object instance) {
            global::prilalix.ViewModel.SessionPageVM that = (global::prilalix.ViewModel.SessionPageVM)instance;
            return that.KBBtnCommand;
        }
        private object get_582_SessionPageVM_AudioBtnCommand(object instance) {
            global::prilalix.ViewModel.SessionPageVM that = (global::prilalix.ViewModel.SessionPageVM)instance;
            return that.AudioBtnCommand;
        }
        private object get_583_SessionPageVM_TelBtnCommand(object instance) {
            global::prilalix.ViewModel.SessionPageVM that = (global::prilalix.ViewModel.SessionPageVM)instance;
            return that.TelBtnCommand;
        }
        private object get_584_SessionPageVM_CancelSmsBtnCommand(object instance) {
            global::prilalix.ViewModel.SessionPageVM that = (global::prilalix.ViewModel.SessionPageVM)instance;
            return that.CancelSmsBtnCommand;
        }
        private object get_585_SessionPageVM_SmsBtnCommand(object instance) {
            global::prilalix.ViewModel.SessionPageVM that = (global::prilalix.ViewModel.SessionPageVM)instance;
            return that.SmsBtnCommand;
        }
        private object get_586_SessionPageVM_SwitchToMenuBtnCommand(object instance) {
            global::prilalix.ViewModel.SessionPageVM that = (global::prilalix.ViewModel.SessionPageVM)instance;
            return that.SwitchToMenuBtnCommand;
        }
        private object get_587_SessionPageVM_AudioRecordStatusChangedCommand(object instance) {
            global::prilalix.ViewModel.SessionPageVM that = (global::prilalix.ViewModel.SessionPageVM)instance;
            return that.AudioRecordStatusChangedCommand;
        }
        private object get_588_SessionPageVM_AudioRecordCompletedCommand(object instance) {
            global::prilalix.ViewModel.SessionPageVM that = (global::prilalix.ViewModel.SessionPageVM)instance;
            return that.AudioRecordCompletedCommand;
        }
        private object get_589_SessionPageVM_MediaKBClickCommand(object instance) {
            global::prilalix.ViewModel.SessionPageVM that = (global::prilalix.ViewModel.SessionPageVM)instance;
            return that.MediaKBClickCommand;
        }
        private object get_590_SessionPageVM_MsgTapped(object instance) {
            global::prilalix.ViewModel.SessionPageVM that = (global::prilalix.ViewModel.SessionPageVM)instance;
            return that.MsgTapped;
        }
        private object get_591_SessionPageVM_MsgHolding(object instance) {
            global::prilalix.ViewModel.SessionPageVM that = (global::prilalix.ViewModel.SessionPageVM)instance;
            return that.MsgHolding;
        }
        private object get_592_SessionPageVM_PAMenuData(object instance) {
            global::prilalix.ViewModel.SessionPageVM that = (global::prilalix.ViewModel.SessionPageVM)instance;
            return that.PAMenuData;
        }
        private void set_592_SessionPageVM_PAMenuData(object instance, object Value) {
            global::prilalix.ViewModel.SessionPageVM that = (global::prilalix.ViewModel.SessionPageVM)instance;
            that.PAMenuData = (global::System.Collections.Generic.List<global::prilalix.Data.PublicAccountMenuData>)Value;
        }
        private object get_593_SessionPageVM_MsgListFooterType(object instance) {
            global::prilalix.ViewModel.SessionPageVM that = (global::prilalix.ViewModel.SessionPageVM)instance;
            return that.MsgListFooterType;
        }
        private void set_593_SessionPageVM_MsgListFooterType(object instance, object Value) {
            global::prilalix.ViewModel.SessionPageVM that = (global::prilalix.ViewModel.SessionPageVM)instance;
            that.MsgListFooterType = (global::prilalix.ViewModel.MsgListFooterTypeEnum)Value;
        }
        private object get_594_SessionPageVM_ShowBillboard(object instance) {
            global::prilalix.ViewModel.SessionPageVM that = (global::prilalix.ViewModel.SessionPageVM)instance;
            return that.ShowBillboard;
        }
        private void set_594_SessionPageVM_ShowBillboard(object instance, object Value) {
            global::prilalix.ViewModel.SessionPageVM that = (global::prilalix.ViewModel.SessionPageVM)instance;
            that.ShowBillboard = (global::System.Boolean)Value;
        }
        private object get_595_SessionPageVM_BillboardTitle(object instance) {
            global::prilalix.ViewModel.SessionPageVM that = (global::prilalix.ViewModel.SessionPageVM)instance;
            return that.BillboardTitle;
        }
        private void set_595_SessionPageVM_BillboardTitle(object instance, object Value) {
            global::prilalix.ViewModel.SessionPageVM that = (global::prilalix.ViewModel.SessionPageVM)instance;
            that.BillboardTitle = (global::System.String)Value;
        }
        private object get_596_SessionPageVM_BillboardContent(object instance) {
            global::prilalix.ViewModel.SessionPageVM that = (global::prilalix.ViewModel.SessionPageVM)instance;
            return that.BillboardContent;
        }
        private void set_596_SessionPageVM_BillboardContent(object instance, object Value) {
            global::prilalix.ViewModel.SessionPageVM that = (global::prilalix.ViewModel.SessionPageVM)instance;
            that.BillboardContent = (global::System.String)Value;
        }
        private object get_597_SessionPageVM_BillboardTid(object instance) {
            global::prilalix.ViewModel.SessionPageVM that = (global::prilalix.ViewModel.SessionPageVM)instance;
            return that.BillboardTid;
        }
        private void set_597_SessionPageVM_BillboardTid(object instance, object Value) {
            global::prilalix.ViewModel.SessionPageVM that = (global::prilalix.ViewModel.SessionPageVM)instance;
            that.BillboardTid = (global::System.String)Value;
        }
        private object get_598_SessionPageVM_ShowEarphoneModeIcon(object instance) {
            global::prilalix.ViewModel.SessionPageVM that = (global::prilalix.ViewModel.SessionPageVM)instance;
            return that.ShowEarphoneModeIcon;
        }
        private object get_599_SessionPageVM_ShowSessionSetPanel(object instance) {
            global::prilalix.ViewModel.SessionPageVM that = (global::prilalix.ViewModel.SessionPageVM)instance;
            return that.ShowSessionSetPanel;
        }
        private object get_600_SessionPageVM_SessionPageFunctionPanelsHitTestVisible(object instance) {
            global::prilalix.ViewModel.SessionPageVM that = (global::prilalix.ViewModel.SessionPageVM)instance;
            return that.SessionPageFunctionPanelsHitTestVisible;
        }
        private void set_600_SessionPageVM_SessionPageFunctionPanelsHitTestVisible(object instance, object Value) {
            global::prilalix.ViewModel.SessionPageVM that = (global::prilalix.ViewModel.SessionPageVM)instance;
            that.SessionPageFunctionPanelsHitTestVisible = (global::System.Boolean)Value;
        }
        private object get_601_SessionPageVM_ShowLoadingMsgPanel(object instance) {
            global::prilalix.ViewModel.SessionPageVM that = (global::prilalix.ViewModel.SessionPageVM)instance;
            return that.ShowLoadingMsgPanel;
        }
        private void set_601_SessionPageVM_ShowLoadingMsgPanel(object instance, object Value) {
            global::prilalix.ViewModel.SessionPageVM that = (global::prilalix.ViewModel.SessionPageVM)instance;
            that.ShowLoadingMsgPanel = (global::System.Boolean)Value;
        }
        private object get_602_SessionPageVM_UserTipType(object instance) {
            global::prilalix.ViewModel.SessionPageVM that = (global::prilalix.ViewModel.SessionPageVM)instance;
            return that.UserTipType;
        }
        private void set_602_SessionPageVM_UserTipType(object instance, object Value) {
            global::prilalix.ViewModel.SessionPageVM that = (global::prilalix.ViewModel.SessionPageVM)instance;
            that.UserTipType = (global::prilalix.ViewModel.UserTipTypeEnum)Value;
        }
        private object get_603_SessionPageVM_ShowDoubleTapAudioTip(object instance) {
            global::prilalix.ViewModel.SessionPageVM that = (global::prilalix.ViewModel.SessionPageVM)instance;
            return that.ShowDoubleTapAudioTip;
        }
        private void set_603_SessionPageVM_ShowDoubleTapAudioTip(object instance, object Value) {
            global::prilalix.ViewModel.SessionPageVM that = (global::prilalix.ViewModel.SessionPageVM)instance;
            that.ShowDoubleTapAudioTip = (global::System.Boolean)Value;
        }
        private object get_604_SessionPageVM_InputType(object instance) {
            global::prilalix.ViewModel.SessionPageVM that = (global::prilalix.ViewModel.SessionPageVM)instance;
            return that.InputType;
        }
        private void set_604_SessionPageVM_InputType(object instance, object Value) {
            global::prilalix.ViewModel.SessionPageVM that = (global::prilalix.ViewModel.SessionPageVM)instance;
            that.InputType = (global::prilalix.ViewModel.SessionPageInputType)Value;
        }
        private object get_605_SessionPageVM_InputPanelUnFold(object instance) {
            global::prilalix.ViewModel.SessionPageVM that = (global::prilalix.ViewModel.SessionPageVM)instance;
            return that.InputPanelUnFold;
        }
        private void set_605_SessionPageVM_InputPanelUnFold(object instance, object Value) {
            global::prilalix.ViewModel.SessionPageVM that = (global::prilalix.ViewModel.SessionPageVM)instance;
            that.InputPanelUnFold = (global::System.Boolean)Value;
        }
        private object get_606_SessionPageVM_InputBoxText(object instance) {
            global::prilalix.ViewModel.SessionPageVM that = (global::prilalix.ViewModel.SessionPageVM)instance;
            return that.InputBoxText;
        }
        private void set_606_SessionPageVM_InputBoxText(object instance, object Value) {
            global::prilalix.ViewModel.SessionPageVM that = (global::prilalix.ViewModel.SessionPageVM)instance;
            that.InputBoxText = (global::System.String)Value;
        }
        private object get_607_SessionPageVM_InputBoxMaskVisible(object instance) {
            global::prilalix.ViewModel.SessionPageVM that = (global::prilalix.ViewModel.SessionPageVM)instance;
            return that.InputBoxMaskVisible;
        }
        private void set_607_SessionPageVM_InputBoxMaskVisible(object instance, object Value) {
            global::prilalix.ViewModel.SessionPageVM that = (global::prilalix.ViewModel.SessionPageVM)instance;
            that.InputBoxMaskVisible = (global::System.Boolean)Value;
        }
        private object get_608_SessionPageVM_KBPlaceHolderPanelVisible(object instance) {
            global::prilalix.ViewModel.SessionPageVM that = (global::prilalix.ViewModel.SessionPageVM)instance;
            return that.KBPlaceHolderPanelVisible;
        }
        private void set_608_SessionPageVM_KBPlaceHolderPanelVisible(object instance, object Value) {
            global::prilalix.ViewModel.SessionPageVM that = (global::prilalix.ViewModel.SessionPageVM)instance;
            that.KBPlaceHolderPanelVisible = (global::System.Boolean)Value;
        }
        private object get_609_SessionPageVM_OnInputBoxMaskLayerPointerExitedCommand(object instance) {
            global::prilalix.ViewModel.SessionPageVM that = (global::prilalix.ViewModel.SessionPageVM)instance;
            return that.OnInputBoxMaskLayerPointerExitedCommand;
        }
        private object get_610_SessionPageVM_RelationTipAddButtonClickCommand(object instance) {
            global::prilalix.ViewModel.SessionPageVM that = (global::prilalix.ViewModel.SessionPageVM)instance;
            return that.RelationTipAddButtonClickCommand;
        }
        private object get_611_SessionPageVM_RelationTipInviteButtonClickCommand(object instance) {
            global::prilalix.ViewModel.SessionPageVM that = (global::prilalix.ViewModel.SessionPageVM)instance;
            return that.RelationTipInviteButtonClickCommand;
        }
        private object get_612_MediaKeyboard_FunctionCombination(object instance) {
            global::prilalix.Common.Controls.MediaKeyboard that = (global::prilalix.Common.Controls.MediaKeyboard)instance;
            return that.FunctionCombination;
        }
        private void set_612_MediaKeyboard_FunctionCombination(object instance, object Value) {
            global::prilalix.Common.Controls.MediaKeyboard that = (global::prilalix.Common.Controls.MediaKeyboard)instance;
            that.FunctionCombination = (global::prilalix.Common.Controls.FunctionCombinationEnum)Value;
        }
        private object get_613_MediaKeyboardCommand_MediaKBClickCommand(object instance) {
            return global::prilalix.Common.Controls.MediaKeyboardCommand.GetMediaKBClickCommand((global::Windows.UI.Xaml.DependencyObject)instance);
        }
        private void set_613_MediaKeyboardCommand_MediaKBClickCommand(object instance, object Value) {
            global::prilalix.Common.Controls.MediaKeyboardCommand.SetMediaKBClickCommand((global::Windows.UI.Xaml.DependencyObject)instance, (global::System.Windows.Input.ICommand)Value);
        }
        private object get_614_EmojiKBCommand_EmojiClickCommand(object instance) {
            return global::prilalix.Common.Controls.EmojiKBCommand.GetEmojiClickCommand((global::Windows.UI.Xaml.DependencyObject)instance);
        }
        private void set_614_EmojiKBCommand_EmojiClickCommand(object instance, object Value) {
            global::prilalix.Common.Controls.EmojiKBCommand.SetEmojiClickCommand((global::Windows.UI.Xaml.DependencyObject)instance, (global::System.Windows.Input.ICommand)Value);
        }
        private object get_615_EmojiKBCommand_EmojiFuncCommand(object instance) {
            return global::prilalix.Common.Controls.EmojiKBCommand.GetEmojiFuncCommand((global::Windows.UI.Xaml.DependencyObject)instance);
        }
        private void set_615_EmojiKBCommand_EmojiFuncCommand(object instance, object Value) {
            global::prilalix.Common.Controls.EmojiKBCommand.SetEmojiFuncCommand((global::Windows.UI.Xaml.DependencyObject)instance, (global::System.Windows.Input.ICommand)Value);
        }
        private object get_616_ChatMsgBrushConverter_LeftBubbleBrush(object instance) {
            global::prilalix.Data.ChatMsgBrushConverter that = (global::prilalix.Data.ChatMsgBrushConverter)instance;
            return that.LeftBubbleBrush;
        }
        private void set_616_ChatMsgBrushConverter_LeftBubbleBrush(object instance, object Value) {
            global::prilalix.Data.ChatMsgBrushConverter that = (global::prilalix.Data.ChatMsgBrushConverter)instance;
            that.LeftBubbleBrush = (global::Windows.UI.Xaml.Media.Brush)Value;
        }
        private object get_617_ChatMsgBrushConverter_RightBubbleBrush(object instance) {
            global::prilalix.Data.ChatMsgBrushConverter that = (global::prilalix.Data.ChatMsgBrushConverter)instance;
            return that.RightBubbleBrush;
        }
        private void set_617_ChatMsgBrushConverter_RightBubbleBrush(object instance, object Value) {
            global::prilalix.Data.ChatMsgBrushConverter that = (global::prilalix.Data.ChatMsgBrushConverter)instance;
            that.RightBubbleBrush = (global::Windows.UI.Xaml.Media.Brush)Value;
        }
        private object get_618_ChatMsgBrushConverter_MidBubbleBrush(object instance) {
            global::prilalix.Data.ChatMsgBrushConverter that = (global::prilalix.Data.ChatMsgBrushConverter)instance;
            return that.MidBubbleBrush;
        }
        private void set_618_ChatMsgBrushConverter_MidBubbleBrush(object instance, object Value) {
            global::prilalix.Data.ChatMsgBrushConverter that = (global::prilalix.Data.ChatMsgBrushConverter)instance;
            that.MidBubbleBrush = (global::Windows.UI.Xaml.Media.Brush)Value;
        }
        private object get_619_BubbleContentColorConverter_LeftBubbleBrush(object instance) {
            global::prilalix.Data.BubbleContentColorConverter that = (global::prilalix.Data.BubbleContentColorConverter)instance;
            return that.LeftBubbleBrush;
        }
        private void set_619_BubbleContentColorConverter_LeftBubbleBrush(object instance, object Value) {
            global::prilalix.Data.BubbleContentColorConverter that = (global::prilalix.Data.BubbleContentColorConverter)instance;
            that.LeftBubbleBrush = (global::Windows.UI.Xaml.Media.Brush)Value;
        }
        private object get_620_BubbleContentColorConverter_RightBubbleBrush(object instance) {
            global::prilalix.Data.BubbleContentColorConverter that = (global::prilalix.Data.BubbleContentColorConverter)instance;
            return that.RightBubbleBrush;
        }
        private void set_620_BubbleContentColorConverter_RightBubbleBrush(object instance, object Value) {
            global::prilalix.Data.BubbleContentColorConverter that = (global::prilalix.Data.BubbleContentColorConverter)instance;
            that.RightBubbleBrush = (global::Windows.UI.Xaml.Media.Brush)Value;
        }
        private object get_621_BubbleContentMarginConverter_LeftBubbleContentMargin(object instance) {
            global::prilalix.Data.BubbleContentMarginConverter that = (global::prilalix.Data.BubbleContentMarginConverter)instance;
            return that.LeftBubbleContentMargin;
        }
        private void set_621_BubbleContentMarginConverter_LeftBubbleContentMargin(object instance, object Value) {
            global::prilalix.Data.BubbleContentMarginConverter that = (global::prilalix.Data.BubbleContentMarginConverter)instance;
            that.LeftBubbleContentMargin = (global::Windows.UI.Xaml.Thickness)Value;
        }
        private object get_622_BubbleContentMarginConverter_RightBubbleContentMargin(object instance) {
            global::prilalix.Data.BubbleContentMarginConverter that = (global::prilalix.Data.BubbleContentMarginConverter)instance;
            return that.RightBubbleContentMargin;
        }
        private void set_622_BubbleContentMarginConverter_RightBubbleContentMargin(object instance, object Value) {
            global::prilalix.Data.BubbleContentMarginConverter that = (global::prilalix.Data.BubbleContentMarginConverter)instance;
            that.RightBubbleContentMargin = (global::Windows.UI.Xaml.Thickness)Value;
        }
        private object get_623_Bubble_BubbleBackground(object instance) {
            global::prilalix.View.Bubbles.Bubble that = (global::prilalix.View.Bubbles.Bubble)instance;
            return that.BubbleBackground;
        }
        private void set_623_Bubble_BubbleBackground(object instance, object Value) {
            global::prilalix.View.Bubbles.Bubble that = (global::prilalix.View.Bubbles.Bubble)instance;
            that.BubbleBackground = (global::Windows.UI.Xaml.Media.Brush)Value;
        }
        private object get_624_TeamInvitationDetailInfoVM_TeamName(object instance) {
            global::prilalix.ViewModel.TeamInvitationDetailInfoVM that = (global::prilalix.ViewModel.TeamInvitationDetailInfoVM)instance;
            return that.TeamName;
        }
        private void set_624_TeamInvitationDetailInfoVM_TeamName(object instance, object Value) {
            global::prilalix.ViewModel.TeamInvitationDetailInfoVM that = (global::prilalix.ViewModel.TeamInvitationDetailInfoVM)instance;
            that.TeamName = (global::System.String)Value;
        }
        private object get_625_TeamInvitationDetailInfoVM_MembersCount(object instance) {
            global::prilalix.ViewModel.TeamInvitationDetailInfoVM that = (global::prilalix.ViewModel.TeamInvitationDetailInfoVM)instance;
            return that.MembersCount;
        }
        private void set_625_TeamInvitationDetailInfoVM_MembersCount(object instance, object Value) {
            global::prilalix.ViewModel.TeamInvitationDetailInfoVM that = (global::prilalix.ViewModel.TeamInvitationDetailInfoVM)instance;
            that.MembersCount = (global::System.UInt32)Value;
        }
        private object get_626_TeamInvitationDetailInfoVM_InvitorName(object instance) {
            global::prilalix.ViewModel.TeamInvitationDetailInfoVM that = (global::prilalix.ViewModel.TeamInvitationDetailInfoVM)instance;
            return that.InvitorName;
        }
        private void set_626_TeamInvitationDetailInfoVM_InvitorName(object instance, object Value) {
            global::prilalix.ViewModel.TeamInvitationDetailInfoVM that = (global::prilalix.ViewModel.TeamInvitationDetailInfoVM)instance;
            that.InvitorName = (global::System.String)Value;
        }
        private object get_627_TeamInvitationDetailInfoVM_InvitationDesc(object instance) {
            global::prilalix.ViewModel.TeamInvitationDetailInfoVM that = (global::prilalix.ViewModel.TeamInvitationDetailInfoVM)instance;
            return that.InvitationDesc;
        }
        private void set_627_TeamInvitationDetailInfoVM_InvitationDesc(object instance, object Value) {
            global::prilalix.ViewModel.TeamInvitationDetailInfoVM that = (global::prilalix.ViewModel.TeamInvitationDetailInfoVM)instance;
            that.InvitationDesc = (global::System.String)Value;
        }
        private object get_628_TeamInvitationDetailInfoVM_CanAcceptInvitation(object instance) {
            global::prilalix.ViewModel.TeamInvitationDetailInfoVM that = (global::prilalix.ViewModel.TeamInvitationDetailInfoVM)instance;
            return that.CanAcceptInvitation;
        }
        private void set_628_TeamInvitationDetailInfoVM_CanAcceptInvitation(object instance, object Value) {
            global::prilalix.ViewModel.TeamInvitationDetailInfoVM that = (global::prilalix.ViewModel.TeamInvitationDetailInfoVM)instance;
            that.CanAcceptInvitation = (global::System.Boolean)Value;
        }
        private object get_629_TeamInvitationDetailInfoVM_ContentText(object instance) {
            global::prilalix.ViewModel.TeamInvitationDetailInfoVM that = (global::prilalix.ViewModel.TeamInvitationDetailInfoVM)instance;
            return that.ContentText;
        }
        private void set_629_TeamInvitationDetailInfoVM_ContentText(object instance, object Value) {
            global::prilalix.ViewModel.TeamInvitationDetailInfoVM that = (global::prilalix.ViewModel.TeamInvitationDetailInfoVM)instance;
            that.ContentText = (global::System.String)Value;
        }
        private object get_630_TeamMemberListPanel_ItemSelectionCommand(object instance) {
            global::prilalix.View.TeamMemberListPanel that = (global::prilalix.View.TeamMemberListPanel)instance;
            return that.ItemSelectionCommand;
        }
        private void set_630_TeamMemberListPanel_ItemSelectionCommand(object instance, object Value) {
            global::prilalix.View.TeamMemberListPanel that = (global::prilalix.View.TeamMemberListPanel)instance;
            that.ItemSelectionCommand = (global::System.Windows.Input.ICommand)Value;
        }
        private object get_631_TeamMemberListPanel_SearchBoxVisibility(object instance) {
            global::prilalix.View.TeamMemberListPanel that = (global::prilalix.View.TeamMemberListPanel)instance;
            return that.SearchBoxVisibility;
        }
        private void set_631_TeamMemberListPanel_SearchBoxVisibility(object instance, object Value) {
            global::prilalix.View.TeamMemberListPanel that = (global::prilalix.View.TeamMemberListPanel)instance;
            that.SearchBoxVisibility = (global::Windows.UI.Xaml.Visibility)Value;
        }
        private object get_632_AccountManagerVM_DataSet(object instance) {
            global::prilalix.ViewModel.AccountManagerVM that = (global::prilalix.ViewModel.AccountManagerVM)instance;
            return that.DataSet;
        }
        private object get_633_AccountManagerVM_ConfigDataSet(object instance) {
            global::prilalix.ViewModel.AccountManagerVM that = (global::prilalix.ViewModel.AccountManagerVM)instance;
            return that.ConfigDataSet;
        }
        private object get_634_TrustedDeviceManagerVM_TrustedDeviceCollection(object instance) {
            global::prilalix.ViewModel.TrustedDeviceManagerVM that = (global::prilalix.ViewModel.TrustedDeviceManagerVM)instance;
            return that.TrustedDeviceCollection;
        }
        private void set_634_TrustedDeviceManagerVM_TrustedDeviceCollection(object instance, object Value) {
            global::prilalix.ViewModel.TrustedDeviceManagerVM that = (global::prilalix.ViewModel.TrustedDeviceManagerVM)instance;
            that.TrustedDeviceCollection = (global::System.Collections.ObjectModel.ObservableCollection<global::prilalix.ViewModel.TrustedDeviceInfo>)Value;
        }
        private object get_635_TrustedDeviceManagerVM_ConfigDataSet(object instance) {
            global::prilalix.ViewModel.TrustedDeviceManagerVM that = (global::prilalix.ViewModel.TrustedDeviceManagerVM)instance;
            return that.ConfigDataSet;
        }
        private object get_636_TrustedDeviceManagerVM_DeleteDeviceCommand(object instance) {
            global::prilalix.ViewModel.TrustedDeviceManagerVM that = (global::prilalix.ViewModel.TrustedDeviceManagerVM)instance;
            return that.DeleteDeviceCommand;
        }
        private object get_637_TrustedDeviceManagerVM_AccountProtectionStateChanged(object instance) {
            global::prilalix.ViewModel.TrustedDeviceManagerVM that = (global::prilalix.ViewModel.TrustedDeviceManagerVM)instance;
            return that.AccountProtectionStateChanged;
        }
        private object get_638_TrustedDeviceInfo_DeviceID(object instance) {
            global::prilalix.ViewModel.TrustedDeviceInfo that = (global::prilalix.ViewModel.TrustedDeviceInfo)instance;
            return that.DeviceID;
        }
        private void set_638_TrustedDeviceInfo_DeviceID(object instance, object Value) {
            global::prilalix.ViewModel.TrustedDeviceInfo that = (global::prilalix.ViewModel.TrustedDeviceInfo)instance;
            that.DeviceID = (global::prilalix.Common.NotificationProperty<global::System.String>)Value;
        }
        private object get_639_TrustedDeviceInfo_DeviceName(object instance) {
            global::prilalix.ViewModel.TrustedDeviceInfo that = (global::prilalix.ViewModel.TrustedDeviceInfo)instance;
            return that.DeviceName;
        }
        private void set_639_TrustedDeviceInfo_DeviceName(object instance, object Value) {
            global::prilalix.ViewModel.TrustedDeviceInfo that = (global::prilalix.ViewModel.TrustedDeviceInfo)instance;
            that.DeviceName = (global::prilalix.Common.NotificationProperty<global::System.String>)Value;
        }
        private object get_640_TrustedDeviceInfo_DeviceOS(object instance) {
            global::prilalix.ViewModel.TrustedDeviceInfo that = (global::prilalix.ViewModel.TrustedDeviceInfo)instance;
            return that.DeviceOS;
        }
        private void set_640_TrustedDeviceInfo_DeviceOS(object instance, object Value) {
            global::prilalix.ViewModel.TrustedDeviceInfo that = (global::prilalix.ViewModel.TrustedDeviceInfo)instance;
            that.DeviceOS = (global::prilalix.Common.NotificationProperty<global::System.String>)Value;
        }
        private object get_641_TrustedDeviceInfo_DeviceClientType(object instance) {
            global::prilalix.ViewModel.TrustedDeviceInfo that = (global::prilalix.ViewModel.TrustedDeviceInfo)instance;
            return that.DeviceClientType;
        }
        private void set_641_TrustedDeviceInfo_DeviceClientType(object instance, object Value) {
            global::prilalix.ViewModel.TrustedDeviceInfo that = (global::prilalix.ViewModel.TrustedDeviceInfo)instance;
            that.DeviceClientType = (global::prilalix.Common.NotificationProperty<global::System.String>)Value;
        }
        private object get_642_TrustedDeviceInfo_DeviceType(object instance) {
            global::prilalix.ViewModel.TrustedDeviceInfo that = (global::prilalix.ViewModel.TrustedDeviceInfo)instance;
            return that.DeviceType;
        }
        private void set_642_TrustedDeviceInfo_DeviceType(object instance, object Value) {
            global::prilalix.ViewModel.TrustedDeviceInfo that = (global::prilalix.ViewModel.TrustedDeviceInfo)instance;
            that.DeviceType = (global::System.Int32)Value;
        }
        private object get_643_TrustedDeviceInfo_UserID(object instance) {
            global::prilalix.ViewModel.TrustedDeviceInfo that = (global::prilalix.ViewModel.TrustedDeviceInfo)instance;
            return that.UserID;
        }
        private void set_643_TrustedDeviceInfo_UserID(object instance, object Value) {
            global::prilalix.ViewModel.TrustedDeviceInfo that = (global::prilalix.ViewModel.TrustedDeviceInfo)instance;
            that.UserID = (global::System.String)Value;
        }
        private object get_644_ChangeBindingVM_ChangeBindingPhone(object instance) {
            global::prilalix.ViewModel.ChangeBindingVM that = (global::prilalix.ViewModel.ChangeBindingVM)instance;
            return that.ChangeBindingPhone;
        }
        private void set_644_ChangeBindingVM_ChangeBindingPhone(object instance, object Value) {
            global::prilalix.ViewModel.ChangeBindingVM that = (global::prilalix.ViewModel.ChangeBindingVM)instance;
            that.ChangeBindingPhone = (global::System.String)Value;
        }
        private object get_645_ChangeBindingVM_CurrentChangeBindingStep(object instance) {
            global::prilalix.ViewModel.ChangeBindingVM that = (global::prilalix.ViewModel.ChangeBindingVM)instance;
            return that.CurrentChangeBindingStep;
        }
        private void set_645_ChangeBindingVM_CurrentChangeBindingStep(object instance, object Value) {
            global::prilalix.ViewModel.ChangeBindingVM that = (global::prilalix.ViewModel.ChangeBindingVM)instance;
            that.CurrentChangeBindingStep = (global::System.Int32)Value;
        }
        private object get_646_ChangeBindingVM_ChangeBindingStep(object instance) {
            global::prilalix.ViewModel.ChangeBindingVM that = (global::prilalix.ViewModel.ChangeBindingVM)instance;
            return that.ChangeBindingStep;
        }
        private void set_646_ChangeBindingVM_ChangeBindingStep(object instance, object Value) {
            global::prilalix.ViewModel.ChangeBindingVM that = (global::prilalix.ViewModel.ChangeBindingVM)instance;
            that.ChangeBindingStep = (global::prilalix.ViewModel.ChangeBindingStep)Value;
        }
        private object get_647_ChangeBindingVM_Password(object instance) {
            global::prilalix.ViewModel.ChangeBindingVM that = (global::prilalix.ViewModel.ChangeBindingVM)instance;
            return that.Password;
        }
        private void set_647_ChangeBindingVM_Password(object instance, object Value) {
            global::prilalix.ViewModel.ChangeBindingVM that = (global::prilalix.ViewModel.ChangeBindingVM)instance;
            that.Password = (global::System.String)Value;
        }
        private object get_648_ChangeBindingVM_CurrentPhoneNumber(object instance) {
            global::prilalix.ViewModel.ChangeBindingVM that = (global::prilalix.ViewModel.ChangeBindingVM)instance;
            return that.CurrentPhoneNumber;
        }
        private object get_649_ChangeBindingVM_AreaCode(object instance) {
            global::prilalix.ViewModel.ChangeBindingVM that = (global::prilalix.ViewModel.ChangeBindingVM)instance;
            return that.AreaCode;
        }
        private void set_649_ChangeBindingVM_AreaCode(object instance, object Value) {
            global::prilalix.ViewModel.ChangeBindingVM that = (global::prilalix.ViewModel.ChangeBindingVM)instance;
            that.AreaCode = (global::System.String)Value;
        }
        private object get_650_ChangeBindingVM_CountryName(object instance) {
            global::prilalix.ViewModel.ChangeBindingVM that = (global::prilalix.ViewModel.ChangeBindingVM)instance;
            return that.CountryName;
        }
        private void set_650_ChangeBindingVM_CountryName(object instance, object Value) {
            global::prilalix.ViewModel.ChangeBindingVM that = (global::prilalix.ViewModel.ChangeBindingVM)instance;
            that.CountryName = (global::System.String)Value;
        }
        private object get_651_ChangeBindingVM_CountDownTime(object instance) {
            global::prilalix.ViewModel.ChangeBindingVM that = (global::prilalix.ViewModel.ChangeBindingVM)instance;
            return that.CountDownTime;
        }
        private void set_651_ChangeBindingVM_CountDownTime(object instance, object Value) {
            global::prilalix.ViewModel.ChangeBindingVM that = (global::prilalix.ViewModel.ChangeBindingVM)instance;
            that.CountDownTime = (global::System.Int32)Value;
        }
        private object get_652_ChangeBindingVM_FinalPhoneNumber(object instance) {
            global::prilalix.ViewModel.ChangeBindingVM that = (global::prilalix.ViewModel.ChangeBindingVM)instance;
            return that.FinalPhoneNumber;
        }
        private object get_653_ChangeBindingVM_VerifyCode(object instance) {
            global::prilalix.ViewModel.ChangeBindingVM that = (global::prilalix.ViewModel.ChangeBindingVM)instance;
            return that.VerifyCode;
        }
        private void set_653_ChangeBindingVM_VerifyCode(object instance, object Value) {
            global::prilalix.ViewModel.ChangeBindingVM that = (global::prilalix.ViewModel.ChangeBindingVM)instance;
            that.VerifyCode = (global::System.String)Value;
        }
        private object get_654_ChangeBindingVM_CanDoNextWork(object instance) {
            global::prilalix.ViewModel.ChangeBindingVM that = (global::prilalix.ViewModel.ChangeBindingVM)instance;
            return that.CanDoNextWork;
        }
        private object get_655_ChangeBindingVM_DoNextWorkCommand(object instance) {
            global::prilalix.ViewModel.ChangeBindingVM that = (global::prilalix.ViewModel.ChangeBindingVM)instance;
            return that.DoNextWorkCommand;
        }
        private object get_656_ChangeBindingVM_CountrySelectCommand(object instance) {
            global::prilalix.ViewModel.ChangeBindingVM that = (global::prilalix.ViewModel.ChangeBindingVM)instance;
            return that.CountrySelectCommand;
        }
        private object get_657_ChatSettingVM_DataSet(object instance) {
            global::prilalix.ViewModel.Setting.ChatSettingVM that = (global::prilalix.ViewModel.Setting.ChatSettingVM)instance;
            return that.DataSet;
        }
        private object get_658_ChatSettingVM_OnEarPhoneModelChanged(object instance) {
            global::prilalix.ViewModel.Setting.ChatSettingVM that = (global::prilalix.ViewModel.Setting.ChatSettingVM)instance;
            return that.OnEarPhoneModelChanged;
        }
        private object get_659_ChatSettingVM_OnDoubleTapRecordChanged(object instance) {
            global::prilalix.ViewModel.Setting.ChatSettingVM that = (global::prilalix.ViewModel.Setting.ChatSettingVM)instance;
            return that.OnDoubleTapRecordChanged;
        }
        private object get_660_ClearCacheVM_TotleSize(object instance) {
            global::prilalix.ViewModel.ClearCacheVM that = (global::prilalix.ViewModel.ClearCacheVM)instance;
            return that.TotleSize;
        }
        private object get_661_ClearCacheVM_Processing(object instance) {
            global::prilalix.ViewModel.ClearCacheVM that = (global::prilalix.ViewModel.ClearCacheVM)instance;
            return that.Processing;
        }
        private object get_662_NotificationSettingVM_NewMsgNotify(object instance) {
            global::prilalix.ViewModel.NotificationSettingVM that = (global::prilalix.ViewModel.NotificationSettingVM)instance;
            return that.NewMsgNotify;
        }
        private void set_662_NotificationSettingVM_NewMsgNotify(object instance, object Value) {
            global::prilalix.ViewModel.NotificationSettingVM that = (global::prilalix.ViewModel.NotificationSettingVM)instance;
            that.NewMsgNotify = (global::System.Boolean)Value;
        }
        private object get_663_NotificationSettingVM_NewMessagePushHint(object instance) {
            global::prilalix.ViewModel.NotificationSettingVM that = (global::prilalix.ViewModel.NotificationSettingVM)instance;
            return that.NewMessagePushHint;
        }
        private object get_664_NotificationSettingVM_SettingDataSet(object instance) {
            global::prilalix.ViewModel.NotificationSettingVM that = (global::prilalix.ViewModel.NotificationSettingVM)instance;
            return that.SettingDataSet;
        }
        private object get_665_NotificationSettingVM_NewMsgNotifySetting(object instance) {
            global::prilalix.ViewModel.NotificationSettingVM that = (global::prilalix.ViewModel.NotificationSettingVM)instance;
            return that.NewMsgNotifySetting;
        }
        private void set_665_NotificationSettingVM_NewMsgNotifySetting(object instance, object Value) {
            global::prilalix.ViewModel.NotificationSettingVM that = (global::prilalix.ViewModel.NotificationSettingVM)instance;
            that.NewMsgNotifySetting = (global::prilalix.Data.SettingItem<global::prilalix.Data.NewMsgNotifyTag>)Value;
        }
        private object get_666_NotificationSettingVM_RingingSettingChanged(object instance) {
            global::prilalix.ViewModel.NotificationSettingVM that = (global::prilalix.ViewModel.NotificationSettingVM)instance;
            return that.RingingSettingChanged;
        }
        private object get_667_NotificationSettingVM_VibratorSettingChanged(object instance) {
            global::prilalix.ViewModel.NotificationSettingVM that = (global::prilalix.ViewModel.NotificationSettingVM)instance;
            return that.VibratorSettingChanged;
        }
        private object get_668_NotificationSettingVM_HideContentSettingChanged(object instance) {
            global::prilalix.ViewModel.NotificationSettingVM that = (global::prilalix.ViewModel.NotificationSettingVM)instance;
            return that.HideContentSettingChanged;
        }
        private object get_669_NotificationSettingVM_NoDistributionChanged(object instance) {
            global::prilalix.ViewModel.NotificationSettingVM that = (global::prilalix.ViewModel.NotificationSettingVM)instance;
            return that.NoDistributionChanged;
        }
        private object get_670_BlacklistVM_DataSet(object instance) {
            global::prilalix.ViewModel.BlacklistVM that = (global::prilalix.ViewModel.BlacklistVM)instance;
            return that.DataSet;
        }
        private object get_671_BlacklistVM_RemoveUserFromBlacklistCommand(object instance) {
            global::prilalix.ViewModel.BlacklistVM that = (global::prilalix.ViewModel.BlacklistVM)instance;
            return that.RemoveUserFromBlacklistCommand;
        }
        private object get_672_PrivacySettingVM_DataSet(object instance) {
            global::prilalix.ViewModel.PrivacySettingVM that = (global::prilalix.ViewModel.PrivacySettingVM)instance;
            return that.DataSet;
        }
        private object get_673_PrivacySettingVM_PrivacySettingChanged(object instance) {
            global::prilalix.ViewModel.PrivacySettingVM that = (global::prilalix.ViewModel.PrivacySettingVM)instance;
            return that.PrivacySettingChanged;
        }
        private object get_674_SettingVM_ListItemSource(object instance) {
            global::prilalix.ViewModel.SettingVM that = (global::prilalix.ViewModel.SettingVM)instance;
            return that.ListItemSource;
        }
        private object get_675_SettingVM_SettingItemSelectedChangedCommand(object instance) {
            global::prilalix.ViewModel.SettingVM that = (global::prilalix.ViewModel.SettingVM)instance;
            return that.SettingItemSelectedChangedCommand;
        }
        private object get_676_SettingListItem_CommandType(object instance) {
            global::prilalix.ViewModel.SettingListItem that = (global::prilalix.ViewModel.SettingListItem)instance;
            return that.CommandType;
        }
        private void set_676_SettingListItem_CommandType(object instance, object Value) {
            global::prilalix.ViewModel.SettingListItem that = (global::prilalix.ViewModel.SettingListItem)instance;
            that.CommandType = (global::prilalix.ViewModel.SettingListItem.ExcutingType)Value;
        }
        private object get_677_SettingListItem_Icon(object instance) {
            global::prilalix.ViewModel.SettingListItem that = (global::prilalix.ViewModel.SettingListItem)instance;
            return that.Icon;
        }
        private void set_677_SettingListItem_Icon(object instance, object Value) {
            global::prilalix.ViewModel.SettingListItem that = (global::prilalix.ViewModel.SettingListItem)instance;
            that.Icon = (global::System.String)Value;
        }
        private object get_678_SettingListItem_Text(object instance) {
            global::prilalix.ViewModel.SettingListItem that = (global::prilalix.ViewModel.SettingListItem)instance;
            return that.Text;
        }
        private void set_678_SettingListItem_Text(object instance, object Value) {
            global::prilalix.ViewModel.SettingListItem that = (global::prilalix.ViewModel.SettingListItem)instance;
            that.Text = (global::System.String)Value;
        }
        private object get_679_SettingListItem_MethodName(object instance) {
            global::prilalix.ViewModel.SettingListItem that = (global::prilalix.ViewModel.SettingListItem)instance;
            return that.MethodName;
        }
        private void set_679_SettingListItem_MethodName(object instance, object Value) {
            global::prilalix.ViewModel.SettingListItem that = (global::prilalix.ViewModel.SettingListItem)instance;
            that.MethodName = (global::System.String)Value;
        }
        private object get_680_SettingListItem_PageType(object instance) {
            global::prilalix.ViewModel.SettingListItem that = (global::prilalix.ViewModel.SettingListItem)instance;
            return that.PageType;
        }
        private void set_680_SettingListItem_PageType(object instance, object Value) {
            global::prilalix.ViewModel.SettingListItem that = (global::prilalix.ViewModel.SettingListItem)instance;
            that.PageType = (global::System.Type)Value;
        }
        private object get_681_SNSPrivilegeSettingVM_UsersInMySnsBlackList(object instance) {
            global::prilalix.ViewModel.SNSPrivilegeSettingVM that = (global::prilalix.ViewModel.SNSPrivilegeSettingVM)instance;
            return that.UsersInMySnsBlackList;
        }
        private object get_682_SNSPrivilegeSettingVM_UsersIgnoredInSns(object instance) {
            global::prilalix.ViewModel.SNSPrivilegeSettingVM that = (global::prilalix.ViewModel.SNSPrivilegeSettingVM)instance;
            return that.UsersIgnoredInSns;
        }
        private object get_683_SNSPrivilegeSettingVM_RemoveMemberFromRefusedVisitorsCommand(object instance) {
            global::prilalix.ViewModel.SNSPrivilegeSettingVM that = (global::prilalix.ViewModel.SNSPrivilegeSettingVM)instance;
            return that.RemoveMemberFromRefusedVisitorsCommand;
        }
        private object get_684_SNSPrivilegeSettingVM_RemoveMemberFromUninterestedFriendsCommand(object instance) {
            global::prilalix.ViewModel.SNSPrivilegeSettingVM that = (global::prilalix.ViewModel.SNSPrivilegeSettingVM)instance;
            return that.RemoveMemberFromUninterestedFriendsCommand;
        }
        private object get_685_StartChatVM_TopLimit(object instance) {
            global::prilalix.ViewModel.StartChatVM that = (global::prilalix.ViewModel.StartChatVM)instance;
            return that.TopLimit;
        }
        private void set_685_StartChatVM_TopLimit(object instance, object Value) {
            global::prilalix.ViewModel.StartChatVM that = (global::prilalix.ViewModel.StartChatVM)instance;
            that.TopLimit = (global::System.Int32)Value;
        }
        private object get_686_StartChatVM_IsCreating(object instance) {
            global::prilalix.ViewModel.StartChatVM that = (global::prilalix.ViewModel.StartChatVM)instance;
            return that.IsCreating;
        }
        private object get_687_StartChatVM_SearchOpacity(object instance) {
            global::prilalix.ViewModel.StartChatVM that = (global::prilalix.ViewModel.StartChatVM)instance;
            return that.SearchOpacity;
        }
        private void set_687_StartChatVM_SearchOpacity(object instance, object Value) {
            global::prilalix.ViewModel.StartChatVM that = (global::prilalix.ViewModel.StartChatVM)instance;
            that.SearchOpacity = (global::System.Double)Value;
        }
        private object get_688_StartChatVM_Friends(object instance) {
            global::prilalix.ViewModel.StartChatVM that = (global::prilalix.ViewModel.StartChatVM)instance;
            return that.Friends;
        }
        private void set_688_StartChatVM_Friends(object instance, object Value) {
            global::prilalix.ViewModel.StartChatVM that = (global::prilalix.ViewModel.StartChatVM)instance;
            that.Friends = (global::System.Collections.Generic.List<global::prilalix.Common.AlphaKeyGroup<global::prilalix.Data.FriendSelect>>)Value;
        }
        private object get_689_StartChatVM_Filter(object instance) {
            global::prilalix.ViewModel.StartChatVM that = (global::prilalix.ViewModel.StartChatVM)instance;
            return that.Filter;
        }
        private void set_689_StartChatVM_Filter(object instance, object Value) {
            global::prilalix.ViewModel.StartChatVM that = (global::prilalix.ViewModel.StartChatVM)instance;
            that.Filter = (global::System.String)Value;
        }
        private object get_690_StartChatVM_SplashIndeterminate(object instance) {
            global::prilalix.ViewModel.StartChatVM that = (global::prilalix.ViewModel.StartChatVM)instance;
            return that.SplashIndeterminate;
        }
        private void set_690_StartChatVM_SplashIndeterminate(object instance, object Value) {
            global::prilalix.ViewModel.StartChatVM that = (global::prilalix.ViewModel.StartChatVM)instance;
            that.SplashIndeterminate = (global::System.Boolean)Value;
        }
        private object get_691_StartChatVM_SelectedFriends(object instance) {
            global::prilalix.ViewModel.StartChatVM that = (global::prilalix.ViewModel.StartChatVM)instance;
            return that.SelectedFriends;
        }
        private void set_691_StartChatVM_SelectedFriends(object instance, object Value) {
            global::prilalix.ViewModel.StartChatVM that = (global::prilalix.ViewModel.StartChatVM)instance;
            that.SelectedFriends = (global::System.Collections.ObjectModel.ObservableCollection<global::prilalix.Data.FriendSelect>)Value;
        }
        private object get_692_StartChatVM_SearchResult(object instance) {
            global::prilalix.ViewModel.StartChatVM that = (global::prilalix.ViewModel.StartChatVM)instance;
            return that.SearchResult;
        }
        private void set_692_StartChatVM_SearchResult(object instance, object Value) {
            global::prilalix.ViewModel.StartChatVM that = (global::prilalix.ViewModel.StartChatVM)instance;
            that.SearchResult = (global::System.Collections.Generic.List<global::prilalix.Data.FriendSelect>)Value;
        }
        private object get_693_StartChatVM_TapCommand(object instance) {
            global::prilalix.ViewModel.StartChatVM that = (global::prilalix.ViewModel.StartChatVM)instance;
            return that.TapCommand;
        }
        private object get_694_StartChatVM_SelectedTapCommand(object instance) {
            global::prilalix.ViewModel.StartChatVM that = (global::prilalix.ViewModel.StartChatVM)instance;
            return that.SelectedTapCommand;
        }
        private object get_695_StartChatVM_StartChatCommand(object instance) {
            global::prilalix.ViewModel.StartChatVM that = (global::prilalix.ViewModel.StartChatVM)instance;
            return that.StartChatCommand;
        }
        private object get_696_AlphaKeyGroup_Key(object instance) {
            global::prilalix.Common.AlphaKeyGroup<global::prilalix.Data.FriendSelect> that = (global::prilalix.Common.AlphaKeyGroup<global::prilalix.Data.FriendSelect>)instance;
            return that.Key;
        }
        private void set_696_AlphaKeyGroup_Key(object instance, object Value) {
            global::prilalix.Common.AlphaKeyGroup<global::prilalix.Data.FriendSelect> that = (global::prilalix.Common.AlphaKeyGroup<global::prilalix.Data.FriendSelect>)instance;
            that.Key = (global::System.String)Value;
        }
        private object get_697_List_Capacity(object instance) {
            global::System.Collections.Generic.List<global::prilalix.Data.FriendSelect> that = (global::System.Collections.Generic.List<global::prilalix.Data.FriendSelect>)instance;
            return that.Capacity;
        }
        private void set_697_List_Capacity(object instance, object Value) {
            global::System.Collections.Generic.List<global::prilalix.Data.FriendSelect> that = (global::System.Collections.Generic.List<global::prilalix.Data.FriendSelect>)instance;
            that.Capacity = (global::System.Int32)Value;
        }
        private object get_698_List_Count(object instance) {
            global::System.Collections.Generic.List<global::prilalix.Data.FriendSelect> that = (global::System.Collections.Generic.List<global::prilalix.Data.FriendSelect>)instance;
            return that.Count;
        }
        private object get_699_FriendSelect_IsSelected(object instance) {
            global::prilalix.Data.FriendSelect that = (global::prilalix.Data.FriendSelect)instance;
            return that.IsSelected;
        }
        private void set_699_FriendSelect_IsSelected(object instance, object Value) {
            global::prilalix.Data.FriendSelect that = (global::prilalix.Data.FriendSelect)instance;
            that.IsSelected = (global::System.Boolean)Value;
        }
        private object get_700_FriendSelect_IsEnabled(object instance) {
            global::prilalix.Data.FriendSelect that = (global::prilalix.Data.FriendSelect)instance;
            return that.IsEnabled;
        }
        private void set_700_FriendSelect_IsEnabled(object instance, object Value) {
            global::prilalix.Data.FriendSelect that = (global::prilalix.Data.FriendSelect)instance;
            that.IsEnabled = (global::System.Boolean)Value;
        }
        private object get_701_FriendSelect_Friend(object instance) {
            global::prilalix.Data.FriendSelect that = (global::prilalix.Data.FriendSelect)instance;
            return that.Friend;
        }
        private void set_701_FriendSelect_Friend(object instance, object Value) {
            global::prilalix.Data.FriendSelect that = (global::prilalix.Data.FriendSelect)instance;
            that.Friend = (global::prilalix.Data.Friend)Value;
        }
        private object get_702_StartChatOthersVM_SessionType(object instance) {
            global::prilalix.ViewModel.StartChatOthersVM that = (global::prilalix.ViewModel.StartChatOthersVM)instance;
            return that.SessionType;
        }
        private void set_702_StartChatOthersVM_SessionType(object instance, object Value) {
            global::prilalix.ViewModel.StartChatOthersVM that = (global::prilalix.ViewModel.StartChatOthersVM)instance;
            that.SessionType = (global::nbiz.provider.SessionType)Value;
        }
        private object get_703_StartChatOthersVM_Title(object instance) {
            global::prilalix.ViewModel.StartChatOthersVM that = (global::prilalix.ViewModel.StartChatOthersVM)instance;
            return that.Title;
        }
        private void set_703_StartChatOthersVM_Title(object instance, object Value) {
            global::prilalix.ViewModel.StartChatOthersVM that = (global::prilalix.ViewModel.StartChatOthersVM)instance;
            that.Title = (global::System.String)Value;
        }
        private object get_704_StartChatOthersVM_Strangers(object instance) {
            global::prilalix.ViewModel.StartChatOthersVM that = (global::prilalix.ViewModel.StartChatOthersVM)instance;
            return that.Strangers;
        }
        private void set_704_StartChatOthersVM_Strangers(object instance, object Value) {
            global::prilalix.ViewModel.StartChatOthersVM that = (global::prilalix.ViewModel.StartChatOthersVM)instance;
            that.Strangers = (global::System.Collections.Generic.List<global::prilalix.Common.AlphaKeyGroup<global::prilalix.Data.Stranger>>)Value;
        }
        private object get_705_StartChatOthersVM_StrangerCollection(object instance) {
            global::prilalix.ViewModel.StartChatOthersVM that = (global::prilalix.ViewModel.StartChatOthersVM)instance;
            return that.StrangerCollection;
        }
        private object get_706_StartChatOthersVM_SearchResult(object instance) {
            global::prilalix.ViewModel.StartChatOthersVM that = (global::prilalix.ViewModel.StartChatOthersVM)instance;
            return that.SearchResult;
        }
        private void set_706_StartChatOthersVM_SearchResult(object instance, object Value) {
            global::prilalix.ViewModel.StartChatOthersVM that = (global::prilalix.ViewModel.StartChatOthersVM)instance;
            that.SearchResult = (global::System.Collections.Generic.List<global::prilalix.Data.Stranger>)Value;
        }
        private object get_707_StartChatOthersVM_Filter(object instance) {
            global::prilalix.ViewModel.StartChatOthersVM that = (global::prilalix.ViewModel.StartChatOthersVM)instance;
            return that.Filter;
        }
        private void set_707_StartChatOthersVM_Filter(object instance, object Value) {
            global::prilalix.ViewModel.StartChatOthersVM that = (global::prilalix.ViewModel.StartChatOthersVM)instance;
            that.Filter = (global::System.String)Value;
        }
        private object get_708_StartChatOthersVM_IsContactsReloading(object instance) {
            global::prilalix.ViewModel.StartChatOthersVM that = (global::prilalix.ViewModel.StartChatOthersVM)instance;
            return that.IsContactsReloading;
        }
        private void set_708_StartChatOthersVM_IsContactsReloading(object instance, object Value) {
            global::prilalix.ViewModel.StartChatOthersVM that = (global::prilalix.ViewModel.StartChatOthersVM)instance;
            that.IsContactsReloading = (global::System.Boolean)Value;
        }
        private object get_709_StartChatOthersVM_SearchOpacity(object instance) {
            global::prilalix.ViewModel.StartChatOthersVM that = (global::prilalix.ViewModel.StartChatOthersVM)instance;
            return that.SearchOpacity;
        }
        private void set_709_StartChatOthersVM_SearchOpacity(object instance, object Value) {
            global::prilalix.ViewModel.StartChatOthersVM that = (global::prilalix.ViewModel.StartChatOthersVM)instance;
            that.SearchOpacity = (global::System.Double)Value;
        }
        private object get_710_StartChatOthersVM_TapCommand(object instance) {
            global::prilalix.ViewModel.StartChatOthersVM that = (global::prilalix.ViewModel.StartChatOthersVM)instance;
            return that.TapCommand;
        }
        private object get_711_TeamListVM_Teams(object instance) {
            global::prilalix.ViewModel.TeamListVM that = (global::prilalix.ViewModel.TeamListVM)instance;
            return that.Teams;
        }
        private void set_711_TeamListVM_Teams(object instance, object Value) {
            global::prilalix.ViewModel.TeamListVM that = (global::prilalix.ViewModel.TeamListVM)instance;
            that.Teams = (global::prilalix.Data.TeamInAddressBook)Value;
        }
        private object get_712_TeamListVM_TapCommand(object instance) {
            global::prilalix.ViewModel.TeamListVM that = (global::prilalix.ViewModel.TeamListVM)instance;
            return that.TapCommand;
        }
        private object get_713_TeamListVM_DeleteTeamCommand(object instance) {
            global::prilalix.ViewModel.TeamListVM that = (global::prilalix.ViewModel.TeamListVM)instance;
            return that.DeleteTeamCommand;
        }
        private object get_714_Team_TeamBoardInfomation(object instance) {
            global::prilalix.Data.Team that = (global::prilalix.Data.Team)instance;
            return that.TeamBoardInfomation;
        }
        private object get_715_Team_Tid(object instance) {
            global::prilalix.Data.Team that = (global::prilalix.Data.Team)instance;
            return that.Tid;
        }
        private void set_715_Team_Tid(object instance, object Value) {
            global::prilalix.Data.Team that = (global::prilalix.Data.Team)instance;
            that.Tid = (global::System.String)Value;
        }
        private object get_716_Team_Name(object instance) {
            global::prilalix.Data.Team that = (global::prilalix.Data.Team)instance;
            return that.Name;
        }
        private void set_716_Team_Name(object instance, object Value) {
            global::prilalix.Data.Team that = (global::prilalix.Data.Team)instance;
            that.Name = (global::System.String)Value;
        }
        private object get_717_Team_Creator(object instance) {
            global::prilalix.Data.Team that = (global::prilalix.Data.Team)instance;
            return that.Creator;
        }
        private void set_717_Team_Creator(object instance, object Value) {
            global::prilalix.Data.Team that = (global::prilalix.Data.Team)instance;
            that.Creator = (global::System.String)Value;
        }
        private object get_718_Team_IsMyTeam(object instance) {
            global::prilalix.Data.Team that = (global::prilalix.Data.Team)instance;
            return that.IsMyTeam;
        }
        private void set_718_Team_IsMyTeam(object instance, object Value) {
            global::prilalix.Data.Team that = (global::prilalix.Data.Team)instance;
            that.IsMyTeam = (global::System.Boolean)Value;
        }
        private object get_719_Team_CreateTime(object instance) {
            global::prilalix.Data.Team that = (global::prilalix.Data.Team)instance;
            return that.CreateTime;
        }
        private void set_719_Team_CreateTime(object instance, object Value) {
            global::prilalix.Data.Team that = (global::prilalix.Data.Team)instance;
            that.CreateTime = (global::System.DateTime)Value;
        }
        private object get_720_Team_Level(object instance) {
            global::prilalix.Data.Team that = (global::prilalix.Data.Team)instance;
            return that.Level;
        }
        private void set_720_Team_Level(object instance, object Value) {
            global::prilalix.Data.Team that = (global::prilalix.Data.Team)instance;
            that.Level = (global::System.Int32)Value;
        }
        private object get_721_Team_TimeTag(object instance) {
            global::prilalix.Data.Team that = (global::prilalix.Data.Team)instance;
            return that.TimeTag;
        }
        private void set_721_Team_TimeTag(object instance, object Value) {
            global::prilalix.Data.Team that = (global::prilalix.Data.Team)instance;
            that.TimeTag = (global::System.DateTime)Value;
        }
        private object get_722_Team_ValidFlag(object instance) {
            global::prilalix.Data.Team that = (global::prilalix.Data.Team)instance;
            return that.ValidFlag;
        }
        private void set_722_Team_ValidFlag(object instance, object Value) {
            global::prilalix.Data.Team that = (global::prilalix.Data.Team)instance;
            that.ValidFlag = (global::System.Boolean)Value;
        }
        private object get_723_Team_HeadIcon(object instance) {
            global::prilalix.Data.Team that = (global::prilalix.Data.Team)instance;
            return that.HeadIcon;
        }
        private void set_723_Team_HeadIcon(object instance, object Value) {
            global::prilalix.Data.Team that = (global::prilalix.Data.Team)instance;
            that.HeadIcon = (global::System.String)Value;
        }
        private object get_724_Team_IconUsers(object instance) {
            global::prilalix.Data.Team that = (global::prilalix.Data.Team)instance;
            return that.IconUsers;
        }
        private void set_724_Team_IconUsers(object instance, object Value) {
            global::prilalix.Data.Team that = (global::prilalix.Data.Team)instance;
            that.IconUsers = (global::System.Collections.Generic.List<global::System.String>)Value;
        }
        private object get_725_Team_NameUsers(object instance) {
            global::prilalix.Data.Team that = (global::prilalix.Data.Team)instance;
            return that.NameUsers;
        }
        private void set_725_Team_NameUsers(object instance, object Value) {
            global::prilalix.Data.Team that = (global::prilalix.Data.Team)instance;
            that.NameUsers = (global::System.Collections.Generic.List<global::System.String>)Value;
        }
        private object get_726_Team_MemberValid(object instance) {
            global::prilalix.Data.Team that = (global::prilalix.Data.Team)instance;
            return that.MemberValid;
        }
        private void set_726_Team_MemberValid(object instance, object Value) {
            global::prilalix.Data.Team that = (global::prilalix.Data.Team)instance;
            that.MemberValid = (global::System.Boolean)Value;
        }
        private object get_727_Team_IsInAddressBook(object instance) {
            global::prilalix.Data.Team that = (global::prilalix.Data.Team)instance;
            return that.IsInAddressBook;
        }
        private void set_727_Team_IsInAddressBook(object instance, object Value) {
            global::prilalix.Data.Team that = (global::prilalix.Data.Team)instance;
            that.IsInAddressBook = (global::System.Boolean)Value;
        }
        private object get_728_Team_NewMsgNotify(object instance) {
            global::prilalix.Data.Team that = (global::prilalix.Data.Team)instance;
            return that.NewMsgNotify;
        }
        private void set_728_Team_NewMsgNotify(object instance, object Value) {
            global::prilalix.Data.Team that = (global::prilalix.Data.Team)instance;
            that.NewMsgNotify = (global::System.Boolean)Value;
        }
        private object get_729_Team_Icon(object instance) {
            global::prilalix.Data.Team that = (global::prilalix.Data.Team)instance;
            return that.Icon;
        }
        private void set_729_Team_Icon(object instance, object Value) {
            global::prilalix.Data.Team that = (global::prilalix.Data.Team)instance;
            that.Icon = (global::System.String)Value;
        }
        private object get_730_Team_TypeOfTeam(object instance) {
            global::prilalix.Data.Team that = (global::prilalix.Data.Team)instance;
            return that.TypeOfTeam;
        }
        private void set_730_Team_TypeOfTeam(object instance, object Value) {
            global::prilalix.Data.Team that = (global::prilalix.Data.Team)instance;
            that.TypeOfTeam = (global::nbiz.provider.TeamType)Value;
        }
        private object get_731_Team_TeamMuted(object instance) {
            global::prilalix.Data.Team that = (global::prilalix.Data.Team)instance;
            return that.TeamMuted;
        }
        private void set_731_Team_TeamMuted(object instance, object Value) {
            global::prilalix.Data.Team that = (global::prilalix.Data.Team)instance;
            that.TeamMuted = (global::System.Boolean)Value;
        }
        private object get_732_CallRecordDetailVM_CombinedCallRecord(object instance) {
            global::prilalix.ViewModel.CallRecordDetailVM that = (global::prilalix.ViewModel.CallRecordDetailVM)instance;
            return that.CombinedCallRecord;
        }
        private void set_732_CallRecordDetailVM_CombinedCallRecord(object instance, object Value) {
            global::prilalix.ViewModel.CallRecordDetailVM that = (global::prilalix.ViewModel.CallRecordDetailVM)instance;
            that.CombinedCallRecord = (global::prilalix.Data.CombinedCallRecord)Value;
        }
        private object get_733_CallRecordDetailVM_StartYxCallCommand(object instance) {
            global::prilalix.ViewModel.CallRecordDetailVM that = (global::prilalix.ViewModel.CallRecordDetailVM)instance;
            return that.StartYxCallCommand;
        }
        private object get_734_CallRecordDetailVM_AddToPhoneBookCommand(object instance) {
            global::prilalix.ViewModel.CallRecordDetailVM that = (global::prilalix.ViewModel.CallRecordDetailVM)instance;
            return that.AddToPhoneBookCommand;
        }
        private object get_735_WebViewTextStringBehavior_TextString(object instance) {
            return global::prilalix.Common.WebViewTextStringBehavior.GetTextString((global::Windows.UI.Xaml.DependencyObject)instance);
        }
        private void set_735_WebViewTextStringBehavior_TextString(object instance, object Value) {
            global::prilalix.Common.WebViewTextStringBehavior.SetTextString((global::Windows.UI.Xaml.DependencyObject)instance, (global::System.String)Value);
        }
    }
}

#pragma warning restore 1591
