#pragma warning disable 1591

namespace prilalix.Core.prilalix_Core_XamlTypeInfo
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks","4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    internal partial class XamlTypeInfoProvider
    {
        private global::Windows.UI.Xaml.Markup.IXamlType CreateXamlType(int typeIndex)
        {
            global::Windows.UI.Xaml.Markup.IXamlType xamlType = null;
            global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType userType;
            string typeName = _typeNameTable[typeIndex];
            global::System.Type type = _typeTable[typeIndex];

            switch (typeIndex)
            {

            case 0: // prilalix.AnimatedImage
                userType = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.Control"));
                userType.Activator = Activate_0_AnimatedImage;
                userType.AddMemberName("NineGrid");
                userType.AddMemberName("Source");
                userType.AddMemberName("Stretch");
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 1:
                xamlType = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlSystemBaseType(typeName, type);
                break;

            case 2:
                xamlType = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlSystemBaseType(typeName, type);
                break;

            case 3:
                xamlType = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlSystemBaseType(typeName, type);
                break;

            case 4:
                xamlType = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlSystemBaseType(typeName, type);
                break;

            case 5: // prilalix.Common.Controls.AudioRecordPanel
                userType = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.UserControl"));
                userType.Activator = Activate_5_AudioRecordPanel;
                userType.AddMemberName("AudioRecordFormat");
                userType.AddMemberName("RecordFormUI");
                userType.AddMemberName("MaxAudioDurationMS");
                userType.AddMemberName("RecordVolume");
                userType.AddMemberName("RecordStatus");
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 6:
                xamlType = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlSystemBaseType(typeName, type);
                break;

            case 7: // prilalix.Common.Controls.AudioRecordFormat
                userType = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("System.Enum"));
                userType.AddEnumValue("None", (global::prilalix.Common.Controls.AudioRecordFormat.None));
                userType.AddEnumValue("Aac", (global::prilalix.Common.Controls.AudioRecordFormat.Aac));
                userType.AddEnumValue("Amr", (global::prilalix.Common.Controls.AudioRecordFormat.Amr));
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 8:
                userType = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("System.ValueType"));
                xamlType = userType;
                break;

            case 9:
                userType = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                xamlType = userType;
                break;

            case 10:
                xamlType = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlSystemBaseType(typeName, type);
                break;

            case 11: // prilalix.Common.Controls.AudioRecordFormUI
                userType = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("System.Enum"));
                userType.AddEnumValue("Manul", (global::prilalix.Common.Controls.AudioRecordFormUI.Manul));
                userType.AddEnumValue("Auto", (global::prilalix.Common.Controls.AudioRecordFormUI.Auto));
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 12:
                xamlType = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlSystemBaseType(typeName, type);
                break;

            case 13: // prilalix.Common.Controls.AudioRecordStatus
                userType = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("System.Enum"));
                userType.AddEnumValue("Default", (global::prilalix.Common.Controls.AudioRecordStatus.Default));
                userType.AddEnumValue("Started", (global::prilalix.Common.Controls.AudioRecordStatus.Started));
                userType.AddEnumValue("Recording", (global::prilalix.Common.Controls.AudioRecordStatus.Recording));
                userType.AddEnumValue("Canceling", (global::prilalix.Common.Controls.AudioRecordStatus.Canceling));
                userType.AddEnumValue("Stopped", (global::prilalix.Common.Controls.AudioRecordStatus.Stopped));
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 14: // prilalix.Common.Controls.AudioRecordTimer
                userType = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.ContentControl"));
                userType.Activator = Activate_14_AudioRecordTimer;
                userType.AddMemberName("TextSize");
                userType.AddMemberName("TextForeground");
                userType.AddMemberName("MaxTimerDurationMS");
                userType.AddMemberName("TimerStatus");
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 15:
                xamlType = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlSystemBaseType(typeName, type);
                break;

            case 16:
                xamlType = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlSystemBaseType(typeName, type);
                break;

            case 17:
                xamlType = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlSystemBaseType(typeName, type);
                break;

            case 18: // prilalix.Common.Controls.TimerStatus
                userType = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("System.Enum"));
                userType.AddEnumValue("Default", (global::prilalix.Common.Controls.TimerStatus.Default));
                userType.AddEnumValue("Start", (global::prilalix.Common.Controls.TimerStatus.Start));
                userType.AddEnumValue("Stop", (global::prilalix.Common.Controls.TimerStatus.Stop));
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 19: // prilalix.Common.Controls.AudioRecordVolumeFigure
                userType = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.UserControl"));
                userType.Activator = Activate_19_AudioRecordVolumeFigure;
                userType.AddMemberName("RecordVolume");
                userType.AddMemberName("RecordStatus");
                userType.AddMemberName("FigureForeground");
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 20: // prilalix.Common.Controls.AudioRecordDoubleTapper
                userType = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.UserControl"));
                userType.Activator = Activate_20_AudioRecordDoubleTapper;
                userType.AddMemberName("AudioRecordCompletedCommand");
                userType.AddMemberName("AudioRecordStatusChangedCommand");
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 21:
                userType = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType(this, typeName, type, null);
                userType.SetIsReturnTypeStub();
                xamlType = userType;
                break;

            case 22: // prilalix.Common.Controls.AudioRecorder
                userType = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.UserControl"));
                userType.Activator = Activate_22_AudioRecorder;
                userType.AddMemberName("AudioRecordFormat");
                userType.AddMemberName("MaxDuration");
                userType.AddMemberName("AudioRecordStatusChangedCommand");
                userType.AddMemberName("AudioRecordCompletedCommand");
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 23: // Microsoft.Xaml.Interactivity.Interaction
                userType = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.AddMemberName("Behaviors");
                xamlType = userType;
                break;

            case 24:
                userType = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.DependencyObjectCollection"));
                userType.CollectionAdd = VectorAdd_24_BehaviorCollection;
                userType.SetIsReturnTypeStub();
                xamlType = userType;
                break;

            case 25:
                xamlType = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlSystemBaseType(typeName, type);
                break;

            case 26:
                xamlType = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlSystemBaseType(typeName, type);
                break;

            case 27: // prilalix.Common.Controls.AudioRecordPanelVM
                userType = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("prilalix.Common.NotificationObject"));
                userType.Activator = Activate_27_AudioRecordPanelVM;
                userType.AddMemberName("AudioRecordFormat");
                userType.AddMemberName("RecordEnable");
                userType.AddMemberName("RecordProcess");
                userType.AddMemberName("ShowRecordAnimation");
                userType.AddMemberName("AudioRecordFormUI");
                userType.AddMemberName("RecordBtnClickCommand");
                userType.AddMemberName("RecordCancelBtnClickCommand");
                userType.AddMemberName("RecordBtnHolding");
                userType.AddMemberName("RecordBtnManipulationStarted");
                userType.AddMemberName("RecordBtnManipulationDelta");
                userType.AddMemberName("RecordBtnManipulationCompleted");
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 28:
                userType = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 29:
                xamlType = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlSystemBaseType(typeName, type);
                break;

            case 30:
                userType = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("prilalix.Common.DelegateCommandBase"));
                userType.SetIsReturnTypeStub();
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 31:
                userType = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 32:
                userType = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("prilalix.Common.DelegateCommandBase"));
                userType.SetIsReturnTypeStub();
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 33:
                userType = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("prilalix.Common.DelegateCommandBase"));
                userType.SetIsReturnTypeStub();
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 34:
                userType = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("prilalix.Common.DelegateCommandBase"));
                userType.SetIsReturnTypeStub();
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 35:
                userType = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("prilalix.Common.DelegateCommandBase"));
                userType.SetIsReturnTypeStub();
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 36: // prilalix.Common.Controls.AudioRecordButtonBGConverter
                userType = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.Activator = Activate_36_AudioRecordButtonBGConverter;
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 37: // prilalix.Common.Controls.TelRecordButtonBGConverter
                userType = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.Activator = Activate_37_TelRecordButtonBGConverter;
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 38: // prilalix.Common.Controls.RecordCanvasBGConverter
                userType = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.Activator = Activate_38_RecordCanvasBGConverter;
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 39: // prilalix.Common.Controls.RecordButtonSetVisibleConverter
                userType = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.Activator = Activate_39_RecordButtonSetVisibleConverter;
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 40: // Microsoft.Xaml.Interactions.Core.EventTriggerBehavior
                userType = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.DependencyObject"));
                userType.Activator = Activate_40_EventTriggerBehavior;
                userType.SetContentPropertyName("Microsoft.Xaml.Interactions.Core.EventTriggerBehavior.Actions");
                userType.AddMemberName("Actions");
                userType.AddMemberName("EventName");
                userType.AddMemberName("SourceObject");
                userType.AddMemberName("AssociatedObject");
                xamlType = userType;
                break;

            case 41:
                userType = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.DependencyObjectCollection"));
                userType.CollectionAdd = VectorAdd_41_ActionCollection;
                userType.SetIsReturnTypeStub();
                xamlType = userType;
                break;

            case 42:
                xamlType = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlSystemBaseType(typeName, type);
                break;

            case 43:
                userType = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.DependencyObject"));
                userType.Activator = Activate_43_CallMethodAction;
                userType.AddMemberName("MethodName");
                userType.AddMemberName("TargetObject");
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 44: // Microsoft.Xaml.Interactions.Core.InvokeCommandAction
                userType = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.DependencyObject"));
                userType.Activator = Activate_44_InvokeCommandAction;
                userType.AddMemberName("Command");
                userType.AddMemberName("CommandParameter");
                userType.AddMemberName("InputConverter");
                userType.AddMemberName("InputConverterParameter");
                userType.AddMemberName("InputConverterLanguage");
                xamlType = userType;
                break;

            case 45:
                xamlType = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlSystemBaseType(typeName, type);
                break;

            case 46: // Microsoft.Xaml.Interactions.Core.DataTriggerBehavior
                userType = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.DependencyObject"));
                userType.Activator = Activate_46_DataTriggerBehavior;
                userType.SetContentPropertyName("Microsoft.Xaml.Interactions.Core.DataTriggerBehavior.Actions");
                userType.AddMemberName("Actions");
                userType.AddMemberName("Binding");
                userType.AddMemberName("Value");
                userType.AddMemberName("ComparisonCondition");
                userType.AddMemberName("AssociatedObject");
                xamlType = userType;
                break;

            case 47: // Microsoft.Xaml.Interactions.Core.ComparisonConditionType
                userType = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("System.Enum"));
                userType.AddEnumValue("Equal", (global::Microsoft.Xaml.Interactions.Core.ComparisonConditionType.Equal));
                userType.AddEnumValue("NotEqual", (global::Microsoft.Xaml.Interactions.Core.ComparisonConditionType.NotEqual));
                userType.AddEnumValue("LessThan", (global::Microsoft.Xaml.Interactions.Core.ComparisonConditionType.LessThan));
                userType.AddEnumValue("LessThanOrEqual", (global::Microsoft.Xaml.Interactions.Core.ComparisonConditionType.LessThanOrEqual));
                userType.AddEnumValue("GreaterThan", (global::Microsoft.Xaml.Interactions.Core.ComparisonConditionType.GreaterThan));
                userType.AddEnumValue("GreaterThanOrEqual", (global::Microsoft.Xaml.Interactions.Core.ComparisonConditionType.GreaterThanOrEqual));
                xamlType = userType;
                break;

            case 48: // Microsoft.Xaml.Interactions.Core.GoToStateAction
                userType = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.DependencyObject"));
                userType.Activator = Activate_48_GoToStateAction;
                userType.AddMemberName("StateName");
                userType.AddMemberName("UseTransitions");
                userType.AddMemberName("TargetObject");
                xamlType = userType;
                break;

            case 49:
                xamlType = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlSystemBaseType(typeName, type);
                break;

            case 50: // prilalix.Common.Controls.RecordDisplayPanelBGConverter
                userType = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.Activator = Activate_50_RecordDisplayPanelBGConverter;
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 51: // prilalix.Common.Controls.RecordTimerStatusConverter
                userType = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.Activator = Activate_51_RecordTimerStatusConverter;
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 52: // prilalix.Common.Controls.RecordTipConverter
                userType = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.Activator = Activate_52_RecordTipConverter;
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 53: // prilalix.Common.Controls.RecordDisplayVisibilityConverter
                userType = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.Activator = Activate_53_RecordDisplayVisibilityConverter;
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 54: // prilalix.Common.Controls.RecordFormUIConverter
                userType = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.Activator = Activate_54_RecordFormUIConverter;
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 55: // Windows.UI.Color
                userType = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("System.ValueType"));
                userType.AddMemberName("A");
                userType.AddMemberName("B");
                userType.AddMemberName("G");
                userType.AddMemberName("R");
                xamlType = userType;
                break;

            case 56:
                userType = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("System.ValueType"));
                userType.SetIsReturnTypeStub();
                xamlType = userType;
                break;

            case 57: // prilalix.Common.Controls.AudioRecordVolumeFigureVM
                userType = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.Activator = Activate_57_AudioRecordVolumeFigureVM;
                userType.AddMemberName("RecordVolumeFigureDatas");
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 58:
                userType = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("System.Collections.ObjectModel.ObservableCollection`1<prilalix.Common.Controls.RecordVolumeSingleData>"));
                userType.CollectionAdd = VectorAdd_58_RecordVolumeFigureData;
                userType.SetIsReturnTypeStub();
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 59:
                userType = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("System.Collections.ObjectModel.Collection`1<prilalix.Common.Controls.RecordVolumeSingleData>"));
                userType.Activator = Activate_59_ObservableCollection;
                userType.CollectionAdd = VectorAdd_59_ObservableCollection;
                xamlType = userType;
                break;

            case 60:
                userType = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.Activator = Activate_60_Collection;
                userType.CollectionAdd = VectorAdd_60_Collection;
                xamlType = userType;
                break;

            case 61: // prilalix.Common.Controls.RecordVolumeSingleData
                userType = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("prilalix.Common.NotificationObject"));
                userType.Activator = Activate_61_RecordVolumeSingleData;
                userType.AddMemberName("FigureForeground");
                userType.AddMemberName("Volume");
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 62: // Microsoft.Xaml.Interactions.Core.CallMethodAction
                userType = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.DependencyObject"));
                userType.Activator = Activate_62_CallMethodAction;
                userType.AddMemberName("MethodName");
                userType.AddMemberName("TargetObject");
                xamlType = userType;
                break;

            case 63: // prilalix.Common.Controls.CameraCaptureControl
                userType = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.Control"));
                userType.Activator = Activate_63_CameraCaptureControl;
                userType.AddMemberName("ShowOnLoad");
                userType.AddMemberName("PreferredCameraType");
                userType.AddMemberName("VideoDevice");
                userType.AddMemberName("AudioDevice");
                userType.AddMemberName("PreferedFlashMode");
                userType.AddMemberName("TorchEnable");
                userType.AddMemberName("CameraUse");
                userType.AddMemberName("RecordTotalSeconds");
                userType.AddMemberName("RecordLimit");
                userType.AddMemberName("VideoDeviceId");
                userType.AddMemberName("AudioDeviceId");
                userType.AddMemberName("VideoDeviceName");
                userType.AddMemberName("AudioDeviceName");
                userType.AddMemberName("PickVideoDeviceAutomatically");
                userType.AddMemberName("PickAudioDeviceAutomatically");
                userType.AddMemberName("StreamingCaptureMode");
                userType.AddMemberName("VideoEncodingQuality");
                userType.AddMemberName("VideoDeviceEnclosureLocation");
                userType.AddMemberName("PhotoCaptureCountdownSeconds");
                userType.AddMemberName("ConfirmText");
                userType.AddMemberName("CancelText");
                userType.AddMemberName("UseDefaultPhotoResolution");
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 64: // Windows.Devices.Enumeration.Panel
                userType = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("System.Enum"));
                userType.AddEnumValue("Unknown", (global::Windows.Devices.Enumeration.Panel.Unknown));
                userType.AddEnumValue("Front", (global::Windows.Devices.Enumeration.Panel.Front));
                userType.AddEnumValue("Back", (global::Windows.Devices.Enumeration.Panel.Back));
                userType.AddEnumValue("Top", (global::Windows.Devices.Enumeration.Panel.Top));
                userType.AddEnumValue("Bottom", (global::Windows.Devices.Enumeration.Panel.Bottom));
                userType.AddEnumValue("Left", (global::Windows.Devices.Enumeration.Panel.Left));
                userType.AddEnumValue("Right", (global::Windows.Devices.Enumeration.Panel.Right));
                xamlType = userType;
                break;

            case 65:
                userType = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.SetIsReturnTypeStub();
                xamlType = userType;
                break;

            case 66: // prilalix.Common.Controls.CameraCaptureControl.FlashMode
                userType = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("System.Enum"));
                userType.AddEnumValue("Auto", (global::prilalix.Common.Controls.CameraCaptureControl.FlashMode.Auto));
                userType.AddEnumValue("Enable", (global::prilalix.Common.Controls.CameraCaptureControl.FlashMode.Enable));
                userType.AddEnumValue("Disable", (global::prilalix.Common.Controls.CameraCaptureControl.FlashMode.Disable));
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 67: // prilalix.Common.Controls.CameraCaptureControl.CameraCaptureUse
                userType = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("System.Enum"));
                userType.AddEnumValue("PhotoAndVideo", (global::prilalix.Common.Controls.CameraCaptureControl.CameraCaptureUse.PhotoAndVideo));
                userType.AddEnumValue("Photo", (global::prilalix.Common.Controls.CameraCaptureControl.CameraCaptureUse.Photo));
                userType.AddEnumValue("Video", (global::prilalix.Common.Controls.CameraCaptureControl.CameraCaptureUse.Video));
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 68: // Windows.Media.Capture.StreamingCaptureMode
                userType = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("System.Enum"));
                userType.AddEnumValue("AudioAndVideo", (global::Windows.Media.Capture.StreamingCaptureMode.AudioAndVideo));
                userType.AddEnumValue("Audio", (global::Windows.Media.Capture.StreamingCaptureMode.Audio));
                userType.AddEnumValue("Video", (global::Windows.Media.Capture.StreamingCaptureMode.Video));
                xamlType = userType;
                break;

            case 69: // Windows.Media.MediaProperties.VideoEncodingQuality
                userType = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("System.Enum"));
                userType.AddEnumValue("Auto", (global::Windows.Media.MediaProperties.VideoEncodingQuality.Auto));
                userType.AddEnumValue("HD1080p", (global::Windows.Media.MediaProperties.VideoEncodingQuality.HD1080p));
                userType.AddEnumValue("HD720p", (global::Windows.Media.MediaProperties.VideoEncodingQuality.HD720p));
                userType.AddEnumValue("Wvga", (global::Windows.Media.MediaProperties.VideoEncodingQuality.Wvga));
                userType.AddEnumValue("Ntsc", (global::Windows.Media.MediaProperties.VideoEncodingQuality.Ntsc));
                userType.AddEnumValue("Pal", (global::Windows.Media.MediaProperties.VideoEncodingQuality.Pal));
                userType.AddEnumValue("Vga", (global::Windows.Media.MediaProperties.VideoEncodingQuality.Vga));
                userType.AddEnumValue("Qvga", (global::Windows.Media.MediaProperties.VideoEncodingQuality.Qvga));
                xamlType = userType;
                break;

            case 70:
                userType = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.SetIsReturnTypeStub();
                xamlType = userType;
                break;

            case 71: // prilalix.Common.Controls.TimeCountConverter
                userType = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.Activator = Activate_71_TimeCountConverter;
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 72: // prilalix.Common.Controls.PathIconConvterter
                userType = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.Activator = Activate_72_PathIconConvterter;
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 73: // prilalix.Common.Controls.IconUriConverter
                userType = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.Activator = Activate_73_IconUriConverter;
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 74: // prilalix.Common.Controls.BitmapIconConverter
                userType = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.Activator = Activate_74_BitmapIconConverter;
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 75: // prilalix.Common.Controls.CustomSemanticZoom
                userType = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.Control"));
                userType.Activator = Activate_75_CustomSemanticZoom;
                userType.SetContentPropertyName("prilalix.Common.Controls.CustomSemanticZoom.ZoomedInView");
                userType.AddMemberName("ZoomedInView");
                userType.AddMemberName("ZoomedOutView");
                userType.AddMemberName("CanChangeViews");
                userType.AddMemberName("IsZoomedInViewActive");
                userType.AddMemberName("IsZoomOutButtonEnabled");
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 76:
                xamlType = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlSystemBaseType(typeName, type);
                break;

            case 77: // prilalix.Common.Controls.CountryItemsPanel
                userType = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.UserControl"));
                userType.Activator = Activate_77_CountryItemsPanel;
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 78: // prilalix.Common.Controls.PromptControl
                userType = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.UserControl"));
                userType.Activator = Activate_78_PromptControl;
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 79: // prilalix.Common.Controls.CurrentStickerLogoConverter
                userType = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.Activator = Activate_79_CurrentStickerLogoConverter;
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 80: // prilalix.Common.Controls.FunctionButtonVisibleConverter
                userType = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.Activator = Activate_80_FunctionButtonVisibleConverter;
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 81: // prilalix.Common.Controls.KBStickerDataConverter
                userType = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.Activator = Activate_81_KBStickerDataConverter;
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 82: // prilalix.Common.Controls.EmojiKBSelector
                userType = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("prilalix.Common.CustomDataTemplateSelector"));
                userType.Activator = Activate_82_EmojiKBSelector;
                userType.SetContentPropertyName("prilalix.Common.CustomDataTemplateSelector.Resources");
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 83: // prilalix.Common.CustomDataTemplateSelector
                userType = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.DataTemplateSelector"));
                userType.Activator = Activate_83_CustomDataTemplateSelector;
                userType.SetContentPropertyName("prilalix.Common.CustomDataTemplateSelector.Resources");
                userType.AddMemberName("Resources");
                userType.AddMemberName("Default");
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 84:
                xamlType = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlSystemBaseType(typeName, type);
                break;

            case 85:
                xamlType = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlSystemBaseType(typeName, type);
                break;

            case 86: // prilalix.Common.Controls.EmojiKeyboardVM
                userType = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("prilalix.Common.NotificationObject"));
                userType.Activator = Activate_86_EmojiKeyboardVM;
                userType.AddMemberName("DataSet");
                userType.AddMemberName("CurrentStickerIndex");
                userType.AddMemberName("StickerChangedCommand");
                userType.AddMemberName("InputMode");
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 87:
                userType = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("prilalix.Common.NotificationObject"));
                userType.SetIsReturnTypeStub();
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 88:
                userType = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("prilalix.Common.DelegateCommandBase"));
                userType.SetIsReturnTypeStub();
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 89: // prilalix.Common.Controls.KBInputMode
                userType = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("System.Enum"));
                userType.AddEnumValue("Sticker", (global::prilalix.Common.Controls.KBInputMode.Sticker));
                userType.AddEnumValue("Emoji", (global::prilalix.Common.Controls.KBInputMode.Emoji));
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 90:
                userType = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.AddMemberName("Command");
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 91: // prilalix.Common.Controls.EmojiKeyboard
                userType = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.UserControl"));
                userType.Activator = Activate_91_EmojiKeyboard;
                userType.AddMemberName("EmojiKBType");
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 92: // prilalix.Data.EmojiKBType
                userType = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("System.Enum"));
                userType.AddEnumValue("None", (global::prilalix.Data.EmojiKBType.None));
                userType.AddEnumValue("EmojiSticker", (global::prilalix.Data.EmojiKBType.EmojiSticker));
                userType.AddEnumValue("EmojiOnly", (global::prilalix.Data.EmojiKBType.EmojiOnly));
                userType.AddEnumValue("StickerOnly", (global::prilalix.Data.EmojiKBType.StickerOnly));
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 93: // prilalix.Common.Controls.ExtendedSplash
                userType = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.UserControl"));
                userType.Activator = Activate_93_ExtendedSplash;
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 94: // prilalix.Common.Controls.MediaKeyboardVM
                userType = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("prilalix.Common.NotificationObject"));
                userType.Activator = Activate_94_MediaKeyboardVM;
                userType.AddMemberName("MediaKBDatas");
                userType.AddMemberName("FunctionButtonDatas");
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 95:
                userType = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("System.Collections.ObjectModel.Collection`1<prilalix.Common.Controls.MediaKBPageData>"));
                userType.CollectionAdd = VectorAdd_95_ObservableCollection;
                userType.SetIsReturnTypeStub();
                xamlType = userType;
                break;

            case 96:
                userType = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.Activator = Activate_96_Collection;
                userType.CollectionAdd = VectorAdd_96_Collection;
                xamlType = userType;
                break;

            case 97:
                userType = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("prilalix.Common.NotificationObject"));
                userType.AddMemberName("FunctionDatas");
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 98:
                userType = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("System.Collections.ObjectModel.ObservableCollection`1<prilalix.Common.Controls.MediaFunctionData>"));
                userType.CollectionAdd = VectorAdd_98_MediaFunctionDatas;
                userType.SetIsReturnTypeStub();
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 99:
                userType = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("System.Collections.ObjectModel.Collection`1<prilalix.Common.Controls.MediaFunctionData>"));
                userType.Activator = Activate_99_ObservableCollection;
                userType.CollectionAdd = VectorAdd_99_ObservableCollection;
                xamlType = userType;
                break;

            case 100:
                userType = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.Activator = Activate_100_Collection;
                userType.CollectionAdd = VectorAdd_100_Collection;
                xamlType = userType;
                break;

            case 101: // prilalix.Common.Controls.MediaFunctionData
                userType = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("prilalix.Common.NotificationObject"));
                userType.Activator = Activate_101_MediaFunctionData;
                userType.AddMemberName("FunctionID");
                userType.AddMemberName("FunctionShowName");
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 102: // prilalix.Common.Controls.FunctionEnum
                userType = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("System.Enum"));
                userType.AddEnumValue("kPhotoAlbum", (global::prilalix.Common.Controls.FunctionEnum.kPhotoAlbum));
                userType.AddEnumValue("kPhoto", (global::prilalix.Common.Controls.FunctionEnum.kPhoto));
                userType.AddEnumValue("kLocation", (global::prilalix.Common.Controls.FunctionEnum.kLocation));
                userType.AddEnumValue("kSMS", (global::prilalix.Common.Controls.FunctionEnum.kSMS));
                userType.AddEnumValue("kTel", (global::prilalix.Common.Controls.FunctionEnum.kTel));
                userType.AddEnumValue("kMusic", (global::prilalix.Common.Controls.FunctionEnum.kMusic));
                userType.AddEnumValue("kNameCard", (global::prilalix.Common.Controls.FunctionEnum.kNameCard));
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 103: // prilalix.Common.Controls.MediaKeyboard
                userType = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.UserControl"));
                userType.Activator = Activate_103_MediaKeyboard;
                userType.AddMemberName("FunctionCombination");
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 104: // prilalix.Common.Controls.FunctionCombinationEnum
                userType = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("System.Enum"));
                userType.AddEnumValue("kNone", (global::prilalix.Common.Controls.FunctionCombinationEnum.kNone));
                userType.AddEnumValue("kDefault", (global::prilalix.Common.Controls.FunctionCombinationEnum.kDefault));
                userType.AddEnumValue("kWithTelNumber", (global::prilalix.Common.Controls.FunctionCombinationEnum.kWithTelNumber));
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 105: // prilalix.Common.Controls.MediaButtonSelector
                userType = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("prilalix.Common.CustomDataTemplateSelector"));
                userType.Activator = Activate_105_MediaButtonSelector;
                userType.SetContentPropertyName("prilalix.Common.CustomDataTemplateSelector.Resources");
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 106: // prilalix.Common.Controls.MediaViewer
                userType = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.Control"));
                userType.Activator = Activate_106_MediaViewer;
                userType.AddMemberName("ItemTemplate");
                userType.AddMemberName("Items");
                userType.AddMemberName("ItemConverter");
                userType.AddMemberName("DisplayedElement");
                userType.AddMemberName("DisplayedItemIndex");
                userType.AddMemberName("InitiallyDisplayedElement");
                userType.AddMemberName("HeaderVisibility");
                userType.AddMemberName("FooterVisibility");
                userType.AddMemberName("Header");
                userType.AddMemberName("Footer");
                userType.AddMemberName("HeaderTemplate");
                userType.AddMemberName("FooterTemplate");
                userType.AddMemberName("DragEnabled");
                userType.AddMemberName("AutoScroll");
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 107:
                xamlType = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlSystemBaseType(typeName, type);
                break;

            case 108:
                userType = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("System.Collections.ObjectModel.Collection`1<Object>"));
                userType.CollectionAdd = VectorAdd_108_ObservableCollection;
                userType.SetIsReturnTypeStub();
                xamlType = userType;
                break;

            case 109:
                userType = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.Activator = Activate_109_Collection;
                userType.CollectionAdd = VectorAdd_109_Collection;
                xamlType = userType;
                break;

            case 110: // prilalix.Common.Controls.DisplayedElementType
                userType = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("System.Enum"));
                userType.AddEnumValue("None", (global::prilalix.Common.Controls.DisplayedElementType.None));
                userType.AddEnumValue("Header", (global::prilalix.Common.Controls.DisplayedElementType.Header));
                userType.AddEnumValue("Item", (global::prilalix.Common.Controls.DisplayedElementType.Item));
                userType.AddEnumValue("Footer", (global::prilalix.Common.Controls.DisplayedElementType.Footer));
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 111: // prilalix.Common.Controls.InitiallyDisplayedElementType
                userType = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("System.Enum"));
                userType.AddEnumValue("First", (global::prilalix.Common.Controls.InitiallyDisplayedElementType.First));
                userType.AddEnumValue("Last", (global::prilalix.Common.Controls.InitiallyDisplayedElementType.Last));
                userType.AddEnumValue("Custom", (global::prilalix.Common.Controls.InitiallyDisplayedElementType.Custom));
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 112:
                xamlType = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlSystemBaseType(typeName, type);
                break;

            case 113: // prilalix.Common.Controls.ThumbnailedImageViewer
                userType = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.Control"));
                userType.Activator = Activate_113_ThumbnailedImageViewer;
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 114: // prilalix.Common.Controls.RatingControl
                userType = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.UserControl"));
                userType.Activator = Activate_114_RatingControl;
                userType.AddMemberName("Rating");
                userType.AddMemberName("RatingIcon");
                userType.AddMemberName("RatingImages");
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 115: // System.Collections.ObjectModel.ObservableCollection`1
                userType = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("System.Collections.ObjectModel.Collection`1<String>"));
                userType.CollectionAdd = VectorAdd_115_ObservableCollection;
                userType.SetIsReturnTypeStub();
                xamlType = userType;
                break;

            case 116:
                userType = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.Activator = Activate_116_Collection;
                userType.CollectionAdd = VectorAdd_116_Collection;
                xamlType = userType;
                break;

            case 117: // prilalix.Common.Controls.SettingItemControl
                userType = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.UserControl"));
                userType.Activator = Activate_117_SettingItemControl;
                userType.AddMemberName("IsChecked");
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 118: // prilalix.Common.Controls.CustomTextBox
                userType = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.TextBox"));
                userType.Activator = Activate_118_CustomTextBox;
                userType.AddMemberName("LengthIndicatorVisible");
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 119:
                xamlType = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlSystemBaseType(typeName, type);
                break;

            case 120:
                userType = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.UserControl"));
                userType.AddMemberName("TeamItemVisibility");
                userType.AddMemberName("SelectedFriends");
                userType.AddMemberName("SearchResult");
                userType.AddMemberName("ExcludedFriends");
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 121: // System.Collections.ObjectModel.ObservableCollection`1
                userType = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("System.Collections.ObjectModel.Collection`1<prilalix.Data.FriendSelect>"));
                userType.CollectionAdd = VectorAdd_121_ObservableCollection;
                userType.SetIsReturnTypeStub();
                xamlType = userType;
                break;

            case 122:
                userType = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.Activator = Activate_122_Collection;
                userType.CollectionAdd = VectorAdd_122_Collection;
                xamlType = userType;
                break;

            case 123: // prilalix.Data.FriendSelect
                userType = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("prilalix.Common.NotificationObject"));
                userType.Activator = Activate_123_FriendSelect;
                userType.AddMemberName("IsSelected");
                userType.AddMemberName("IsEnabled");
                userType.AddMemberName("Friend");
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 124:
                userType = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("prilalix.Common.NotificationObject"));
                userType.SetIsReturnTypeStub();
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 125:
                userType = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.CollectionAdd = VectorAdd_125_List;
                userType.SetIsReturnTypeStub();
                xamlType = userType;
                break;

            case 126: // prilalix.Common.Controls.OkFormatter
                userType = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.Activator = Activate_126_OkFormatter;
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 127: // prilalix.Common.Controls.ConfirmButtonEnabledConverter
                userType = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.Activator = Activate_127_ConfirmButtonEnabledConverter;
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 128: // prilalix.Common.Controls.PhoneContactsSelector
                userType = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.UserControl"));
                userType.Activator = Activate_128_PhoneContactsSelector;
                userType.AddMemberName("SessionType");
                userType.AddMemberName("SelectedResult");
                userType.AddMemberName("SearchResult");
                userType.AddMemberName("ExcludedFriends");
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 129: // nbiz.provider.SessionType
                userType = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("System.Enum"));
                userType.AddEnumValue("kSessionTypeNoDefined", (global::nbiz.provider.SessionType.kSessionTypeNoDefined));
                userType.AddEnumValue("kSessionTypeDouble", (global::nbiz.provider.SessionType.kSessionTypeDouble));
                userType.AddEnumValue("kSessionTypeTeam", (global::nbiz.provider.SessionType.kSessionTypeTeam));
                userType.AddEnumValue("kSessionTypePhone", (global::nbiz.provider.SessionType.kSessionTypePhone));
                userType.AddEnumValue("kSessionTypeYiliao", (global::nbiz.provider.SessionType.kSessionTypeYiliao));
                userType.AddEnumValue("kSessionTypeSMS", (global::nbiz.provider.SessionType.kSessionTypeSMS));
                userType.AddEnumValue("kSessionTypePublic", (global::nbiz.provider.SessionType.kSessionTypePublic));
                userType.AddEnumValue("kSessionTypeLocalNonPrilalix", (global::nbiz.provider.SessionType.kSessionTypeLocalNonPrilalix));
                xamlType = userType;
                break;

            case 130: // System.Collections.ObjectModel.ObservableCollection`1
                userType = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("System.Collections.ObjectModel.Collection`1<prilalix.Data.Stranger>"));
                userType.CollectionAdd = VectorAdd_130_ObservableCollection;
                userType.SetIsReturnTypeStub();
                xamlType = userType;
                break;

            case 131:
                userType = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.Activator = Activate_131_Collection;
                userType.CollectionAdd = VectorAdd_131_Collection;
                xamlType = userType;
                break;

            case 132: // prilalix.Data.Stranger
                userType = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("prilalix.Common.NotificationObject"));
                userType.Activator = Activate_132_Stranger;
                userType.AddMemberName("Sid");
                userType.AddMemberName("Name");
                userType.AddMemberName("PhoneNumber");
                userType.AddMemberName("Icon");
                userType.AddMemberName("UserState");
                userType.AddMemberName("NewMsgNotify");
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 133: // prilalix.Data.UserState
                userType = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("System.Enum"));
                userType.AddEnumValue("kPrilalixFriend", (global::prilalix.Data.UserState.kPrilalixFriend));
                userType.AddEnumValue("kPrilalixStranger", (global::prilalix.Data.UserState.kPrilalixStranger));
                userType.AddEnumValue("kNotPrilalixUser", (global::prilalix.Data.UserState.kNotPrilalixUser));
                userType.AddEnumValue("kInvokingAddUser", (global::prilalix.Data.UserState.kInvokingAddUser));
                userType.AddEnumValue("kSendingVerification", (global::prilalix.Data.UserState.kSendingVerification));
                userType.AddEnumValue("kWaitingVerification", (global::prilalix.Data.UserState.kWaitingVerification));
                userType.AddEnumValue("kRecieveVerification", (global::prilalix.Data.UserState.kRecieveVerification));
                userType.AddEnumValue("kAcceptingVerification", (global::prilalix.Data.UserState.kAcceptingVerification));
                userType.AddEnumValue("kUnDefined", (global::prilalix.Data.UserState.kUnDefined));
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 134:
                userType = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.UserControl"));
                userType.AddMemberName("ShowShareMomentPanel");
                userType.AddMemberName("ExcludedFriends");
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 135:
                userType = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.UserControl"));
                userType.AddMemberName("ExcludedFriends");
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 136: // prilalix.Common.Controls.VideoPlayerControl
                userType = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.Control"));
                userType.Activator = Activate_136_VideoPlayerControl;
                userType.AddMemberName("CachedFolder");
                userType.AddMemberName("CachedFolderPath");
                userType.AddMemberName("Source");
                userType.AddMemberName("AutoPlay");
                userType.AddMemberName("DownloadPercent");
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 137:
                userType = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.SetIsReturnTypeStub();
                xamlType = userType;
                break;

            case 138:
                userType = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.SetIsReturnTypeStub();
                xamlType = userType;
                break;

            case 139: // prilalix.Common.Controls.PercentToAngleConverter
                userType = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.Activator = Activate_139_PercentToAngleConverter;
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 140: // prilalix.Common.Controls.PieSlice
                userType = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Shapes.Path"));
                userType.Activator = Activate_140_PieSlice;
                userType.AddMemberName("Radius");
                userType.AddMemberName("StartAngle");
                userType.AddMemberName("EndAngle");
                userType.AddMemberName("StrokeThicknessValue");
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 141:
                xamlType = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlSystemBaseType(typeName, type);
                break;

            case 142: // prilalix.AwarePage
                userType = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.Page"));
                userType.Activator = Activate_142_AwarePage;
                userType.AddMemberName("Parameter");
                userType.AddMemberName("ZoomFactor");
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 143:
                xamlType = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlSystemBaseType(typeName, type);
                break;

            case 144: // prilalix.WebImageViewer
                userType = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("prilalix.AwarePage"));
                userType.Activator = Activate_144_WebImageViewer;
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 145:
                userType = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.UserControl"));
                userType.Activator = Activate_145_WebViewComponent;
                userType.AddMemberName("Source");
                userType.AddMemberName("PageIsLoading");
                userType.AddMemberName("PageTitleVisibility");
                userType.AddMemberName("ShowProgressIndicator");
                userType.AddMemberName("WebViewObject");
                userType.AddMemberName("CurrentUri");
                userType.AddMemberName("PreProcessNavigationStartingEvent");
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 146:
                xamlType = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlSystemBaseType(typeName, type);
                break;

            case 147:
                userType = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("System.MulticastDelegate"));
                userType.SetIsReturnTypeStub();
                xamlType = userType;
                break;

            case 148:
                userType = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("System.Delegate"));
                xamlType = userType;
                break;

            case 149:
                userType = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                xamlType = userType;
                break;

            case 150: // prilalix.WebMessengerWindow.PrilalixWebViewer
                userType = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("prilalix.AwarePage"));
                userType.Activator = Activate_150_PrilalixWebViewer;
                userType.AddMemberName("WebViewComponent");
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 151: // prilalix.Common.Controls.MapControlHolder
                userType = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.ContentControl"));
                userType.Activator = Activate_151_MapControlHolder;
                userType.AddMemberName("SendButtonCommand");
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 152: // prilalix.Common.Controls.MusicResultControlButtonBGConverter
                userType = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.Activator = Activate_152_MusicResultControlButtonBGConverter;
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 153: // prilalix.Common.Controls.MusicSearchControl
                userType = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.ContentControl"));
                userType.Activator = Activate_153_MusicSearchControl;
                userType.AddMemberName("SendButtonCommand");
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 154: // prilalix.Common.Controls.RefreshableListView
                userType = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.ListView"));
                userType.Activator = Activate_154_RefreshableListView;
                userType.AddMemberName("ActualPullDistance");
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 155:
                xamlType = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlSystemBaseType(typeName, type);
                break;

            case 156:
                xamlType = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlSystemBaseType(typeName, type);
                break;

            case 157:
                userType = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("System.ValueType"));
                xamlType = userType;
                break;

            case 158: // prilalix.Common.Controls.EnumDataTemplateSelector
                userType = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("prilalix.Common.CustomDataTemplateSelector"));
                userType.Activator = Activate_158_EnumDataTemplateSelector;
                userType.SetContentPropertyName("prilalix.Common.CustomDataTemplateSelector.Resources");
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 159: // prilalix.Common.Controls.AudioPlayerControl
                userType = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.Control"));
                userType.Activator = Activate_159_AudioPlayerControl;
                userType.AddMemberName("AudioTag");
                userType.AddMemberName("AudioUri");
                userType.AddMemberName("ContentInfo");
                userType.AddMemberName("ContentInfoTemplate");
                userType.AddMemberName("Title");
                userType.AddMemberName("Artist");
                userType.AddMemberName("AlbumArt");
                userType.AddMemberName("Album");
                userType.AddMemberName("AutoMonitor");
                userType.AddMemberName("MusicFilter");
                userType.AddMemberName("CurrentState");
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 160: // prilalix.Common.Controls.PlayState
                userType = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("System.Enum"));
                userType.AddEnumValue("PlayNone", (global::prilalix.Common.Controls.PlayState.PlayNone));
                userType.AddEnumValue("PlayStart", (global::prilalix.Common.Controls.PlayState.PlayStart));
                userType.AddEnumValue("PlayPause", (global::prilalix.Common.Controls.PlayState.PlayPause));
                userType.AddEnumValue("PlayStop", (global::prilalix.Common.Controls.PlayState.PlayStop));
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 161: // prilalix.Common.Controls.SnsImagesDataTemplateSelector
                userType = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("prilalix.Common.CustomDataTemplateSelector"));
                userType.Activator = Activate_161_SnsImagesDataTemplateSelector;
                userType.SetContentPropertyName("prilalix.Common.CustomDataTemplateSelector.Resources");
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 162: // prilalix.Common.Controls.AwareControl
                userType = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.ContentControl"));
                userType.Activator = Activate_162_AwareControl;
                userType.AddMemberName("ZoomFactor");
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 163: // prilalix.Common.Controls.CustomTipsControl
                userType = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.ContentControl"));
                userType.Activator = Activate_163_CustomTipsControl;
                userType.AddMemberName("IsAutoToggled");
                userType.AddMemberName("Header");
                userType.AddMemberName("HeaderTemplate");
                userType.AddMemberName("StateName");
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 164: // prilalix.Common.Controls.CustomMessageBox
                userType = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.ContentControl"));
                userType.Activator = Activate_164_CustomMessageBox;
                userType.AddMemberName("Title");
                userType.AddMemberName("Caption");
                userType.AddMemberName("Message");
                userType.AddMemberName("LeftButtonContent");
                userType.AddMemberName("RightButtonContent");
                userType.AddMemberName("PraseMessageBoxResult");
                userType.AddMemberName("Dismissed");
                userType.AddMemberName("Opened");
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 165:
                userType = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("System.MulticastDelegate"));
                userType.SetIsReturnTypeStub();
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 166:
                userType = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("System.MulticastDelegate"));
                userType.SetIsReturnTypeStub();
                xamlType = userType;
                break;

            case 167:
                userType = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("System.MulticastDelegate"));
                userType.SetIsReturnTypeStub();
                xamlType = userType;
                break;

            case 168: // prilalix.Common.Controls.CountrySelectButton
                userType = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.Button"));
                userType.Activator = Activate_168_CountrySelectButton;
                userType.AddMemberName("AreaCode");
                userType.AddMemberName("CountryName");
                userType.AddMemberName("AreaCodeSpace");
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 169:
                xamlType = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlSystemBaseType(typeName, type);
                break;

            case 170: // prilalix.Common.Controls.WaitingSplashControl
                userType = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.ContentControl"));
                userType.Activator = Activate_170_WaitingSplashControl;
                userType.AddMemberName("Text");
                userType.AddMemberName("TextBlockVisibility");
                userType.AddMemberName("ProgressbarVisibility");
                userType.AddMemberName("IsWaiting");
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 171: // prilalix.Common.Controls.HtmlRichTextBox
                userType = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.Control"));
                userType.Activator = Activate_171_HtmlRichTextBox;
                userType.AddMemberName("Text");
                userType.AddMemberName("HyperlinkClickCommand");
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 172: // prilalix.Common.Controls.AnimatedSource
                userType = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Media.Imaging.BitmapSource"));
                userType.Activator = Activate_172_AnimatedSource;
                userType.AddMemberName("Uri");
                userType.AddMemberName("DefaultUri");
                userType.AddMemberName("IsAutoAnimated");
                userType.AddMemberName("IsAnimated");
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 173:
                xamlType = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlSystemBaseType(typeName, type);
                break;

            case 174: // prilalix.Common.Controls.RichTextBlockBehavior
                userType = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("prilalix.Common.Behavior`1<Windows.UI.Xaml.Controls.RichTextBlock>"));
                userType.Activator = Activate_174_RichTextBlockBehavior;
                userType.AddMemberName("Paragraphs");
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 175:
                userType = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("prilalix.Common.Behavior"));
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 176:
                userType = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.DependencyObject"));
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 177: // System.Collections.Generic.List`1
                userType = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.CollectionAdd = VectorAdd_177_List;
                userType.SetIsReturnTypeStub();
                xamlType = userType;
                break;

            case 178: // System.Collections.Generic.List`1
                userType = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.Activator = Activate_178_List;
                userType.CollectionAdd = VectorAdd_178_List;
                userType.AddMemberName("Capacity");
                userType.AddMemberName("Count");
                xamlType = userType;
                break;

            case 179:
                xamlType = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlSystemBaseType(typeName, type);
                break;

            case 180: // prilalix.Common.Controls.InvokeCommandActionEx
                userType = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.DependencyObject"));
                userType.Activator = Activate_180_InvokeCommandActionEx;
                userType.AddMemberName("Command");
                userType.AddMemberName("CommandParameter");
                userType.AddMemberName("InputConverter");
                userType.AddMemberName("InputConverterParameter");
                userType.AddMemberName("InputConverterLanguage");
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 181: // prilalix.Common.Controls.TabSwitchControl
                userType = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.ItemsControl"));
                userType.Activator = Activate_181_TabSwitchControl;
                userType.AddMemberName("SelectedBackground");
                userType.AddMemberName("SelectedIndex");
                userType.AddMemberName("Headers");
                userType.AddMemberName("HeaderTemplate");
                userType.AddMemberName("SelectedContent");
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 182:
                xamlType = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlSystemBaseType(typeName, type);
                break;

            case 183: // prilalix.Common.Controls.CustomGroupStyleSelector
                userType = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.GroupStyleSelector"));
                userType.Activator = Activate_183_CustomGroupStyleSelector;
                userType.AddMemberName("Default");
                userType.AddMemberName("Star");
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 184:
                xamlType = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlSystemBaseType(typeName, type);
                break;

            case 185:
                xamlType = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlSystemBaseType(typeName, type);
                break;

            case 186: // prilalix.Common.Controls.TeamMemberIconTemplateSelector
                userType = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("prilalix.Common.CustomDataTemplateSelector"));
                userType.Activator = Activate_186_TeamMemberIconTemplateSelector;
                userType.SetContentPropertyName("prilalix.Common.CustomDataTemplateSelector.Resources");
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 187: // prilalix.Common.Controls.NavigateToPageAction
                userType = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.DependencyObject"));
                userType.Activator = Activate_187_NavigateToPageAction;
                userType.AddMemberName("TargetPage");
                userType.AddMemberName("Parameter");
                xamlType = userType;
                break;

            case 188: // prilalix.Common.Controls.VideoVisibilityConverter
                userType = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.Activator = Activate_188_VideoVisibilityConverter;
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 189: // prilalix.Common.Controls.ThumbnailOpcityConverter
                userType = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.Activator = Activate_189_ThumbnailOpcityConverter;
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 190: // prilalix.Common.Controls.PhotoHub
                userType = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.Control"));
                userType.Activator = Activate_190_PhotoHub;
                userType.AddMemberName("PictureTemplate");
                userType.AddMemberName("PictureAlbumTemplate");
                userType.AddMemberName("GroupedPhotos");
                userType.AddMemberName("Photos");
                userType.AddMemberName("SelectionMode");
                userType.AddMemberName("SelectionLimit");
                userType.AddMemberName("ComfirmText");
                userType.AddMemberName("ComfirmButtonContent");
                userType.AddMemberName("ComfirmButtonCommand");
                userType.AddMemberName("CurrentPreviewImage");
                userType.AddMemberName("CurrentPreviewImageIndex");
                userType.AddMemberName("SelectedItems");
                userType.AddMemberName("FilterVideo");
                userType.AddMemberName("OriginalImageVisibility");
                userType.AddMemberName("IsLoading");
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 191: // System.Collections.Generic.List`1
                userType = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.CollectionAdd = VectorAdd_191_List;
                userType.SetIsReturnTypeStub();
                xamlType = userType;
                break;

            case 192:
                userType = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("System.Collections.Generic.List`1<prilalix.Common.Controls.Media>"));
                userType.CollectionAdd = VectorAdd_192_AlphaKeyGroup;
                userType.AddMemberName("Key");
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 193: // System.Collections.Generic.List`1
                userType = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.Activator = Activate_193_List;
                userType.CollectionAdd = VectorAdd_193_List;
                userType.AddMemberName("Capacity");
                userType.AddMemberName("Count");
                xamlType = userType;
                break;

            case 194: // prilalix.Common.Controls.Media
                userType = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("prilalix.Common.NotificationObject"));
                userType.Activator = Activate_194_Media;
                userType.AddMemberName("File");
                userType.AddMemberName("Name");
                userType.AddMemberName("ContentType");
                userType.AddMemberName("FolderRelativeId");
                userType.AddMemberName("ParentFolderRelativeId");
                userType.AddMemberName("Date");
                userType.AddMemberName("Path");
                userType.AddMemberName("FileSize");
                userType.AddMemberName("Thumbnail");
                userType.AddMemberName("AlbumName");
                userType.AddMemberName("IsVideo");
                userType.AddMemberName("IsSelected");
                userType.AddMemberName("IsUseOrignal");
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 195:
                userType = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.SetIsReturnTypeStub();
                xamlType = userType;
                break;

            case 196:
                userType = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("System.ValueType"));
                userType.SetIsReturnTypeStub();
                xamlType = userType;
                break;

            case 197:
                xamlType = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlSystemBaseType(typeName, type);
                break;

            case 198: // System.Collections.Generic.List`1
                userType = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.CollectionAdd = VectorAdd_198_List;
                userType.SetIsReturnTypeStub();
                xamlType = userType;
                break;

            case 199:
                userType = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("prilalix.Common.AlphaKeyGroup`1<prilalix.Common.Controls.Media>"));
                userType.CollectionAdd = VectorAdd_199_MediaAlbum;
                userType.AddMemberName("SelectedCount");
                userType.AddMemberName("FolderRelativeId");
                userType.AddMemberName("Thumbnail");
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 200:
                xamlType = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlSystemBaseType(typeName, type);
                break;

            case 201: // System.Collections.IList
                userType = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType(this, typeName, type, null);
                userType.CollectionAdd = VectorAdd_201_IList;
                userType.SetIsReturnTypeStub();
                xamlType = userType;
                break;

            case 202: // prilalix.Common.Controls.ThumbnailMediaViewerConverter
                userType = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.Activator = Activate_202_ThumbnailMediaViewerConverter;
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 203: // prilalix.Common.Controls.FileSizeConverter
                userType = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.Activator = Activate_203_FileSizeConverter;
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 204: // prilalix.Common.Controls.PhotoHubVisibilityConverter
                userType = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.Activator = Activate_204_PhotoHubVisibilityConverter;
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 205: // prilalix.Common.Controls.ThumbnailExtension
                userType = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.Activator = Activate_205_ThumbnailExtension;
                userType.AddMemberName("Url");
                userType.AddMemberName("ThumbnailSize");
                userType.AddMemberName("ThumbnailMode");
                userType.AddMemberName("ThumbnailOptions");
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 206: // Windows.Storage.FileProperties.ThumbnailMode
                userType = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("System.Enum"));
                userType.AddEnumValue("PicturesView", (global::Windows.Storage.FileProperties.ThumbnailMode.PicturesView));
                userType.AddEnumValue("VideosView", (global::Windows.Storage.FileProperties.ThumbnailMode.VideosView));
                userType.AddEnumValue("MusicView", (global::Windows.Storage.FileProperties.ThumbnailMode.MusicView));
                userType.AddEnumValue("DocumentsView", (global::Windows.Storage.FileProperties.ThumbnailMode.DocumentsView));
                userType.AddEnumValue("ListView", (global::Windows.Storage.FileProperties.ThumbnailMode.ListView));
                userType.AddEnumValue("SingleItem", (global::Windows.Storage.FileProperties.ThumbnailMode.SingleItem));
                xamlType = userType;
                break;

            case 207: // Windows.Storage.FileProperties.ThumbnailOptions
                userType = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType(this, typeName, type, GetXamlTypeByName("System.Enum"));
                userType.AddEnumValue("None", (global::Windows.Storage.FileProperties.ThumbnailOptions.None));
                userType.AddEnumValue("ReturnOnlyIfCached", (global::Windows.Storage.FileProperties.ThumbnailOptions.ReturnOnlyIfCached));
                userType.AddEnumValue("ResizeThumbnail", (global::Windows.Storage.FileProperties.ThumbnailOptions.ResizeThumbnail));
                userType.AddEnumValue("UseCurrentScale", (global::Windows.Storage.FileProperties.ThumbnailOptions.UseCurrentScale));
                xamlType = userType;
                break;
            }
            return xamlType;
        }
    }
}

#pragma warning restore 1591
