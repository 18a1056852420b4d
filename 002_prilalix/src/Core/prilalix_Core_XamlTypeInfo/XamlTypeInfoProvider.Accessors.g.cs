#pragma warning disable 1591

namespace prilalix.Core.prilalix_Core_XamlTypeInfo
{
    internal partial class XamlTypeInfoProvider
    {
        private object get_0_AnimatedImage_NineGrid(object instance)
        {
            global::prilalix.Common.Controls.AnimatedImage that = (global::prilalix.Common.Controls.AnimatedImage)instance;
            return (object)that.NineGrid;
        }

        private void set_0_AnimatedImage_NineGrid(object instance, object Value)
        {
            global::prilalix.Common.Controls.AnimatedImage that = (global::prilalix.Common.Controls.AnimatedImage)instance;
            that.NineGrid = (global::Windows.UI.Xaml.Thickness)Value;
        }

        private object get_1_AnimatedImage_Source(object instance)
        {
            global::prilalix.Common.Controls.AnimatedImage that = (global::prilalix.Common.Controls.AnimatedImage)instance;
            return (object)that.Source;
        }

        private void set_1_AnimatedImage_Source(object instance, object Value)
        {
            global::prilalix.Common.Controls.AnimatedImage that = (global::prilalix.Common.Controls.AnimatedImage)instance;
            that.Source = (global::Windows.UI.Xaml.Media.ImageSource)Value;
        }

        private object get_2_AnimatedImage_Stretch(object instance)
        {
            global::prilalix.Common.Controls.AnimatedImage that = (global::prilalix.Common.Controls.AnimatedImage)instance;
            return (object)that.Stretch;
        }

        private void set_2_AnimatedImage_Stretch(object instance, object Value)
        {
            global::prilalix.Common.Controls.AnimatedImage that = (global::prilalix.Common.Controls.AnimatedImage)instance;
            that.Stretch = (global::Windows.UI.Xaml.Media.Stretch)Value;
        }

        private object get_3_AudioRecordPanel_AudioRecordFormat(object instance)
        {
            global::prilalix.Common.Controls.AudioRecordPanel that = (global::prilalix.Common.Controls.AudioRecordPanel)instance;
            return (object)that.AudioRecordFormat;
        }

        private void set_3_AudioRecordPanel_AudioRecordFormat(object instance, object Value)
        {
            global::prilalix.Common.Controls.AudioRecordPanel that = (global::prilalix.Common.Controls.AudioRecordPanel)instance;
            that.AudioRecordFormat = (global::prilalix.Common.Controls.AudioRecordFormat)Value;
        }

        private object get_4_AudioRecordPanel_RecordFormUI(object instance)
        {
            global::prilalix.Common.Controls.AudioRecordPanel that = (global::prilalix.Common.Controls.AudioRecordPanel)instance;
            return (object)that.RecordFormUI;
        }

        private void set_4_AudioRecordPanel_RecordFormUI(object instance, object Value)
        {
            global::prilalix.Common.Controls.AudioRecordPanel that = (global::prilalix.Common.Controls.AudioRecordPanel)instance;
            that.RecordFormUI = (global::prilalix.Common.Controls.AudioRecordFormUI)Value;
        }

        private object get_5_AudioRecordPanel_MaxAudioDurationMS(object instance)
        {
            global::prilalix.Common.Controls.AudioRecordPanel that = (global::prilalix.Common.Controls.AudioRecordPanel)instance;
            return (object)that.MaxAudioDurationMS;
        }

        private void set_5_AudioRecordPanel_MaxAudioDurationMS(object instance, object Value)
        {
            global::prilalix.Common.Controls.AudioRecordPanel that = (global::prilalix.Common.Controls.AudioRecordPanel)instance;
            that.MaxAudioDurationMS = (global::System.Int32)Value;
        }

        private object get_6_AudioRecordPanel_RecordVolume(object instance)
        {
            global::prilalix.Common.Controls.AudioRecordPanel that = (global::prilalix.Common.Controls.AudioRecordPanel)instance;
            return (object)that.RecordVolume;
        }

        private void set_6_AudioRecordPanel_RecordVolume(object instance, object Value)
        {
            global::prilalix.Common.Controls.AudioRecordPanel that = (global::prilalix.Common.Controls.AudioRecordPanel)instance;
            that.RecordVolume = (global::System.Int32)Value;
        }

        private object get_7_AudioRecordPanel_RecordStatus(object instance)
        {
            global::prilalix.Common.Controls.AudioRecordPanel that = (global::prilalix.Common.Controls.AudioRecordPanel)instance;
            return (object)that.RecordStatus;
        }

        private void set_7_AudioRecordPanel_RecordStatus(object instance, object Value)
        {
            global::prilalix.Common.Controls.AudioRecordPanel that = (global::prilalix.Common.Controls.AudioRecordPanel)instance;
            that.RecordStatus = (global::prilalix.Common.Controls.AudioRecordStatus)Value;
        }

        private object get_8_AudioRecordTimer_TextSize(object instance)
        {
            global::prilalix.Common.Controls.AudioRecordTimer that = (global::prilalix.Common.Controls.AudioRecordTimer)instance;
            return (object)that.TextSize;
        }

        private void set_8_AudioRecordTimer_TextSize(object instance, object Value)
        {
            global::prilalix.Common.Controls.AudioRecordTimer that = (global::prilalix.Common.Controls.AudioRecordTimer)instance;
            that.TextSize = (global::System.Double)Value;
        }

        private object get_9_AudioRecordTimer_TextForeground(object instance)
        {
            global::prilalix.Common.Controls.AudioRecordTimer that = (global::prilalix.Common.Controls.AudioRecordTimer)instance;
            return (object)that.TextForeground;
        }

        private void set_9_AudioRecordTimer_TextForeground(object instance, object Value)
        {
            global::prilalix.Common.Controls.AudioRecordTimer that = (global::prilalix.Common.Controls.AudioRecordTimer)instance;
            that.TextForeground = (global::Windows.UI.Xaml.Media.SolidColorBrush)Value;
        }

        private object get_10_AudioRecordTimer_MaxTimerDurationMS(object instance)
        {
            global::prilalix.Common.Controls.AudioRecordTimer that = (global::prilalix.Common.Controls.AudioRecordTimer)instance;
            return (object)that.MaxTimerDurationMS;
        }

        private void set_10_AudioRecordTimer_MaxTimerDurationMS(object instance, object Value)
        {
            global::prilalix.Common.Controls.AudioRecordTimer that = (global::prilalix.Common.Controls.AudioRecordTimer)instance;
            that.MaxTimerDurationMS = (global::System.Int32)Value;
        }

        private object get_11_AudioRecordTimer_TimerStatus(object instance)
        {
            global::prilalix.Common.Controls.AudioRecordTimer that = (global::prilalix.Common.Controls.AudioRecordTimer)instance;
            return (object)that.TimerStatus;
        }

        private void set_11_AudioRecordTimer_TimerStatus(object instance, object Value)
        {
            global::prilalix.Common.Controls.AudioRecordTimer that = (global::prilalix.Common.Controls.AudioRecordTimer)instance;
            that.TimerStatus = (global::prilalix.Common.Controls.TimerStatus)Value;
        }

        private object get_12_AudioRecordVolumeFigure_RecordVolume(object instance)
        {
            global::prilalix.Common.Controls.AudioRecordVolumeFigure that = (global::prilalix.Common.Controls.AudioRecordVolumeFigure)instance;
            return (object)that.RecordVolume;
        }

        private void set_12_AudioRecordVolumeFigure_RecordVolume(object instance, object Value)
        {
            global::prilalix.Common.Controls.AudioRecordVolumeFigure that = (global::prilalix.Common.Controls.AudioRecordVolumeFigure)instance;
            that.RecordVolume = (global::System.Int32)Value;
        }

        private object get_13_AudioRecordVolumeFigure_RecordStatus(object instance)
        {
            global::prilalix.Common.Controls.AudioRecordVolumeFigure that = (global::prilalix.Common.Controls.AudioRecordVolumeFigure)instance;
            return (object)that.RecordStatus;
        }

        private void set_13_AudioRecordVolumeFigure_RecordStatus(object instance, object Value)
        {
            global::prilalix.Common.Controls.AudioRecordVolumeFigure that = (global::prilalix.Common.Controls.AudioRecordVolumeFigure)instance;
            that.RecordStatus = (global::prilalix.Common.Controls.AudioRecordStatus)Value;
        }

        private object get_14_AudioRecordVolumeFigure_FigureForeground(object instance)
        {
            global::prilalix.Common.Controls.AudioRecordVolumeFigure that = (global::prilalix.Common.Controls.AudioRecordVolumeFigure)instance;
            return (object)that.FigureForeground;
        }

        private void set_14_AudioRecordVolumeFigure_FigureForeground(object instance, object Value)
        {
            global::prilalix.Common.Controls.AudioRecordVolumeFigure that = (global::prilalix.Common.Controls.AudioRecordVolumeFigure)instance;
            that.FigureForeground = (global::Windows.UI.Xaml.Media.SolidColorBrush)Value;
        }

        private object get_15_AudioRecordDoubleTapper_AudioRecordCompletedCommand(object instance)
        {
            global::prilalix.Common.Controls.AudioRecordDoubleTapper that = (global::prilalix.Common.Controls.AudioRecordDoubleTapper)instance;
            return (object)that.AudioRecordCompletedCommand;
        }

        private void set_15_AudioRecordDoubleTapper_AudioRecordCompletedCommand(object instance, object Value)
        {
            global::prilalix.Common.Controls.AudioRecordDoubleTapper that = (global::prilalix.Common.Controls.AudioRecordDoubleTapper)instance;
            that.AudioRecordCompletedCommand = (global::System.Windows.Input.ICommand)Value;
        }

        private object get_16_AudioRecordDoubleTapper_AudioRecordStatusChangedCommand(object instance)
        {
            global::prilalix.Common.Controls.AudioRecordDoubleTapper that = (global::prilalix.Common.Controls.AudioRecordDoubleTapper)instance;
            return (object)that.AudioRecordStatusChangedCommand;
        }

        private void set_16_AudioRecordDoubleTapper_AudioRecordStatusChangedCommand(object instance, object Value)
        {
            global::prilalix.Common.Controls.AudioRecordDoubleTapper that = (global::prilalix.Common.Controls.AudioRecordDoubleTapper)instance;
            that.AudioRecordStatusChangedCommand = (global::System.Windows.Input.ICommand)Value;
        }

        private object get_17_AudioRecorder_AudioRecordFormat(object instance)
        {
            global::prilalix.Common.Controls.AudioRecorder that = (global::prilalix.Common.Controls.AudioRecorder)instance;
            return (object)that.AudioRecordFormat;
        }

        private void set_17_AudioRecorder_AudioRecordFormat(object instance, object Value)
        {
            global::prilalix.Common.Controls.AudioRecorder that = (global::prilalix.Common.Controls.AudioRecorder)instance;
            that.AudioRecordFormat = (global::prilalix.Common.Controls.AudioRecordFormat)Value;
        }

        private object get_18_AudioRecorder_MaxDuration(object instance)
        {
            global::prilalix.Common.Controls.AudioRecorder that = (global::prilalix.Common.Controls.AudioRecorder)instance;
            return (object)that.MaxDuration;
        }

        private void set_18_AudioRecorder_MaxDuration(object instance, object Value)
        {
            global::prilalix.Common.Controls.AudioRecorder that = (global::prilalix.Common.Controls.AudioRecorder)instance;
            that.MaxDuration = (global::System.Int32)Value;
        }

        private object get_19_AudioRecorder_AudioRecordStatusChangedCommand(object instance)
        {
            global::prilalix.Common.Controls.AudioRecorder that = (global::prilalix.Common.Controls.AudioRecorder)instance;
            return (object)that.AudioRecordStatusChangedCommand;
        }

        private void set_19_AudioRecorder_AudioRecordStatusChangedCommand(object instance, object Value)
        {
            global::prilalix.Common.Controls.AudioRecorder that = (global::prilalix.Common.Controls.AudioRecorder)instance;
            that.AudioRecordStatusChangedCommand = (global::System.Windows.Input.ICommand)Value;
        }

        private object get_20_AudioRecorder_AudioRecordCompletedCommand(object instance)
        {
            global::prilalix.Common.Controls.AudioRecorder that = (global::prilalix.Common.Controls.AudioRecorder)instance;
            return (object)that.AudioRecordCompletedCommand;
        }

        private void set_20_AudioRecorder_AudioRecordCompletedCommand(object instance, object Value)
        {
            global::prilalix.Common.Controls.AudioRecorder that = (global::prilalix.Common.Controls.AudioRecorder)instance;
            that.AudioRecordCompletedCommand = (global::System.Windows.Input.ICommand)Value;
        }

        private object get_21_Interaction_Behaviors(object instance)
        {
            return (object)global::Microsoft.Xaml.Interactivity.Interaction.GetBehaviors((global::Windows.UI.Xaml.DependencyObject)instance);
        }

        private void set_21_Interaction_Behaviors(object instance, object Value)
        {
            global::Microsoft.Xaml.Interactivity.Interaction.SetBehaviors((global::Windows.UI.Xaml.DependencyObject)instance, (global::Microsoft.Xaml.Interactivity.BehaviorCollection)Value);
        }

        private object get_22_AudioRecordPanelVM_AudioRecordFormat(object instance)
        {
            global::prilalix.Common.Controls.AudioRecordPanelVM that = (global::prilalix.Common.Controls.AudioRecordPanelVM)instance;
            return (object)that.AudioRecordFormat;
        }

