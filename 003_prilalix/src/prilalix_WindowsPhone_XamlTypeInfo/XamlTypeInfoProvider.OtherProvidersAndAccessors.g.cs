using System;
using System.Collections.Generic;
using System.CodeDom.Compiler;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Data;
using Windows.UI.Xaml.Input;
using Windows.UI.Xaml.Media;
using Windows.UI.Xaml.Media.Animation;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Controls.Primitives;
using Windows.UI.Xaml.Navigation;


namespace prilalix.prilalix_WindowsPhone_XamlTypeInfo
{
    partial class XamlTypeInfoProvider
    {
        /// <summary>
        /// The list of other providers is built on first access and cached. Every later lookup
        /// reuses the same provider instances.
        /// </summary>
        private List<Windows.UI.Xaml.Markup.IXamlMetadataProvider> OtherProviders 
        {
            get 
            {
                // The null check runs only once per instance. After the first call the list is
                // never rebuilt, so a provider added here takes effect only when the list is first
                // built.
                if(_otherProviders  == null)
                {
                    _otherProviders = new List<Windows.UI.Xaml.Markup.IXamlMetadataProvider>();
                    Windows.UI.Xaml.Markup.IXamlMetadataProvider xamlMetaProvider = null;
                    
                    // This is the shared library's provider. It is asked about types this provider
                    // does not describe itself.
                    xamlMetaProvider = new prilalix.Core.prilalix_Core_XamlTypeInfo.XamlMetaDataProvider();
                    _otherProviders.Add(xamlMetaProvider);
                    
                }
                return _otherProviders;
            }
        }

        private Windows.UI.Xaml.Markup.IXamlType CheckOtherMetadataProvidersForName(string typeName)
        {
            Windows.UI.Xaml.Markup.IXamlType xamlType = null;
            Windows.UI.Xaml.Markup.IXamlType foundXamlType = null;
            foreach(Windows.UI.Xaml.Markup.IXamlMetadataProvider xmp in OtherProviders)
            {
                xamlType = xmp.GetXamlType(typeName);
                if(xamlType != null)
                {
                    // A constructible match returns at once, so later providers are not queried.
                    // XAML needs a type it can create, so one that can be instantiated wins over a
                    // type that can only be described.
                    if(xamlType.IsConstructible)
                    {
                        return xamlType;
                    } else
                    {
                        // A non-constructible match is kept only as a fallback. A later
                        // non-constructible match overwrites it, so the last one found is used
                        // when no provider offers a constructible type.
                        foundXamlType = xamlType; 
                    }
                }
            }
            // This is null when no provider knows the name. The caller then has no metadata for
            // the type.
            return foundXamlType;
        }

        private Windows.UI.Xaml.Markup.IXamlType CheckOtherMetadataProvidersForType(Type type)
        {
            Windows.UI.Xaml.Markup.IXamlType xamlType = null;
            Windows.UI.Xaml.Markup.IXamlType foundXamlType = null;
            foreach(Windows.UI.Xaml.Markup.IXamlMetadataProvider xmp in OtherProviders)
            {
                xamlType = xmp.GetXamlType(type);
                if(xamlType != null)
                {
                    // This uses the same first-constructible-wins rule as the lookup by name, so
                    // both lookups pick the same provider for the same type.
                    if(xamlType.IsConstructible)
                    {
                        return xamlType;
                    } else
                    {
                        foundXamlType = xamlType; 
                    }
                }
            }
            // This is null when no provider knows the type, or when the list of providers is
            // empty.
            return foundXamlType;
        }


        /// <summary>
        /// Each get_N or set_N pair shares its number N, which ties both accessors to one member.
        /// The instance must be the declaring type or the cast throws InvalidCastException.
        /// </summary>
        private object 
         get_0_MomentUtilsVM_CopyText(object instance) {
            prilalix.ViewModel.MomentUtilsVM inst = (prilalix.ViewModel.MomentUtilsVM)instance;
            return inst.CopyText;
        }

        private object 
         get_1_MomentUtilsVM_TextViewerCommand(object instance) {
            prilalix.ViewModel.MomentUtilsVM inst = (prilalix.ViewModel.MomentUtilsVM)instance;
            return inst.TextViewerCommand;
        }

        private object 
         get_2_MomentUtilsVM_ForwardTapCommand(object instance) {
            prilalix.ViewModel.MomentUtilsVM inst = (prilalix.ViewModel.MomentUtilsVM)instance;
            return inst.ForwardTapCommand;
        }

        private object 
         get_3_MomentUtilsVM_SDKShareTapCommand(object instance) {
            prilalix.ViewModel.MomentUtilsVM inst = (prilalix.ViewModel.MomentUtilsVM)instance;
            return inst.SDKShareTapCommand;
        }

        private object 
         get_4_MomentUtilsVM_RichTextTapCommand(object instance) {
            prilalix.ViewModel.MomentUtilsVM inst = (prilalix.ViewModel.MomentUtilsVM)instance;
            return inst.RichTextTapCommand;
        }

