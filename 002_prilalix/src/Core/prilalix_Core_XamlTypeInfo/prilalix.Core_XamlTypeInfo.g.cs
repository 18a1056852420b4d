#pragma warning disable 108 // new keyword hiding
#pragma warning disable 114 // new keyword hiding
namespace prilalix.Core.prilalix_Core_XamlTypeInfo
{
    internal partial class XamlTypeInfoProvider
    {
        private global::Windows.UI.Xaml.Markup.IXamlMember CreateXamlMember(string longMemberName)
        {
            global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlMember xamlMember = null;
            string memberName = longMemberName;
            switch(memberName)
            {
                case "prilalix.Common.Controls.AnimatedImage.NineGrid":
                    _ = (global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType)GetXamlTypeByName("prilalix.Common.Controls.AnimatedImage");
                    xamlMember = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlMember(this, "NineGrid", "Windows.UI.Xaml.Thickness");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Getter(get_0_AnimatedImage_NineGrid);
                    xamlMember.Setter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Setter(set_0_AnimatedImage_NineGrid);
                    break;
                case "prilalix.Common.Controls.AnimatedImage.Source":
                    _ = (global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType)GetXamlTypeByName("prilalix.Common.Controls.AnimatedImage");
                    xamlMember = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlMember(this, "Source", "Windows.UI.Xaml.Media.ImageSource");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Getter(get_1_AnimatedImage_Source);
                    xamlMember.Setter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Setter(set_1_AnimatedImage_Source);
                    break;
                case "prilalix.Common.Controls.AnimatedImage.Stretch":
                    _ = (global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType)GetXamlTypeByName("prilalix.Common.Controls.AnimatedImage");
                    xamlMember = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlMember(this, "Stretch", "Windows.UI.Xaml.Media.Stretch");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Getter(get_2_AnimatedImage_Stretch);
                    xamlMember.Setter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Setter(set_2_AnimatedImage_Stretch);
                    break;
                case "prilalix.Common.Controls.AudioRecordPanel.AudioRecordFormat":
                    _ = (global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType)GetXamlTypeByName("prilalix.Common.Controls.AudioRecordPanel");
                    xamlMember = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlMember(this, "AudioRecordFormat", "prilalix.Common.Controls.AudioRecordFormat");
                    xamlMember.Getter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Getter(get_3_AudioRecordPanel_AudioRecordFormat);
                    xamlMember.Setter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Setter(set_3_AudioRecordPanel_AudioRecordFormat);
                    break;
                case "prilalix.Common.Controls.AudioRecordPanel.RecordFormUI":
                    _ = (global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType)GetXamlTypeByName("prilalix.Common.Controls.AudioRecordPanel");
                    xamlMember = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlMember(this, "RecordFormUI", "prilalix.Common.Controls.AudioRecordFormUI");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Getter(get_4_AudioRecordPanel_RecordFormUI);
                    xamlMember.Setter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Setter(set_4_AudioRecordPanel_RecordFormUI);
                    break;
                case "prilalix.Common.Controls.AudioRecordPanel.MaxAudioDurationMS":
                    _ = (global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType)GetXamlTypeByName("prilalix.Common.Controls.AudioRecordPanel");
                    xamlMember = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlMember(this, "MaxAudioDurationMS", "Int32");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Getter(get_5_AudioRecordPanel_MaxAudioDurationMS);
                    xamlMember.Setter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Setter(set_5_AudioRecordPanel_MaxAudioDurationMS);
                    break;
                case "prilalix.Common.Controls.AudioRecordPanel.RecordVolume":
                    _ = (global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType)GetXamlTypeByName("prilalix.Common.Controls.AudioRecordPanel");
                    xamlMember = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlMember(this, "RecordVolume", "Int32");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Getter(get_6_AudioRecordPanel_RecordVolume);
                    xamlMember.Setter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Setter(set_6_AudioRecordPanel_RecordVolume);
                    break;
                case "prilalix.Common.Controls.AudioRecordPanel.RecordStatus":
                    _ = (global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType)GetXamlTypeByName("prilalix.Common.Controls.AudioRecordPanel");
                    xamlMember = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlMember(this, "RecordStatus", "prilalix.Common.Controls.AudioRecordStatus");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Getter(get_7_AudioRecordPanel_RecordStatus);
                    xamlMember.Setter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Setter(set_7_AudioRecordPanel_RecordStatus);
                    break;
                case "prilalix.Common.Controls.AudioRecordTimer.TextSize":
                    _ = (global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType)GetXamlTypeByName("prilalix.Common.Controls.AudioRecordTimer");
                    xamlMember = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlMember(this, "TextSize", "Double");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Getter(get_8_AudioRecordTimer_TextSize);
                    xamlMember.Setter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Setter(set_8_AudioRecordTimer_TextSize);
                    break;
                case "prilalix.Common.Controls.AudioRecordTimer.TextForeground":
                    _ = (global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType)GetXamlTypeByName("prilalix.Common.Controls.AudioRecordTimer");
                    xamlMember = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlMember(this, "TextForeground", "Windows.UI.Xaml.Media.SolidColorBrush");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Getter(get_9_AudioRecordTimer_TextForeground);
                    xamlMember.Setter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Setter(set_9_AudioRecordTimer_TextForeground);
                    break;
                case "prilalix.Common.Controls.AudioRecordTimer.MaxTimerDurationMS":
                    _ = (global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType)GetXamlTypeByName("prilalix.Common.Controls.AudioRecordTimer");
                    xamlMember = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlMember(this, "MaxTimerDurationMS", "Int32");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Getter(get_10_AudioRecordTimer_MaxTimerDurationMS);
                    xamlMember.Setter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Setter(set_10_AudioRecordTimer_MaxTimerDurationMS);
                    break;
                case "prilalix.Common.Controls.AudioRecordTimer.TimerStatus":
                    _ = (global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType)GetXamlTypeByName("prilalix.Common.Controls.AudioRecordTimer");
                    xamlMember = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlMember(this, "TimerStatus", "prilalix.Common.Controls.TimerStatus");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Getter(get_11_AudioRecordTimer_TimerStatus);
                    xamlMember.Setter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Setter(set_11_AudioRecordTimer_TimerStatus);
                    break;
                case "prilalix.Common.Controls.AudioRecordVolumeFigure.RecordVolume":
                    _ = (global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType)GetXamlTypeByName("prilalix.Common.Controls.AudioRecordVolumeFigure");
                    xamlMember = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlMember(this, "RecordVolume", "Int32");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Getter(get_12_AudioRecordVolumeFigure_RecordVolume);
                    xamlMember.Setter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Setter(set_12_AudioRecordVolumeFigure_RecordVolume);
                    break;
                case "prilalix.Common.Controls.AudioRecordVolumeFigure.RecordStatus":
                    _ = (global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType)GetXamlTypeByName("prilalix.Common.Controls.AudioRecordVolumeFigure");
                    xamlMember = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlMember(this, "RecordStatus", "prilalix.Common.Controls.AudioRecordStatus");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Getter(get_13_AudioRecordVolumeFigure_RecordStatus);
                    xamlMember.Setter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Setter(set_13_AudioRecordVolumeFigure_RecordStatus);
                    break;
                case "prilalix.Common.Controls.AudioRecordVolumeFigure.FigureForeground":
                    _ = (global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType)GetXamlTypeByName("prilalix.Common.Controls.AudioRecordVolumeFigure");
                    xamlMember = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlMember(this, "FigureForeground", "Windows.UI.Xaml.Media.SolidColorBrush");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Getter(get_14_AudioRecordVolumeFigure_FigureForeground);
                    xamlMember.Setter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Setter(set_14_AudioRecordVolumeFigure_FigureForeground);
                    break;
                case "prilalix.Common.Controls.AudioRecordDoubleTapper.AudioRecordCompletedCommand":
                    _ = (global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType)GetXamlTypeByName("prilalix.Common.Controls.AudioRecordDoubleTapper");
                    xamlMember = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlMember(this, "AudioRecordCompletedCommand", "System.Windows.Input.ICommand");
                    xamlMember.Getter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Getter(get_15_AudioRecordDoubleTapper_AudioRecordCompletedCommand);
                    xamlMember.Setter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Setter(set_15_AudioRecordDoubleTapper_AudioRecordCompletedCommand);
                    break;
                case "prilalix.Common.Controls.AudioRecordDoubleTapper.AudioRecordStatusChangedCommand":
                    _ = (global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType)GetXamlTypeByName("prilalix.Common.Controls.AudioRecordDoubleTapper");
                    xamlMember = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlMember(this, "AudioRecordStatusChangedCommand", "System.Windows.Input.ICommand");
                    xamlMember.Getter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Getter(get_16_AudioRecordDoubleTapper_AudioRecordStatusChangedCommand);
                    xamlMember.Setter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Setter(set_16_AudioRecordDoubleTapper_AudioRecordStatusChangedCommand);
                    break;
                case "prilalix.Common.Controls.AudioRecorder.AudioRecordFormat":
                    _ = (global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType)GetXamlTypeByName("prilalix.Common.Controls.AudioRecorder");
                    xamlMember = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlMember(this, "AudioRecordFormat", "prilalix.Common.Controls.AudioRecordFormat");
                    xamlMember.Getter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Getter(get_17_AudioRecorder_AudioRecordFormat);
                    xamlMember.Setter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Setter(set_17_AudioRecorder_AudioRecordFormat);
                    break;
                case "prilalix.Common.Controls.AudioRecorder.MaxDuration":
                    _ = (global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType)GetXamlTypeByName("prilalix.Common.Controls.AudioRecorder");
                    xamlMember = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlMember(this, "MaxDuration", "Int32");
                    xamlMember.Getter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Getter(get_18_AudioRecorder_MaxDuration);
                    xamlMember.Setter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Setter(set_18_AudioRecorder_MaxDuration);
                    break;
                case "prilalix.Common.Controls.AudioRecorder.AudioRecordStatusChangedCommand":
                    _ = (global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType)GetXamlTypeByName("prilalix.Common.Controls.AudioRecorder");
                    xamlMember = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlMember(this, "AudioRecordStatusChangedCommand", "System.Windows.Input.ICommand");
                    xamlMember.Getter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Getter(get_19_AudioRecorder_AudioRecordStatusChangedCommand);
                    xamlMember.Setter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Setter(set_19_AudioRecorder_AudioRecordStatusChangedCommand);
                    break;
                case "prilalix.Common.Controls.AudioRecorder.AudioRecordCompletedCommand":
                    _ = (global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType)GetXamlTypeByName("prilalix.Common.Controls.AudioRecorder");
                    xamlMember = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlMember(this, "AudioRecordCompletedCommand", "System.Windows.Input.ICommand");
                    xamlMember.Getter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Getter(get_20_AudioRecorder_AudioRecordCompletedCommand);
                    xamlMember.Setter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Setter(set_20_AudioRecorder_AudioRecordCompletedCommand);
                    break;
                case "Microsoft.Xaml.Interactivity.Interaction.Behaviors":
                    _ = (global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Microsoft.Xaml.Interactivity.Interaction");
                    xamlMember = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlMember(this, "Behaviors", "Microsoft.Xaml.Interactivity.BehaviorCollection");
                    xamlMember.SetTargetTypeName("Windows.UI.Xaml.DependencyObject");
                    xamlMember.SetIsAttachable();
                    xamlMember.Getter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Getter(get_21_Interaction_Behaviors);
                    xamlMember.Setter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Setter(set_21_Interaction_Behaviors);
                    break;
                case "prilalix.Common.Controls.AudioRecordPanelVM.AudioRecordFormat":
                    _ = (global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType)GetXamlTypeByName("prilalix.Common.Controls.AudioRecordPanelVM");
                    xamlMember = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlMember(this, "AudioRecordFormat", "prilalix.Common.Controls.AudioRecordFormat");
                    xamlMember.Getter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Getter(get_22_AudioRecordPanelVM_AudioRecordFormat);
                    xamlMember.Setter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Setter(set_22_AudioRecordPanelVM_AudioRecordFormat);
                    break;
                case "prilalix.Common.Controls.AudioRecordPanelVM.RecordEnable":
                    _ = (global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType)GetXamlTypeByName("prilalix.Common.Controls.AudioRecordPanelVM");
                    xamlMember = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlMember(this, "RecordEnable", "Boolean");
                    xamlMember.Getter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Getter(get_23_AudioRecordPanelVM_RecordEnable);
                    xamlMember.Setter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Setter(set_23_AudioRecordPanelVM_RecordEnable);
                    break;
                case "prilalix.Common.Controls.AudioRecordPanelVM.RecordProcess":
                    _ = (global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType)GetXamlTypeByName("prilalix.Common.Controls.AudioRecordPanelVM");
                    xamlMember = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlMember(this, "RecordProcess", "Boolean");
                    xamlMember.Getter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Getter(get_24_AudioRecordPanelVM_RecordProcess);
                    xamlMember.Setter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Setter(set_24_AudioRecordPanelVM_RecordProcess);
                    break;
                case "prilalix.Common.Controls.AudioRecordPanelVM.ShowRecordAnimation":
                    _ = (global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType)GetXamlTypeByName("prilalix.Common.Controls.AudioRecordPanelVM");
                    xamlMember = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlMember(this, "ShowRecordAnimation", "Boolean");
                    xamlMember.Getter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Getter(get_25_AudioRecordPanelVM_ShowRecordAnimation);
                    xamlMember.Setter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Setter(set_25_AudioRecordPanelVM_ShowRecordAnimation);
                    break;
                case "prilalix.Common.Controls.AudioRecordPanelVM.AudioRecordFormUI":
                    _ = (global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType)GetXamlTypeByName("prilalix.Common.Controls.AudioRecordPanelVM");
                    xamlMember = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlMember(this, "AudioRecordFormUI", "prilalix.Common.Controls.AudioRecordFormUI");
                    xamlMember.Getter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Getter(get_26_AudioRecordPanelVM_AudioRecordFormUI);
                    xamlMember.Setter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Setter(set_26_AudioRecordPanelVM_AudioRecordFormUI);
                    break;
                case "prilalix.Common.Controls.AudioRecordPanelVM.RecordBtnClickCommand":
                    _ = (global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType)GetXamlTypeByName("prilalix.Common.Controls.AudioRecordPanelVM");
                    xamlMember = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlMember(this, "RecordBtnClickCommand", "prilalix.Common.DelegateCommand`1<Windows.UI.Xaml.RoutedEventArgs>");
                    xamlMember.Getter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Getter(get_27_AudioRecordPanelVM_RecordBtnClickCommand);
                    xamlMember.SetIsReadOnly();
                    break;
                case "prilalix.Common.Controls.AudioRecordPanelVM.RecordCancelBtnClickCommand":
                    _ = (global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType)GetXamlTypeByName("prilalix.Common.Controls.AudioRecordPanelVM");
                    xamlMember = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlMember(this, "RecordCancelBtnClickCommand", "prilalix.Common.DelegateCommand`1<Windows.UI.Xaml.RoutedEventArgs>");
                    xamlMember.Getter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Getter(get_28_AudioRecordPanelVM_RecordCancelBtnClickCommand);
                    xamlMember.SetIsReadOnly();
                    break;
                case "prilalix.Common.Controls.AudioRecordPanelVM.RecordBtnHolding":
                    _ = (global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType)GetXamlTypeByName("prilalix.Common.Controls.AudioRecordPanelVM");
                    xamlMember = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlMember(this, "RecordBtnHolding", "prilalix.Common.DelegateCommand`1<Windows.UI.Xaml.Input.HoldingRoutedEventArgs>");
                    xamlMember.Getter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Getter(get_29_AudioRecordPanelVM_RecordBtnHolding);
                    xamlMember.SetIsReadOnly();
                    break;
                case "prilalix.Common.Controls.AudioRecordPanelVM.RecordBtnManipulationStarted":
                    _ = (global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType)GetXamlTypeByName("prilalix.Common.Controls.AudioRecordPanelVM");
                    xamlMember = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlMember(this, "RecordBtnManipulationStarted", "prilalix.Common.DelegateCommand`1<Windows.UI.Xaml.Input.ManipulationStartedRoutedEventArgs>");
                    xamlMember.Getter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Getter(get_30_AudioRecordPanelVM_RecordBtnManipulationStarted);
                    xamlMember.SetIsReadOnly();
                    break;
                case "prilalix.Common.Controls.AudioRecordPanelVM.RecordBtnManipulationDelta":
                    _ = (global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType)GetXamlTypeByName("prilalix.Common.Controls.AudioRecordPanelVM");
                    xamlMember = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlMember(this, "RecordBtnManipulationDelta", "prilalix.Common.DelegateCommand`1<Windows.UI.Xaml.Input.ManipulationDeltaRoutedEventArgs>");
                    xamlMember.Getter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Getter(get_31_AudioRecordPanelVM_RecordBtnManipulationDelta);
                    xamlMember.SetIsReadOnly();
                    break;
                case "prilalix.Common.Controls.AudioRecordPanelVM.RecordBtnManipulationCompleted":
                    _ = (global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType)GetXamlTypeByName("prilalix.Common.Controls.AudioRecordPanelVM");
                    xamlMember = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlMember(this, "RecordBtnManipulationCompleted", "prilalix.Common.DelegateCommand`1<Windows.UI.Xaml.Input.ManipulationCompletedRoutedEventArgs>");
                    xamlMember.Getter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Getter(get_32_AudioRecordPanelVM_RecordBtnManipulationCompleted);
                    xamlMember.SetIsReadOnly();
                    break;
                case "Microsoft.Xaml.Interactions.Core.EventTriggerBehavior.Actions":
                    _ = (global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Microsoft.Xaml.Interactions.Core.EventTriggerBehavior");
                    xamlMember = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlMember(this, "Actions", "Microsoft.Xaml.Interactivity.ActionCollection");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Getter(get_33_EventTriggerBehavior_Actions);
                    xamlMember.SetIsReadOnly();
                    break;
                case "Microsoft.Xaml.Interactions.Core.EventTriggerBehavior.EventName":
                    _ = (global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Microsoft.Xaml.Interactions.Core.EventTriggerBehavior");
                    xamlMember = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlMember(this, "EventName", "String");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Getter(get_34_EventTriggerBehavior_EventName);
                    xamlMember.Setter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Setter(set_34_EventTriggerBehavior_EventName);
                    break;
                case "Microsoft.Xaml.Interactions.Core.EventTriggerBehavior.SourceObject":
                    _ = (global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Microsoft.Xaml.Interactions.Core.EventTriggerBehavior");
                    xamlMember = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlMember(this, "SourceObject", "Object");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Getter(get_35_EventTriggerBehavior_SourceObject);
                    xamlMember.Setter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Setter(set_35_EventTriggerBehavior_SourceObject);
                    break;
                case "Microsoft.Xaml.Interactions.Core.EventTriggerBehavior.AssociatedObject":
                    _ = (global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Microsoft.Xaml.Interactions.Core.EventTriggerBehavior");
                    xamlMember = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlMember(this, "AssociatedObject", "Windows.UI.Xaml.DependencyObject");
                    xamlMember.Getter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Getter(get_36_EventTriggerBehavior_AssociatedObject);
                    xamlMember.SetIsReadOnly();
                    break;
                case "prilalix.Common.CallMethodAction.MethodName":
                    _ = (global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType)GetXamlTypeByName("prilalix.Common.CallMethodAction");
                    xamlMember = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlMember(this, "MethodName", "String");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Getter(get_37_CallMethodAction_MethodName);
                    xamlMember.Setter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Setter(set_37_CallMethodAction_MethodName);
                    break;
                case "prilalix.Common.CallMethodAction.TargetObject":
                    _ = (global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType)GetXamlTypeByName("prilalix.Common.CallMethodAction");
                    xamlMember = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlMember(this, "TargetObject", "Object");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Getter(get_38_CallMethodAction_TargetObject);
                    xamlMember.Setter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Setter(set_38_CallMethodAction_TargetObject);
                    break;
                case "Microsoft.Xaml.Interactions.Core.InvokeCommandAction.Command":
                    _ = (global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Microsoft.Xaml.Interactions.Core.InvokeCommandAction");
                    xamlMember = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlMember(this, "Command", "System.Windows.Input.ICommand");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Getter(get_39_InvokeCommandAction_Command);
                    xamlMember.Setter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Setter(set_39_InvokeCommandAction_Command);
                    break;
                case "Microsoft.Xaml.Interactions.Core.InvokeCommandAction.CommandParameter":
                    _ = (global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Microsoft.Xaml.Interactions.Core.InvokeCommandAction");
                    xamlMember = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlMember(this, "CommandParameter", "Object");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Getter(get_40_InvokeCommandAction_CommandParameter);
                    xamlMember.Setter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Setter(set_40_InvokeCommandAction_CommandParameter);
                    break;
                case "Microsoft.Xaml.Interactions.Core.InvokeCommandAction.InputConverter":
                    _ = (global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Microsoft.Xaml.Interactions.Core.InvokeCommandAction");
                    xamlMember = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlMember(this, "InputConverter", "Windows.UI.Xaml.Data.IValueConverter");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Getter(get_41_InvokeCommandAction_InputConverter);
                    xamlMember.Setter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Setter(set_41_InvokeCommandAction_InputConverter);
                    break;
                case "Microsoft.Xaml.Interactions.Core.InvokeCommandAction.InputConverterParameter":
                    _ = (global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Microsoft.Xaml.Interactions.Core.InvokeCommandAction");
                    xamlMember = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlMember(this, "InputConverterParameter", "Object");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Getter(get_42_InvokeCommandAction_InputConverterParameter);
                    xamlMember.Setter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Setter(set_42_InvokeCommandAction_InputConverterParameter);
                    break;
                case "Microsoft.Xaml.Interactions.Core.InvokeCommandAction.InputConverterLanguage":
                    _ = (global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Microsoft.Xaml.Interactions.Core.InvokeCommandAction");
                    xamlMember = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlMember(this, "InputConverterLanguage", "String");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Getter(get_43_InvokeCommandAction_InputConverterLanguage);
                    xamlMember.Setter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Setter(set_43_InvokeCommandAction_InputConverterLanguage);
                    break;
                case "Microsoft.Xaml.Interactions.Core.DataTriggerBehavior.Actions":
                    _ = (global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Microsoft.Xaml.Interactions.Core.DataTriggerBehavior");
                    xamlMember = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlMember(this, "Actions", "Microsoft.Xaml.Interactivity.ActionCollection");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Getter(get_44_DataTriggerBehavior_Actions);
                    xamlMember.SetIsReadOnly();
                    break;
                case "Microsoft.Xaml.Interactions.Core.DataTriggerBehavior.Binding":
                    _ = (global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Microsoft.Xaml.Interactions.Core.DataTriggerBehavior");
                    xamlMember = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlMember(this, "Binding", "Object");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Getter(get_45_DataTriggerBehavior_Binding);
                    xamlMember.Setter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Setter(set_45_DataTriggerBehavior_Binding);
                    break;
                case "Microsoft.Xaml.Interactions.Core.DataTriggerBehavior.Value":
                    _ = (global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Microsoft.Xaml.Interactions.Core.DataTriggerBehavior");
                    xamlMember = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlMember(this, "Value", "Object");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Getter(get_46_DataTriggerBehavior_Value);
                    xamlMember.Setter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Setter(set_46_DataTriggerBehavior_Value);
                    break;
                case "Microsoft.Xaml.Interactions.Core.DataTriggerBehavior.ComparisonCondition":
                    _ = (global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Microsoft.Xaml.Interactions.Core.DataTriggerBehavior");
                    xamlMember = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlMember(this, "ComparisonCondition", "Microsoft.Xaml.Interactions.Core.ComparisonConditionType");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Getter(get_47_DataTriggerBehavior_ComparisonCondition);
                    xamlMember.Setter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Setter(set_47_DataTriggerBehavior_ComparisonCondition);
                    break;
                case "Microsoft.Xaml.Interactions.Core.DataTriggerBehavior.AssociatedObject":
                    _ = (global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Microsoft.Xaml.Interactions.Core.DataTriggerBehavior");
                    xamlMember = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlMember(this, "AssociatedObject", "Windows.UI.Xaml.DependencyObject");
                    xamlMember.Getter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Getter(get_48_DataTriggerBehavior_AssociatedObject);
                    xamlMember.SetIsReadOnly();
                    break;
                case "Microsoft.Xaml.Interactions.Core.GoToStateAction.StateName":
                    _ = (global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Microsoft.Xaml.Interactions.Core.GoToStateAction");
                    xamlMember = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlMember(this, "StateName", "String");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Getter(get_49_GoToStateAction_StateName);
                    xamlMember.Setter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Setter(set_49_GoToStateAction_StateName);
                    break;
                case "Microsoft.Xaml.Interactions.Core.GoToStateAction.UseTransitions":
                    _ = (global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Microsoft.Xaml.Interactions.Core.GoToStateAction");
                    xamlMember = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlMember(this, "UseTransitions", "Boolean");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Getter(get_50_GoToStateAction_UseTransitions);
                    xamlMember.Setter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Setter(set_50_GoToStateAction_UseTransitions);
                    break;
                case "Microsoft.Xaml.Interactions.Core.GoToStateAction.TargetObject":
                    _ = (global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Microsoft.Xaml.Interactions.Core.GoToStateAction");
                    xamlMember = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlMember(this, "TargetObject", "Windows.UI.Xaml.FrameworkElement");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Getter(get_51_GoToStateAction_TargetObject);
                    xamlMember.Setter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Setter(set_51_GoToStateAction_TargetObject);
                    break;
                case "Windows.UI.Color.A":
                    _ = (global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Windows.UI.Color");
                    xamlMember = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlMember(this, "A", "Byte");
                    xamlMember.Getter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Getter(get_52_Color_A);
                    xamlMember.Setter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Setter(set_52_Color_A);
                    break;
                case "Windows.UI.Color.B":
                    _ = (global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Windows.UI.Color");
                    xamlMember = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlMember(this, "B", "Byte");
                    xamlMember.Getter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Getter(get_53_Color_B);
                    xamlMember.Setter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Setter(set_53_Color_B);
                    break;
                case "Windows.UI.Color.G":
                    _ = (global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Windows.UI.Color");
                    xamlMember = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlMember(this, "G", "Byte");
                    xamlMember.Getter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Getter(get_54_Color_G);
                    xamlMember.Setter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Setter(set_54_Color_G);
                    break;
                case "Windows.UI.Color.R":
                    _ = (global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Windows.UI.Color");
                    xamlMember = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlMember(this, "R", "Byte");
                    xamlMember.Getter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Getter(get_55_Color_R);
                    xamlMember.Setter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Setter(set_55_Color_R);
                    break;
                case "prilalix.Common.Controls.AudioRecordVolumeFigureVM.RecordVolumeFigureDatas":
                    _ = (global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType)GetXamlTypeByName("prilalix.Common.Controls.AudioRecordVolumeFigureVM");
                    xamlMember = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlMember(this, "RecordVolumeFigureDatas", "prilalix.Common.Controls.RecordVolumeFigureData");
                    xamlMember.Getter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Getter(get_56_AudioRecordVolumeFigureVM_RecordVolumeFigureDatas);
                    xamlMember.Setter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Setter(set_56_AudioRecordVolumeFigureVM_RecordVolumeFigureDatas);
                    break;
                case "prilalix.Common.Controls.RecordVolumeSingleData.FigureForeground":
                    _ = (global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType)GetXamlTypeByName("prilalix.Common.Controls.RecordVolumeSingleData");
                    xamlMember = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlMember(this, "FigureForeground", "Windows.UI.Xaml.Media.SolidColorBrush");
                    xamlMember.Getter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Getter(get_57_RecordVolumeSingleData_FigureForeground);
                    xamlMember.Setter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Setter(set_57_RecordVolumeSingleData_FigureForeground);
                    break;
                case "prilalix.Common.Controls.RecordVolumeSingleData.Volume":
                    _ = (global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType)GetXamlTypeByName("prilalix.Common.Controls.RecordVolumeSingleData");
                    xamlMember = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlMember(this, "Volume", "Int32");
                    xamlMember.Getter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Getter(get_58_RecordVolumeSingleData_Volume);
                    xamlMember.Setter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Setter(set_58_RecordVolumeSingleData_Volume);
                    break;
                case "Microsoft.Xaml.Interactions.Core.CallMethodAction.MethodName":
                    _ = (global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Microsoft.Xaml.Interactions.Core.CallMethodAction");
                    xamlMember = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlMember(this, "MethodName", "String");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Getter(get_59_CallMethodAction_MethodName);
                    xamlMember.Setter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Setter(set_59_CallMethodAction_MethodName);
                    break;
                case "Microsoft.Xaml.Interactions.Core.CallMethodAction.TargetObject":
                    _ = (global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Microsoft.Xaml.Interactions.Core.CallMethodAction");
                    xamlMember = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlMember(this, "TargetObject", "Object");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Getter(get_60_CallMethodAction_TargetObject);
                    xamlMember.Setter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Setter(set_60_CallMethodAction_TargetObject);
                    break;
                case "prilalix.Common.Controls.CameraCaptureControl.ShowOnLoad":
                    _ = (global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType)GetXamlTypeByName("prilalix.Common.Controls.CameraCaptureControl");
                    xamlMember = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlMember(this, "ShowOnLoad", "Boolean");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Getter(get_61_CameraCaptureControl_ShowOnLoad);
                    xamlMember.Setter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Setter(set_61_CameraCaptureControl_ShowOnLoad);
                    break;
                case "prilalix.Common.Controls.CameraCaptureControl.PreferredCameraType":
                    _ = (global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType)GetXamlTypeByName("prilalix.Common.Controls.CameraCaptureControl");
                    xamlMember = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlMember(this, "PreferredCameraType", "Windows.Devices.Enumeration.Panel");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Getter(get_62_CameraCaptureControl_PreferredCameraType);
                    xamlMember.Setter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Setter(set_62_CameraCaptureControl_PreferredCameraType);
                    break;
                case "prilalix.Common.Controls.CameraCaptureControl.VideoDevice":
                    _ = (global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType)GetXamlTypeByName("prilalix.Common.Controls.CameraCaptureControl");
                    xamlMember = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlMember(this, "VideoDevice", "Windows.Devices.Enumeration.DeviceInformation");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Getter(get_63_CameraCaptureControl_VideoDevice);
                    xamlMember.SetIsReadOnly();
                    break;
                case "prilalix.Common.Controls.CameraCaptureControl.AudioDevice":
                    _ = (global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType)GetXamlTypeByName("prilalix.Common.Controls.CameraCaptureControl");
                    xamlMember = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlMember(this, "AudioDevice", "Windows.Devices.Enumeration.DeviceInformation");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Getter(get_64_CameraCaptureControl_AudioDevice);
                    xamlMember.Setter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Setter(set_64_CameraCaptureControl_AudioDevice);
                    break;
                case "prilalix.Common.Controls.CameraCaptureControl.PreferedFlashMode":
                    _ = (global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType)GetXamlTypeByName("prilalix.Common.Controls.CameraCaptureControl");
                    xamlMember = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlMember(this, "PreferedFlashMode", "prilalix.Common.Controls.CameraCaptureControl.FlashMode");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Getter(get_65_CameraCaptureControl_PreferedFlashMode);
                    xamlMember.Setter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Setter(set_65_CameraCaptureControl_PreferedFlashMode);
                    break;
                case "prilalix.Common.Controls.CameraCaptureControl.TorchEnable":
                    _ = (global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType)GetXamlTypeByName("prilalix.Common.Controls.CameraCaptureControl");
                    xamlMember = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlMember(this, "TorchEnable", "Boolean");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Getter(get_66_CameraCaptureControl_TorchEnable);
                    xamlMember.Setter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Setter(set_66_CameraCaptureControl_TorchEnable);
                    break;
                case "prilalix.Common.Controls.CameraCaptureControl.CameraUse":
                    _ = (global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType)GetXamlTypeByName("prilalix.Common.Controls.CameraCaptureControl");
                    xamlMember = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlMember(this, "CameraUse", "prilalix.Common.Controls.CameraCaptureControl.CameraCaptureUse");
                    xamlMember.Getter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Getter(get_67_CameraCaptureControl_CameraUse);
                    xamlMember.Setter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Setter(set_67_CameraCaptureControl_CameraUse);
                    break;
                case "prilalix.Common.Controls.CameraCaptureControl.RecordTotalSeconds":
                    _ = (global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType)GetXamlTypeByName("prilalix.Common.Controls.CameraCaptureControl");
                    xamlMember = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlMember(this, "RecordTotalSeconds", "Int32");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Getter(get_68_CameraCaptureControl_RecordTotalSeconds);
                    xamlMember.Setter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Setter(set_68_CameraCaptureControl_RecordTotalSeconds);
                    break;
                case "prilalix.Common.Controls.CameraCaptureControl.RecordLimit":
                    _ = (global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType)GetXamlTypeByName("prilalix.Common.Controls.CameraCaptureControl");
                    xamlMember = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlMember(this, "RecordLimit", "Int32");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Getter(get_69_CameraCaptureControl_RecordLimit);
                    xamlMember.Setter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Setter(set_69_CameraCaptureControl_RecordLimit);
                    break;
                case "prilalix.Common.Controls.CameraCaptureControl.VideoDeviceId":
                    _ = (global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType)GetXamlTypeByName("prilalix.Common.Controls.CameraCaptureControl");
                    xamlMember = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlMember(this, "VideoDeviceId", "String");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Getter(get_70_CameraCaptureControl_VideoDeviceId);
                    xamlMember.Setter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Setter(set_70_CameraCaptureControl_VideoDeviceId);
                    break;
                case "prilalix.Common.Controls.CameraCaptureControl.AudioDeviceId":
                    _ = (global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType)GetXamlTypeByName("prilalix.Common.Controls.CameraCaptureControl");
                    xamlMember = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlMember(this, "AudioDeviceId", "String");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Getter(get_71_CameraCaptureControl_AudioDeviceId);
                    xamlMember.Setter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Setter(set_71_CameraCaptureControl_AudioDeviceId);
                    break;
                case "prilalix.Common.Controls.CameraCaptureControl.VideoDeviceName":
                    _ = (global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType)GetXamlTypeByName("prilalix.Common.Controls.CameraCaptureControl");
                    xamlMember = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlMember(this, "VideoDeviceName", "String");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Getter(get_72_CameraCaptureControl_VideoDeviceName);
                    xamlMember.SetIsReadOnly();
                    break;
                case "prilalix.Common.Controls.CameraCaptureControl.AudioDeviceName":
                    _ = (global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType)GetXamlTypeByName("prilalix.Common.Controls.CameraCaptureControl");
                    xamlMember = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlMember(this, "AudioDeviceName", "String");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Getter(get_73_CameraCaptureControl_AudioDeviceName);
                    xamlMember.SetIsReadOnly();
                    break;
                case "prilalix.Common.Controls.CameraCaptureControl.PickVideoDeviceAutomatically":
                    _ = (global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType)GetXamlTypeByName("prilalix.Common.Controls.CameraCaptureControl");
                    xamlMember = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlMember(this, "PickVideoDeviceAutomatically", "Boolean");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Getter(get_74_CameraCaptureControl_PickVideoDeviceAutomatically);
                    xamlMember.Setter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Setter(set_74_CameraCaptureControl_PickVideoDeviceAutomatically);
                    break;
                case "prilalix.Common.Controls.CameraCaptureControl.PickAudioDeviceAutomatically":
                    _ = (global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType)GetXamlTypeByName("prilalix.Common.Controls.CameraCaptureControl");
                    xamlMember = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlMember(this, "PickAudioDeviceAutomatically", "Boolean");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Getter(get_75_CameraCaptureControl_PickAudioDeviceAutomatically);
                    xamlMember.Setter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Setter(set_75_CameraCaptureControl_PickAudioDeviceAutomatically);
                    break;
                case "prilalix.Common.Controls.CameraCaptureControl.StreamingCaptureMode":
                    _ = (global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType)GetXamlTypeByName("prilalix.Common.Controls.CameraCaptureControl");
                    xamlMember = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlMember(this, "StreamingCaptureMode", "Windows.Media.Capture.StreamingCaptureMode");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Getter(get_76_CameraCaptureControl_StreamingCaptureMode);
                    xamlMember.Setter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Setter(set_76_CameraCaptureControl_StreamingCaptureMode);
                    break;
                case "prilalix.Common.Controls.CameraCaptureControl.VideoEncodingQuality":
                    _ = (global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType)GetXamlTypeByName("prilalix.Common.Controls.CameraCaptureControl");
                    xamlMember = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlMember(this, "VideoEncodingQuality", "Windows.Media.MediaProperties.VideoEncodingQuality");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Getter(get_77_CameraCaptureControl_VideoEncodingQuality);
                    xamlMember.Setter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Setter(set_77_CameraCaptureControl_VideoEncodingQuality);
                    break;
                case "prilalix.Common.Controls.CameraCaptureControl.VideoDeviceEnclosureLocation":
                    _ = (global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType)GetXamlTypeByName("prilalix.Common.Controls.CameraCaptureControl");
                    xamlMember = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlMember(this, "VideoDeviceEnclosureLocation", "Windows.Devices.Enumeration.EnclosureLocation");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Getter(get_78_CameraCaptureControl_VideoDeviceEnclosureLocation);
                    xamlMember.SetIsReadOnly();
                    break;
                case "prilalix.Common.Controls.CameraCaptureControl.PhotoCaptureCountdownSeconds":
                    _ = (global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType)GetXamlTypeByName("prilalix.Common.Controls.CameraCaptureControl");
                    xamlMember = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlMember(this, "PhotoCaptureCountdownSeconds", "Int32");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Getter(get_79_CameraCaptureControl_PhotoCaptureCountdownSeconds);
                    xamlMember.Setter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Setter(set_79_CameraCaptureControl_PhotoCaptureCountdownSeconds);
                    break;
                case "prilalix.Common.Controls.CameraCaptureControl.ConfirmText":
                    _ = (global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType)GetXamlTypeByName("prilalix.Common.Controls.CameraCaptureControl");
                    xamlMember = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlMember(this, "ConfirmText", "String");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Getter(get_80_CameraCaptureControl_ConfirmText);
                    xamlMember.Setter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Setter(set_80_CameraCaptureControl_ConfirmText);
                    break;
                case "prilalix.Common.Controls.CameraCaptureControl.CancelText":
                    _ = (global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType)GetXamlTypeByName("prilalix.Common.Controls.CameraCaptureControl");
                    xamlMember = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlMember(this, "CancelText", "String");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Getter(get_81_CameraCaptureControl_CancelText);
                    xamlMember.Setter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Setter(set_81_CameraCaptureControl_CancelText);
                    break;
                case "prilalix.Common.Controls.CameraCaptureControl.UseDefaultPhotoResolution":
                    _ = (global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType)GetXamlTypeByName("prilalix.Common.Controls.CameraCaptureControl");
                    xamlMember = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlMember(this, "UseDefaultPhotoResolution", "Boolean");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Getter(get_82_CameraCaptureControl_UseDefaultPhotoResolution);
                    xamlMember.Setter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Setter(set_82_CameraCaptureControl_UseDefaultPhotoResolution);
                    break;
                case "prilalix.Common.Controls.CustomSemanticZoom.ZoomedInView":
                    _ = (global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType)GetXamlTypeByName("prilalix.Common.Controls.CustomSemanticZoom");
                    xamlMember = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlMember(this, "ZoomedInView", "Windows.UI.Xaml.Controls.ISemanticZoomInformation");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Getter(get_83_CustomSemanticZoom_ZoomedInView);
                    xamlMember.Setter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Setter(set_83_CustomSemanticZoom_ZoomedInView);
                    break;
                case "prilalix.Common.Controls.CustomSemanticZoom.ZoomedOutView":
                    _ = (global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType)GetXamlTypeByName("prilalix.Common.Controls.CustomSemanticZoom");
                    xamlMember = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlMember(this, "ZoomedOutView", "Windows.UI.Xaml.Controls.ISemanticZoomInformation");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Getter(get_84_CustomSemanticZoom_ZoomedOutView);
                    xamlMember.Setter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Setter(set_84_CustomSemanticZoom_ZoomedOutView);
                    break;
                case "prilalix.Common.Controls.CustomSemanticZoom.CanChangeViews":
                    _ = (global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType)GetXamlTypeByName("prilalix.Common.Controls.CustomSemanticZoom");
                    xamlMember = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlMember(this, "CanChangeViews", "Boolean");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Getter(get_85_CustomSemanticZoom_CanChangeViews);
                    xamlMember.Setter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Setter(set_85_CustomSemanticZoom_CanChangeViews);
                    break;
                case "prilalix.Common.Controls.CustomSemanticZoom.IsZoomedInViewActive":
                    _ = (global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType)GetXamlTypeByName("prilalix.Common.Controls.CustomSemanticZoom");
                    xamlMember = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlMember(this, "IsZoomedInViewActive", "Boolean");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Getter(get_86_CustomSemanticZoom_IsZoomedInViewActive);
                    xamlMember.Setter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Setter(set_86_CustomSemanticZoom_IsZoomedInViewActive);
                    break;
                case "prilalix.Common.Controls.CustomSemanticZoom.IsZoomOutButtonEnabled":
                    _ = (global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType)GetXamlTypeByName("prilalix.Common.Controls.CustomSemanticZoom");
                    xamlMember = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlMember(this, "IsZoomOutButtonEnabled", "Boolean");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Getter(get_87_CustomSemanticZoom_IsZoomOutButtonEnabled);
                    xamlMember.Setter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Setter(set_87_CustomSemanticZoom_IsZoomOutButtonEnabled);
                    break;
                case "prilalix.Common.CustomDataTemplateSelector.Resources":
                    _ = (global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType)GetXamlTypeByName("prilalix.Common.CustomDataTemplateSelector");
                    xamlMember = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlMember(this, "Resources", "Windows.UI.Xaml.ResourceDictionary");
                    xamlMember.Getter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Getter(get_88_CustomDataTemplateSelector_Resources);
                    xamlMember.SetIsReadOnly();
                    break;
                case "prilalix.Common.CustomDataTemplateSelector.Default":
                    _ = (global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType)GetXamlTypeByName("prilalix.Common.CustomDataTemplateSelector");
                    xamlMember = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlMember(this, "Default", "String");
                    xamlMember.Getter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Getter(get_89_CustomDataTemplateSelector_Default);
                    xamlMember.Setter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Setter(set_89_CustomDataTemplateSelector_Default);
                    break;
                case "prilalix.Common.Controls.EmojiKeyboardVM.DataSet":
                    _ = (global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType)GetXamlTypeByName("prilalix.Common.Controls.EmojiKeyboardVM");
                    xamlMember = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlMember(this, "DataSet", "prilalix.Data.StickerDataSet");
                    xamlMember.Getter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Getter(get_90_EmojiKeyboardVM_DataSet);
                    xamlMember.Setter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Setter(set_90_EmojiKeyboardVM_DataSet);
                    break;
                case "prilalix.Common.Controls.EmojiKeyboardVM.CurrentStickerIndex":
                    _ = (global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType)GetXamlTypeByName("prilalix.Common.Controls.EmojiKeyboardVM");
                    xamlMember = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlMember(this, "CurrentStickerIndex", "Int32");
                    xamlMember.Getter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Getter(get_91_EmojiKeyboardVM_CurrentStickerIndex);
                    xamlMember.Setter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Setter(set_91_EmojiKeyboardVM_CurrentStickerIndex);
                    break;
                case "prilalix.Common.Controls.EmojiKeyboardVM.StickerChangedCommand":
                    _ = (global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType)GetXamlTypeByName("prilalix.Common.Controls.EmojiKeyboardVM");
                    xamlMember = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlMember(this, "StickerChangedCommand", "prilalix.Common.DelegateCommand`1<Windows.UI.Xaml.Controls.SelectionChangedEventArgs>");
                    xamlMember.Getter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Getter(get_92_EmojiKeyboardVM_StickerChangedCommand);
                    xamlMember.SetIsReadOnly();
                    break;
                case "prilalix.Common.Controls.EmojiKeyboardVM.InputMode":
                    _ = (global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType)GetXamlTypeByName("prilalix.Common.Controls.EmojiKeyboardVM");
                    xamlMember = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlMember(this, "InputMode", "prilalix.Common.Controls.KBInputMode");
                    xamlMember.Getter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Getter(get_93_EmojiKeyboardVM_InputMode);
                    xamlMember.Setter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Setter(set_93_EmojiKeyboardVM_InputMode);
                    break;
                case "prilalix.Common.SelectorCommand.Command":
                    _ = (global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType)GetXamlTypeByName("prilalix.Common.SelectorCommand");
                    xamlMember = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlMember(this, "Command", "System.Windows.Input.ICommand");
                    xamlMember.SetTargetTypeName("Windows.UI.Xaml.DependencyObject");
                    xamlMember.SetIsAttachable();
                    xamlMember.Getter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Getter(get_94_SelectorCommand_Command);
                    xamlMember.Setter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Setter(set_94_SelectorCommand_Command);
                    break;
                case "prilalix.Common.Controls.EmojiKeyboard.EmojiKBType":
                    _ = (global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType)GetXamlTypeByName("prilalix.Common.Controls.EmojiKeyboard");
                    xamlMember = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlMember(this, "EmojiKBType", "prilalix.Data.EmojiKBType");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Getter(get_95_EmojiKeyboard_EmojiKBType);
                    xamlMember.Setter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Setter(set_95_EmojiKeyboard_EmojiKBType);
                    break;
                case "prilalix.Common.Controls.MediaKeyboardVM.MediaKBDatas":
                    _ = (global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType)GetXamlTypeByName("prilalix.Common.Controls.MediaKeyboardVM");
                    xamlMember = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlMember(this, "MediaKBDatas", "System.Collections.ObjectModel.ObservableCollection`1<prilalix.Common.Controls.MediaKBPageData>");
                    xamlMember.Getter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Getter(get_96_MediaKeyboardVM_MediaKBDatas);
                    xamlMember.Setter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Setter(set_96_MediaKeyboardVM_MediaKBDatas);
                    break;
                case "prilalix.Common.Controls.MediaKBPageData.FunctionDatas":
                    _ = (global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType)GetXamlTypeByName("prilalix.Common.Controls.MediaKBPageData");
                    xamlMember = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlMember(this, "FunctionDatas", "prilalix.Common.Controls.MediaFunctionDatas");
                    xamlMember.Getter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Getter(get_97_MediaKBPageData_FunctionDatas);
                    xamlMember.Setter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Setter(set_97_MediaKBPageData_FunctionDatas);
                    break;
                case "prilalix.Common.Controls.MediaFunctionData.FunctionID":
                    _ = (global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType)GetXamlTypeByName("prilalix.Common.Controls.MediaFunctionData");
                    xamlMember = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlMember(this, "FunctionID", "prilalix.Common.Controls.FunctionEnum");
                    xamlMember.Getter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Getter(get_98_MediaFunctionData_FunctionID);
                    xamlMember.Setter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Setter(set_98_MediaFunctionData_FunctionID);
                    break;
                case "prilalix.Common.Controls.MediaFunctionData.FunctionShowName":
                    _ = (global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType)GetXamlTypeByName("prilalix.Common.Controls.MediaFunctionData");
                    xamlMember = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlMember(this, "FunctionShowName", "String");
                    xamlMember.Getter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Getter(get_99_MediaFunctionData_FunctionShowName);
                    xamlMember.Setter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Setter(set_99_MediaFunctionData_FunctionShowName);
                    break;
                case "prilalix.Common.Controls.MediaKeyboardVM.FunctionButtonDatas":
                    _ = (global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType)GetXamlTypeByName("prilalix.Common.Controls.MediaKeyboardVM");
                    xamlMember = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlMember(this, "FunctionButtonDatas", "prilalix.Common.Controls.MediaFunctionDatas");
                    xamlMember.Getter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Getter(get_100_MediaKeyboardVM_FunctionButtonDatas);
                    xamlMember.Setter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Setter(set_100_MediaKeyboardVM_FunctionButtonDatas);
                    break;
                case "prilalix.Common.Controls.MediaKeyboard.FunctionCombination":
                    _ = (global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType)GetXamlTypeByName("prilalix.Common.Controls.MediaKeyboard");
                    xamlMember = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlMember(this, "FunctionCombination", "prilalix.Common.Controls.FunctionCombinationEnum");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Getter(get_101_MediaKeyboard_FunctionCombination);
                    xamlMember.Setter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Setter(set_101_MediaKeyboard_FunctionCombination);
                    break;
                case "prilalix.Common.Controls.MediaViewer.ItemTemplate":
                    _ = (global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType)GetXamlTypeByName("prilalix.Common.Controls.MediaViewer");
                    xamlMember = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlMember(this, "ItemTemplate", "Windows.UI.Xaml.DataTemplate");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Getter(get_102_MediaViewer_ItemTemplate);
                    xamlMember.Setter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Setter(set_102_MediaViewer_ItemTemplate);
                    break;
                case "prilalix.Common.Controls.MediaViewer.Items":
                    _ = (global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType)GetXamlTypeByName("prilalix.Common.Controls.MediaViewer");
                    xamlMember = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlMember(this, "Items", "System.Collections.ObjectModel.ObservableCollection`1<Object>");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Getter(get_103_MediaViewer_Items);
                    xamlMember.Setter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Setter(set_103_MediaViewer_Items);
                    break;
                case "prilalix.Common.Controls.MediaViewer.ItemConverter":
                    _ = (global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType)GetXamlTypeByName("prilalix.Common.Controls.MediaViewer");
                    xamlMember = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlMember(this, "ItemConverter", "Windows.UI.Xaml.Data.IValueConverter");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Getter(get_104_MediaViewer_ItemConverter);
                    xamlMember.Setter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Setter(set_104_MediaViewer_ItemConverter);
                    break;
                case "prilalix.Common.Controls.MediaViewer.DisplayedElement":
                    _ = (global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType)GetXamlTypeByName("prilalix.Common.Controls.MediaViewer");
                    xamlMember = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlMember(this, "DisplayedElement", "prilalix.Common.Controls.DisplayedElementType");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Getter(get_105_MediaViewer_DisplayedElement);
                    xamlMember.SetIsReadOnly();
                    break;
                case "prilalix.Common.Controls.MediaViewer.DisplayedItemIndex":
                    _ = (global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType)GetXamlTypeByName("prilalix.Common.Controls.MediaViewer");
                    xamlMember = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlMember(this, "DisplayedItemIndex", "Int32");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Getter(get_106_MediaViewer_DisplayedItemIndex);
                    xamlMember.Setter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Setter(set_106_MediaViewer_DisplayedItemIndex);
                    break;
                case "prilalix.Common.Controls.MediaViewer.InitiallyDisplayedElement":
                    _ = (global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType)GetXamlTypeByName("prilalix.Common.Controls.MediaViewer");
                    xamlMember = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlMember(this, "InitiallyDisplayedElement", "prilalix.Common.Controls.InitiallyDisplayedElementType");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Getter(get_107_MediaViewer_InitiallyDisplayedElement);
                    xamlMember.Setter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Setter(set_107_MediaViewer_InitiallyDisplayedElement);
                    break;
                case "prilalix.Common.Controls.MediaViewer.HeaderVisibility":
                    _ = (global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType)GetXamlTypeByName("prilalix.Common.Controls.MediaViewer");
                    xamlMember = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlMember(this, "HeaderVisibility", "Windows.UI.Xaml.Visibility");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Getter(get_108_MediaViewer_HeaderVisibility);
                    xamlMember.Setter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Setter(set_108_MediaViewer_HeaderVisibility);
                    break;
                case "prilalix.Common.Controls.MediaViewer.FooterVisibility":
                    _ = (global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType)GetXamlTypeByName("prilalix.Common.Controls.MediaViewer");
                    xamlMember = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlMember(this, "FooterVisibility", "Windows.UI.Xaml.Visibility");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Getter(get_109_MediaViewer_FooterVisibility);
                    xamlMember.Setter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Setter(set_109_MediaViewer_FooterVisibility);
                    break;
                case "prilalix.Common.Controls.MediaViewer.Header":
                    _ = (global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType)GetXamlTypeByName("prilalix.Common.Controls.MediaViewer");
                    xamlMember = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlMember(this, "Header", "Windows.UI.Xaml.FrameworkElement");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Getter(get_110_MediaViewer_Header);
                    xamlMember.Setter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Setter(set_110_MediaViewer_Header);
                    break;
                case "prilalix.Common.Controls.MediaViewer.Footer":
                    _ = (global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType)GetXamlTypeByName("prilalix.Common.Controls.MediaViewer");
                    xamlMember = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlMember(this, "Footer", "Windows.UI.Xaml.FrameworkElement");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Getter(get_111_MediaViewer_Footer);
                    xamlMember.Setter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Setter(set_111_MediaViewer_Footer);
                    break;
                case "prilalix.Common.Controls.MediaViewer.HeaderTemplate":
                    _ = (global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType)GetXamlTypeByName("prilalix.Common.Controls.MediaViewer");
                    xamlMember = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlMember(this, "HeaderTemplate", "Windows.UI.Xaml.DataTemplate");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Getter(get_112_MediaViewer_HeaderTemplate);
                    xamlMember.Setter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Setter(set_112_MediaViewer_HeaderTemplate);
                    break;
                case "prilalix.Common.Controls.MediaViewer.FooterTemplate":
                    _ = (global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType)GetXamlTypeByName("prilalix.Common.Controls.MediaViewer");
                    xamlMember = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlMember(this, "FooterTemplate", "Windows.UI.Xaml.DataTemplate");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Getter(get_113_MediaViewer_FooterTemplate);
                    xamlMember.Setter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Setter(set_113_MediaViewer_FooterTemplate);
                    break;
                case "prilalix.Common.Controls.MediaViewer.DragEnabled":
                    _ = (global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType)GetXamlTypeByName("prilalix.Common.Controls.MediaViewer");
                    xamlMember = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlMember(this, "DragEnabled", "Boolean");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Getter(get_114_MediaViewer_DragEnabled);
                    xamlMember.Setter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Setter(set_114_MediaViewer_DragEnabled);
                    break;
                case "prilalix.Common.Controls.MediaViewer.AutoScroll":
                    _ = (global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType)GetXamlTypeByName("prilalix.Common.Controls.MediaViewer");
                    xamlMember = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlMember(this, "AutoScroll", "Int32");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Getter(get_115_MediaViewer_AutoScroll);
                    xamlMember.Setter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Setter(set_115_MediaViewer_AutoScroll);
                    break;
                case "prilalix.Common.Controls.RatingControl.Rating":
                    _ = (global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType)GetXamlTypeByName("prilalix.Common.Controls.RatingControl");
                    xamlMember = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlMember(this, "Rating", "Int32");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Getter(get_116_RatingControl_Rating);
                    xamlMember.Setter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Setter(set_116_RatingControl_Rating);
                    break;
                case "prilalix.Common.Controls.RatingControl.RatingIcon":
                    _ = (global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType)GetXamlTypeByName("prilalix.Common.Controls.RatingControl");
                    xamlMember = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlMember(this, "RatingIcon", "String");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Getter(get_117_RatingControl_RatingIcon);
                    xamlMember.Setter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Setter(set_117_RatingControl_RatingIcon);
                    break;
                case "prilalix.Common.Controls.RatingControl.RatingImages":
                    _ = (global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType)GetXamlTypeByName("prilalix.Common.Controls.RatingControl");
                    xamlMember = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlMember(this, "RatingImages", "System.Collections.ObjectModel.ObservableCollection`1<String>");
                    xamlMember.Getter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Getter(get_118_RatingControl_RatingImages);
                    xamlMember.SetIsReadOnly();
                    break;
                case "prilalix.Common.Controls.SettingItemControl.IsChecked":
                    _ = (global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType)GetXamlTypeByName("prilalix.Common.Controls.SettingItemControl");
                    xamlMember = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlMember(this, "IsChecked", "Boolean");
                    xamlMember.Getter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Getter(get_119_SettingItemControl_IsChecked);
                    xamlMember.Setter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Setter(set_119_SettingItemControl_IsChecked);
                    break;
                case "prilalix.Common.Controls.CustomTextBox.LengthIndicatorVisible":
                    _ = (global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType)GetXamlTypeByName("prilalix.Common.Controls.CustomTextBox");
                    xamlMember = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlMember(this, "LengthIndicatorVisible", "Boolean");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Getter(get_120_CustomTextBox_LengthIndicatorVisible);
                    xamlMember.Setter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Setter(set_120_CustomTextBox_LengthIndicatorVisible);
                    break;
                case "prilalix.Common.Controls.ContactsSelector.TeamItemVisibility":
                    _ = (global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType)GetXamlTypeByName("prilalix.Common.Controls.ContactsSelector");
                    xamlMember = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlMember(this, "TeamItemVisibility", "Windows.UI.Xaml.Visibility");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Getter(get_121_ContactsSelector_TeamItemVisibility);
                    xamlMember.Setter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Setter(set_121_ContactsSelector_TeamItemVisibility);
                    break;
                case "prilalix.Common.Controls.ContactsSelector.SelectedFriends":
                    _ = (global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType)GetXamlTypeByName("prilalix.Common.Controls.ContactsSelector");
                    xamlMember = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlMember(this, "SelectedFriends", "System.Collections.ObjectModel.ObservableCollection`1<prilalix.Data.FriendSelect>");
                    xamlMember.Getter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Getter(get_122_ContactsSelector_SelectedFriends);
                    xamlMember.SetIsReadOnly();
                    break;
                case "prilalix.Data.FriendSelect.IsSelected":
                    _ = (global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType)GetXamlTypeByName("prilalix.Data.FriendSelect");
                    xamlMember = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlMember(this, "IsSelected", "Boolean");
                    xamlMember.Getter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Getter(get_123_FriendSelect_IsSelected);
                    xamlMember.Setter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Setter(set_123_FriendSelect_IsSelected);
                    break;
                case "prilalix.Data.FriendSelect.IsEnabled":
                    _ = (global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType)GetXamlTypeByName("prilalix.Data.FriendSelect");
                    xamlMember = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlMember(this, "IsEnabled", "Boolean");
                    xamlMember.Getter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Getter(get_124_FriendSelect_IsEnabled);
                    xamlMember.Setter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Setter(set_124_FriendSelect_IsEnabled);
                    break;
                case "prilalix.Data.FriendSelect.Friend":
                    _ = (global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType)GetXamlTypeByName("prilalix.Data.FriendSelect");
                    xamlMember = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlMember(this, "Friend", "prilalix.Data.Friend");
                    xamlMember.Getter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Getter(get_125_FriendSelect_Friend);
                    xamlMember.Setter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Setter(set_125_FriendSelect_Friend);
                    break;
                case "prilalix.Common.Controls.ContactsSelector.SearchResult":
                    _ = (global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType)GetXamlTypeByName("prilalix.Common.Controls.ContactsSelector");
                    xamlMember = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlMember(this, "SearchResult", "System.Collections.ObjectModel.ObservableCollection`1<prilalix.Data.FriendSelect>");
                    xamlMember.Getter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Getter(get_126_ContactsSelector_SearchResult);
                    xamlMember.SetIsReadOnly();
                    break;
                case "prilalix.Common.Controls.ContactsSelector.ExcludedFriends":
                    _ = (global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType)GetXamlTypeByName("prilalix.Common.Controls.ContactsSelector");
                    xamlMember = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlMember(this, "ExcludedFriends", "System.Collections.Generic.List`1<String>");
                    xamlMember.Getter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Getter(get_127_ContactsSelector_ExcludedFriends);
                    xamlMember.Setter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Setter(set_127_ContactsSelector_ExcludedFriends);
                    break;
                case "prilalix.Common.Controls.PhoneContactsSelector.SessionType":
                    _ = (global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType)GetXamlTypeByName("prilalix.Common.Controls.PhoneContactsSelector");
                    xamlMember = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlMember(this, "SessionType", "nbiz.provider.SessionType");
                    xamlMember.Getter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Getter(get_128_PhoneContactsSelector_SessionType);
                    xamlMember.Setter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Setter(set_128_PhoneContactsSelector_SessionType);
                    break;
                case "prilalix.Common.Controls.PhoneContactsSelector.SelectedResult":
                    _ = (global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType)GetXamlTypeByName("prilalix.Common.Controls.PhoneContactsSelector");
                    xamlMember = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlMember(this, "SelectedResult", "System.Collections.ObjectModel.ObservableCollection`1<prilalix.Data.Stranger>");
                    xamlMember.Getter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Getter(get_129_PhoneContactsSelector_SelectedResult);
                    xamlMember.SetIsReadOnly();
                    break;
                case "prilalix.Data.Stranger.Sid":
                    _ = (global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType)GetXamlTypeByName("prilalix.Data.Stranger");
                    xamlMember = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlMember(this, "Sid", "String");
                    xamlMember.Getter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Getter(get_130_Stranger_Sid);
                    xamlMember.Setter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Setter(set_130_Stranger_Sid);
                    break;
                case "prilalix.Data.Stranger.Name":
                    _ = (global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType)GetXamlTypeByName("prilalix.Data.Stranger");
                    xamlMember = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlMember(this, "Name", "String");
                    xamlMember.Getter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Getter(get_131_Stranger_Name);
                    xamlMember.Setter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Setter(set_131_Stranger_Name);
                    break;
                case "prilalix.Data.Stranger.PhoneNumber":
                    _ = (global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType)GetXamlTypeByName("prilalix.Data.Stranger");
                    xamlMember = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlMember(this, "PhoneNumber", "String");
                    xamlMember.Getter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Getter(get_132_Stranger_PhoneNumber);
                    xamlMember.Setter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Setter(set_132_Stranger_PhoneNumber);
                    break;
                case "prilalix.Data.Stranger.Icon":
                    _ = (global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType)GetXamlTypeByName("prilalix.Data.Stranger");
                    xamlMember = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlMember(this, "Icon", "String");
                    xamlMember.Getter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Getter(get_133_Stranger_Icon);
                    xamlMember.Setter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Setter(set_133_Stranger_Icon);
                    break;
                case "prilalix.Data.Stranger.UserState":
                    _ = (global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType)GetXamlTypeByName("prilalix.Data.Stranger");
                    xamlMember = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlMember(this, "UserState", "prilalix.Data.UserState");
                    xamlMember.Getter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Getter(get_134_Stranger_UserState);
                    xamlMember.Setter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Setter(set_134_Stranger_UserState);
                    break;
                case "prilalix.Data.Stranger.NewMsgNotify":
                    _ = (global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType)GetXamlTypeByName("prilalix.Data.Stranger");
                    xamlMember = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlMember(this, "NewMsgNotify", "Boolean");
                    xamlMember.Getter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Getter(get_135_Stranger_NewMsgNotify);
                    xamlMember.Setter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Setter(set_135_Stranger_NewMsgNotify);
                    break;
                case "prilalix.Common.Controls.PhoneContactsSelector.SearchResult":
                    _ = (global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType)GetXamlTypeByName("prilalix.Common.Controls.PhoneContactsSelector");
                    xamlMember = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlMember(this, "SearchResult", "System.Collections.ObjectModel.ObservableCollection`1<prilalix.Data.Stranger>");
                    xamlMember.Getter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Getter(get_136_PhoneContactsSelector_SearchResult);
                    xamlMember.SetIsReadOnly();
                    break;
                case "prilalix.Common.Controls.PhoneContactsSelector.ExcludedFriends":
                    _ = (global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType)GetXamlTypeByName("prilalix.Common.Controls.PhoneContactsSelector");
                    xamlMember = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlMember(this, "ExcludedFriends", "System.Collections.Generic.List`1<String>");
                    xamlMember.Getter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Getter(get_137_PhoneContactsSelector_ExcludedFriends);
                    xamlMember.Setter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Setter(set_137_PhoneContactsSelector_ExcludedFriends);
                    break;
                case "prilalix.Common.Controls.RecentChattingUserSelector.ShowShareMomentPanel":
                    _ = (global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType)GetXamlTypeByName("prilalix.Common.Controls.RecentChattingUserSelector");
                    xamlMember = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlMember(this, "ShowShareMomentPanel", "Windows.UI.Xaml.Visibility");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Getter(get_138_RecentChattingUserSelector_ShowShareMomentPanel);
                    xamlMember.Setter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Setter(set_138_RecentChattingUserSelector_ShowShareMomentPanel);
                    break;
                case "prilalix.Common.Controls.RecentChattingUserSelector.ExcludedFriends":
                    _ = (global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType)GetXamlTypeByName("prilalix.Common.Controls.RecentChattingUserSelector");
                    xamlMember = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlMember(this, "ExcludedFriends", "System.Collections.Generic.List`1<String>");
                    xamlMember.Getter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Getter(get_139_RecentChattingUserSelector_ExcludedFriends);
                    xamlMember.Setter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Setter(set_139_RecentChattingUserSelector_ExcludedFriends);
                    break;
                case "prilalix.Common.Controls.TeamSelector.ExcludedFriends":
                    _ = (global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType)GetXamlTypeByName("prilalix.Common.Controls.TeamSelector");
                    xamlMember = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlMember(this, "ExcludedFriends", "System.Collections.Generic.List`1<String>");
                    xamlMember.Getter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Getter(get_140_TeamSelector_ExcludedFriends);
                    xamlMember.Setter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Setter(set_140_TeamSelector_ExcludedFriends);
                    break;
                case "prilalix.Common.Controls.VideoPlayerControl.CachedFolder":
                    _ = (global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType)GetXamlTypeByName("prilalix.Common.Controls.VideoPlayerControl");
                    xamlMember = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlMember(this, "CachedFolder", "Windows.Storage.StorageFolder");
                    xamlMember.Getter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Getter(get_141_VideoPlayerControl_CachedFolder);
                    xamlMember.Setter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Setter(set_141_VideoPlayerControl_CachedFolder);
                    break;
                case "prilalix.Common.Controls.VideoPlayerControl.CachedFolderPath":
                    _ = (global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType)GetXamlTypeByName("prilalix.Common.Controls.VideoPlayerControl");
                    xamlMember = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlMember(this, "CachedFolderPath", "String");
                    xamlMember.Getter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Getter(get_142_VideoPlayerControl_CachedFolderPath);
                    xamlMember.Setter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Setter(set_142_VideoPlayerControl_CachedFolderPath);
                    break;
                case "prilalix.Common.Controls.VideoPlayerControl.Source":
                    _ = (global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType)GetXamlTypeByName("prilalix.Common.Controls.VideoPlayerControl");
                    xamlMember = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlMember(this, "Source", "System.Uri");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Getter(get_143_VideoPlayerControl_Source);
                    xamlMember.Setter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Setter(set_143_VideoPlayerControl_Source);
                    break;
                case "prilalix.Common.Controls.VideoPlayerControl.AutoPlay":
                    _ = (global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType)GetXamlTypeByName("prilalix.Common.Controls.VideoPlayerControl");
                    xamlMember = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlMember(this, "AutoPlay", "Boolean");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Getter(get_144_VideoPlayerControl_AutoPlay);
                    xamlMember.Setter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Setter(set_144_VideoPlayerControl_AutoPlay);
                    break;
                case "prilalix.Common.Controls.VideoPlayerControl.DownloadPercent":
                    _ = (global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType)GetXamlTypeByName("prilalix.Common.Controls.VideoPlayerControl");
                    xamlMember = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlMember(this, "DownloadPercent", "Double");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Getter(get_145_VideoPlayerControl_DownloadPercent);
                    xamlMember.Setter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Setter(set_145_VideoPlayerControl_DownloadPercent);
                    break;
                case "prilalix.Common.Controls.PieSlice.Radius":
                    _ = (global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType)GetXamlTypeByName("prilalix.Common.Controls.PieSlice");
                    xamlMember = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlMember(this, "Radius", "Double");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Getter(get_146_PieSlice_Radius);
                    xamlMember.Setter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Setter(set_146_PieSlice_Radius);
                    break;
                case "prilalix.Common.Controls.PieSlice.StartAngle":
                    _ = (global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType)GetXamlTypeByName("prilalix.Common.Controls.PieSlice");
                    xamlMember = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlMember(this, "StartAngle", "Double");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Getter(get_147_PieSlice_StartAngle);
                    xamlMember.Setter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Setter(set_147_PieSlice_StartAngle);
                    break;
                case "prilalix.Common.Controls.PieSlice.EndAngle":
                    _ = (global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType)GetXamlTypeByName("prilalix.Common.Controls.PieSlice");
                    xamlMember = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlMember(this, "EndAngle", "Double");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Getter(get_148_PieSlice_EndAngle);
                    xamlMember.Setter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Setter(set_148_PieSlice_EndAngle);
                    break;
                case "prilalix.Common.Controls.PieSlice.StrokeThicknessValue":
                    _ = (global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType)GetXamlTypeByName("prilalix.Common.Controls.PieSlice");
                    xamlMember = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlMember(this, "StrokeThicknessValue", "Double");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Getter(get_149_PieSlice_StrokeThicknessValue);
                    xamlMember.Setter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Setter(set_149_PieSlice_StrokeThicknessValue);
                    break;
                case "prilalix.AwarePage.Parameter":
                    _ = (global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType)GetXamlTypeByName("prilalix.AwarePage");
                    xamlMember = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlMember(this, "Parameter", "Object");
                    xamlMember.Getter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Getter(get_150_AwarePage_Parameter);
                    xamlMember.Setter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Setter(set_150_AwarePage_Parameter);
                    break;
                case "prilalix.AwarePage.ZoomFactor":
                    _ = (global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType)GetXamlTypeByName("prilalix.AwarePage");
                    xamlMember = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlMember(this, "ZoomFactor", "Double");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Getter(get_151_AwarePage_ZoomFactor);
                    xamlMember.Setter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Setter(set_151_AwarePage_ZoomFactor);
                    break;
                case "prilalix.Common.Controls.WebViewComponent.Source":
                    _ = (global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType)GetXamlTypeByName("prilalix.Common.Controls.WebViewComponent");
                    xamlMember = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlMember(this, "Source", "String");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Getter(get_152_WebViewComponent_Source);
                    xamlMember.Setter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Setter(set_152_WebViewComponent_Source);
                    break;
                case "prilalix.Common.Controls.WebViewComponent.PageIsLoading":
                    _ = (global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType)GetXamlTypeByName("prilalix.Common.Controls.WebViewComponent");
                    xamlMember = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlMember(this, "PageIsLoading", "Boolean");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Getter(get_153_WebViewComponent_PageIsLoading);
                    xamlMember.SetIsReadOnly();
                    break;
                case "prilalix.Common.Controls.WebViewComponent.PageTitleVisibility":
                    _ = (global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType)GetXamlTypeByName("prilalix.Common.Controls.WebViewComponent");
                    xamlMember = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlMember(this, "PageTitleVisibility", "Windows.UI.Xaml.Visibility");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Getter(get_154_WebViewComponent_PageTitleVisibility);
                    xamlMember.Setter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Setter(set_154_WebViewComponent_PageTitleVisibility);
                    break;
                case "prilalix.Common.Controls.WebViewComponent.ShowProgressIndicator":
                    _ = (global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType)GetXamlTypeByName("prilalix.Common.Controls.WebViewComponent");
                    xamlMember = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlMember(this, "ShowProgressIndicator", "Boolean");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Getter(get_155_WebViewComponent_ShowProgressIndicator);
                    xamlMember.Setter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Setter(set_155_WebViewComponent_ShowProgressIndicator);
                    break;
                case "prilalix.Common.Controls.WebViewComponent.WebViewObject":
                    _ = (global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType)GetXamlTypeByName("prilalix.Common.Controls.WebViewComponent");
                    xamlMember = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlMember(this, "WebViewObject", "Windows.UI.Xaml.Controls.WebView");
                    xamlMember.Getter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Getter(get_156_WebViewComponent_WebViewObject);
                    xamlMember.SetIsReadOnly();
                    break;
                case "prilalix.Common.Controls.WebViewComponent.CurrentUri":
                    _ = (global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType)GetXamlTypeByName("prilalix.Common.Controls.WebViewComponent");
                    xamlMember = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlMember(this, "CurrentUri", "System.Uri");
                    xamlMember.Getter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Getter(get_157_WebViewComponent_CurrentUri);
                    xamlMember.SetIsReadOnly();
                    break;
                case "prilalix.Common.Controls.WebViewComponent.PreProcessNavigationStartingEvent":
                    _ = (global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType)GetXamlTypeByName("prilalix.Common.Controls.WebViewComponent");
                    xamlMember = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlMember(this, "PreProcessNavigationStartingEvent", "System.Action`2<Windows.UI.Xaml.Controls.WebView, Windows.UI.Xaml.Controls.WebViewNavigationStartingEventArgs>");
                    xamlMember.Setter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Setter(set_158_WebViewComponent_PreProcessNavigationStartingEvent);
                    break;
                case "prilalix.Common.Controls.PrilalixWebViewer.WebViewComponent":
                    _ = (global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType)GetXamlTypeByName("prilalix.Common.Controls.PrilalixWebViewer");
                    xamlMember = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlMember(this, "WebViewComponent", "prilalix.Common.Controls.WebViewComponent");
                    xamlMember.Getter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Getter(get_159_PrilalixWebViewer_WebViewComponent);
                    xamlMember.SetIsReadOnly();
                    break;
                case "prilalix.CustomTask.MapControlHolder.SendButtonCommand":
                    _ = (global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType)GetXamlTypeByName("prilalix.CustomTask.MapControlHolder");
                    xamlMember = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlMember(this, "SendButtonCommand", "System.Windows.Input.ICommand");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Getter(get_160_MapControlHolder_SendButtonCommand);
                    xamlMember.Setter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Setter(set_160_MapControlHolder_SendButtonCommand);
                    break;
                case "prilalix.CustomTask.MusicSearchControl.SendButtonCommand":
                    _ = (global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType)GetXamlTypeByName("prilalix.CustomTask.MusicSearchControl");
                    xamlMember = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlMember(this, "SendButtonCommand", "System.Windows.Input.ICommand");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Getter(get_161_MusicSearchControl_SendButtonCommand);
                    xamlMember.Setter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Setter(set_161_MusicSearchControl_SendButtonCommand);
                    break;
                case "prilalix.Common.Controls.RefreshableListView.ActualPullDistance":
                    _ = (global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType)GetXamlTypeByName("prilalix.Common.Controls.RefreshableListView");
                    xamlMember = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlMember(this, "ActualPullDistance", "Double");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Getter(get_162_RefreshableListView_ActualPullDistance);
                    xamlMember.Setter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Setter(set_162_RefreshableListView_ActualPullDistance);
                    break;
                case "prilalix.Common.Controls.AudioPlayerControl.AudioTag":
                    _ = (global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType)GetXamlTypeByName("prilalix.Common.Controls.AudioPlayerControl");
                    xamlMember = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlMember(this, "AudioTag", "String");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Getter(get_163_AudioPlayerControl_AudioTag);
                    xamlMember.Setter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Setter(set_163_AudioPlayerControl_AudioTag);
                    break;
                case "prilalix.Common.Controls.AudioPlayerControl.AudioUri":
                    _ = (global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType)GetXamlTypeByName("prilalix.Common.Controls.AudioPlayerControl");
                    xamlMember = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlMember(this, "AudioUri", "String");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Getter(get_164_AudioPlayerControl_AudioUri);
                    xamlMember.Setter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Setter(set_164_AudioPlayerControl_AudioUri);
                    break;
                case "prilalix.Common.Controls.AudioPlayerControl.ContentInfo":
                    _ = (global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType)GetXamlTypeByName("prilalix.Common.Controls.AudioPlayerControl");
                    xamlMember = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlMember(this, "ContentInfo", "Object");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Getter(get_165_AudioPlayerControl_ContentInfo);
                    xamlMember.Setter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Setter(set_165_AudioPlayerControl_ContentInfo);
                    break;
                case "prilalix.Common.Controls.AudioPlayerControl.ContentInfoTemplate":
                    _ = (global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType)GetXamlTypeByName("prilalix.Common.Controls.AudioPlayerControl");
                    xamlMember = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlMember(this, "ContentInfoTemplate", "Windows.UI.Xaml.DataTemplate");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Getter(get_166_AudioPlayerControl_ContentInfoTemplate);
                    xamlMember.Setter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Setter(set_166_AudioPlayerControl_ContentInfoTemplate);
                    break;
                case "prilalix.Common.Controls.AudioPlayerControl.Title":
                    _ = (global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType)GetXamlTypeByName("prilalix.Common.Controls.AudioPlayerControl");
                    xamlMember = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlMember(this, "Title", "String");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Getter(get_167_AudioPlayerControl_Title);
                    xamlMember.Setter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Setter(set_167_AudioPlayerControl_Title);
                    break;
                case "prilalix.Common.Controls.AudioPlayerControl.Artist":
                    _ = (global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType)GetXamlTypeByName("prilalix.Common.Controls.AudioPlayerControl");
                    xamlMember = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlMember(this, "Artist", "String");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Getter(get_168_AudioPlayerControl_Artist);
                    xamlMember.Setter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Setter(set_168_AudioPlayerControl_Artist);
                    break;
                case "prilalix.Common.Controls.AudioPlayerControl.AlbumArt":
                    _ = (global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType)GetXamlTypeByName("prilalix.Common.Controls.AudioPlayerControl");
                    xamlMember = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlMember(this, "AlbumArt", "String");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Getter(get_169_AudioPlayerControl_AlbumArt);
                    xamlMember.Setter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Setter(set_169_AudioPlayerControl_AlbumArt);
                    break;
                case "prilalix.Common.Controls.AudioPlayerControl.Album":
                    _ = (global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType)GetXamlTypeByName("prilalix.Common.Controls.AudioPlayerControl");
                    xamlMember = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlMember(this, "Album", "String");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Getter(get_170_AudioPlayerControl_Album);
                    xamlMember.Setter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Setter(set_170_AudioPlayerControl_Album);
                    break;
                case "prilalix.Common.Controls.AudioPlayerControl.AutoMonitor":
                    _ = (global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType)GetXamlTypeByName("prilalix.Common.Controls.AudioPlayerControl");
                    xamlMember = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlMember(this, "AutoMonitor", "Boolean");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Getter(get_171_AudioPlayerControl_AutoMonitor);
                    xamlMember.Setter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Setter(set_171_AudioPlayerControl_AutoMonitor);
                    break;
                case "prilalix.Common.Controls.AudioPlayerControl.MusicFilter":
                    _ = (global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType)GetXamlTypeByName("prilalix.Common.Controls.AudioPlayerControl");
                    xamlMember = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlMember(this, "MusicFilter", "String");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Getter(get_172_AudioPlayerControl_MusicFilter);
                    xamlMember.Setter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Setter(set_172_AudioPlayerControl_MusicFilter);
                    break;
                case "prilalix.Common.Controls.AudioPlayerControl.CurrentState":
                    _ = (global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType)GetXamlTypeByName("prilalix.Common.Controls.AudioPlayerControl");
                    xamlMember = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlMember(this, "CurrentState", "prilalix.Common.Controls.PlayState");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Getter(get_173_AudioPlayerControl_CurrentState);
                    xamlMember.Setter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Setter(set_173_AudioPlayerControl_CurrentState);
                    break;
                case "prilalix.Common.Controls.AwareControl.ZoomFactor":
                    _ = (global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType)GetXamlTypeByName("prilalix.Common.Controls.AwareControl");
                    xamlMember = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlMember(this, "ZoomFactor", "Double");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Getter(get_174_AwareControl_ZoomFactor);
                    xamlMember.Setter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Setter(set_174_AwareControl_ZoomFactor);
                    break;
                case "prilalix.Common.Controls.CustomTipsControl.IsAutoToggled":
                    _ = (global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType)GetXamlTypeByName("prilalix.Common.Controls.CustomTipsControl");
                    xamlMember = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlMember(this, "IsAutoToggled", "Boolean");
                    xamlMember.Getter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Getter(get_175_CustomTipsControl_IsAutoToggled);
                    xamlMember.Setter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Setter(set_175_CustomTipsControl_IsAutoToggled);
                    break;
                case "prilalix.Common.Controls.CustomTipsControl.Header":
                    _ = (global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType)GetXamlTypeByName("prilalix.Common.Controls.CustomTipsControl");
                    xamlMember = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlMember(this, "Header", "Object");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Getter(get_176_CustomTipsControl_Header);
                    xamlMember.Setter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Setter(set_176_CustomTipsControl_Header);
                    break;
                case "prilalix.Common.Controls.CustomTipsControl.HeaderTemplate":
                    _ = (global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType)GetXamlTypeByName("prilalix.Common.Controls.CustomTipsControl");
                    xamlMember = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlMember(this, "HeaderTemplate", "Windows.UI.Xaml.DataTemplate");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Getter(get_177_CustomTipsControl_HeaderTemplate);
                    xamlMember.Setter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Setter(set_177_CustomTipsControl_HeaderTemplate);
                    break;
                case "prilalix.Common.Controls.CustomTipsControl.StateName":
                    _ = (global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType)GetXamlTypeByName("prilalix.Common.Controls.CustomTipsControl");
                    xamlMember = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlMember(this, "StateName", "String");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Getter(get_178_CustomTipsControl_StateName);
                    xamlMember.Setter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Setter(set_178_CustomTipsControl_StateName);
                    break;
                case "prilalix.Common.Controls.CustomMessageBox.Title":
                    _ = (global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType)GetXamlTypeByName("prilalix.Common.Controls.CustomMessageBox");
                    xamlMember = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlMember(this, "Title", "String");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Getter(get_179_CustomMessageBox_Title);
                    xamlMember.Setter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Setter(set_179_CustomMessageBox_Title);
                    break;
                case "prilalix.Common.Controls.CustomMessageBox.Caption":
                    _ = (global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType)GetXamlTypeByName("prilalix.Common.Controls.CustomMessageBox");
                    xamlMember = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlMember(this, "Caption", "String");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Getter(get_180_CustomMessageBox_Caption);
                    xamlMember.Setter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Setter(set_180_CustomMessageBox_Caption);
                    break;
                case "prilalix.Common.Controls.CustomMessageBox.Message":
                    _ = (global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType)GetXamlTypeByName("prilalix.Common.Controls.CustomMessageBox");
                    xamlMember = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlMember(this, "Message", "String");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Getter(get_181_CustomMessageBox_Message);
                    xamlMember.Setter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Setter(set_181_CustomMessageBox_Message);
                    break;
                case "prilalix.Common.Controls.CustomMessageBox.LeftButtonContent":
                    _ = (global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType)GetXamlTypeByName("prilalix.Common.Controls.CustomMessageBox");
                    xamlMember = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlMember(this, "LeftButtonContent", "Object");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Getter(get_182_CustomMessageBox_LeftButtonContent);
                    xamlMember.Setter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Setter(set_182_CustomMessageBox_LeftButtonContent);
                    break;
                case "prilalix.Common.Controls.CustomMessageBox.RightButtonContent":
                    _ = (global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType)GetXamlTypeByName("prilalix.Common.Controls.CustomMessageBox");
                    xamlMember = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlMember(this, "RightButtonContent", "Object");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Getter(get_183_CustomMessageBox_RightButtonContent);
                    xamlMember.Setter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Setter(set_183_CustomMessageBox_RightButtonContent);
                    break;
                case "prilalix.Common.Controls.CustomMessageBox.PraseMessageBoxResult":
                    _ = (global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType)GetXamlTypeByName("prilalix.Common.Controls.CustomMessageBox");
                    xamlMember = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlMember(this, "PraseMessageBoxResult", "prilalix.Common.Controls.MessageBoxButtonClick");
                    xamlMember.Setter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Setter(set_184_CustomMessageBox_PraseMessageBoxResult);
                    break;
                case "prilalix.Common.Controls.CustomMessageBox.Dismissed":
                    _ = (global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType)GetXamlTypeByName("prilalix.Common.Controls.CustomMessageBox");
                    xamlMember = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlMember(this, "Dismissed", "System.EventHandler`1<prilalix.Common.Controls.DismissedEventArgs>");
                    xamlMember.Getter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Getter(get_185_CustomMessageBox_Dismissed);
                    xamlMember.Setter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Setter(set_185_CustomMessageBox_Dismissed);
                    break;
                case "prilalix.Common.Controls.CustomMessageBox.Opened":
                    _ = (global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType)GetXamlTypeByName("prilalix.Common.Controls.CustomMessageBox");
                    xamlMember = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlMember(this, "Opened", "System.EventHandler`1<System.EventArgs>");
                    xamlMember.Getter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Getter(get_186_CustomMessageBox_Opened);
                    xamlMember.Setter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Setter(set_186_CustomMessageBox_Opened);
                    break;
                case "prilalix.Common.Controls.CountrySelectButton.AreaCode":
                    _ = (global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType)GetXamlTypeByName("prilalix.Common.Controls.CountrySelectButton");
                    xamlMember = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlMember(this, "AreaCode", "String");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Getter(get_187_CountrySelectButton_AreaCode);
                    xamlMember.Setter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Setter(set_187_CountrySelectButton_AreaCode);
                    break;
                case "prilalix.Common.Controls.CountrySelectButton.CountryName":
                    _ = (global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType)GetXamlTypeByName("prilalix.Common.Controls.CountrySelectButton");
                    xamlMember = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlMember(this, "CountryName", "String");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Getter(get_188_CountrySelectButton_CountryName);
                    xamlMember.Setter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Setter(set_188_CountrySelectButton_CountryName);
                    break;
                case "prilalix.Common.Controls.CountrySelectButton.AreaCodeSpace":
                    _ = (global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType)GetXamlTypeByName("prilalix.Common.Controls.CountrySelectButton");
                    xamlMember = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlMember(this, "AreaCodeSpace", "Double");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Getter(get_189_CountrySelectButton_AreaCodeSpace);
                    xamlMember.Setter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Setter(set_189_CountrySelectButton_AreaCodeSpace);
                    break;
                case "prilalix.Common.Controls.WaitingSplashControl.Text":
                    _ = (global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType)GetXamlTypeByName("prilalix.Common.Controls.WaitingSplashControl");
                    xamlMember = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlMember(this, "Text", "String");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Getter(get_190_WaitingSplashControl_Text);
                    xamlMember.Setter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Setter(set_190_WaitingSplashControl_Text);
                    break;
                case "prilalix.Common.Controls.WaitingSplashControl.TextBlockVisibility":
                    _ = (global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType)GetXamlTypeByName("prilalix.Common.Controls.WaitingSplashControl");
                    xamlMember = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlMember(this, "TextBlockVisibility", "Windows.UI.Xaml.Visibility");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Getter(get_191_WaitingSplashControl_TextBlockVisibility);
                    xamlMember.Setter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Setter(set_191_WaitingSplashControl_TextBlockVisibility);
                    break;
                case "prilalix.Common.Controls.WaitingSplashControl.ProgressbarVisibility":
                    _ = (global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType)GetXamlTypeByName("prilalix.Common.Controls.WaitingSplashControl");
                    xamlMember = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlMember(this, "ProgressbarVisibility", "Windows.UI.Xaml.Visibility");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Getter(get_192_WaitingSplashControl_ProgressbarVisibility);
                    xamlMember.Setter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Setter(set_192_WaitingSplashControl_ProgressbarVisibility);
                    break;
                case "prilalix.Common.Controls.WaitingSplashControl.IsWaiting":
                    _ = (global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType)GetXamlTypeByName("prilalix.Common.Controls.WaitingSplashControl");
                    xamlMember = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlMember(this, "IsWaiting", "Boolean");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Getter(get_193_WaitingSplashControl_IsWaiting);
                    xamlMember.Setter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Setter(set_193_WaitingSplashControl_IsWaiting);
                    break;
                case "prilalix.Common.Controls.HtmlRichTextBox.Text":
                    _ = (global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType)GetXamlTypeByName("prilalix.Common.Controls.HtmlRichTextBox");
                    xamlMember = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlMember(this, "Text", "String");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Getter(get_194_HtmlRichTextBox_Text);
                    xamlMember.Setter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Setter(set_194_HtmlRichTextBox_Text);
                    break;
                case "prilalix.Common.Controls.HtmlRichTextBox.HyperlinkClickCommand":
                    _ = (global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType)GetXamlTypeByName("prilalix.Common.Controls.HtmlRichTextBox");
                    xamlMember = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlMember(this, "HyperlinkClickCommand", "System.Windows.Input.ICommand");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Getter(get_195_HtmlRichTextBox_HyperlinkClickCommand);
                    xamlMember.Setter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Setter(set_195_HtmlRichTextBox_HyperlinkClickCommand);
                    break;
                case "prilalix.Common.Controls.AnimatedSource.Uri":
                    _ = (global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType)GetXamlTypeByName("prilalix.Common.Controls.AnimatedSource");
                    xamlMember = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlMember(this, "Uri", "String");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Getter(get_196_AnimatedSource_Uri);
                    xamlMember.Setter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Setter(set_196_AnimatedSource_Uri);
                    break;
                case "prilalix.Common.Controls.AnimatedSource.DefaultUri":
                    _ = (global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType)GetXamlTypeByName("prilalix.Common.Controls.AnimatedSource");
                    xamlMember = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlMember(this, "DefaultUri", "String");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Getter(get_197_AnimatedSource_DefaultUri);
                    xamlMember.Setter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Setter(set_197_AnimatedSource_DefaultUri);
                    break;
                case "prilalix.Common.Controls.AnimatedSource.IsAutoAnimated":
                    _ = (global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType)GetXamlTypeByName("prilalix.Common.Controls.AnimatedSource");
                    xamlMember = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlMember(this, "IsAutoAnimated", "Boolean");
                    xamlMember.Getter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Getter(get_198_AnimatedSource_IsAutoAnimated);
                    xamlMember.Setter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Setter(set_198_AnimatedSource_IsAutoAnimated);
                    break;
                case "prilalix.Common.Controls.AnimatedSource.IsAnimated":
                    _ = (global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType)GetXamlTypeByName("prilalix.Common.Controls.AnimatedSource");
                    xamlMember = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlMember(this, "IsAnimated", "Boolean");
                    xamlMember.Getter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Getter(get_199_AnimatedSource_IsAnimated);
                    xamlMember.SetIsReadOnly();
                    break;
                case "prilalix.Common.RichTextBlockBehavior.Paragraphs":
                    _ = (global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType)GetXamlTypeByName("prilalix.Common.RichTextBlockBehavior");
                    xamlMember = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlMember(this, "Paragraphs", "System.Collections.Generic.List`1<System.Collections.Generic.List`1<Windows.UI.Xaml.Documents.Inline>>");
                    xamlMember.SetTargetTypeName("Windows.UI.Xaml.DependencyObject");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.SetIsAttachable();
                    xamlMember.Getter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Getter(get_200_RichTextBlockBehavior_Paragraphs);
                    xamlMember.Setter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Setter(set_200_RichTextBlockBehavior_Paragraphs);
                    break;
                case "System.Collections.Generic.List`1<Windows.UI.Xaml.Documents.Inline>.Capacity":
                    _ = (global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType)GetXamlTypeByName("System.Collections.Generic.List`1<Windows.UI.Xaml.Documents.Inline>");
                    xamlMember = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlMember(this, "Capacity", "Int32");
                    xamlMember.Getter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Getter(get_201_List_Capacity);
                    xamlMember.Setter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Setter(set_201_List_Capacity);
                    break;
                case "System.Collections.Generic.List`1<Windows.UI.Xaml.Documents.Inline>.Count":
                    _ = (global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType)GetXamlTypeByName("System.Collections.Generic.List`1<Windows.UI.Xaml.Documents.Inline>");
                    xamlMember = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlMember(this, "Count", "Int32");
                    xamlMember.Getter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Getter(get_202_List_Count);
                    xamlMember.SetIsReadOnly();
                    break;
                case "prilalix.Common.InvokeCommandActionEx.Command":
                    _ = (global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType)GetXamlTypeByName("prilalix.Common.InvokeCommandActionEx");
                    xamlMember = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlMember(this, "Command", "System.Windows.Input.ICommand");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Getter(get_203_InvokeCommandActionEx_Command);
                    xamlMember.Setter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Setter(set_203_InvokeCommandActionEx_Command);
                    break;
                case "prilalix.Common.InvokeCommandActionEx.CommandParameter":
                    _ = (global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType)GetXamlTypeByName("prilalix.Common.InvokeCommandActionEx");
                    xamlMember = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlMember(this, "CommandParameter", "Object");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Getter(get_204_InvokeCommandActionEx_CommandParameter);
                    xamlMember.Setter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Setter(set_204_InvokeCommandActionEx_CommandParameter);
                    break;
                case "prilalix.Common.InvokeCommandActionEx.InputConverter":
                    _ = (global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType)GetXamlTypeByName("prilalix.Common.InvokeCommandActionEx");
                    xamlMember = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlMember(this, "InputConverter", "Windows.UI.Xaml.Data.IValueConverter");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Getter(get_205_InvokeCommandActionEx_InputConverter);
                    xamlMember.Setter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Setter(set_205_InvokeCommandActionEx_InputConverter);
                    break;
                case "prilalix.Common.InvokeCommandActionEx.InputConverterParameter":
                    _ = (global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType)GetXamlTypeByName("prilalix.Common.InvokeCommandActionEx");
                    xamlMember = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlMember(this, "InputConverterParameter", "Object");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Getter(get_206_InvokeCommandActionEx_InputConverterParameter);
                    xamlMember.Setter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Setter(set_206_InvokeCommandActionEx_InputConverterParameter);
                    break;
                case "prilalix.Common.InvokeCommandActionEx.InputConverterLanguage":
                    _ = (global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType)GetXamlTypeByName("prilalix.Common.InvokeCommandActionEx");
                    xamlMember = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlMember(this, "InputConverterLanguage", "String");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Getter(get_207_InvokeCommandActionEx_InputConverterLanguage);
                    xamlMember.Setter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Setter(set_207_InvokeCommandActionEx_InputConverterLanguage);
                    break;
                case "prilalix.Common.Controls.TabSwitchControl.SelectedBackground":
                    _ = (global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType)GetXamlTypeByName("prilalix.Common.Controls.TabSwitchControl");
                    xamlMember = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlMember(this, "SelectedBackground", "Windows.UI.Xaml.Media.Brush");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Getter(get_208_TabSwitchControl_SelectedBackground);
                    xamlMember.Setter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Setter(set_208_TabSwitchControl_SelectedBackground);
                    break;
                case "prilalix.Common.Controls.TabSwitchControl.SelectedIndex":
                    _ = (global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType)GetXamlTypeByName("prilalix.Common.Controls.TabSwitchControl");
                    xamlMember = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlMember(this, "SelectedIndex", "Int32");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Getter(get_209_TabSwitchControl_SelectedIndex);
                    xamlMember.Setter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Setter(set_209_TabSwitchControl_SelectedIndex);
                    break;
                case "prilalix.Common.Controls.TabSwitchControl.Headers":
                    _ = (global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType)GetXamlTypeByName("prilalix.Common.Controls.TabSwitchControl");
                    xamlMember = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlMember(this, "Headers", "Object");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Getter(get_210_TabSwitchControl_Headers);
                    xamlMember.Setter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Setter(set_210_TabSwitchControl_Headers);
                    break;
                case "prilalix.Common.Controls.TabSwitchControl.HeaderTemplate":
                    _ = (global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType)GetXamlTypeByName("prilalix.Common.Controls.TabSwitchControl");
                    xamlMember = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlMember(this, "HeaderTemplate", "Windows.UI.Xaml.DataTemplate");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Getter(get_211_TabSwitchControl_HeaderTemplate);
                    xamlMember.Setter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Setter(set_211_TabSwitchControl_HeaderTemplate);
                    break;
                case "prilalix.Common.Controls.TabSwitchControl.SelectedContent":
                    _ = (global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType)GetXamlTypeByName("prilalix.Common.Controls.TabSwitchControl");
                    xamlMember = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlMember(this, "SelectedContent", "Object");
                    xamlMember.Getter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Getter(get_212_TabSwitchControl_SelectedContent);
                    xamlMember.SetIsReadOnly();
                    break;
                case "prilalix.Common.CustomGroupStyleSelector.Default":
                    _ = (global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType)GetXamlTypeByName("prilalix.Common.CustomGroupStyleSelector");
                    xamlMember = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlMember(this, "Default", "Windows.UI.Xaml.Controls.GroupStyle");
                    xamlMember.Getter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Getter(get_213_CustomGroupStyleSelector_Default);
                    xamlMember.Setter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Setter(set_213_CustomGroupStyleSelector_Default);
                    break;
                case "prilalix.Common.CustomGroupStyleSelector.Star":
                    _ = (global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType)GetXamlTypeByName("prilalix.Common.CustomGroupStyleSelector");
                    xamlMember = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlMember(this, "Star", "Windows.UI.Xaml.Controls.GroupStyle");
                    xamlMember.Getter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Getter(get_214_CustomGroupStyleSelector_Star);
                    xamlMember.Setter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Setter(set_214_CustomGroupStyleSelector_Star);
                    break;
                case "Microsoft.Xaml.Interactions.Core.NavigateToPageAction.TargetPage":
                    _ = (global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Microsoft.Xaml.Interactions.Core.NavigateToPageAction");
                    xamlMember = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlMember(this, "TargetPage", "String");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Getter(get_215_NavigateToPageAction_TargetPage);
                    xamlMember.Setter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Setter(set_215_NavigateToPageAction_TargetPage);
                    break;
                case "Microsoft.Xaml.Interactions.Core.NavigateToPageAction.Parameter":
                    _ = (global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType)GetXamlTypeByName("Microsoft.Xaml.Interactions.Core.NavigateToPageAction");
                    xamlMember = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlMember(this, "Parameter", "Object");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Getter(get_216_NavigateToPageAction_Parameter);
                    xamlMember.Setter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Setter(set_216_NavigateToPageAction_Parameter);
                    break;
                case "prilalix.Common.Controls.PhotoHub.PictureTemplate":
                    _ = (global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType)GetXamlTypeByName("prilalix.Common.Controls.PhotoHub");
                    xamlMember = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlMember(this, "PictureTemplate", "Windows.UI.Xaml.DataTemplate");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Getter(get_217_PhotoHub_PictureTemplate);
                    xamlMember.Setter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Setter(set_217_PhotoHub_PictureTemplate);
                    break;
                case "prilalix.Common.Controls.PhotoHub.PictureAlbumTemplate":
                    _ = (global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType)GetXamlTypeByName("prilalix.Common.Controls.PhotoHub");
                    xamlMember = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlMember(this, "PictureAlbumTemplate", "Windows.UI.Xaml.DataTemplate");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Getter(get_218_PhotoHub_PictureAlbumTemplate);
                    xamlMember.Setter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Setter(set_218_PhotoHub_PictureAlbumTemplate);
                    break;
                case "prilalix.Common.Controls.PhotoHub.GroupedPhotos":
                    _ = (global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType)GetXamlTypeByName("prilalix.Common.Controls.PhotoHub");
                    xamlMember = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlMember(this, "GroupedPhotos", "System.Collections.Generic.List`1<prilalix.Common.AlphaKeyGroup`1<prilalix.Common.Controls.Media>>");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Getter(get_219_PhotoHub_GroupedPhotos);
                    xamlMember.Setter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Setter(set_219_PhotoHub_GroupedPhotos);
                    break;
                case "prilalix.Common.Controls.Media.File":
                    _ = (global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType)GetXamlTypeByName("prilalix.Common.Controls.Media");
                    xamlMember = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlMember(this, "File", "Windows.Storage.StorageFile");
                    xamlMember.Getter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Getter(get_220_Media_File);
                    xamlMember.Setter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Setter(set_220_Media_File);
                    break;
                case "prilalix.Common.Controls.Media.Name":
                    _ = (global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType)GetXamlTypeByName("prilalix.Common.Controls.Media");
                    xamlMember = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlMember(this, "Name", "String");
                    xamlMember.Getter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Getter(get_221_Media_Name);
                    xamlMember.Setter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Setter(set_221_Media_Name);
                    break;
                case "prilalix.Common.Controls.Media.ContentType":
                    _ = (global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType)GetXamlTypeByName("prilalix.Common.Controls.Media");
                    xamlMember = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlMember(this, "ContentType", "String");
                    xamlMember.Getter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Getter(get_222_Media_ContentType);
                    xamlMember.Setter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Setter(set_222_Media_ContentType);
                    break;
                case "prilalix.Common.Controls.Media.FolderRelativeId":
                    _ = (global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType)GetXamlTypeByName("prilalix.Common.Controls.Media");
                    xamlMember = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlMember(this, "FolderRelativeId", "String");
                    xamlMember.Getter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Getter(get_223_Media_FolderRelativeId);
                    xamlMember.Setter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Setter(set_223_Media_FolderRelativeId);
                    break;
                case "prilalix.Common.Controls.Media.ParentFolderRelativeId":
                    _ = (global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType)GetXamlTypeByName("prilalix.Common.Controls.Media");
                    xamlMember = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlMember(this, "ParentFolderRelativeId", "String");
                    xamlMember.Getter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Getter(get_224_Media_ParentFolderRelativeId);
                    xamlMember.Setter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Setter(set_224_Media_ParentFolderRelativeId);
                    break;
                case "prilalix.Common.Controls.Media.Date":
                    _ = (global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType)GetXamlTypeByName("prilalix.Common.Controls.Media");
                    xamlMember = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlMember(this, "Date", "System.DateTime");
                    xamlMember.Getter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Getter(get_225_Media_Date);
                    xamlMember.Setter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Setter(set_225_Media_Date);
                    break;
                case "prilalix.Common.Controls.Media.Path":
                    _ = (global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType)GetXamlTypeByName("prilalix.Common.Controls.Media");
                    xamlMember = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlMember(this, "Path", "String");
                    xamlMember.Getter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Getter(get_226_Media_Path);
                    xamlMember.Setter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Setter(set_226_Media_Path);
                    break;
                case "prilalix.Common.Controls.Media.FileSize":
                    _ = (global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType)GetXamlTypeByName("prilalix.Common.Controls.Media");
                    xamlMember = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlMember(this, "FileSize", "UInt64");
                    xamlMember.Getter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Getter(get_227_Media_FileSize);
                    xamlMember.Setter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Setter(set_227_Media_FileSize);
                    break;
                case "prilalix.Common.Controls.Media.Thumbnail":
                    _ = (global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType)GetXamlTypeByName("prilalix.Common.Controls.Media");
                    xamlMember = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlMember(this, "Thumbnail", "String");
                    xamlMember.Getter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Getter(get_228_Media_Thumbnail);
                    xamlMember.Setter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Setter(set_228_Media_Thumbnail);
                    break;
                case "prilalix.Common.Controls.Media.AlbumName":
                    _ = (global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType)GetXamlTypeByName("prilalix.Common.Controls.Media");
                    xamlMember = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlMember(this, "AlbumName", "String");
                    xamlMember.Getter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Getter(get_229_Media_AlbumName);
                    xamlMember.Setter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Setter(set_229_Media_AlbumName);
                    break;
                case "prilalix.Common.Controls.Media.IsVideo":
                    _ = (global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType)GetXamlTypeByName("prilalix.Common.Controls.Media");
                    xamlMember = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlMember(this, "IsVideo", "Boolean");
                    xamlMember.Getter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Getter(get_230_Media_IsVideo);
                    xamlMember.SetIsReadOnly();
                    break;
                case "prilalix.Common.Controls.Media.IsSelected":
                    _ = (global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType)GetXamlTypeByName("prilalix.Common.Controls.Media");
                    xamlMember = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlMember(this, "IsSelected", "Boolean");
                    xamlMember.Getter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Getter(get_231_Media_IsSelected);
                    xamlMember.Setter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Setter(set_231_Media_IsSelected);
                    break;
                case "prilalix.Common.Controls.Media.IsUseOrignal":
                    _ = (global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType)GetXamlTypeByName("prilalix.Common.Controls.Media");
                    xamlMember = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlMember(this, "IsUseOrignal", "Boolean");
                    xamlMember.Getter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Getter(get_232_Media_IsUseOrignal);
                    xamlMember.Setter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Setter(set_232_Media_IsUseOrignal);
                    break;
                case "prilalix.Common.AlphaKeyGroup`1<prilalix.Common.Controls.Media>.Key":
                    _ = (global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType)GetXamlTypeByName("prilalix.Common.AlphaKeyGroup`1<prilalix.Common.Controls.Media>");
                    xamlMember = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlMember(this, "Key", "String");
                    xamlMember.Getter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Getter(get_233_AlphaKeyGroup_Key);
                    xamlMember.Setter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Setter(set_233_AlphaKeyGroup_Key);
                    break;
                case "System.Collections.Generic.List`1<prilalix.Common.Controls.Media>.Capacity":
                    _ = (global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType)GetXamlTypeByName("System.Collections.Generic.List`1<prilalix.Common.Controls.Media>");
                    xamlMember = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlMember(this, "Capacity", "Int32");
                    xamlMember.Getter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Getter(get_234_List_Capacity);
                    xamlMember.Setter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Setter(set_234_List_Capacity);
                    break;
                case "System.Collections.Generic.List`1<prilalix.Common.Controls.Media>.Count":
                    _ = (global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType)GetXamlTypeByName("System.Collections.Generic.List`1<prilalix.Common.Controls.Media>");
                    xamlMember = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlMember(this, "Count", "Int32");
                    xamlMember.Getter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Getter(get_235_List_Count);
                    xamlMember.SetIsReadOnly();
                    break;
                case "prilalix.Common.Controls.PhotoHub.Photos":
                    _ = (global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType)GetXamlTypeByName("prilalix.Common.Controls.PhotoHub");
                    xamlMember = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlMember(this, "Photos", "System.Collections.Generic.List`1<prilalix.Common.Controls.MediaAlbum>");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Getter(get_236_PhotoHub_Photos);
                    xamlMember.Setter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Setter(set_236_PhotoHub_Photos);
                    break;
                case "prilalix.Common.Controls.MediaAlbum.SelectedCount":
                    _ = (global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType)GetXamlTypeByName("prilalix.Common.Controls.MediaAlbum");
                    xamlMember = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlMember(this, "SelectedCount", "Int32");
                    xamlMember.Getter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Getter(get_237_MediaAlbum_SelectedCount);
                    xamlMember.Setter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Setter(set_237_MediaAlbum_SelectedCount);
                    break;
                case "prilalix.Common.Controls.MediaAlbum.FolderRelativeId":
                    _ = (global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType)GetXamlTypeByName("prilalix.Common.Controls.MediaAlbum");
                    xamlMember = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlMember(this, "FolderRelativeId", "String");
                    xamlMember.Getter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Getter(get_238_MediaAlbum_FolderRelativeId);
                    xamlMember.Setter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Setter(set_238_MediaAlbum_FolderRelativeId);
                    break;
                case "prilalix.Common.Controls.MediaAlbum.Thumbnail":
                    _ = (global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType)GetXamlTypeByName("prilalix.Common.Controls.MediaAlbum");
                    xamlMember = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlMember(this, "Thumbnail", "String");
                    xamlMember.Getter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Getter(get_239_MediaAlbum_Thumbnail);
                    xamlMember.Setter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Setter(set_239_MediaAlbum_Thumbnail);
                    break;
                case "prilalix.Common.Controls.PhotoHub.SelectionMode":
                    _ = (global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType)GetXamlTypeByName("prilalix.Common.Controls.PhotoHub");
                    xamlMember = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlMember(this, "SelectionMode", "Windows.UI.Xaml.Controls.SelectionMode");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Getter(get_240_PhotoHub_SelectionMode);
                    xamlMember.Setter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Setter(set_240_PhotoHub_SelectionMode);
                    break;
                case "prilalix.Common.Controls.PhotoHub.SelectionLimit":
                    _ = (global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType)GetXamlTypeByName("prilalix.Common.Controls.PhotoHub");
                    xamlMember = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlMember(this, "SelectionLimit", "Int32");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Getter(get_241_PhotoHub_SelectionLimit);
                    xamlMember.Setter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Setter(set_241_PhotoHub_SelectionLimit);
                    break;
                case "prilalix.Common.Controls.PhotoHub.ComfirmText":
                    _ = (global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType)GetXamlTypeByName("prilalix.Common.Controls.PhotoHub");
                    xamlMember = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlMember(this, "ComfirmText", "String");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Getter(get_242_PhotoHub_ComfirmText);
                    xamlMember.Setter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Setter(set_242_PhotoHub_ComfirmText);
                    break;
                case "prilalix.Common.Controls.PhotoHub.ComfirmButtonContent":
                    _ = (global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType)GetXamlTypeByName("prilalix.Common.Controls.PhotoHub");
                    xamlMember = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlMember(this, "ComfirmButtonContent", "String");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Getter(get_243_PhotoHub_ComfirmButtonContent);
                    xamlMember.Setter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Setter(set_243_PhotoHub_ComfirmButtonContent);
                    break;
                case "prilalix.Common.Controls.PhotoHub.ComfirmButtonCommand":
                    _ = (global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType)GetXamlTypeByName("prilalix.Common.Controls.PhotoHub");
                    xamlMember = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlMember(this, "ComfirmButtonCommand", "System.Windows.Input.ICommand");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Getter(get_244_PhotoHub_ComfirmButtonCommand);
                    xamlMember.Setter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Setter(set_244_PhotoHub_ComfirmButtonCommand);
                    break;
                case "prilalix.Common.Controls.PhotoHub.CurrentPreviewImage":
                    _ = (global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType)GetXamlTypeByName("prilalix.Common.Controls.PhotoHub");
                    xamlMember = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlMember(this, "CurrentPreviewImage", "Object");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Getter(get_245_PhotoHub_CurrentPreviewImage);
                    xamlMember.Setter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Setter(set_245_PhotoHub_CurrentPreviewImage);
                    break;
                case "prilalix.Common.Controls.PhotoHub.CurrentPreviewImageIndex":
                    _ = (global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType)GetXamlTypeByName("prilalix.Common.Controls.PhotoHub");
                    xamlMember = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlMember(this, "CurrentPreviewImageIndex", "Int32");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Getter(get_246_PhotoHub_CurrentPreviewImageIndex);
                    xamlMember.Setter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Setter(set_246_PhotoHub_CurrentPreviewImageIndex);
                    break;
                case "prilalix.Common.Controls.PhotoHub.SelectedItems":
                    _ = (global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType)GetXamlTypeByName("prilalix.Common.Controls.PhotoHub");
                    xamlMember = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlMember(this, "SelectedItems", "System.Collections.Generic.IList`1<Object>");
                    xamlMember.Getter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Getter(get_247_PhotoHub_SelectedItems);
                    xamlMember.SetIsReadOnly();
                    break;
                case "prilalix.Common.Controls.PhotoHub.FilterVideo":
                    _ = (global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType)GetXamlTypeByName("prilalix.Common.Controls.PhotoHub");
                    xamlMember = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlMember(this, "FilterVideo", "Boolean");
                    xamlMember.Getter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Getter(get_248_PhotoHub_FilterVideo);
                    xamlMember.Setter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Setter(set_248_PhotoHub_FilterVideo);
                    break;
                case "prilalix.Common.Controls.PhotoHub.OriginalImageVisibility":
                    _ = (global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType)GetXamlTypeByName("prilalix.Common.Controls.PhotoHub");
                    xamlMember = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlMember(this, "OriginalImageVisibility", "Windows.UI.Xaml.Visibility");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Getter(get_249_PhotoHub_OriginalImageVisibility);
                    xamlMember.Setter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Setter(set_249_PhotoHub_OriginalImageVisibility);
                    break;
                case "prilalix.Common.Controls.PhotoHub.IsLoading":
                    _ = (global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType)GetXamlTypeByName("prilalix.Common.Controls.PhotoHub");
                    xamlMember = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlMember(this, "IsLoading", "Boolean");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Getter(get_250_PhotoHub_IsLoading);
                    xamlMember.Setter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Setter(set_250_PhotoHub_IsLoading);
                    break;
                case "prilalix.Common.Controls.ThumbnailExtension.Url":
                    _ = (global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType)GetXamlTypeByName("prilalix.Common.Controls.ThumbnailExtension");
                    xamlMember = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlMember(this, "Url", "String");
                    xamlMember.SetTargetTypeName("Windows.UI.Xaml.DependencyObject");
                    xamlMember.SetIsAttachable();
                    xamlMember.Getter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Getter(get_251_ThumbnailExtension_Url);
                    xamlMember.Setter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Setter(set_251_ThumbnailExtension_Url);
                    break;
                case "prilalix.Common.Controls.ThumbnailExtension.ThumbnailSize":
                    _ = (global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType)GetXamlTypeByName("prilalix.Common.Controls.ThumbnailExtension");
                    xamlMember = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlMember(this, "ThumbnailSize", "Int32");
                    xamlMember.SetTargetTypeName("Windows.UI.Xaml.DependencyObject");
                    xamlMember.SetIsAttachable();
                    xamlMember.Getter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Getter(get_252_ThumbnailExtension_ThumbnailSize);
                    xamlMember.Setter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Setter(set_252_ThumbnailExtension_ThumbnailSize);
                    break;
                case "prilalix.Common.Controls.ThumbnailExtension.ThumbnailMode":
                    _ = (global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType)GetXamlTypeByName("prilalix.Common.Controls.ThumbnailExtension");
                    xamlMember = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlMember(this, "ThumbnailMode", "Windows.Storage.FileProperties.ThumbnailMode");
                    xamlMember.SetTargetTypeName("Windows.UI.Xaml.DependencyObject");
                    xamlMember.SetIsAttachable();
                    xamlMember.Getter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Getter(get_253_ThumbnailExtension_ThumbnailMode);
                    xamlMember.Setter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Setter(set_253_ThumbnailExtension_ThumbnailMode);
                    break;
                case "prilalix.Common.Controls.ThumbnailExtension.ThumbnailOptions":
                    _ = (global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlUserType)GetXamlTypeByName("prilalix.Common.Controls.ThumbnailExtension");
                    xamlMember = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.XamlMember(this, "ThumbnailOptions", "Windows.Storage.FileProperties.ThumbnailOptions");
                    xamlMember.SetTargetTypeName("Windows.UI.Xaml.DependencyObject");
                    xamlMember.SetIsAttachable();
                    xamlMember.Getter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Getter(get_254_ThumbnailExtension_ThumbnailOptions);
                    xamlMember.Setter = new global::prilalix.Core.prilalix_Core_XamlTypeInfo.Setter(set_254_ThumbnailExtension_ThumbnailOptions);
                    break;
            }
            return xamlMember;
        }
    }
}