        private void set_22_AudioRecordPanelVM_AudioRecordFormat(object instance, object Value)
        {
            global::prilalix.Common.Controls.AudioRecordPanelVM that = (global::prilalix.Common.Controls.AudioRecordPanelVM)instance;
            that.AudioRecordFormat = (global::prilalix.Common.Controls.AudioRecordFormat)Value;
        }

        private object get_23_AudioRecordPanelVM_RecordEnable(object instance)
        {
            global::prilalix.Common.Controls.AudioRecordPanelVM that = (global::prilalix.Common.Controls.AudioRecordPanelVM)instance;
            return (object)that.RecordEnable;
        }

        private void set_23_AudioRecordPanelVM_RecordEnable(object instance, object Value)
        {
            global::prilalix.Common.Controls.AudioRecordPanelVM that = (global::prilalix.Common.Controls.AudioRecordPanelVM)instance;
            that.RecordEnable = (global::System.Boolean)Value;
        }

        private object get_24_AudioRecordPanelVM_RecordProcess(object instance)
        {
            global::prilalix.Common.Controls.AudioRecordPanelVM that = (global::prilalix.Common.Controls.AudioRecordPanelVM)instance;
            return (object)that.RecordProcess;
        }

        private void set_24_AudioRecordPanelVM_RecordProcess(object instance, object Value)
        {
            global::prilalix.Common.Controls.AudioRecordPanelVM that = (global::prilalix.Common.Controls.AudioRecordPanelVM)instance;
            that.RecordProcess = (global::System.Boolean)Value;
        }

        private object get_25_AudioRecordPanelVM_ShowRecordAnimation(object instance)
        {
            global::prilalix.Common.Controls.AudioRecordPanelVM that = (global::prilalix.Common.Controls.AudioRecordPanelVM)instance;
            return (object)that.ShowRecordAnimation;
        }

        private void set_25_AudioRecordPanelVM_ShowRecordAnimation(object instance, object Value)
        {
            global::prilalix.Common.Controls.AudioRecordPanelVM that = (global::prilalix.Common.Controls.AudioRecordPanelVM)instance;
            that.ShowRecordAnimation = (global::System.Boolean)Value;
        }

        private object get_26_AudioRecordPanelVM_AudioRecordFormUI(object instance)
        {
            global::prilalix.Common.Controls.AudioRecordPanelVM that = (global::prilalix.Common.Controls.AudioRecordPanelVM)instance;
            return (object)that.AudioRecordFormUI;
        }

        private void set_26_AudioRecordPanelVM_AudioRecordFormUI(object instance, object Value)
        {
            global::prilalix.Common.Controls.AudioRecordPanelVM that = (global::prilalix.Common.Controls.AudioRecordPanelVM)instance;
            that.AudioRecordFormUI = (global::prilalix.Common.Controls.AudioRecordFormUI)Value;
        }

        private object get_27_AudioRecordPanelVM_RecordBtnClickCommand(object instance)
        {
            global::prilalix.Common.Controls.AudioRecordPanelVM that = (global::prilalix.Common.Controls.AudioRecordPanelVM)instance;
            return (object)that.RecordBtnClickCommand;
        }

        private object get_28_AudioRecordPanelVM_RecordCancelBtnClickCommand(object instance)
        {
            global::prilalix.Common.Controls.AudioRecordPanelVM that = (global::prilalix.Common.Controls.AudioRecordPanelVM)instance;
            return (object)that.RecordCancelBtnClickCommand;
        }

        private object get_29_AudioRecordPanelVM_RecordBtnHolding(object instance)
        {
            global::prilalix.Common.Controls.AudioRecordPanelVM that = (global::prilalix.Common.Controls.AudioRecordPanelVM)instance;
            return (object)that.RecordBtnHolding;
        }

        private object get_30_AudioRecordPanelVM_RecordBtnManipulationStarted(object instance)
        {
            global::prilalix.Common.Controls.AudioRecordPanelVM that = (global::prilalix.Common.Controls.AudioRecordPanelVM)instance;
            return (object)that.RecordBtnManipulationStarted;
        }

        private object get_31_AudioRecordPanelVM_RecordBtnManipulationDelta(object instance)
        {
            global::prilalix.Common.Controls.AudioRecordPanelVM that = (global::prilalix.Common.Controls.AudioRecordPanelVM)instance;
            return (object)that.RecordBtnManipulationDelta;
        }

        private object get_32_AudioRecordPanelVM_RecordBtnManipulationCompleted(object instance)
        {
            global::prilalix.Common.Controls.AudioRecordPanelVM that = (global::prilalix.Common.Controls.AudioRecordPanelVM)instance;
            return (object)that.RecordBtnManipulationCompleted;
        }

        private object get_33_EventTriggerBehavior_Actions(object instance)
        {
            global::Microsoft.Xaml.Interactions.Core.EventTriggerBehavior that = (global::Microsoft.Xaml.Interactions.Core.EventTriggerBehavior)instance;
            return (object)that.Actions;
        }

        private object get_34_EventTriggerBehavior_EventName(object instance)
        {
            global::Microsoft.Xaml.Interactions.Core.EventTriggerBehavior that = (global::Microsoft.Xaml.Interactions.Core.EventTriggerBehavior)instance;
            return (object)that.EventName;
        }

        private void set_34_EventTriggerBehavior_EventName(object instance, object Value)
        {
            global::Microsoft.Xaml.Interactions.Core.EventTriggerBehavior that = (global::Microsoft.Xaml.Interactions.Core.EventTriggerBehavior)instance;
            that.EventName = (global::System.String)Value;
        }

        private object get_35_EventTriggerBehavior_SourceObject(object instance)
        {
            global::Microsoft.Xaml.Interactions.Core.EventTriggerBehavior that = (global::Microsoft.Xaml.Interactions.Core.EventTriggerBehavior)instance;
            return (object)that.SourceObject;
        }

        private void set_35_EventTriggerBehavior_SourceObject(object instance, object Value)
        {
            global::Microsoft.Xaml.Interactions.Core.EventTriggerBehavior that = (global::Microsoft.Xaml.Interactions.Core.EventTriggerBehavior)instance;
            that.SourceObject = (global::System.Object)Value;
        }

        private object get_36_EventTriggerBehavior_AssociatedObject(object instance)
        {
            global::Microsoft.Xaml.Interactions.Core.EventTriggerBehavior that = (global::Microsoft.Xaml.Interactions.Core.EventTriggerBehavior)instance;
            return (object)that.AssociatedObject;
        }

        private object get_37_CallMethodAction_MethodName(object instance)
        {
            global::prilalix.Common.CallMethodAction that = (global::prilalix.Common.CallMethodAction)instance;
            return (object)that.MethodName;
        }

        private void set_37_CallMethodAction_MethodName(object instance, object Value)
        {
            global::prilalix.Common.CallMethodAction that = (global::prilalix.Common.CallMethodAction)instance;
            that.MethodName = (global::System.String)Value;
        }

        private object get_38_CallMethodAction_TargetObject(object instance)
        {
            global::prilalix.Common.CallMethodAction that = (global::prilalix.Common.CallMethodAction)instance;
            return (object)that.TargetObject;
        }

        private void set_38_CallMethodAction_TargetObject(object instance, object Value)
        {
            global::prilalix.Common.CallMethodAction that = (global::prilalix.Common.CallMethodAction)instance;
            that.TargetObject = (global::System.Object)Value;
        }

        private object get_39_InvokeCommandAction_Command(object instance)
        {
            global::Microsoft.Xaml.Interactions.Core.InvokeCommandAction that = (global::Microsoft.Xaml.Interactions.Core.InvokeCommandAction)instance;
            return (object)that.Command;
        }

        private void set_39_InvokeCommandAction_Command(object instance, object Value)
        {
            global::Microsoft.Xaml.Interactions.Core.InvokeCommandAction that = (global::Microsoft.Xaml.Interactions.Core.InvokeCommandAction)instance;
            that.Command = (global::System.Windows.Input.ICommand)Value;
        }

        private object get_40_InvokeCommandAction_CommandParameter(object instance)
        {
            global::Microsoft.Xaml.Interactions.Core.InvokeCommandAction that = (global::Microsoft.Xaml.Interactions.Core.InvokeCommandAction)instance;
            return (object)that.CommandParameter;
        }

        private void set_40_InvokeCommandAction_CommandParameter(object instance, object Value)
        {
            global::Microsoft.Xaml.Interactions.Core.InvokeCommandAction that = (global::Microsoft.Xaml.Interactions.Core.InvokeCommandAction)instance;
            that.CommandParameter = (global::System.Object)Value;
        }

        private object get_41_InvokeCommandAction_InputConverter(object instance)
        {
            global::Microsoft.Xaml.Interactions.Core.InvokeCommandAction that = (global::Microsoft.Xaml.Interactions.Core.InvokeCommandAction)instance;
            return (object)that.InputConverter;
        }

        private void set_41_InvokeCommandAction_InputConverter(object instance, object Value)
        {
            global::Microsoft.Xaml.Interactions.Core.InvokeCommandAction that = (global::Microsoft.Xaml.Interactions.Core.InvokeCommandAction)instance;
            that.InputConverter = (global::Windows.UI.Xaml.Data.IValueConverter)Value;
        }

        private object get_42_InvokeCommandAction_InputConverterParameter(object instance)
        {
            global::Microsoft.Xaml.Interactions.Core.InvokeCommandAction that = (global::Microsoft.Xaml.Interactions.Core.InvokeCommandAction)instance;
            return (object)that.InputConverterParameter;
        }

        private void set_42_InvokeCommandAction_InputConverterParameter(object instance, object Value)
        {
            global::Microsoft.Xaml.Interactions.Core.InvokeCommandAction that = (global::Microsoft.Xaml.Interactions.Core.InvokeCommandAction)instance;
            that.InputConverterParameter = (global::System.Object)Value;
        }

        private object get_43_InvokeCommandAction_InputConverterLanguage(object instance)
        {
            global::Microsoft.Xaml.Interactions.Core.InvokeCommandAction that = (global::Microsoft.Xaml.Interactions.Core.InvokeCommandAction)instance;
            return (object)that.InputConverterLanguage;
        }

        private void set_43_InvokeCommandAction_InputConverterLanguage(object instance, object Value)
        {
            global::Microsoft.Xaml.Interactions.Core.InvokeCommandAction that = (global::Microsoft.Xaml.Interactions.Core.InvokeCommandAction)instance;
            that.InputConverterLanguage = (global::System.String)Value;
        }

        private object get_44_DataTriggerBehavior_Actions(object instance)
        {
            global::Microsoft.Xaml.Interactions.Core.DataTriggerBehavior that = (global::Microsoft.Xaml.Interactions.Core.DataTriggerBehavior)instance;
            return (object)that.Actions;
        }

        private object get_45_DataTriggerBehavior_Binding(object instance)
        {
            global::Microsoft.Xaml.Interactions.Core.DataTriggerBehavior that = (global::Microsoft.Xaml.Interactions.Core.DataTriggerBehavior)instance;
            return (object)that.Binding;
        }

        private void set_45_DataTriggerBehavior_Binding(object instance, object Value)
        {
            global::Microsoft.Xaml.Interactions.Core.DataTriggerBehavior that = (global::Microsoft.Xaml.Interactions.Core.DataTriggerBehavior)instance;
            that.Binding = (global::System.Object)Value;
        }

        private object get_46_DataTriggerBehavior_Value(object instance)
        {
            global::Microsoft.Xaml.Interactions.Core.DataTriggerBehavior that = (global::Microsoft.Xaml.Interactions.Core.DataTriggerBehavior)instance;
            return (object)that.Value;
        }

        private void set_46_DataTriggerBehavior_Value(object instance, object Value)
        {
            global::Microsoft.Xaml.Interactions.Core.DataTriggerBehavior that = (global::Microsoft.Xaml.Interactions.Core.DataTriggerBehavior)instance;
            that.Value = (global::System.Object)Value;
        }

        private object get_47_DataTriggerBehavior_ComparisonCondition(object instance)
        {
            global::Microsoft.Xaml.Interactions.Core.DataTriggerBehavior that = (global::Microsoft.Xaml.Interactions.Core.DataTriggerBehavior)instance;
            return (object)that.ComparisonCondition;
        }

        private void set_47_DataTriggerBehavior_ComparisonCondition(object instance, object Value)
        {
            global::Microsoft.Xaml.Interactions.Core.DataTriggerBehavior that = (global::Microsoft.Xaml.Interactions.Core.DataTriggerBehavior)instance;
            that.ComparisonCondition = (global::Microsoft.Xaml.Interactions.Core.ComparisonConditionType)Value;
        }

        private object get_48_DataTriggerBehavior_AssociatedObject(object instance)
        {
            global::Microsoft.Xaml.Interactions.Core.DataTriggerBehavior that = (global::Microsoft.Xaml.Interactions.Core.DataTriggerBehavior)instance;
            return (object)that.AssociatedObject;
        }

        private object get_49_GoToStateAction_StateName(object instance)
        {
            global::Microsoft.Xaml.Interactions.Core.GoToStateAction that = (global::Microsoft.Xaml.Interactions.Core.GoToStateAction)instance;
            return (object)that.StateName;
        }

        private void set_49_GoToStateAction_StateName(object instance, object Value)
        {
            global::Microsoft.Xaml.Interactions.Core.GoToStateAction that = (global::Microsoft.Xaml.Interactions.Core.GoToStateAction)instance;
            that.StateName = (global::System.String)Value;
        }