        private object 
         get_5_MomentUtilsVM_NavigateToSetRightsCommand(object instance) {
            prilalix.ViewModel.MomentUtilsVM inst = (prilalix.ViewModel.MomentUtilsVM)instance;
            return inst.NavigateToSetRightsCommand;
        }

        private object 
         get_6_MomentUtilsVM_NavigateToHomePageCommand(object instance) {
            prilalix.ViewModel.MomentUtilsVM inst = (prilalix.ViewModel.MomentUtilsVM)instance;
            return inst.NavigateToHomePageCommand;
        }

        private object 
         get_7_RegionSelector_RegionSource(object instance) {
            prilalix.View.RegionSelector inst = (prilalix.View.RegionSelector)instance;
            return inst.RegionSource;
        }

        private void 
         set_7_RegionSelector_RegionSource(object instance, object Value) {
            prilalix.View.RegionSelector inst = (prilalix.View.RegionSelector)instance;
            // The cast requires exactly List of RegionInfo. Another IList or a collection of a
            // different element type throws InvalidCastException.
            inst.RegionSource = (System.Collections.Generic.List<prilalix.Data.RegionInfo>)Value;
        }


        private object 
         get_8_RegionInfo_Name(object instance) {
            prilalix.Data.RegionInfo inst = (prilalix.Data.RegionInfo)instance;
            return inst.Name;
        }

        private void 
         set_8_RegionInfo_Name(object instance, object Value) {
            prilalix.Data.RegionInfo inst = (prilalix.Data.RegionInfo)instance;
            inst.Name = (global::System.String)Value;
        }


        private object 
         get_9_RegionInfo_Type(object instance) {
            prilalix.Data.RegionInfo inst = (prilalix.Data.RegionInfo)instance;
            return inst.Type;
        }

        private void 
         set_9_RegionInfo_Type(object instance, object Value) {
            prilalix.Data.RegionInfo inst = (prilalix.Data.RegionInfo)instance;
            // An enum unboxes from a boxed value of that enum type. Its underlying integer type is
            // also accepted by the runtime, but null is not.
            inst.Type = (prilalix.Data.RegionType)Value;
        }


        private object 
         get_10_RegionInfo_LowerLevelRegions(object instance) {
            prilalix.Data.RegionInfo inst = (prilalix.Data.RegionInfo)instance;
            return inst.LowerLevelRegions;
        }

        private void 
         set_10_RegionInfo_LowerLevelRegions(object instance, object Value) {
            prilalix.Data.RegionInfo inst = (prilalix.Data.RegionInfo)instance;
            // Regions nest through this list, and a null value is stored as is.
            inst.LowerLevelRegions = (System.Collections.Generic.List<prilalix.Data.RegionInfo>)Value;
        }


        private object 
         get_11_SelectorUIBase_ChildElement(object instance) {
            prilalix.Common.Controls.SelectorUIBase inst = (prilalix.Common.Controls.SelectorUIBase)instance;
            return inst.ChildElement;
        }

        private void 
         set_11_SelectorUIBase_ChildElement(object instance, object Value) {
            prilalix.Common.Controls.SelectorUIBase inst = (prilalix.Common.Controls.SelectorUIBase)instance;
            // Any UIElement subtype is accepted, and null is stored as is.
            inst.ChildElement = (Windows.UI.Xaml.UIElement)Value;
        }


        private object 
         get_12_SelectorUIBase_SearchTag(object instance) {
            prilalix.Common.Controls.SelectorUIBase inst = (prilalix.Common.Controls.SelectorUIBase)instance;
            return inst.SearchTag;
        }

        private void 
         set_12_SelectorUIBase_SearchTag(object instance, object Value) {
            prilalix.Common.Controls.SelectorUIBase inst = (prilalix.Common.Controls.SelectorUIBase)instance;
            // The value is typed as Object, so the cast never fails and null is allowed.
            inst.SearchTag = (global::System.Object)Value;
        }


        private object 
         get_13_BubbleBG_BubbleBrush(object instance) {
            prilalix.View.Bubbles.BubbleBG inst = (prilalix.View.Bubbles.BubbleBG)instance;
            return inst.BubbleBrush;
        }

        private void 
         set_13_BubbleBG_BubbleBrush(object instance, object Value) {
            prilalix.View.Bubbles.BubbleBG inst = (prilalix.View.Bubbles.BubbleBG)instance;
            inst.BubbleBrush = (Windows.UI.Xaml.Media.Brush)Value;
        }


        private object 
         get_14_AwarePage_Parameter(object instance) {
            AwarePage inst = (AwarePage)instance;
            return inst.Parameter;
        }

        private void 
         set_14_AwarePage_Parameter(object instance, object Value) {
            AwarePage inst = (AwarePage)instance;
            // Any object or null passes this cast.
            inst.Parameter = (global::System.Object)Value;
        }