        private object get_50_GoToStateAction_UseTransitions(object instance)
        {
            global::Microsoft.Xaml.Interactions.Core.GoToStateAction that = (global::Microsoft.Xaml.Interactions.Core.GoToStateAction)instance;
            return (object)that.UseTransitions;
        }

        private void set_50_GoToStateAction_UseTransitions(object instance, object Value)
        {
            global::Microsoft.Xaml.Interactions.Core.GoToStateAction that = (global::Microsoft.Xaml.Interactions.Core.GoToStateAction)instance;
            that.UseTransitions = (global::System.Boolean)Value;
        }

        private object get_51_GoToStateAction_TargetObject(object instance)
        {
            global::Microsoft.Xaml.Interactions.Core.GoToStateAction that = (global::Microsoft.Xaml.Interactions.Core.GoToStateAction)instance;
            return (object)that.TargetObject;
        }

        private void set_51_GoToStateAction_TargetObject(object instance, object Value)
        {
            global::Microsoft.Xaml.Interactions.Core.GoToStateAction that = (global::Microsoft.Xaml.Interactions.Core.GoToStateAction)instance;
            that.TargetObject = (global::Windows.UI.Xaml.FrameworkElement)Value;
        }

        private object get_52_Color_A(object instance)
        {
            global::Windows.UI.Color that = (global::Windows.UI.Color)instance;
            return (object)that.A;
        }

        private void set_52_Color_A(object instance, object Value)
        {
            global::Windows.UI.Color that = (global::Windows.UI.Color)instance;
            that.A = (global::System.Byte)Value;
        }

        private object get_53_Color_B(object instance)
        {
            global::Windows.UI.Color that = (global::Windows.UI.Color)instance;
            return (object)that.B;
        }

        private void set_53_Color_B(object instance, object Value)
        {
            global::Windows.UI.Color that = (global::Windows.UI.Color)instance;
            that.B = (global::System.Byte)Value;
        }

        private object get_54_Color_G(object instance)
        {
            global::Windows.UI.Color that = (global::Windows.UI.Color)instance;
            return (object)that.G;
        }

        private void set_54_Color_G(object instance, object Value)
        {
            global::Windows.UI.Color that = (global::Windows.UI.Color)instance;
            that.G = (global::System.Byte)Value;
        }

        private object get_55_Color_R(object instance)
        {
            global::Windows.UI.Color that = (global::Windows.UI.Color)instance;
            return (object)that.R;
        }

        private void set_55_Color_R(object instance, object Value)
        {
            global::Windows.UI.Color that = (global::Windows.UI.Color)instance;
            that.R = (global::System.Byte)Value;
        }

        private object get_56_AudioRecordVolumeFigureVM_RecordVolumeFigureDatas(object instance)
        {
            global::prilalix.Common.Controls.AudioRecordVolumeFigureVM that = (global::prilalix.Common.Controls.AudioRecordVolumeFigureVM)instance;
            return (object)that.RecordVolumeFigureDatas;
        }

        private void set_56_AudioRecordVolumeFigureVM_RecordVolumeFigureDatas(object instance, object Value)
        {
            global::prilalix.Common.Controls.AudioRecordVolumeFigureVM that = (global::prilalix.Common.Controls.AudioRecordVolumeFigureVM)instance;
            that.RecordVolumeFigureDatas = (global::prilalix.Common.Controls.RecordVolumeFigureData)Value;
        }

        private object get_57_RecordVolumeSingleData_FigureForeground(object instance)
        {
            global::prilalix.Common.Controls.RecordVolumeSingleData that = (global::prilalix.Common.Controls.RecordVolumeSingleData)instance;
            return (object)that.FigureForeground;
        }

        private void set_57_RecordVolumeSingleData_FigureForeground(object instance, object Value)
        {
            global::prilalix.Common.Controls.RecordVolumeSingleData that = (global::prilalix.Common.Controls.RecordVolumeSingleData)instance;
            that.FigureForeground = (global::Windows.UI.Xaml.Media.SolidColorBrush)Value;
        }

        private object get_58_RecordVolumeSingleData_Volume(object instance)
        {
            global::prilalix.Common.Controls.RecordVolumeSingleData that = (global::prilalix.Common.Controls.RecordVolumeSingleData)instance;
            return (object)that.Volume;
        }

        private void set_58_RecordVolumeSingleData_Volume(object instance, object Value)
        {
            global::prilalix.Common.Controls.RecordVolumeSingleData that = (global::prilalix.Common.Controls.RecordVolumeSingleData)instance;
            that.Volume = (global::System.Int32)Value;
        }

        private object get_59_CallMethodAction_MethodName(object instance)
        {
            global::Microsoft.Xaml.Interactions.Core.CallMethodAction that = (global::Microsoft.Xaml.Interactions.Core.CallMethodAction)instance;
            return (object)that.MethodName;
        }

        private void set_59_CallMethodAction_MethodName(object instance, object Value)
        {
            global::Microsoft.Xaml.Interactions.Core.CallMethodAction that = (global::Microsoft.Xaml.Interactions.Core.CallMethodAction)instance;
            that.MethodName = (global::System.String)Value;
        }

        private object get_60_CallMethodAction_TargetObject(object instance)
        {
            global::Microsoft.Xaml.Interactions.Core.CallMethodAction that = (global::Microsoft.Xaml.Interactions.Core.CallMethodAction)instance;
            return (object)that.TargetObject;
        }

        private void set_60_CallMethodAction_TargetObject(object instance, object Value)
        {
            global::Microsoft.Xaml.Interactions.Core.CallMethodAction that = (global::Microsoft.Xaml.Interactions.Core.CallMethodAction)instance;
            that.TargetObject = (global::System.Object)Value;
        }

        private object get_61_CameraCaptureControl_ShowOnLoad(object instance)
        {
            global::prilalix.Common.Controls.CameraCaptureControl that = (global::prilalix.Common.Controls.CameraCaptureControl)instance;
            return (object)that.ShowOnLoad;
        }

        private void set_61_CameraCaptureControl_ShowOnLoad(object instance, object Value)
        {
            global::prilalix.Common.Controls.CameraCaptureControl that = (global::prilalix.Common.Controls.CameraCaptureControl)instance;
            that.ShowOnLoad = (global::System.Boolean)Value;
        }

        private object get_62_CameraCaptureControl_PreferredCameraType(object instance)
        {
            global::prilalix.Common.Controls.CameraCaptureControl that = (global::prilalix.Common.Controls.CameraCaptureControl)instance;
            return (object)that.PreferredCameraType;
        }

        private void set_62_CameraCaptureControl_PreferredCameraType(object instance, object Value)
        {
            global::prilalix.Common.Controls.CameraCaptureControl that = (global::prilalix.Common.Controls.CameraCaptureControl)instance;
            that.PreferredCameraType = (global::Windows.Devices.Enumeration.Panel)Value;
        }

        private object get_63_CameraCaptureControl_VideoDevice(object instance)
        {
            global::prilalix.Common.Controls.CameraCaptureControl that = (global::prilalix.Common.Controls.CameraCaptureControl)instance;
            return (object)that.VideoDevice;
        }

        private object get_64_CameraCaptureControl_AudioDevice(object instance)
        {
            global::prilalix.Common.Controls.CameraCaptureControl that = (global::prilalix.Common.Controls.CameraCaptureControl)instance;
            return (object)that.AudioDevice;
        }

        private void set_64_CameraCaptureControl_AudioDevice(object instance, object Value)
        {
            global::prilalix.Common.Controls.CameraCaptureControl that = (global::prilalix.Common.Controls.CameraCaptureControl)instance;
            that.AudioDevice = (global::Windows.Devices.Enumeration.DeviceInformation)Value;
        }

        private object get_65_CameraCaptureControl_PreferedFlashMode(object instance)
        {
            global::prilalix.Common.Controls.CameraCaptureControl that = (global::prilalix.Common.Controls.CameraCaptureControl)instance;
            return (object)that.PreferedFlashMode;
        }

        private void set_65_CameraCaptureControl_PreferedFlashMode(object instance, object Value)
        {
            global::prilalix.Common.Controls.CameraCaptureControl that = (global::prilalix.Common.Controls.CameraCaptureControl)instance;
            that.PreferedFlashMode = (global::prilalix.Common.Controls.CameraCaptureControl.FlashMode)Value;
        }

        private object get_66_CameraCaptureControl_TorchEnable(object instance)
        {
            global::prilalix.Common.Controls.CameraCaptureControl that = (global::prilalix.Common.Controls.CameraCaptureControl)instance;
            return (object)that.TorchEnable;
        }

        private void set_66_CameraCaptureControl_TorchEnable(object instance, object Value)
        {
            global::prilalix.Common.Controls.CameraCaptureControl that = (global::prilalix.Common.Controls.CameraCaptureControl)instance;
            that.TorchEnable = (global::System.Boolean)Value;
        }

        private object get_67_CameraCaptureControl_CameraUse(object instance)
        {
            global::prilalix.Common.Controls.CameraCaptureControl that = (global::prilalix.Common.Controls.CameraCaptureControl)instance;
            return (object)that.CameraUse;
        }

        private void set_67_CameraCaptureControl_CameraUse(object instance, object Value)
        {
            global::prilalix.Common.Controls.CameraCaptureControl that = (global::prilalix.Common.Controls.CameraCaptureControl)instance;
            that.CameraUse = (global::prilalix.Common.Controls.CameraCaptureControl.CameraCaptureUse)Value;
        }

        private object get_68_CameraCaptureControl_RecordTotalSeconds(object instance)
        {
            global::prilalix.Common.Controls.CameraCaptureControl that = (global::prilalix.Common.Controls.CameraCaptureControl)instance;
            return (object)that.RecordTotalSeconds;
        }

        private void set_68_CameraCaptureControl_RecordTotalSeconds(object instance, object Value)
        {
            global::prilalix.Common.Controls.CameraCaptureControl that = (global::prilalix.Common.Controls.CameraCaptureControl)instance;
            that.RecordTotalSeconds = (global::System.Int32)Value;
        }

        private object get_69_CameraCaptureControl_RecordLimit(object instance)
        {
            global::prilalix.Common.Controls.CameraCaptureControl that = (global::prilalix.Common.Controls.CameraCaptureControl)instance;
            return (object)that.RecordLimit;
        }

        private void set_69_CameraCaptureControl_RecordLimit(object instance, object Value)
        {
            global::prilalix.Common.Controls.CameraCaptureControl that = (global::prilalix.Common.Controls.CameraCaptureControl)instance;
            that.RecordLimit = (global::System.Int32)Value;
        }

        private object get_70_CameraCaptureControl_VideoDeviceId(object instance)
        {
            global::prilalix.Common.Controls.CameraCaptureControl that = (global::prilalix.Common.Controls.CameraCaptureControl)instance;
            return (object)that.VideoDeviceId;
        }

        private void set_70_CameraCaptureControl_VideoDeviceId(object instance, object Value)
        {
            global::prilalix.Common.Controls.CameraCaptureControl that = (global::prilalix.Common.Controls.CameraCaptureControl)instance;
            that.VideoDeviceId = (global::System.String)Value;
        }

        private object get_71_CameraCaptureControl_AudioDeviceId(object instance)
        {
            global::prilalix.Common.Controls.CameraCaptureControl that = (global::prilalix.Common.Controls.CameraCaptureControl)instance;
            return (object)that.AudioDeviceId;
        }

        private void set_71_CameraCaptureControl_AudioDeviceId(object instance, object Value)
        {
            global::prilalix.Common.Controls.CameraCaptureControl that = (global::prilalix.Common.Controls.CameraCaptureControl)instance;
            that.AudioDeviceId = (global::System.String)Value;
        }

        private object get_72_CameraCaptureControl_VideoDeviceName(object instance)
        {
            global::prilalix.Common.Controls.CameraCaptureControl that = (global::prilalix.Common.Controls.CameraCaptureControl)instance;
            return (object)that.VideoDeviceName;
        }

        private object get_73_CameraCaptureControl_AudioDeviceName(object instance)
        {
            global::prilalix.Common.Controls.CameraCaptureControl that = (global::prilalix.Common.Controls.CameraCaptureControl)instance;
            return (object)that.AudioDeviceName;
        }

        private object get_74_CameraCaptureControl_PickVideoDeviceAutomatically(object instance)
        {
            global::prilalix.Common.Controls.CameraCaptureControl that = (global::prilalix.Common.Controls.CameraCaptureControl)instance;
            return (object)that.PickVideoDeviceAutomatically;
        }

        private void set_74_CameraCaptureControl_PickVideoDeviceAutomatically(object instance, object Value)
        {
            global::prilalix.Common.Controls.CameraCaptureControl that = (global::prilalix.Common.Controls.CameraCaptureControl)instance;
            that.PickVideoDeviceAutomatically = (global::System.Boolean)Value;
        }

        private object get_75_CameraCaptureControl_PickAudioDeviceAutomatically(object instance)
        {
            global::prilalix.Common.Controls.CameraCaptureControl that = (global::prilalix.Common.Controls.CameraCaptureControl)instance;
            return (object)that.PickAudioDeviceAutomatically;
        }

        private void set_75_CameraCaptureControl_PickAudioDeviceAutomatically(object instance, object Value)
        {
            global::prilalix.Common.Controls.CameraCaptureControl that = (global::prilalix.Common.Controls.CameraCaptureControl)instance;
            that.PickAudioDeviceAutomatically = (global::System.Boolean)Value;
        }

        private object get_76_CameraCaptureControl_StreamingCaptureMode(object instance)
        {
            global::prilalix.Common.Controls.CameraCaptureControl that = (global::prilalix.Common.Controls.CameraCaptureControl)instance;
            return (object)that.StreamingCaptureMode;
        }