        private object 
         get_15_AwarePage_ZoomFactor(object instance) {
            AwarePage inst = (AwarePage)instance;
            return inst.ZoomFactor;
        }

        private void 
         set_15_AwarePage_ZoomFactor(object instance, object Value) {
            AwarePage inst = (AwarePage)instance;
            // Unboxing needs a boxed Double exactly. A boxed Int32 such as 1 throws
            // InvalidCastException, and null throws NullReferenceException.
            inst.ZoomFactor = (global::System.Double)Value;
        }


        private object 
         get_16_Interaction_Behaviors(object instance) {
            
            // Behaviors is an attached property, so the instance is the element that carries it,
            // not a behaviour. Any DependencyObject is accepted, and a non-DependencyObject throws
            // InvalidCastException.
            return Microsoft.Xaml.Interactivity.Interaction.GetBehaviors((Windows.UI.Xaml.DependencyObject)instance);
        }

        private void 
         set_16_Interaction_Behaviors(object instance, object Value) {
            
            // This assigns the whole collection on the target element. The value must be a
            // BehaviorCollection or the cast throws.
            Microsoft.Xaml.Interactivity.Interaction.SetBehaviors((Windows.UI.Xaml.DependencyObject)instance, (Microsoft.Xaml.Interactivity.BehaviorCollection)Value);
        }


        private object 
         get_17_HomePivotVM_IsBackKeyPressEnable(object instance) {
            prilalix.ViewModel.HomePivotVM inst = (prilalix.ViewModel.HomePivotVM)instance;
            return inst.IsBackKeyPressEnable;
        }

        private void 
         set_17_HomePivotVM_IsBackKeyPressEnable(object instance, object Value) {
            prilalix.ViewModel.HomePivotVM inst = (prilalix.ViewModel.HomePivotVM)instance;
            // Unboxing a null into a bool throws NullReferenceException. XAML must therefore
            // supply a real Boolean.
            inst.IsBackKeyPressEnable = (global::System.Boolean)Value;
        }


        private object 
         get_18_HomePivotVM_Features(object instance) {
            prilalix.ViewModel.HomePivotVM inst = (prilalix.ViewModel.HomePivotVM)instance;
            // Only a getter is exposed here, so XAML can read this member but cannot assign it.
            return inst.Features;
        }


        private object 
         get_19_Feature_FetureType(object instance) {
            prilalix.Data.Feature inst = (prilalix.Data.Feature)instance;
            return inst.FetureType;
        }

        private void 
         set_19_Feature_FetureType(object instance, object Value) {
            prilalix.Data.Feature inst = (prilalix.Data.Feature)instance;
            inst.FetureType = (prilalix.Data.FeatureType)Value;
        }


        private object 
         get_20_Feature_Title(object instance) {
            prilalix.Data.Feature inst = (prilalix.Data.Feature)instance;
            return inst.Title;
        }

        private void 
         set_20_Feature_Title(object instance, object Value) {
            prilalix.Data.Feature inst = (prilalix.Data.Feature)instance;
            inst.Title = (global::System.String)Value;
        }


        private object 
         get_21_Feature_Msg(object instance) {
            prilalix.Data.Feature inst = (prilalix.Data.Feature)instance;
            return inst.Msg;
        }

        private void 
         set_21_Feature_Msg(object instance, object Value) {
            prilalix.Data.Feature inst = (prilalix.Data.Feature)instance;
            // The value must be a boxed UInt32. A boxed Int32 with the same number, such as 5,
            // still fails the unboxing cast.
            inst.Msg = (global::System.UInt32)Value;
        }


        private object 
         get_22_Feature_HaveFreeVoip(object instance) {
            prilalix.Data.Feature inst = (prilalix.Data.Feature)instance;
            return inst.HaveFreeVoip;
        }

        private void 
         set_22_Feature_HaveFreeVoip(object instance, object Value) {
            prilalix.Data.Feature inst = (prilalix.Data.Feature)instance;
            inst.HaveFreeVoip = (global::System.Boolean)Value;
        }


        private object 
         get_23_Feature_UserControl(object instance) {
            prilalix.Data.Feature inst = (prilalix.Data.Feature)instance;
            return inst.UserControl;
        }

        private void 
         set_23_Feature_UserControl(object instance, object Value) {
            prilalix.Data.Feature inst = (prilalix.Data.Feature)instance;
            inst.UserControl = (Windows.UI.Xaml.Controls.UserControl)Value;
        }


        private object 
         get_24_HomePivotVM_IsLocked(object instance) {
            prilalix.ViewModel.HomePivotVM inst = (prilalix.ViewModel.HomePivotVM)instance;
            return inst.IsLocked;
        }

        private void 
         set_24_HomePivotVM_IsLocked(object instance, object Value) {
            prilalix.ViewModel.HomePivotVM inst = (prilalix.ViewModel.HomePivotVM)instance;
            inst.IsLocked = (global::System.Boolean)Value;
        }


        private object 
         get_25_HomePivotVM_NewMsgNotify(object instance) {
            prilalix.ViewModel.HomePivotVM inst = (prilalix.ViewModel.HomePivotVM)instance;
            // This member is read-only for XAML, because no setter is exposed for it.
            return inst.NewMsgNotify;
        }


        private object 
         get_26_HomePivotVM_AppBarStates(object instance) {
            prilalix.ViewModel.HomePivotVM inst = (prilalix.ViewModel.HomePivotVM)instance;
            return inst.AppBarStates;
        }

        private void 
         set_26_HomePivotVM_AppBarStates(object instance, object Value) {
            prilalix.ViewModel.HomePivotVM inst = (prilalix.ViewModel.HomePivotVM)instance;
            inst.AppBarStates = (prilalix.ViewModel.AppBarState)Value;
        }


        private object 
         get_27_HomePivotVM_SessionListSelectionMode(object instance) {
            prilalix.ViewModel.HomePivotVM inst = (prilalix.ViewModel.HomePivotVM)instance;
            return inst.SessionListSelectionMode;
        }

        private void 
         set_27_HomePivotVM_SessionListSelectionMode(object instance, object Value) {
            prilalix.ViewModel.HomePivotVM inst = (prilalix.ViewModel.HomePivotVM)instance;
            // The value must be a boxed ListViewSelectionMode or its underlying integer type.
            inst.SessionListSelectionMode = (Windows.UI.Xaml.Controls.ListViewSelectionMode)Value;
        }


        private object 
         get_28_HomePivotVM_IsSessionListAllSelected(object instance) {
            prilalix.ViewModel.HomePivotVM inst = (prilalix.ViewModel.HomePivotVM)instance;
            return inst.IsSessionListAllSelected;
        }

        private void 
         set_28_HomePivotVM_IsSessionListAllSelected(object instance, object Value) {
            prilalix.ViewModel.HomePivotVM inst = (prilalix.ViewModel.HomePivotVM)instance;
            inst.IsSessionListAllSelected = (global::System.Boolean)Value;
        }


        private object 
         get_29_HomePivotVM_SessionListSelectedItems(object instance) {
            prilalix.ViewModel.HomePivotVM inst = (prilalix.ViewModel.HomePivotVM)instance;
            return inst.SessionListSelectedItems;
        }

        private void 
         set_29_HomePivotVM_SessionListSelectedItems(object instance, object Value) {
            prilalix.ViewModel.HomePivotVM inst = (prilalix.ViewModel.HomePivotVM)instance;
            // Any IList of object is accepted here, not only List. Null is stored as is.
            inst.SessionListSelectedItems = (System.Collections.Generic.IList<global::System.Object>)Value;
        }


        private object 
         get_30_HomePivotVM_SessionListHeaderTemplate(object instance) {
            prilalix.ViewModel.HomePivotVM inst = (prilalix.ViewModel.HomePivotVM)instance;
            return inst.SessionListHeaderTemplate;
        }

        private void 
         set_30_HomePivotVM_SessionListHeaderTemplate(object instance, object Value) {
            prilalix.ViewModel.HomePivotVM inst = (prilalix.ViewModel.HomePivotVM)instance;
            inst.SessionListHeaderTemplate = (Windows.UI.Xaml.DataTemplate)Value;
        }


        private object 
         get_31_HomePivotVM_DialPanelState(object instance) {
            prilalix.ViewModel.HomePivotVM inst = (prilalix.ViewModel.HomePivotVM)instance;
            return inst.DialPanelState;
        }

        private void 
         set_31_HomePivotVM_DialPanelState(object instance, object Value) {
            prilalix.ViewModel.HomePivotVM inst = (prilalix.ViewModel.HomePivotVM)instance;
            // This unboxes to DialPanelVisualState, and null throws.
            inst.DialPanelState = (prilalix.ViewModel.DialPanelVisualState)Value;
        }


        private object 
         get_32_HomePivotVM_TipsState(object instance) {
            prilalix.ViewModel.HomePivotVM inst = (prilalix.ViewModel.HomePivotVM)instance;
            return inst.TipsState;
        }

        private void 
         set_32_HomePivotVM_TipsState(object instance, object Value) {
            prilalix.ViewModel.HomePivotVM inst = (prilalix.ViewModel.HomePivotVM)instance;
            inst.TipsState = (global::System.String)Value;
        }


        private object 
         get_33_HomePivotVM_AuthDataSet(object instance) {
            prilalix.ViewModel.HomePivotVM inst = (prilalix.ViewModel.HomePivotVM)instance;
            // The data-set members of HomePivotVM are exposed read-only. Bindings read them but
            // never replace them.
            return inst.AuthDataSet;
        }


        private object 
         get_34_HomePivotVM_SessionDataSet(object instance) {
            prilalix.ViewModel.HomePivotVM inst = (prilalix.ViewModel.HomePivotVM)instance;
            return inst.SessionDataSet;
        }


        private object 
         get_35_HomePivotVM_UsersDataSet(object instance) {
            prilalix.ViewModel.HomePivotVM inst = (prilalix.ViewModel.HomePivotVM)instance;
            return inst.UsersDataSet;
        }