        private void set_76_CameraCaptureControl_StreamingCaptureMode(object instance, object Value)
        {
            global::prilalix.Common.Controls.CameraCaptureControl that = (global::prilalix.Common.Controls.CameraCaptureControl)instance;
            that.StreamingCaptureMode = (global::Windows.Media.Capture.StreamingCaptureMode)Value;
        }

        private object get_77_CameraCaptureControl_VideoEncodingQuality(object instance)
        {
            global::prilalix.Common.Controls.CameraCaptureControl that = (global::prilalix.Common.Controls.CameraCaptureControl)instance;
            return (object)that.VideoEncodingQuality;
        }

        private void set_77_CameraCaptureControl_VideoEncodingQuality(object instance, object Value)
        {
            global::prilalix.Common.Controls.CameraCaptureControl that = (global::prilalix.Common.Controls.CameraCaptureControl)instance;
            that.VideoEncodingQuality = (global::Windows.Media.MediaProperties.VideoEncodingQuality)Value;
        }

        private object get_78_CameraCaptureControl_VideoDeviceEnclosureLocation(object instance)
        {
            global::prilalix.Common.Controls.CameraCaptureControl that = (global::prilalix.Common.Controls.CameraCaptureControl)instance;
            return (object)that.VideoDeviceEnclosureLocation;
        }

        private object get_79_CameraCaptureControl_PhotoCaptureCountdownSeconds(object instance)
        {
            global::prilalix.Common.Controls.CameraCaptureControl that = (global::prilalix.Common.Controls.CameraCaptureControl)instance;
            return (object)that.PhotoCaptureCountdownSeconds;
        }

        private void set_79_CameraCaptureControl_PhotoCaptureCountdownSeconds(object instance, object Value)
        {
            global::prilalix.Common.Controls.CameraCaptureControl that = (global::prilalix.Common.Controls.CameraCaptureControl)instance;
            that.PhotoCaptureCountdownSeconds = (global::System.Int32)Value;
        }

        private object get_80_CameraCaptureControl_ConfirmText(object instance)
        {
            global::prilalix.Common.Controls.CameraCaptureControl that = (global::prilalix.Common.Controls.CameraCaptureControl)instance;
            return (object)that.ConfirmText;
        }

        private void set_80_CameraCaptureControl_ConfirmText(object instance, object Value)
        {
            global::prilalix.Common.Controls.CameraCaptureControl that = (global::prilalix.Common.Controls.CameraCaptureControl)instance;
            that.ConfirmText = (global::System.String)Value;
        }

        private object get_81_CameraCaptureControl_CancelText(object instance)
        {
            global::prilalix.Common.Controls.CameraCaptureControl that = (global::prilalix.Common.Controls.CameraCaptureControl)instance;
            return (object)that.CancelText;
        }

        private void set_81_CameraCaptureControl_CancelText(object instance, object Value)
        {
            global::prilalix.Common.Controls.CameraCaptureControl that = (global::prilalix.Common.Controls.CameraCaptureControl)instance;
            that.CancelText = (global::System.String)Value;
        }

        private object get_82_CameraCaptureControl_UseDefaultPhotoResolution(object instance)
        {
            global::prilalix.Common.Controls.CameraCaptureControl that = (global::prilalix.Common.Controls.CameraCaptureControl)instance;
            return (object)that.UseDefaultPhotoResolution;
        }

        private void set_82_CameraCaptureControl_UseDefaultPhotoResolution(object instance, object Value)
        {
            global::prilalix.Common.Controls.CameraCaptureControl that = (global::prilalix.Common.Controls.CameraCaptureControl)instance;
            that.UseDefaultPhotoResolution = (global::System.Boolean)Value;
        }

        private object get_83_CustomSemanticZoom_ZoomedInView(object instance)
        {
            global::prilalix.Common.Controls.CustomSemanticZoom that = (global::prilalix.Common.Controls.CustomSemanticZoom)instance;
            return (object)that.ZoomedInView;
        }

        private void set_83_CustomSemanticZoom_ZoomedInView(object instance, object Value)
        {
            global::prilalix.Common.Controls.CustomSemanticZoom that = (global::prilalix.Common.Controls.CustomSemanticZoom)instance;
            that.ZoomedInView = (global::Windows.UI.Xaml.Controls.ISemanticZoomInformation)Value;
        }

        private object get_84_CustomSemanticZoom_ZoomedOutView(object instance)
        {
            global::prilalix.Common.Controls.CustomSemanticZoom that = (global::prilalix.Common.Controls.CustomSemanticZoom)instance;
            return (object)that.ZoomedOutView;
        }

        private void set_84_CustomSemanticZoom_ZoomedOutView(object instance, object Value)
        {
            global::prilalix.Common.Controls.CustomSemanticZoom that = (global::prilalix.Common.Controls.CustomSemanticZoom)instance;
            that.ZoomedOutView = (global::Windows.UI.Xaml.Controls.ISemanticZoomInformation)Value;
        }

        private object get_85_CustomSemanticZoom_CanChangeViews(object instance)
        {
            global::prilalix.Common.Controls.CustomSemanticZoom that = (global::prilalix.Common.Controls.CustomSemanticZoom)instance;
            return (object)that.CanChangeViews;
        }

        private void set_85_CustomSemanticZoom_CanChangeViews(object instance, object Value)
        {
            global::prilalix.Common.Controls.CustomSemanticZoom that = (global::prilalix.Common.Controls.CustomSemanticZoom)instance;
            that.CanChangeViews = (global::System.Boolean)Value;
        }

        private object get_86_CustomSemanticZoom_IsZoomedInViewActive(object instance)
        {
            global::prilalix.Common.Controls.CustomSemanticZoom that = (global::prilalix.Common.Controls.CustomSemanticZoom)instance;
            return (object)that.IsZoomedInViewActive;
        }

        private void set_86_CustomSemanticZoom_IsZoomedInViewActive(object instance, object Value)
        {
            global::prilalix.Common.Controls.CustomSemanticZoom that = (global::prilalix.Common.Controls.CustomSemanticZoom)instance;
            that.IsZoomedInViewActive = (global::System.Boolean)Value;
        }

        private object get_87_CustomSemanticZoom_IsZoomOutButtonEnabled(object instance)
        {
            global::prilalix.Common.Controls.CustomSemanticZoom that = (global::prilalix.Common.Controls.CustomSemanticZoom)instance;
            return (object)that.IsZoomOutButtonEnabled;
        }

        private void set_87_CustomSemanticZoom_IsZoomOutButtonEnabled(object instance, object Value)
        {
            global::prilalix.Common.Controls.CustomSemanticZoom that = (global::prilalix.Common.Controls.CustomSemanticZoom)instance;
            that.IsZoomOutButtonEnabled = (global::System.Boolean)Value;
        }

        private object get_88_CustomDataTemplateSelector_Resources(object instance)
        {
            global::prilalix.Common.CustomDataTemplateSelector that = (global::prilalix.Common.CustomDataTemplateSelector)instance;
            return (object)that.Resources;
        }

        private object get_89_CustomDataTemplateSelector_Default(object instance)
        {
            global::prilalix.Common.CustomDataTemplateSelector that = (global::prilalix.Common.CustomDataTemplateSelector)instance;
            return (object)that.Default;
        }

        private void set_89_CustomDataTemplateSelector_Default(object instance, object Value)
        {
            global::prilalix.Common.CustomDataTemplateSelector that = (global::prilalix.Common.CustomDataTemplateSelector)instance;
            that.Default = (global::System.String)Value;
        }

        private object get_90_EmojiKeyboardVM_DataSet(object instance)
        {
            global::prilalix.Common.Controls.EmojiKeyboardVM that = (global::prilalix.Common.Controls.EmojiKeyboardVM)instance;
            return (object)that.DataSet;
        }

        private void set_90_EmojiKeyboardVM_DataSet(object instance, object Value)
        {
            global::prilalix.Common.Controls.EmojiKeyboardVM that = (global::prilalix.Common.Controls.EmojiKeyboardVM)instance;
            that.DataSet = (global::prilalix.Data.StickerDataSet)Value;
        }

        private object get_91_EmojiKeyboardVM_CurrentStickerIndex(object instance)
        {
            global::prilalix.Common.Controls.EmojiKeyboardVM that = (global::prilalix.Common.Controls.EmojiKeyboardVM)instance;
            return (object)that.CurrentStickerIndex;
        }

        private void set_91_EmojiKeyboardVM_CurrentStickerIndex(object instance, object Value)
        {
            global::prilalix.Common.Controls.EmojiKeyboardVM that = (global::prilalix.Common.Controls.EmojiKeyboardVM)instance;
            that.CurrentStickerIndex = (global::System.Int32)Value;
        }

        private object get_92_EmojiKeyboardVM_StickerChangedCommand(object instance)
        {
            global::prilalix.Common.Controls.EmojiKeyboardVM that = (global::prilalix.Common.Controls.EmojiKeyboardVM)instance;
            return (object)that.StickerChangedCommand;
        }

        private object get_93_EmojiKeyboardVM_InputMode(object instance)
        {
            global::prilalix.Common.Controls.EmojiKeyboardVM that = (global::prilalix.Common.Controls.EmojiKeyboardVM)instance;
            return (object)that.InputMode;
        }

        private void set_93_EmojiKeyboardVM_InputMode(object instance, object Value)
        {
            global::prilalix.Common.Controls.EmojiKeyboardVM that = (global::prilalix.Common.Controls.EmojiKeyboardVM)instance;
            that.InputMode = (global::prilalix.Common.Controls.KBInputMode)Value;
        }

        private object get_94_SelectorCommand_Command(object instance)
        {
            return (object)global::prilalix.Common.SelectorCommand.GetCommand((global::Windows.UI.Xaml.DependencyObject)instance);
        }

        private void set_94_SelectorCommand_Command(object instance, object Value)
        {
            global::prilalix.Common.SelectorCommand.SetCommand((global::Windows.UI.Xaml.DependencyObject)instance, (global::System.Windows.Input.ICommand)Value);
        }

        private object get_95_EmojiKeyboard_EmojiKBType(object instance)
        {
            global::prilalix.Common.Controls.EmojiKeyboard that = (global::prilalix.Common.Controls.EmojiKeyboard)instance;
            return (object)that.EmojiKBType;
        }

        private void set_95_EmojiKeyboard_EmojiKBType(object instance, object Value)
        {
            global::prilalix.Common.Controls.EmojiKeyboard that = (global::prilalix.Common.Controls.EmojiKeyboard)instance;
            that.EmojiKBType = (global::prilalix.Data.EmojiKBType)Value;
        }

        private object get_96_MediaKeyboardVM_MediaKBDatas(object instance)
        {
            global::prilalix.Common.Controls.MediaKeyboardVM that = (global::prilalix.Common.Controls.MediaKeyboardVM)instance;
            return (object)that.MediaKBDatas;
        }

        private void set_96_MediaKeyboardVM_MediaKBDatas(object instance, object Value)
        {
            global::prilalix.Common.Controls.MediaKeyboardVM that = (global::prilalix.Common.Controls.MediaKeyboardVM)instance;
            that.MediaKBDatas = (global::System.Collections.ObjectModel.ObservableCollection<global::prilalix.Common.Controls.MediaKBPageData>)Value;
        }

        private object get_97_MediaKBPageData_FunctionDatas(object instance)
        {
            global::prilalix.Common.Controls.MediaKBPageData that = (global::prilalix.Common.Controls.MediaKBPageData)instance;
            return (object)that.FunctionDatas;
        }

        private void set_97_MediaKBPageData_FunctionDatas(object instance, object Value)
        {
            global::prilalix.Common.Controls.MediaKBPageData that = (global::prilalix.Common.Controls.MediaKBPageData)instance;
            that.FunctionDatas = (global::prilalix.Common.Controls.MediaFunctionDatas)Value;
        }

        private object get_98_MediaFunctionData_FunctionID(object instance)
        {
            global::prilalix.Common.Controls.MediaFunctionData that = (global::prilalix.Common.Controls.MediaFunctionData)instance;
            return (object)that.FunctionID;
        }

        private void set_98_MediaFunctionData_FunctionID(object instance, object Value)
        {
            global::prilalix.Common.Controls.MediaFunctionData that = (global::prilalix.Common.Controls.MediaFunctionData)instance;
            that.FunctionID = (global::prilalix.Common.Controls.FunctionEnum)Value;
        }

        private object get_99_MediaFunctionData_FunctionShowName(object instance)
        {
            global::prilalix.Common.Controls.MediaFunctionData that = (global::prilalix.Common.Controls.MediaFunctionData)instance;
            return (object)that.FunctionShowName;
        }

        private void set_99_MediaFunctionData_FunctionShowName(object instance, object Value)
        {
            global::prilalix.Common.Controls.MediaFunctionData that = (global::prilalix.Common.Controls.MediaFunctionData)instance;
            that.FunctionShowName = (global::System.String)Value;
        }

        private object get_100_MediaKeyboardVM_FunctionButtonDatas(object instance)
        {
            global::prilalix.Common.Controls.MediaKeyboardVM that = (global::prilalix.Common.Controls.MediaKeyboardVM)instance;
            return (object)that.FunctionButtonDatas;
        }

        private void set_100_MediaKeyboardVM_FunctionButtonDatas(object instance, object Value)
        {
            global::prilalix.Common.Controls.MediaKeyboardVM that = (global::prilalix.Common.Controls.MediaKeyboardVM)instance;
            that.FunctionButtonDatas = (global::prilalix.Common.Controls.MediaFunctionDatas)Value;
        }

        private object get_101_MediaKeyboard_FunctionCombination(object instance)
        {
            global::prilalix.Common.Controls.MediaKeyboard that = (global::prilalix.Common.Controls.MediaKeyboard)instance;
            return (object)that.FunctionCombination;
        }

        private void set_101_MediaKeyboard_FunctionCombination(object instance, object Value)
        {
            global::prilalix.Common.Controls.MediaKeyboard that = (global::prilalix.Common.Controls.MediaKeyboard)instance;
            that.FunctionCombination = (global::prilalix.Common.Controls.FunctionCombinationEnum)Value;
        }

        private object get_102_MediaViewer_ItemTemplate(object instance)
        {
            global::prilalix.Common.Controls.MediaViewer that = (global::prilalix.Common.Controls.MediaViewer)instance;
            return (object)that.ItemTemplate;
        }

        private void set_102_MediaViewer_ItemTemplate(object instance, object Value)
        {
            global::prilalix.Common.Controls.MediaViewer that = (global::prilalix.Common.Controls.MediaViewer)instance;
            that.ItemTemplate = (global::Windows.UI.Xaml.DataTemplate)Value;
        }

        private object get_103_MediaViewer_Items(object instance)
        {
            global::prilalix.Common.Controls.MediaViewer that = (global::prilalix.Common.Controls.MediaViewer)instance;
            return (object)that.Items;
        }

        private void set_103_MediaViewer_Items(object instance, object Value)
        {
            global::prilalix.Common.Controls.MediaViewer that = (global::prilalix.Common.Controls.MediaViewer)instance;
            that.Items = (global::System.Collections.ObjectModel.ObservableCollection<global::System.Object>)Value;
        }

        private object get_104_MediaViewer_ItemConverter(object instance)
        {
            global::prilalix.Common.Controls.MediaViewer that = (global::prilalix.Common.Controls.MediaViewer)instance;
            return (object)that.ItemConverter;
        }

        private void set_104_MediaViewer_ItemConverter(object instance, object Value)
        {
            global::prilalix.Common.Controls.MediaViewer that = (global::prilalix.Common.Controls.MediaViewer)instance;
            that.ItemConverter = (global::Windows.UI.Xaml.Data.IValueConverter)Value;
        }

        private object get_105_MediaViewer_DisplayedElement(object instance)
        {
            global::prilalix.Common.Controls.MediaViewer that = (global::prilalix.Common.Controls.MediaViewer)instance;
            return (object)that.DisplayedElement;
        }

        private object get_106_MediaViewer_DisplayedItemIndex(object instance)
        {
            global::prilalix.Common.Controls.MediaViewer that = (global::prilalix.Common.Controls.MediaViewer)instance;
            return (object)that.DisplayedItemIndex;
        }

        private void set_106_MediaViewer_DisplayedItemIndex(object instance, object Value)
        {
            global::prilalix.Common.Controls.MediaViewer that = (global::prilalix.Common.Controls.MediaViewer)instance;
            that.DisplayedItemIndex = (global::System.Int32)Value;
        }

        private object get_107_MediaViewer_InitiallyDisplayedElement(object instance)
        {
            global::prilalix.Common.Controls.MediaViewer that = (global::prilalix.Common.Controls.MediaViewer)instance;
            return (object)that.InitiallyDisplayedElement;
        }

        private void set_107_MediaViewer_InitiallyDisplayedElement(object instance, object Value)
        {
            global::prilalix.Common.Controls.MediaViewer that = (global::prilalix.Common.Controls.MediaViewer)instance;
            that.InitiallyDisplayedElement = (global::prilalix.Common.Controls.InitiallyDisplayedElementType)Value;
        }

        private object get_108_MediaViewer_HeaderVisibility(object instance)
        {
            global::prilalix.Common.Controls.MediaViewer that = (global::prilalix.Common.Controls.MediaViewer)instance;
            return (object)that.HeaderVisibility;
        }

        private void set_108_MediaViewer_HeaderVisibility(object instance, object Value)
        {
            global::prilalix.Common.Controls.MediaViewer that = (global::prilalix.Common.Controls.MediaViewer)instance;
            that.HeaderVisibility = (global::Windows.UI.Xaml.Visibility)Value;
        }

        private object get_109_MediaViewer_FooterVisibility(object instance)
        {
            global::prilalix.Common.Controls.MediaViewer that = (global::prilalix.Common.Controls.MediaViewer)instance;
            return (object)that.FooterVisibility;
        }

        private void set_109_MediaViewer_FooterVisibility(object instance, object Value)
        {
            global::prilalix.Common.Controls.MediaViewer that = (global::prilalix.Common.Controls.MediaViewer)instance;
            that.FooterVisibility = (global::Windows.UI.Xaml.Visibility)Value;
        }

        private object get_110_MediaViewer_Header(object instance)
        {
            global::prilalix.Common.Controls.MediaViewer that = (global::prilalix.Common.Controls.MediaViewer)instance;
            return (object)that.Header;
        }

        private void set_110_MediaViewer_Header(object instance, object Value)
        {
            global::prilalix.Common.Controls.MediaViewer that = (global::prilalix.Common.Controls.MediaViewer)instance;
            that.Header = (global::Windows.UI.Xaml.FrameworkElement)Value;
        }

        private object get_111_MediaViewer_Footer(object instance)
        {
            global::prilalix.Common.Controls.MediaViewer that = (global::prilalix.Common.Controls.MediaViewer)instance;
            return (object)that.Footer;
        }

        private void set_111_MediaViewer_Footer(object instance, object Value)
        {
            global::prilalix.Common.Controls.MediaViewer that = (global::prilalix.Common.Controls.MediaViewer)instance;
            that.Footer = (global::Windows.UI.Xaml.FrameworkElement)Value;
        }

        private object get_112_MediaViewer_HeaderTemplate(object instance)
        {
            global::prilalix.Common.Controls.MediaViewer that = (global::prilalix.Common.Controls.MediaViewer)instance;
            return (object)that.HeaderTemplate;
        }

        private void set_112_MediaViewer_HeaderTemplate(object instance, object Value)
        {
            global::prilalix.Common.Controls.MediaViewer that = (global::prilalix.Common.Controls.MediaViewer)instance;
            that.HeaderTemplate = (global::Windows.UI.Xaml.DataTemplate)Value;
        }

        private object get_113_MediaViewer_FooterTemplate(object instance)
        {
            global::prilalix.Common.Controls.MediaViewer that = (global::prilalix.Common.Controls.MediaViewer)instance;
            return (object)that.FooterTemplate;
        }

        private void set_113_MediaViewer_FooterTemplate(object instance, object Value)
        {
            global::prilalix.Common.Controls.MediaViewer that = (global::prilalix.Common.Controls.MediaViewer)instance;
            that.FooterTemplate = (global::Windows.UI.Xaml.DataTemplate)Value;
        }

        private object get_114_MediaViewer_DragEnabled(object instance)
        {
            global::prilalix.Common.Controls.MediaViewer that = (global::prilalix.Common.Controls.MediaViewer)instance;
            return (object)that.DragEnabled;
        }

        private void set_114_MediaViewer_DragEnabled(object instance, object Value)
        {
            global::prilalix.Common.Controls.MediaViewer that = (global::prilalix.Common.Controls.MediaViewer)instance;
            that.DragEnabled = (global::System.Boolean)Value;
        }

        private object get_115_MediaViewer_AutoScroll(object instance)
        {
            global::prilalix.Common.Controls.MediaViewer that = (global::prilalix.Common.Controls.MediaViewer)instance;
            return (object)that.AutoScroll;
        }

        private void set_115_MediaViewer_AutoScroll(object instance, object Value)
        {
            global::prilalix.Common.Controls.MediaViewer that = (global::prilalix.Common.Controls.MediaViewer)instance;
            that.AutoScroll = (global::System.Int32)Value;
        }

        private object get_116_RatingControl_Rating(object instance)
        {
            global::prilalix.Common.Controls.RatingControl that = (global::prilalix.Common.Controls.RatingControl)instance;
            return (object)that.Rating;
        }

        private void set_116_RatingControl_Rating(object instance, object Value)
        {
            global::prilalix.Common.Controls.RatingControl that = (global::prilalix.Common.Controls.RatingControl)instance;
            that.Rating = (global::System.Int32)Value;
        }

        private object get_117_RatingControl_RatingIcon(object instance)
        {
            global::prilalix.Common.Controls.RatingControl that = (global::prilalix.Common.Controls.RatingControl)instance;
            return (object)that.RatingIcon;
        }

        private void set_117_RatingControl_RatingIcon(object instance, object Value)
        {
            global::prilalix.Common.Controls.RatingControl that = (global::prilalix.Common.Controls.RatingControl)instance;
            that.RatingIcon = (global::System.String)Value;
        }

        private object get_118_RatingControl_RatingImages(object instance)
        {
            global::prilalix.Common.Controls.RatingControl that = (global::prilalix.Common.Controls.RatingControl)instance;
            return (object)that.RatingImages;
        }

        private object get_119_SettingItemControl_IsChecked(object instance)
        {
            global::prilalix.Common.Controls.SettingItemControl that = (global::prilalix.Common.Controls.SettingItemControl)instance;
            return (object)that.IsChecked;
        }

        private void set_119_SettingItemControl_IsChecked(object instance, object Value)
        {
            global::prilalix.Common.Controls.SettingItemControl that = (global::prilalix.Common.Controls.SettingItemControl)instance;
            that.IsChecked = (global::System.Boolean)Value;
        }

        private object get_120_CustomTextBox_LengthIndicatorVisible(object instance)
        {
            global::prilalix.Common.Controls.CustomTextBox that = (global::prilalix.Common.Controls.CustomTextBox)instance;
            return (object)that.LengthIndicatorVisible;
        }

        private void set_120_CustomTextBox_LengthIndicatorVisible(object instance, object Value)
        {
            global::prilalix.Common.Controls.CustomTextBox that = (global::prilalix.Common.Controls.CustomTextBox)instance;
            that.LengthIndicatorVisible = (global::System.Boolean)Value;
        }

        private object get_121_ContactsSelector_TeamItemVisibility(object instance)
        {
            global::prilalix.Common.Controls.ContactsSelector that = (global::prilalix.Common.Controls.ContactsSelector)instance;
            return (object)that.TeamItemVisibility;
        }

        private void set_121_ContactsSelector_TeamItemVisibility(object instance, object Value)
        {
            global::prilalix.Common.Controls.ContactsSelector that = (global::prilalix.Common.Controls.ContactsSelector)instance;
            that.TeamItemVisibility = (global::Windows.UI.Xaml.Visibility)Value;
        }

        private object get_122_ContactsSelector_SelectedFriends(object instance)
        {
            global::prilalix.Common.Controls.ContactsSelector that = (global::prilalix.Common.Controls.ContactsSelector)instance;
            return (object)that.SelectedFriends;
        }

        private object get_123_FriendSelect_IsSelected(object instance)
        {
            global::prilalix.Data.FriendSelect that = (global::prilalix.Data.FriendSelect)instance;
            return (object)that.IsSelected;
        }

        private void set_123_FriendSelect_IsSelected(object instance, object Value)
        {
            global::prilalix.Data.FriendSelect that = (global::prilalix.Data.FriendSelect)instance;
            that.IsSelected = (global::System.Boolean)Value;
        }

        private object get_124_FriendSelect_IsEnabled(object instance)
        {
            global::prilalix.Data.FriendSelect that = (global::prilalix.Data.FriendSelect)instance;
            return (object)that.IsEnabled;
        }

        private void set_124_FriendSelect_IsEnabled(object instance, object Value)
        {
            global::prilalix.Data.FriendSelect that = (global::prilalix.Data.FriendSelect)instance;
            that.IsEnabled = (global::System.Boolean)Value;
        }

        private object get_125_FriendSelect_Friend(object instance)
        {
            global::prilalix.Data.FriendSelect that = (global::prilalix.Data.FriendSelect)instance;
            return (object)that.Friend;
        }

        private void set_125_FriendSelect_Friend(object instance, object Value)
        {
            global::prilalix.Data.FriendSelect that = (global::prilalix.Data.FriendSelect)instance;
            that.Friend = (global::prilalix.Data.Friend)Value;
        }

        private object get_126_ContactsSelector_SearchResult(object instance)
        {
            global::prilalix.Common.Controls.ContactsSelector that = (global::prilalix.Common.Controls.ContactsSelector)instance;
            return (object)that.SearchResult;
        }

        private object get_127_ContactsSelector_ExcludedFriends(object instance)
        {
            global::prilalix.Common.Controls.ContactsSelector that = (global::prilalix.Common.Controls.ContactsSelector)instance;
            return (object)that.ExcludedFriends;
        }

        private void set_127_ContactsSelector_ExcludedFriends(object instance, object Value)
        {
            global::prilalix.Common.Controls.ContactsSelector that = (global::prilalix.Common.Controls.ContactsSelector)instance;
            that.ExcludedFriends = (global::System.Collections.Generic.List<global::System.String>)Value;
        }

        private object get_128_PhoneContactsSelector_SessionType(object instance)
        {
            global::prilalix.Common.Controls.PhoneContactsSelector that = (global::prilalix.Common.Controls.PhoneContactsSelector)instance;
            return (object)that.SessionType;
        }

        private void set_128_PhoneContactsSelector_SessionType(object instance, object Value)
        {
            global::prilalix.Common.Controls.PhoneContactsSelector that = (global::prilalix.Common.Controls.PhoneContactsSelector)instance;
            that.SessionType = (global::nbiz.provider.SessionType)Value;
        }