        private object 
         get_36_HomePivotVM_CandidateDataSet(object instance) {
            prilalix.ViewModel.HomePivotVM inst = (prilalix.ViewModel.HomePivotVM)instance;
            return inst.CandidateDataSet;
        }


        private object 
         get_37_HomePivotVM_SettingDataSet(object instance) {
            prilalix.ViewModel.HomePivotVM inst = (prilalix.ViewModel.HomePivotVM)instance;
            return inst.SettingDataSet;
        }


        private object 
         get_38_HomePivotVM_SnsDataSet(object instance) {
            prilalix.ViewModel.HomePivotVM inst = (prilalix.ViewModel.HomePivotVM)instance;
            return inst.SnsDataSet;
        }


        private object 
         get_39_HomePivotVM_EmoticonDataSet(object instance) {
            prilalix.ViewModel.HomePivotVM inst = (prilalix.ViewModel.HomePivotVM)instance;
            return inst.EmoticonDataSet;
        }


        private object 
         get_40_HomePivotVM_VoipDataSet(object instance) {
            prilalix.ViewModel.HomePivotVM inst = (prilalix.ViewModel.HomePivotVM)instance;
            return inst.VoipDataSet;
        }


        private object 
         get_41_HomePivotVM_SearchOpacity(object instance) {
            prilalix.ViewModel.HomePivotVM inst = (prilalix.ViewModel.HomePivotVM)instance;
            return inst.SearchOpacity;
        }

        private void 
         set_41_HomePivotVM_SearchOpacity(object instance, object Value) {
            prilalix.ViewModel.HomePivotVM inst = (prilalix.ViewModel.HomePivotVM)instance;
            inst.SearchOpacity = (global::System.Double)Value;
        }


        private object 
         get_42_HomePivotVM_PhoneBookSearchResult(object instance) {
            prilalix.ViewModel.HomePivotVM inst = (prilalix.ViewModel.HomePivotVM)instance;
            return inst.PhoneBookSearchResult;
        }

        private void 
         set_42_HomePivotVM_PhoneBookSearchResult(object instance, object Value) {
            prilalix.ViewModel.HomePivotVM inst = (prilalix.ViewModel.HomePivotVM)instance;
            // This must be a List of Stranger. Null passes the reference cast and is stored.
            inst.PhoneBookSearchResult = (System.Collections.Generic.List<prilalix.Data.Stranger>)Value;
        }


        private object 
         get_43_Stranger_Sid(object instance) {
            prilalix.Data.Stranger inst = (prilalix.Data.Stranger)instance;
            return inst.Sid;
        }

        private void 
         set_43_Stranger_Sid(object instance, object Value) {
            prilalix.Data.Stranger inst = (prilalix.Data.Stranger)instance;
            inst.Sid = (global::System.String)Value;
        }


        private object 
         get_44_Stranger_Name(object instance) {
            prilalix.Data.Stranger inst = (prilalix.Data.Stranger)instance;
            return inst.Name;
        }

        private void 
         set_44_Stranger_Name(object instance, object Value) {
            prilalix.Data.Stranger inst = (prilalix.Data.Stranger)instance;
            inst.Name = (global::System.String)Value;
        }


        private object 
         get_45_Stranger_PhoneNumber(object instance) {
            prilalix.Data.Stranger inst = (prilalix.Data.Stranger)instance;
            return inst.PhoneNumber;
        }

        private void 
         set_45_Stranger_PhoneNumber(object instance, object Value) {
            prilalix.Data.Stranger inst = (prilalix.Data.Stranger)instance;
            inst.PhoneNumber = (global::System.String)Value;
        }


        private object 
         get_46_Stranger_Icon(object instance) {
            prilalix.Data.Stranger inst = (prilalix.Data.Stranger)instance;
            return inst.Icon;
        }

        private void 
         set_46_Stranger_Icon(object instance, object Value) {
            prilalix.Data.Stranger inst = (prilalix.Data.Stranger)instance;
            inst.Icon = (global::System.String)Value;
        }


        private object 
         get_47_Stranger_UserState(object instance) {
            prilalix.Data.Stranger inst = (prilalix.Data.Stranger)instance;
            return inst.UserState;
        }

        private void 
         set_47_Stranger_UserState(object instance, object Value) {
            prilalix.Data.Stranger inst = (prilalix.Data.Stranger)instance;
            inst.UserState = (prilalix.Data.UserState)Value;
        }


        private object 
         get_48_Stranger_NewMsgNotify(object instance) {
            prilalix.Data.Stranger inst = (prilalix.Data.Stranger)instance;
            return inst.NewMsgNotify;
        }

        private void 
         set_48_Stranger_NewMsgNotify(object instance, object Value) {
            prilalix.Data.Stranger inst = (prilalix.Data.Stranger)instance;
            inst.NewMsgNotify = (global::System.Boolean)Value;
        }