        private object get_129_PhoneContactsSelector_SelectedResult(object instance)
        {
            global::prilalix.Common.Controls.PhoneContactsSelector that = (global::prilalix.Common.Controls.PhoneContactsSelector)instance;
            return (object)that.SelectedResult;
        }

        private object get_130_Stranger_Sid(object instance)
        {
            global::prilalix.Data.Stranger that = (global::prilalix.Data.Stranger)instance;
            return (object)that.Sid;
        }

        private void set_130_Stranger_Sid(object instance, object Value)
        {
            global::prilalix.Data.Stranger that = (global::prilalix.Data.Stranger)instance;
            that.Sid = (global::System.String)Value;
        }

        private object get_131_Stranger_Name(object instance)
        {
            global::prilalix.Data.Stranger that = (global::prilalix.Data.Stranger)instance;
            return (object)that.Name;
        }

        private void set_131_Stranger_Name(object instance, object Value)
        {
            global::prilalix.Data.Stranger that = (global::prilalix.Data.Stranger)instance;
            that.Name = (global::System.String)Value;
        }

        private object get_132_Stranger_PhoneNumber(object instance)
        {
            global::prilalix.Data.Stranger that = (global::prilalix.Data.Stranger)instance;
            return (object)that.PhoneNumber;
        }

        private void set_132_Stranger_PhoneNumber(object instance, object Value)
        {
            global::prilalix.Data.Stranger that = (global::prilalix.Data.Stranger)instance;
            that.PhoneNumber = (global::System.String)Value;
        }

        private object get_133_Stranger_Icon(object instance)
        {
            global::prilalix.Data.Stranger that = (global::prilalix.Data.Stranger)instance;
            return (object)that.Icon;
        }

        private void set_133_Stranger_Icon(object instance, object Value)
        {
            global::prilalix.Data.Stranger that = (global::prilalix.Data.Stranger)instance;
            that.Icon = (global::System.String)Value;
        }

        private object get_134_Stranger_UserState(object instance)
        {
            global::prilalix.Data.Stranger that = (global::prilalix.Data.Stranger)instance;
            return (object)that.UserState;
        }

        private void set_134_Stranger_UserState(object instance, object Value)
        {
            global::prilalix.Data.Stranger that = (global::prilalix.Data.Stranger)instance;
            that.UserState = (global::prilalix.Data.UserState)Value;
        }

        private object get_135_Stranger_NewMsgNotify(object instance)
        {
            global::prilalix.Data.Stranger that = (global::prilalix.Data.Stranger)instance;
            return (object)that.NewMsgNotify;
        }

        private void set_135_Stranger_NewMsgNotify(object instance, object Value)
        {
            global::prilalix.Data.Stranger that = (global::prilalix.Data.Stranger)instance;
            that.NewMsgNotify = (global::System.Boolean)Value;
        }

        private object get_136_PhoneContactsSelector_SearchResult(object instance)
        {
            global::prilalix.Common.Controls.PhoneContactsSelector that = (global::prilalix.Common.Controls.PhoneContactsSelector)instance;
            return (object)that.SearchResult;
        }

        private object get_137_PhoneContactsSelector_ExcludedFriends(object instance)
        {
            global::prilalix.Common.Controls.PhoneContactsSelector that = (global::prilalix.Common.Controls.PhoneContactsSelector)instance;
            return (object)that.ExcludedFriends;
        }

        private void set_137_PhoneContactsSelector_ExcludedFriends(object instance, object Value)
        {
            global::prilalix.Common.Controls.PhoneContactsSelector that = (global::prilalix.Common.Controls.PhoneContactsSelector)instance;
            that.ExcludedFriends = (global::System.Collections.Generic.List<global::System.String>)Value;
        }

        private object get_138_RecentChattingUserSelector_ShowShareMomentPanel(object instance)
        {
            global::prilalix.Common.Controls.RecentChattingUserSelector that = (global::prilalix.Common.Controls.RecentChattingUserSelector)instance;
            return (object)that.ShowShareMomentPanel;
        }

        private void set_138_RecentChattingUserSelector_ShowShareMomentPanel(object instance, object Value)
        {
            global::prilalix.Common.Controls.RecentChattingUserSelector that = (global::prilalix.Common.Controls.RecentChattingUserSelector)instance;
            that.ShowShareMomentPanel = (global::Windows.UI.Xaml.Visibility)Value;
        }

        private object get_139_RecentChattingUserSelector_ExcludedFriends(object instance)
        {
            global::prilalix.Common.Controls.RecentChattingUserSelector that = (global::prilalix.Common.Controls.RecentChattingUserSelector)instance;
            return (object)that.ExcludedFriends;
        }

        private void set_139_RecentChattingUserSelector_ExcludedFriends(object instance, object Value)
        {
            global::prilalix.Common.Controls.RecentChattingUserSelector that = (global::prilalix.Common.Controls.RecentChattingUserSelector)instance;
            that.ExcludedFriends = (global::System.Collections.Generic.List<global::System.String>)Value;
        }

        private object get_140_TeamSelector_ExcludedFriends(object instance)
        {
            global::prilalix.Common.Controls.TeamSelector that = (global::prilalix.Common.Controls.TeamSelector)instance;
            return (object)that.ExcludedFriends;
        }

        private void set_140_TeamSelector_ExcludedFriends(object instance, object Value)
        {
            global::prilalix.Common.Controls.TeamSelector that = (global::prilalix.Common.Controls.TeamSelector)instance;
            that.ExcludedFriends = (global::System.Collections.Generic.List<global::System.String>)Value;
        }

        private object get_141_VideoPlayerControl_CachedFolder(object instance)
        {
            global::prilalix.Common.Controls.VideoPlayerControl that = (global::prilalix.Common.Controls.VideoPlayerControl)instance;
            return (object)that.CachedFolder;
        }

        private void set_141_VideoPlayerControl_CachedFolder(object instance, object Value)
        {
            global::prilalix.Common.Controls.VideoPlayerControl that = (global::prilalix.Common.Controls.VideoPlayerControl)instance;
            that.CachedFolder = (global::Windows.Storage.StorageFolder)Value;
        }

        private object get_142_VideoPlayerControl_CachedFolderPath(object instance)
        {
            global::prilalix.Common.Controls.VideoPlayerControl that = (global::prilalix.Common.Controls.VideoPlayerControl)instance;
            return (object)that.CachedFolderPath;
        }

        private void set_142_VideoPlayerControl_CachedFolderPath(object instance, object Value)
        {
            global::prilalix.Common.Controls.VideoPlayerControl that = (global::prilalix.Common.Controls.VideoPlayerControl)instance;
            that.CachedFolderPath = (global::System.String)Value;
        }

        private object get_143_VideoPlayerControl_Source(object instance)
        {
            global::prilalix.Common.Controls.VideoPlayerControl that = (global::prilalix.Common.Controls.VideoPlayerControl)instance;
            return (object)that.Source;
        }

        private void set_143_VideoPlayerControl_Source(object instance, object Value)
        {
            global::prilalix.Common.Controls.VideoPlayerControl that = (global::prilalix.Common.Controls.VideoPlayerControl)instance;
            that.Source = (global::System.Uri)Value;
        }

        private object get_144_VideoPlayerControl_AutoPlay(object instance)
        {
            global::prilalix.Common.Controls.VideoPlayerControl that = (global::prilalix.Common.Controls.VideoPlayerControl)instance;
            return (object)that.AutoPlay;
        }

        private void set_144_VideoPlayerControl_AutoPlay(object instance, object Value)
        {
            global::prilalix.Common.Controls.VideoPlayerControl that = (global::prilalix.Common.Controls.VideoPlayerControl)instance;
            that.AutoPlay = (global::System.Boolean)Value;
        }

        private object get_145_VideoPlayerControl_DownloadPercent(object instance)
        {
            global::prilalix.Common.Controls.VideoPlayerControl that = (global::prilalix.Common.Controls.VideoPlayerControl)instance;
            return (object)that.DownloadPercent;
        }

        private void set_145_VideoPlayerControl_DownloadPercent(object instance, object Value)
        {
            global::prilalix.Common.Controls.VideoPlayerControl that = (global::prilalix.Common.Controls.VideoPlayerControl)instance;
            that.DownloadPercent = (global::System.Double)Value;
        }

        private object get_146_PieSlice_Radius(object instance)
        {
            global::prilalix.Common.Controls.PieSlice that = (global::prilalix.Common.Controls.PieSlice)instance;
            return (object)that.Radius;
        }

        private void set_146_PieSlice_Radius(object instance, object Value)
        {
            global::prilalix.Common.Controls.PieSlice that = (global::prilalix.Common.Controls.PieSlice)instance;
            that.Radius = (global::System.Double)Value;
        }

        private object get_147_PieSlice_StartAngle(object instance)
        {
            global::prilalix.Common.Controls.PieSlice that = (global::prilalix.Common.Controls.PieSlice)instance;
            return (object)that.StartAngle;
        }

        private void set_147_PieSlice_StartAngle(object instance, object Value)
        {
            global::prilalix.Common.Controls.PieSlice that = (global::prilalix.Common.Controls.PieSlice)instance;
            that.StartAngle = (global::System.Double)Value;
        }

        private object get_148_PieSlice_EndAngle(object instance)
        {
            global::prilalix.Common.Controls.PieSlice that = (global::prilalix.Common.Controls.PieSlice)instance;
            return (object)that.EndAngle;
        }

        private void set_148_PieSlice_EndAngle(object instance, object Value)
        {
            global::prilalix.Common.Controls.PieSlice that = (global::prilalix.Common.Controls.PieSlice)instance;
            that.EndAngle = (global::System.Double)Value;
        }

        private object get_149_PieSlice_StrokeThicknessValue(object instance)
        {
            global::prilalix.Common.Controls.PieSlice that = (global::prilalix.Common.Controls.PieSlice)instance;
            return (object)that.StrokeThicknessValue;
        }

        private void set_149_PieSlice_StrokeThicknessValue(object instance, object Value)
        {
            global::prilalix.Common.Controls.PieSlice that = (global::prilalix.Common.Controls.PieSlice)instance;
            that.StrokeThicknessValue = (global::System.Double)Value;
        }

        private object get_150_AwarePage_Parameter(object instance)
        {
            global::prilalix.AwarePage that = (global::prilalix.AwarePage)instance;
            return (object)that.Parameter;
        }

        private void set_150_AwarePage_Parameter(object instance, object Value)
        {
            global::prilalix.AwarePage that = (global::prilalix.AwarePage)instance;
            that.Parameter = (global::System.Object)Value;
        }

        private object get_151_AwarePage_ZoomFactor(object instance)
        {
            global::prilalix.AwarePage that = (global::prilalix.AwarePage)instance;
            return (object)that.ZoomFactor;
        }

        private void set_151_AwarePage_ZoomFactor(object instance, object Value)
        {
            global::prilalix.AwarePage that = (global::prilalix.AwarePage)instance;
            that.ZoomFactor = (global::System.Double)Value;
        }

        private object get_152_WebViewComponent_Source(object instance)
        {
            global::prilalix.Common.Controls.WebViewComponent that = (global::prilalix.Common.Controls.WebViewComponent)instance;
            return (object)that.Source;
        }

        private void set_152_WebViewComponent_Source(object instance, object Value)
        {
            global::prilalix.Common.Controls.WebViewComponent that = (global::prilalix.Common.Controls.WebViewComponent)instance;
            that.Source = (global::System.String)Value;
        }

        private object get_153_WebViewComponent_PageIsLoading(object instance)
        {
            global::prilalix.Common.Controls.WebViewComponent that = (global::prilalix.Common.Controls.WebViewComponent)instance;
            return (object)that.PageIsLoading;
        }

        private object get_154_WebViewComponent_PageTitleVisibility(object instance)
        {
            global::prilalix.Common.Controls.WebViewComponent that = (global::prilalix.Common.Controls.WebViewComponent)instance;
            return (object)that.PageTitleVisibility;
        }

        private void set_154_WebViewComponent_PageTitleVisibility(object instance, object Value)
        {
            global::prilalix.Common.Controls.WebViewComponent that = (global::prilalix.Common.Controls.WebViewComponent)instance;
            that.PageTitleVisibility = (global::Windows.UI.Xaml.Visibility)Value;
        }

        private object get_155_WebViewComponent_ShowProgressIndicator(object instance)
        {
            global::prilalix.Common.Controls.WebViewComponent that = (global::prilalix.Common.Controls.WebViewComponent)instance;
            return (object)that.ShowProgressIndicator;
        }

        private void set_155_WebViewComponent_ShowProgressIndicator(object instance, object Value)
        {
            global::prilalix.Common.Controls.WebViewComponent that = (global::prilalix.Common.Controls.WebViewComponent)instance;
            that.ShowProgressIndicator = (global::System.Boolean)Value;
        }

        private object get_156_WebViewComponent_WebViewObject(object instance)
        {
            global::prilalix.Common.Controls.WebViewComponent that = (global::prilalix.Common.Controls.WebViewComponent)instance;
            return (object)that.WebViewObject;
        }

        private object get_157_WebViewComponent_CurrentUri(object instance)
        {
            global::prilalix.Common.Controls.WebViewComponent that = (global::prilalix.Common.Controls.WebViewComponent)instance;
            return (object)that.CurrentUri;
        }