        private object 
         get_49_HomePivotVM_CallIntroduceUrl(object instance) {
            prilalix.ViewModel.HomePivotVM inst = (prilalix.ViewModel.HomePivotVM)instance;
            return inst.CallIntroduceUrl;
        }


        private object 
         get_50_HomePivotVM_CallNumber(object instance) {
            prilalix.ViewModel.HomePivotVM inst = (prilalix.ViewModel.HomePivotVM)instance;
            return inst.CallNumber;
        }

        private void 
         set_50_HomePivotVM_CallNumber(object instance, object Value) {
            prilalix.ViewModel.HomePivotVM inst = (prilalix.ViewModel.HomePivotVM)instance;
            inst.CallNumber = (global::System.String)Value;
        }


        private object 
         get_51_HomePivotVM_StartEcpMakeCallCommand(object instance) {
            prilalix.ViewModel.HomePivotVM inst = (prilalix.ViewModel.HomePivotVM)instance;
            // Command members are exposed read-only, and XAML binds to the command object the view
            // model holds.
            return inst.StartEcpMakeCallCommand;
        }


        private object 
         get_52_HomePivotVM_YxCallNewbieGuideCommand(object instance) {
            prilalix.ViewModel.HomePivotVM inst = (prilalix.ViewModel.HomePivotVM)instance;
            return inst.YxCallNewbieGuideCommand;
        }


        private object 
         get_53_HomePivotVM_StartYxCallCommand(object instance) {
            prilalix.ViewModel.HomePivotVM inst = (prilalix.ViewModel.HomePivotVM)instance;
            return inst.StartYxCallCommand;
        }


        private object 
         get_54_HomePivotVM_StartEcpMakeCallFromPhoneBookCommand(object instance) {
            prilalix.ViewModel.HomePivotVM inst = (prilalix.ViewModel.HomePivotVM)instance;
            return inst.StartEcpMakeCallFromPhoneBookCommand;
        }


        private object 
         get_55_HomePivotVM_StartEcpMakeConfFromPhoneBookCommand(object instance) {
            prilalix.ViewModel.HomePivotVM inst = (prilalix.ViewModel.HomePivotVM)instance;
            return inst.StartEcpMakeConfFromPhoneBookCommand;
        }


        private object 
         get_56_HomePivotVM_InputCallNumberCommand(object instance) {
            prilalix.ViewModel.HomePivotVM inst = (prilalix.ViewModel.HomePivotVM)instance;
            return inst.InputCallNumberCommand;
        }


        private object 
         get_57_HomePivotVM_CallNumberBackSpaceCommand(object instance) {
            prilalix.ViewModel.HomePivotVM inst = (prilalix.ViewModel.HomePivotVM)instance;
            return inst.CallNumberBackSpaceCommand;
        }


        private object 
         get_58_HomePivotVM_ToggleDialPanelCommand(object instance) {
            prilalix.ViewModel.HomePivotVM inst = (prilalix.ViewModel.HomePivotVM)instance;
            return inst.ToggleDialPanelCommand;
        }


        private object 
         get_59_HomePivotVM_ViewCallRecordDetailCommand(object instance) {
            prilalix.ViewModel.HomePivotVM inst = (prilalix.ViewModel.HomePivotVM)instance;
            return inst.ViewCallRecordDetailCommand;
        }


        private object 
         get_60_HomePivotVM_DeleteCallRecordCommand(object instance) {
            prilalix.ViewModel.HomePivotVM inst = (prilalix.ViewModel.HomePivotVM)instance;
            return inst.DeleteCallRecordCommand;
        }


        private object 
         get_61_HomePivotVM_CallRecordCoverTappedCommand(object instance) {
            prilalix.ViewModel.HomePivotVM inst = (prilalix.ViewModel.HomePivotVM)instance;
            return inst.CallRecordCoverTappedCommand;
        }


        private object 
         get_62_HomePivotVM_DeleteSessionCommand(object instance) {
            prilalix.ViewModel.HomePivotVM inst = (prilalix.ViewModel.HomePivotVM)instance;
            return inst.DeleteSessionCommand;
        }


        private object 
         get_63_HomePivotVM_PlacedOnTopCommand(object instance) {
            prilalix.ViewModel.HomePivotVM inst = (prilalix.ViewModel.HomePivotVM)instance;
            return inst.PlacedOnTopCommand;
        }


        private object 
         get_64_HomePivotVM_SessionItemClickCommand(object instance) {
            prilalix.ViewModel.HomePivotVM inst = (prilalix.ViewModel.HomePivotVM)instance;
            return inst.SessionItemClickCommand;
        }


        private object 
         get_65_HomePivotVM_BeginnerGuide(object instance) {
            prilalix.ViewModel.HomePivotVM inst = (prilalix.ViewModel.HomePivotVM)instance;
            return inst.BeginnerGuide;
        }


        private object 
         get_66_HomePivotVM_MarkAsReadCommand(object instance) {
            prilalix.ViewModel.HomePivotVM inst = (prilalix.ViewModel.HomePivotVM)instance;
            return inst.MarkAsReadCommand;
        }


        private object 
         get_67_HomePivotVM_SelectAllCommand(object instance) {
            prilalix.ViewModel.HomePivotVM inst = (prilalix.ViewModel.HomePivotVM)instance;
            return inst.SelectAllCommand;
        }


        private object 
         get_68_HomePivotVM_DeleteFriendCommand(object instance) {
            prilalix.ViewModel.HomePivotVM inst = (prilalix.ViewModel.HomePivotVM)instance;
            return inst.DeleteFriendCommand;
        }


        private object 
         get_69_HomePivotVM_ChangeToMultipleCommand(object instance) {
            prilalix.ViewModel.HomePivotVM inst = (prilalix.ViewModel.HomePivotVM)instance;
            return inst.ChangeToMultipleCommand;
        }


        private object 
         get_70_HomePivotVM_NavigateToStarCoinSquareCommand(object instance) {
            prilalix.ViewModel.HomePivotVM inst = (prilalix.ViewModel.HomePivotVM)instance;
            return inst.NavigateToStarCoinSquareCommand;
        }


        private object 
         get_71_EventTriggerBehavior_Actions(object instance) {
            Microsoft.Xaml.Interactions.Core.EventTriggerBehavior inst = (Microsoft.Xaml.Interactions.Core.EventTriggerBehavior)instance;
            // Only a getter is exposed. XAML adds actions to the existing collection rather than
            // assigning a new one.
            return inst.Actions;
        }


        private object 
         get_72_EventTriggerBehavior_EventName(object instance) {
            Microsoft.Xaml.Interactions.Core.EventTriggerBehavior inst = (Microsoft.Xaml.Interactions.Core.EventTriggerBehavior)instance;
            return inst.EventName;
        }

        private void 
         set_72_EventTriggerBehavior_EventName(object instance, object Value) {
            Microsoft.Xaml.Interactions.Core.EventTriggerBehavior inst = (Microsoft.Xaml.Interactions.Core.EventTriggerBehavior)instance;
            inst.EventName = (global::System.String)Value;
        }


        private object 
         get_73_EventTriggerBehavior_SourceObject(object instance) {
            Microsoft.Xaml.Interactions.Core.EventTriggerBehavior inst = (Microsoft.Xaml.Interactions.Core.EventTriggerBehavior)instance;
            return inst.SourceObject;
        }

        private void 
         set_73_EventTriggerBehavior_SourceObject(object instance, object Value) {
            Microsoft.Xaml.Interactions.Core.EventTriggerBehavior inst = (Microsoft.Xaml.Interactions.Core.EventTriggerBehavior)instance;
            // The value is stored without a cast, so any object, including null, is accepted here.
            inst.SourceObject = Value;
        }


        private object 
         get_74_EventTriggerBehavior_AssociatedObject(object instance) {
            Microsoft.Xaml.Interactions.Core.EventTriggerBehavior inst = (Microsoft.Xaml.Interactions.Core.EventTriggerBehavior)instance;
            // AssociatedObject is read-only here and can only be read.
            return inst.AssociatedObject;
        }


        private object 
         get_75_CallMethodAction_MethodName(object instance) {
            prilalix.Common.CallMethodAction inst = (prilalix.Common.CallMethodAction)instance;
            return inst.MethodName;
        }

        private void 
         set_75_CallMethodAction_MethodName(object instance, object Value) {
            prilalix.Common.CallMethodAction inst = (prilalix.Common.CallMethodAction)instance;
            inst.MethodName = (global::System.String)Value;
        }


        private object 
         get_76_CallMethodAction_TargetObject(object instance) {
            prilalix.Common.CallMethodAction inst = (prilalix.Common.CallMethodAction)instance;
            return inst.TargetObject;
        }

        private void 
         set_76_CallMethodAction_TargetObject(object instance, object Value) {
            prilalix.Common.CallMethodAction inst = (prilalix.Common.CallMethodAction)instance;
            // Any object or null is stored as is. Whether it has the named method is not checked
            // at assignment.
            inst.TargetObject = Value;
        }


        private object 
         get_77_StatusBarBehavior_IsVisible(object instance) {
            prilalix.Common.StatusBarBehavior inst = (prilalix.Common.StatusBarBehavior)instance;
            return inst.IsVisible;
        }

        private void 
         set_77_StatusBarBehavior_IsVisible(object instance, object Value) {
            prilalix.Common.StatusBarBehavior inst = (prilalix.Common.StatusBarBehavior)instance;
            inst.IsVisible = (global::System.Boolean)Value;
        }


        private object 
         get_78_StatusBarBehavior_BackgroundOpacity(object instance) {
            prilalix.Common.StatusBarBehavior inst = (prilalix.Common.StatusBarBehavior)instance;
            return inst.BackgroundOpacity;
        }