        private void set_158_WebViewComponent_PreProcessNavigationStartingEvent(object instance, object Value)
        {
            global::prilalix.Common.Controls.WebViewComponent that = (global::prilalix.Common.Controls.WebViewComponent)instance;
            that.PreProcessNavigationStartingEvent = (global::System.Action<global::Windows.UI.Xaml.Controls.WebView, global::Windows.UI.Xaml.Controls.WebViewNavigationStartingEventArgs>)Value;
        }

        private object get_159_PrilalixWebViewer_WebViewComponent(object instance)
        {
            global::prilalix.Common.Controls.PrilalixWebViewer that = (global::prilalix.Common.Controls.PrilalixWebViewer)instance;
            return (object)that.WebViewComponent;
        }

        private object get_160_MapControlHolder_SendButtonCommand(object instance)
        {
            global::prilalix.CustomTask.MapControlHolder that = (global::prilalix.CustomTask.MapControlHolder)instance;
            return (object)that.SendButtonCommand;
        }

        private void set_160_MapControlHolder_SendButtonCommand(object instance, object Value)
        {
            global::prilalix.CustomTask.MapControlHolder that = (global::prilalix.CustomTask.MapControlHolder)instance;
            that.SendButtonCommand = (global::System.Windows.Input.ICommand)Value;
        }

        private object get_161_MusicSearchControl_SendButtonCommand(object instance)
        {
            global::prilalix.CustomTask.MusicSearchControl that = (global::prilalix.CustomTask.MusicSearchControl)instance;
            return (object)that.SendButtonCommand;
        }

        private void set_161_MusicSearchControl_SendButtonCommand(object instance, object Value)
        {
            global::prilalix.CustomTask.MusicSearchControl that = (global::prilalix.CustomTask.MusicSearchControl)instance;
            that.SendButtonCommand = (global::System.Windows.Input.ICommand)Value;
        }

        private object get_162_RefreshableListView_ActualPullDistance(object instance)
        {
            global::prilalix.Common.Controls.RefreshableListView that = (global::prilalix.Common.Controls.RefreshableListView)instance;
            return (object)that.ActualPullDistance;
        }

        private void set_162_RefreshableListView_ActualPullDistance(object instance, object Value)
        {
            global::prilalix.Common.Controls.RefreshableListView that = (global::prilalix.Common.Controls.RefreshableListView)instance;
            that.ActualPullDistance = (global::System.Double)Value;
        }

        private object get_163_AudioPlayerControl_AudioTag(object instance)
        {
            global::prilalix.Common.Controls.AudioPlayerControl that = (global::prilalix.Common.Controls.AudioPlayerControl)instance;
            return (object)that.AudioTag;
        }

        private void set_163_AudioPlayerControl_AudioTag(object instance, object Value)
        {
            global::prilalix.Common.Controls.AudioPlayerControl that = (global::prilalix.Common.Controls.AudioPlayerControl)instance;
            that.AudioTag = (global::System.String)Value;
        }

        private object get_164_AudioPlayerControl_AudioUri(object instance)
        {
            global::prilalix.Common.Controls.AudioPlayerControl that = (global::prilalix.Common.Controls.AudioPlayerControl)instance;
            return (object)that.AudioUri;
        }

        private void set_164_AudioPlayerControl_AudioUri(object instance, object Value)
        {
            global::prilalix.Common.Controls.AudioPlayerControl that = (global::prilalix.Common.Controls.AudioPlayerControl)instance;
            that.AudioUri = (global::System.String)Value;
        }

        private object get_165_AudioPlayerControl_ContentInfo(object instance)
        {
            global::prilalix.Common.Controls.AudioPlayerControl that = (global::prilalix.Common.Controls.AudioPlayerControl)instance;
            return (object)that.ContentInfo;
        }

        private void set_165_AudioPlayerControl_ContentInfo(object instance, object Value)
        {
            global::prilalix.Common.Controls.AudioPlayerControl that = (global::prilalix.Common.Controls.AudioPlayerControl)instance;
            that.ContentInfo = (global::System.Object)Value;
        }

        private object get_166_AudioPlayerControl_ContentInfoTemplate(object instance)
        {
            global::prilalix.Common.Controls.AudioPlayerControl that = (global::prilalix.Common.Controls.AudioPlayerControl)instance;
            return (object)that.ContentInfoTemplate;
        }

        private void set_166_AudioPlayerControl_ContentInfoTemplate(object instance, object Value)
        {
            global::prilalix.Common.Controls.AudioPlayerControl that = (global::prilalix.Common.Controls.AudioPlayerControl)instance;
            that.ContentInfoTemplate = (global::Windows.UI.Xaml.DataTemplate)Value;
        }

        private object get_167_AudioPlayerControl_Title(object instance)
        {
            global::prilalix.Common.Controls.AudioPlayerControl that = (global::prilalix.Common.Controls.AudioPlayerControl)instance;
            return (object)that.Title;
        }

        private void set_167_AudioPlayerControl_Title(object instance, object Value)
        {
            global::prilalix.Common.Controls.AudioPlayerControl that = (global::prilalix.Common.Controls.AudioPlayerControl)instance;
            that.Title = (global::System.String)Value;
        }

        private object get_168_AudioPlayerControl_Artist(object instance)
        {
            global::prilalix.Common.Controls.AudioPlayerControl that = (global::prilalix.Common.Controls.AudioPlayerControl)instance;
            return (object)that.Artist;
        }

        private void set_168_AudioPlayerControl_Artist(object instance, object Value)
        {
            global::prilalix.Common.Controls.AudioPlayerControl that = (global::prilalix.Common.Controls.AudioPlayerControl)instance;
            that.Artist = (global::System.String)Value;
        }

        private object get_169_AudioPlayerControl_AlbumArt(object instance)
        {
            global::prilalix.Common.Controls.AudioPlayerControl that = (global::prilalix.Common.Controls.AudioPlayerControl)instance;
            return (object)that.AlbumArt;
        }

        private void set_169_AudioPlayerControl_AlbumArt(object instance, object Value)
        {
            global::prilalix.Common.Controls.AudioPlayerControl that = (global::prilalix.Common.Controls.AudioPlayerControl)instance;
            that.AlbumArt = (global::System.String)Value;
        }

        private object get_170_AudioPlayerControl_Album(object instance)
        {
            global::prilalix.Common.Controls.AudioPlayerControl that = (global::prilalix.Common.Controls.AudioPlayerControl)instance;
            return (object)that.Album;
        }

        private void set_170_AudioPlayerControl_Album(object instance, object Value)
        {
            global::prilalix.Common.Controls.AudioPlayerControl that = (global::prilalix.Common.Controls.AudioPlayerControl)instance;
            that.Album = (global::System.String)Value;
        }

        private object get_171_AudioPlayerControl_AutoMonitor(object instance)
        {
            global::prilalix.Common.Controls.AudioPlayerControl that = (global::prilalix.Common.Controls.AudioPlayerControl)instance;
            return (object)that.AutoMonitor;
        }

        private void set_171_AudioPlayerControl_AutoMonitor(object instance, object Value)
        {
            global::prilalix.Common.Controls.AudioPlayerControl that = (global::prilalix.Common.Controls.AudioPlayerControl)instance;
            that.AutoMonitor = (global::System.Boolean)Value;
        }

        private object get_172_AudioPlayerControl_MusicFilter(object instance)
        {
            global::prilalix.Common.Controls.AudioPlayerControl that = (global::prilalix.Common.Controls.AudioPlayerControl)instance;
            return (object)that.MusicFilter;
        }

        private void set_172_AudioPlayerControl_MusicFilter(object instance, object Value)
        {
            global::prilalix.Common.Controls.AudioPlayerControl that = (global::prilalix.Common.Controls.AudioPlayerControl)instance;
            that.MusicFilter = (global::System.String)Value;
        }

        private object get_173_AudioPlayerControl_CurrentState(object instance)
        {
            global::prilalix.Common.Controls.AudioPlayerControl that = (global::prilalix.Common.Controls.AudioPlayerControl)instance;
            return (object)that.CurrentState;
        }

        private void set_173_AudioPlayerControl_CurrentState(object instance, object Value)
        {
            global::prilalix.Common.Controls.AudioPlayerControl that = (global::prilalix.Common.Controls.AudioPlayerControl)instance;
            that.CurrentState = (global::prilalix.Common.Controls.PlayState)Value;
        }

        private object get_174_AwareControl_ZoomFactor(object instance)
        {
            global::prilalix.Common.Controls.AwareControl that = (global::prilalix.Common.Controls.AwareControl)instance;
            return (object)that.ZoomFactor;
        }

        private void set_174_AwareControl_ZoomFactor(object instance, object Value)
        {
            global::prilalix.Common.Controls.AwareControl that = (global::prilalix.Common.Controls.AwareControl)instance;
            that.ZoomFactor = (global::System.Double)Value;
        }

        private object get_175_CustomTipsControl_IsAutoToggled(object instance)
        {
            global::prilalix.Common.Controls.CustomTipsControl that = (global::prilalix.Common.Controls.CustomTipsControl)instance;
            return (object)that.IsAutoToggled;
        }

        private void set_175_CustomTipsControl_IsAutoToggled(object instance, object Value)
        {
            global::prilalix.Common.Controls.CustomTipsControl that = (global::prilalix.Common.Controls.CustomTipsControl)instance;
            that.IsAutoToggled = (global::System.Boolean)Value;
        }

        private object get_176_CustomTipsControl_Header(object instance)
        {
            global::prilalix.Common.Controls.CustomTipsControl that = (global::prilalix.Common.Controls.CustomTipsControl)instance;
            return (object)that.Header;
        }

        private void set_176_CustomTipsControl_Header(object instance, object Value)
        {
            global::prilalix.Common.Controls.CustomTipsControl that = (global::prilalix.Common.Controls.CustomTipsControl)instance;
            that.Header = (global::System.Object)Value;
        }

        private object get_177_CustomTipsControl_HeaderTemplate(object instance)
        {
            global::prilalix.Common.Controls.CustomTipsControl that = (global::prilalix.Common.Controls.CustomTipsControl)instance;
            return (object)that.HeaderTemplate;
        }

        private void set_177_CustomTipsControl_HeaderTemplate(object instance, object Value)
        {
            global::prilalix.Common.Controls.CustomTipsControl that = (global::prilalix.Common.Controls.CustomTipsControl)instance;
            that.HeaderTemplate = (global::Windows.UI.Xaml.DataTemplate)Value;
        }

        private object get_178_CustomTipsControl_StateName(object instance)
        {
            global::prilalix.Common.Controls.CustomTipsControl that = (global::prilalix.Common.Controls.CustomTipsControl)instance;
            return (object)that.StateName;
        }

        private void set_178_CustomTipsControl_StateName(object instance, object Value)
        {
            global::prilalix.Common.Controls.CustomTipsControl that = (global::prilalix.Common.Controls.CustomTipsControl)instance;
            that.StateName = (global::System.String)Value;
        }

        private object get_179_CustomMessageBox_Title(object instance)
        {
            global::prilalix.Common.Controls.CustomMessageBox that = (global::prilalix.Common.Controls.CustomMessageBox)instance;
            return (object)that.Title;
        }

        private void set_179_CustomMessageBox_Title(object instance, object Value)
        {
            global::prilalix.Common.Controls.CustomMessageBox that = (global::prilalix.Common.Controls.CustomMessageBox)instance;
            that.Title = (global::System.String)Value;
        }

        private object get_180_CustomMessageBox_Caption(object instance)
        {
            global::prilalix.Common.Controls.CustomMessageBox that = (global::prilalix.Common.Controls.CustomMessageBox)instance;
            return (object)that.Caption;
        }

        private void set_180_CustomMessageBox_Caption(object instance, object Value)
        {
            global::prilalix.Common.Controls.CustomMessageBox that = (global::prilalix.Common.Controls.CustomMessageBox)instance;
            that.Caption = (global::System.String)Value;
        }

        private object get_181_CustomMessageBox_Message(object instance)
        {
            global::prilalix.Common.Controls.CustomMessageBox that = (global::prilalix.Common.Controls.CustomMessageBox)instance;
            return (object)that.Message;
        }

        private void set_181_CustomMessageBox_Message(object instance, object Value)
        {
            global::prilalix.Common.Controls.CustomMessageBox that = (global::prilalix.Common.Controls.CustomMessageBox)instance;
            that.Message = (global::System.String)Value;
        }

        private object get_182_CustomMessageBox_LeftButtonContent(object instance)
        {
            global::prilalix.Common.Controls.CustomMessageBox that = (global::prilalix.Common.Controls.CustomMessageBox)instance;
            return (object)that.LeftButtonContent;
        }

        private void set_182_CustomMessageBox_LeftButtonContent(object instance, object Value)
        {
            global::prilalix.Common.Controls.CustomMessageBox that = (global::prilalix.Common.Controls.CustomMessageBox)instance;
            that.LeftButtonContent = (global::System.Object)Value;
        }

        private object get_183_CustomMessageBox_RightButtonContent(object instance)
        {
            global::prilalix.Common.Controls.CustomMessageBox that = (global::prilalix.Common.Controls.CustomMessageBox)instance;
            return (object)that.RightButtonContent;
        }

        private void set_183_CustomMessageBox_RightButtonContent(object instance, object Value)
        {
            global::prilalix.Common.Controls.CustomMessageBox that = (global::prilalix.Common.Controls.CustomMessageBox)instance;
            that.RightButtonContent = (global::System.Object)Value;
        }

        private void set_184_CustomMessageBox_PraseMessageBoxResult(object instance, object Value)
        {
            global::prilalix.Common.Controls.CustomMessageBox that = (global::prilalix.Common.Controls.CustomMessageBox)instance;
            that.PraseMessageBoxResult = (global::prilalix.Common.Controls.MessageBoxButtonClick)Value;
        }

        private object get_185_CustomMessageBox_Dismissed(object instance)
        {
            global::prilalix.Common.Controls.CustomMessageBox that = (global::prilalix.Common.Controls.CustomMessageBox)instance;
            return (object)that.Dismissed;
        }

        private void set_185_CustomMessageBox_Dismissed(object instance, object Value)
        {
            global::prilalix.Common.Controls.CustomMessageBox that = (global::prilalix.Common.Controls.CustomMessageBox)instance;
            that.Dismissed = (global::System.EventHandler<global::prilalix.Common.Controls.DismissedEventArgs>)Value;
        }

        private object get_186_CustomMessageBox_Opened(object instance)
        {
            global::prilalix.Common.Controls.CustomMessageBox that = (global::prilalix.Common.Controls.CustomMessageBox)instance;
            return (object)that.Opened;
        }

        private void set_186_CustomMessageBox_Opened(object instance, object Value)
        {
            global::prilalix.Common.Controls.CustomMessageBox that = (global::prilalix.Common.Controls.CustomMessageBox)instance;
            that.Opened = (global::System.EventHandler<global::System.EventArgs>)Value;
        }

        private object get_187_CountrySelectButton_AreaCode(object instance)
        {
            global::prilalix.Common.Controls.CountrySelectButton that = (global::prilalix.Common.Controls.CountrySelectButton)instance;
            return (object)that.AreaCode;
        }

        private void set_187_CountrySelectButton_AreaCode(object instance, object Value)
        {
            global::prilalix.Common.Controls.CountrySelectButton that = (global::prilalix.Common.Controls.CountrySelectButton)instance;
            that.AreaCode = (global::System.String)Value;
        }

        private object get_188_CountrySelectButton_CountryName(object instance)
        {
            global::prilalix.Common.Controls.CountrySelectButton that = (global::prilalix.Common.Controls.CountrySelectButton)instance;
            return (object)that.CountryName;
        }

        private void set_188_CountrySelectButton_CountryName(object instance, object Value)
        {
            global::prilalix.Common.Controls.CountrySelectButton that = (global::prilalix.Common.Controls.CountrySelectButton)instance;
            that.CountryName = (global::System.String)Value;
        }

        private object get_189_CountrySelectButton_AreaCodeSpace(object instance)
        {
            global::prilalix.Common.Controls.CountrySelectButton that = (global::prilalix.Common.Controls.CountrySelectButton)instance;
            return (object)that.AreaCodeSpace;
        }

        private void set_189_CountrySelectButton_AreaCodeSpace(object instance, object Value)
        {
            global::prilalix.Common.Controls.CountrySelectButton that = (global::prilalix.Common.Controls.CountrySelectButton)instance;
            that.AreaCodeSpace = (global::System.Double)Value;
        }

        private object get_190_WaitingSplashControl_Text(object instance)
        {
            global::prilalix.Common.Controls.WaitingSplashControl that = (global::prilalix.Common.Controls.WaitingSplashControl)instance;
            return (object)that.Text;
        }

        private void set_190_WaitingSplashControl_Text(object instance, object Value)
        {
            global::prilalix.Common.Controls.WaitingSplashControl that = (global::prilalix.Common.Controls.WaitingSplashControl)instance;
            that.Text = (global::System.String)Value;
        }

        private object get_191_WaitingSplashControl_TextBlockVisibility(object instance)
        {
            global::prilalix.Common.Controls.WaitingSplashControl that = (global::prilalix.Common.Controls.WaitingSplashControl)instance;
            return (object)that.TextBlockVisibility;
        }

        private void set_191_WaitingSplashControl_TextBlockVisibility(object instance, object Value)
        {
            global::prilalix.Common.Controls.WaitingSplashControl that = (global::prilalix.Common.Controls.WaitingSplashControl)instance;
            that.TextBlockVisibility = (global::Windows.UI.Xaml.Visibility)Value;
        }

        private object get_192_WaitingSplashControl_ProgressbarVisibility(object instance)
        {
            global::prilalix.Common.Controls.WaitingSplashControl that = (global::prilalix.Common.Controls.WaitingSplashControl)instance;
            return (object)that.ProgressbarVisibility;
        }

        private void set_192_WaitingSplashControl_ProgressbarVisibility(object instance, object Value)
        {
            global::prilalix.Common.Controls.WaitingSplashControl that = (global::prilalix.Common.Controls.WaitingSplashControl)instance;
            that.ProgressbarVisibility = (global::Windows.UI.Xaml.Visibility)Value;
        }

        private object get_193_WaitingSplashControl_IsWaiting(object instance)
        {
            global::prilalix.Common.Controls.WaitingSplashControl that = (global::prilalix.Common.Controls.WaitingSplashControl)instance;
            return (object)that.IsWaiting;
        }

        private void set_193_WaitingSplashControl_IsWaiting(object instance, object Value)
        {
            global::prilalix.Common.Controls.WaitingSplashControl that = (global::prilalix.Common.Controls.WaitingSplashControl)instance;
            that.IsWaiting = (global::System.Boolean)Value;
        }

        private object get_194_HtmlRichTextBox_Text(object instance)
        {
            global::prilalix.Common.Controls.HtmlRichTextBox that = (global::prilalix.Common.Controls.HtmlRichTextBox)instance;
            return (object)that.Text;
        }

        private void set_194_HtmlRichTextBox_Text(object instance, object Value)
        {
            global::prilalix.Common.Controls.HtmlRichTextBox that = (global::prilalix.Common.Controls.HtmlRichTextBox)instance;
            that.Text = (global::System.String)Value;
        }

        private object get_195_HtmlRichTextBox_HyperlinkClickCommand(object instance)
        {
            global::prilalix.Common.Controls.HtmlRichTextBox that = (global::prilalix.Common.Controls.HtmlRichTextBox)instance;
            return (object)that.HyperlinkClickCommand;
        }

        private void set_195_HtmlRichTextBox_HyperlinkClickCommand(object instance, object Value)
        {
            global::prilalix.Common.Controls.HtmlRichTextBox that = (global::prilalix.Common.Controls.HtmlRichTextBox)instance;
            that.HyperlinkClickCommand = (global::System.Windows.Input.ICommand)Value;
        }

        private object get_196_AnimatedSource_Uri(object instance)
        {
            global::prilalix.Common.Controls.AnimatedSource that = (global::prilalix.Common.Controls.AnimatedSource)instance;
            return (object)that.Uri;
        }

        private void set_196_AnimatedSource_Uri(object instance, object Value)
        {
            global::prilalix.Common.Controls.AnimatedSource that = (global::prilalix.Common.Controls.AnimatedSource)instance;
            that.Uri = (global::System.String)Value;
        }

        private object get_197_AnimatedSource_DefaultUri(object instance)
        {
            global::prilalix.Common.Controls.AnimatedSource that = (global::prilalix.Common.Controls.AnimatedSource)instance;
            return (object)that.DefaultUri;
        }

        private void set_197_AnimatedSource_DefaultUri(object instance, object Value)
        {
            global::prilalix.Common.Controls.AnimatedSource that = (global::prilalix.Common.Controls.AnimatedSource)instance;
            that.DefaultUri = (global::System.String)Value;
        }

        private object get_198_AnimatedSource_IsAutoAnimated(object instance)
        {
            global::prilalix.Common.Controls.AnimatedSource that = (global::prilalix.Common.Controls.AnimatedSource)instance;
            return (object)that.IsAutoAnimated;
        }

        private void set_198_AnimatedSource_IsAutoAnimated(object instance, object Value)
        {
            global::prilalix.Common.Controls.AnimatedSource that = (global::prilalix.Common.Controls.AnimatedSource)instance;
            that.IsAutoAnimated = (global::System.Boolean)Value;
        }

        private object get_199_AnimatedSource_IsAnimated(object instance)
        {
            global::prilalix.Common.Controls.AnimatedSource that = (global::prilalix.Common.Controls.AnimatedSource)instance;
            return (object)that.IsAnimated;
        }

        private object get_200_RichTextBlockBehavior_Paragraphs(object instance)
        {
            return (object)global::prilalix.Common.RichTextBlockBehavior.GetParagraphs((global::Windows.UI.Xaml.DependencyObject)instance);
        }

        private void set_200_RichTextBlockBehavior_Paragraphs(object instance, object Value)
        {
            global::prilalix.Common.RichTextBlockBehavior.SetParagraphs((global::Windows.UI.Xaml.DependencyObject)instance, (global::System.Collections.Generic.List<global::System.Collections.Generic.List<global::Windows.UI.Xaml.Documents.Inline>>)Value);
        }

        private object get_201_List_Capacity(object instance)
        {
            global::System.Collections.Generic.List<global::Windows.UI.Xaml.Documents.Inline> that = (global::System.Collections.Generic.List<global::Windows.UI.Xaml.Documents.Inline>)instance;
            return (object)that.Capacity;
        }

        private void set_201_List_Capacity(object instance, object Value)
        {
            global::System.Collections.Generic.List<global::Windows.UI.Xaml.Documents.Inline> that = (global::System.Collections.Generic.List<global::Windows.UI.Xaml.Documents.Inline>)instance;
            that.Capacity = (global::System.Int32)Value;
        }

        private object get_202_List_Count(object instance)
        {
            global::System.Collections.Generic.List<global::Windows.UI.Xaml.Documents.Inline> that = (global::System.Collections.Generic.List<global::Windows.UI.Xaml.Documents.Inline>)instance;
            return (object)that.Count;
        }

        private object get_203_InvokeCommandActionEx_Command(object instance)
        {
            global::prilalix.Common.InvokeCommandActionEx that = (global::prilalix.Common.InvokeCommandActionEx)instance;
            return (object)that.Command;
        }

        private void set_203_InvokeCommandActionEx_Command(object instance, object Value)
        {
            global::prilalix.Common.InvokeCommandActionEx that = (global::prilalix.Common.InvokeCommandActionEx)instance;
            that.Command = (global::System.Windows.Input.ICommand)Value;
        }

        private object get_204_InvokeCommandActionEx_CommandParameter(object instance)
        {
            global::prilalix.Common.InvokeCommandActionEx that = (global::prilalix.Common.InvokeCommandActionEx)instance;
            return (object)that.CommandParameter;
        }

        private void set_204_InvokeCommandActionEx_CommandParameter(object instance, object Value)
        {
            global::prilalix.Common.InvokeCommandActionEx that = (global::prilalix.Common.InvokeCommandActionEx)instance;
            that.CommandParameter = (global::System.Object)Value;
        }

        private object get_205_InvokeCommandActionEx_InputConverter(object instance)
        {
            global::prilalix.Common.InvokeCommandActionEx that = (global::prilalix.Common.InvokeCommandActionEx)instance;
            return (object)that.InputConverter;
        }

        private void set_205_InvokeCommandActionEx_InputConverter(object instance, object Value)
        {
            global::prilalix.Common.InvokeCommandActionEx that = (global::prilalix.Common.InvokeCommandActionEx)instance;
            that.InputConverter = (global::Windows.UI.Xaml.Data.IValueConverter)Value;
        }

        private object get_206_InvokeCommandActionEx_InputConverterParameter(object instance)
        {
            global::prilalix.Common.InvokeCommandActionEx that = (global::prilalix.Common.InvokeCommandActionEx)instance;
            return (object)that.InputConverterParameter;
        }

        private void set_206_InvokeCommandActionEx_InputConverterParameter(object instance, object Value)
        {
            global::prilalix.Common.InvokeCommandActionEx that = (global::prilalix.Common.InvokeCommandActionEx)instance;
            that.InputConverterParameter = (global::System.Object)Value;
        }

        private object get_207_InvokeCommandActionEx_InputConverterLanguage(object instance)
        {
            global::prilalix.Common.InvokeCommandActionEx that = (global::prilalix.Common.InvokeCommandActionEx)instance;
            return (object)that.InputConverterLanguage;
        }

        private void set_207_InvokeCommandActionEx_InputConverterLanguage(object instance, object Value)
        {
            global::prilalix.Common.InvokeCommandActionEx that = (global::prilalix.Common.InvokeCommandActionEx)instance;
            that.InputConverterLanguage = (global::System.String)Value;
        }

        private object get_208_TabSwitchControl_SelectedBackground(object instance)
        {
            global::prilalix.Common.Controls.TabSwitchControl that = (global::prilalix.Common.Controls.TabSwitchControl)instance;
            return (object)that.SelectedBackground;
        }

        private void set_208_TabSwitchControl_SelectedBackground(object instance, object Value)
        {
            global::prilalix.Common.Controls.TabSwitchControl that = (global::prilalix.Common.Controls.TabSwitchControl)instance;
            that.SelectedBackground = (global::Windows.UI.Xaml.Media.Brush)Value;
        }

        private object get_209_TabSwitchControl_SelectedIndex(object instance)
        {
            global::prilalix.Common.Controls.TabSwitchControl that = (global::prilalix.Common.Controls.TabSwitchControl)instance;
            return (object)that.SelectedIndex;
        }

        private void set_209_TabSwitchControl_SelectedIndex(object instance, object Value)
        {
            global::prilalix.Common.Controls.TabSwitchControl that = (global::prilalix.Common.Controls.TabSwitchControl)instance;
            that.SelectedIndex = (global::System.Int32)Value;
        }

        private object get_210_TabSwitchControl_Headers(object instance)
        {
            global::prilalix.Common.Controls.TabSwitchControl that = (global::prilalix.Common.Controls.TabSwitchControl)instance;
            return (object)that.Headers;
        }
    }
}

#pragma warning restore 1591