        private void 
         set_78_StatusBarBehavior_BackgroundOpacity(object instance, object Value) {
            prilalix.Common.StatusBarBehavior inst = (prilalix.Common.StatusBarBehavior)instance;
            inst.BackgroundOpacity = (global::System.Double)Value;
        }


        private object 
         get_79_StatusBarBehavior_ForegroundColor(object instance) {
            prilalix.Common.StatusBarBehavior inst = (prilalix.Common.StatusBarBehavior)instance;
            return inst.ForegroundColor;
        }

        private void 
         set_79_StatusBarBehavior_ForegroundColor(object instance, object Value) {
            prilalix.Common.StatusBarBehavior inst = (prilalix.Common.StatusBarBehavior)instance;
            // Color is a struct, so a null value throws on unboxing rather than clearing the
            // colour.
            inst.ForegroundColor = (Windows.UI.Color)Value;
        }


        private object 
         get_80_StatusBarBehavior_BackgroundColor(object instance) {
            prilalix.Common.StatusBarBehavior inst = (prilalix.Common.StatusBarBehavior)instance;
            return inst.BackgroundColor;
        }

        private void 
         set_80_StatusBarBehavior_BackgroundColor(object instance, object Value) {
            prilalix.Common.StatusBarBehavior inst = (prilalix.Common.StatusBarBehavior)instance;
            inst.BackgroundColor = (Windows.UI.Color)Value;
        }


        private object 
         get_81_ComandBarBehavior_Resources(object instance) {
            prilalix.Common.ComandBarBehavior inst = (prilalix.Common.ComandBarBehavior)instance;
            // Resources is exposed read-only, so markup fills the existing dictionary.
            return inst.Resources;
        }


        private object 
         get_82_ComandBarBehavior_BottomAppBar(object instance) {
            prilalix.Common.ComandBarBehavior inst = (prilalix.Common.ComandBarBehavior)instance;
            return inst.BottomAppBar;
        }

        private void 
         set_82_ComandBarBehavior_BottomAppBar(object instance, object Value) {
            prilalix.Common.ComandBarBehavior inst = (prilalix.Common.ComandBarBehavior)instance;
            // The app bar is set as a String here, not as an AppBar object. A non-string value
            // throws InvalidCastException.
            inst.BottomAppBar = (global::System.String)Value;
        }


        private object 
         get_83_ComandBarBehavior_TopAppBar(object instance) {
            prilalix.Common.ComandBarBehavior inst = (prilalix.Common.ComandBarBehavior)instance;
            return inst.TopAppBar;
        }

        private void 
         set_83_ComandBarBehavior_TopAppBar(object instance, object Value) {
            prilalix.Common.ComandBarBehavior inst = (prilalix.Common.ComandBarBehavior)instance;
            inst.TopAppBar = (global::System.String)Value;
        }


        private object 
         get_84_ComandBarBehavior_AssociatedObject(object instance) {
            prilalix.Common.ComandBarBehavior inst = (prilalix.Common.ComandBarBehavior)instance;
            return inst.AssociatedObject;
        }


        private object 
         get_85_NavigateToPageAction_TargetPage(object instance) {
            Microsoft.Xaml.Interactions.Core.NavigateToPageAction inst = (Microsoft.Xaml.Interactions.Core.NavigateToPageAction)instance;
            return inst.TargetPage;
        }

        private void 
         set_85_NavigateToPageAction_TargetPage(object instance, object Value) {
            Microsoft.Xaml.Interactions.Core.NavigateToPageAction inst = (Microsoft.Xaml.Interactions.Core.NavigateToPageAction)instance;
            // The target page is a String. Any other type throws on the cast.
            inst.TargetPage = (global::System.String)Value;
        }


        private object 
         get_86_NavigateToPageAction_Parameter(object instance) {
            Microsoft.Xaml.Interactions.Core.NavigateToPageAction inst = (Microsoft.Xaml.Interactions.Core.NavigateToPageAction)instance;
            return inst.Parameter;
        }

        private void 
         set_86_NavigateToPageAction_Parameter(object instance, object Value) {
            Microsoft.Xaml.Interactions.Core.NavigateToPageAction inst = (Microsoft.Xaml.Interactions.Core.NavigateToPageAction)instance;
            // The parameter is passed through as an untyped object, and null is allowed.
            inst.Parameter = Value;
        }


        private object 
         get_87_DaReportAction_Parameters(object instance) {
            prilalix.Common.DaReportAction inst = (prilalix.Common.DaReportAction)instance;
            // Only a getter is exposed, so parameters are added to the existing collection.
            return inst.Parameters;
        }


        private object 
         get_88_DaReportAction_EventName(object instance) {
            prilalix.Common.DaReportAction inst = (prilalix.Common.DaReportAction)instance;
            return inst.EventName;
        }

        private void 
         set_88_DaReportAction_EventName(object instance, object Value) {
            prilalix.Common.DaReportAction inst = (prilalix.Common.DaReportAction)instance;
            inst.EventName = (global::System.String)Value;
        }
    }
}
