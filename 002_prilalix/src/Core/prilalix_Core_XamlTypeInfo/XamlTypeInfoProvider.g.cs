#pragma warning disable 1591

namespace prilalix.Core.prilalix_Core_XamlTypeInfo
{
    internal partial class XamlTypeInfoProvider
    {
        public global::Windows.UI.Xaml.Markup.IXamlType GetXamlTypeByType(global::System.Type type)
        {
            global::Windows.UI.Xaml.Markup.IXamlType xamlType;
            if (_xamlTypeCacheByType.TryGetValue(type, out xamlType))
            {
                return xamlType;
            }
            int typeIndex = LookupTypeIndexByType(type);
            if(typeIndex != -1)
            {
                xamlType = CreateXamlType(typeIndex);
            }
            if (xamlType != null)
            {
                _xamlTypeCacheByName.Add(xamlType.FullName, xamlType);
                _xamlTypeCacheByType.Add(xamlType.UnderlyingType, xamlType);
            }
            return xamlType;
        }

        public global::Windows.UI.Xaml.Markup.IXamlType GetXamlTypeByName(string typeName)
        {
            if (string.IsNullOrEmpty(typeName))
            {
                return null;
            }
            global::Windows.UI.Xaml.Markup.IXamlType xamlType;
            if (_xamlTypeCacheByName.TryGetValue(typeName, out xamlType))
            {
                return xamlType;
            }
            int typeIndex = LookupTypeIndexByName(typeName);
            if(typeIndex != -1)
            {
                xamlType = CreateXamlType(typeIndex);
            }
            if (xamlType != null)
            {
                _xamlTypeCacheByName.Add(xamlType.FullName, xamlType);
                _xamlTypeCacheByType.Add(xamlType.UnderlyingType, xamlType);
            }
            return xamlType;
        }

        public global::Windows.UI.Xaml.Markup.IXamlMember GetMemberByLongName(string longMemberName)
        {
            if (string.IsNullOrEmpty(longMemberName))
            {
                return null;
            }
            global::Windows.UI.Xaml.Markup.IXamlMember xamlMember;
            if (_xamlMembers.TryGetValue(longMemberName, out xamlMember))
            {
                return xamlMember;
            }
            xamlMember = CreateXamlMember(longMemberName);
            if (xamlMember != null)
            {
                _xamlMembers.Add(longMemberName, xamlMember);
            }
            return xamlMember;
        }

        global::System.Collections.Generic.Dictionary<string, global::Windows.UI.Xaml.Markup.IXamlType>
                _xamlTypeCacheByName = new global::System.Collections.Generic.Dictionary<string, global::Windows.UI.Xaml.Markup.IXamlType>();

        global::System.Collections.Generic.Dictionary<global::System.Type, global::Windows.UI.Xaml.Markup.IXamlType>
                _xamlTypeCacheByType = new global::System.Collections.Generic.Dictionary<global::System.Type, global::Windows.UI.Xaml.Markup.IXamlType>();

        global::System.Collections.Generic.Dictionary<string, global::Windows.UI.Xaml.Markup.IXamlMember>
                _xamlMembers = new global::System.Collections.Generic.Dictionary<string, global::Windows.UI.Xaml.Markup.IXamlMember>();

        string[] _typeNameTable = null;
        global::System.Type[] _typeTable = null;

        private void InitTypeTables()
        {
            this._typeNameTable = new string[208];
            this._typeNameTable[0]="prilalix.Common.Controls.AnimatedImage";
            this._typeNameTable[1]="Windows.UI.Xaml.Controls.Control";
            this._typeNameTable[2]="Windows.UI.Xaml.Thickness";
            this._typeNameTable[3]="Windows.UI.Xaml.Media.ImageSource";
            this._typeNameTable[4]="Windows.UI.Xaml.Media.Stretch";
            this._typeNameTable[5]="prilalix.Common.Controls.AudioRecordPanel";
            this._typeNameTable[6]="Windows.UI.Xaml.Controls.UserControl";
            this._typeNameTable[7]="prilalix.Common.Controls.AudioRecordFormat";
            this._typeNameTable[8]="System.Enum";
            this._typeNameTable[9]="System.ValueType";
            this._typeNameTable[10]="Object";
            this._typeNameTable[11]="prilalix.Common.Controls.AudioRecordFormUI";
            this._typeNameTable[12]="Int32";
            this._typeNameTable[13]="prilalix.Common.Controls.AudioRecordStatus";
            this._typeNameTable[14]="prilalix.Common.Controls.AudioRecordTimer";
            this._typeNameTable[15]="Windows.UI.Xaml.Controls.ContentControl";
            this._typeNameTable[16]="Double";
            this._typeNameTable[17]="Windows.UI.Xaml.Media.SolidColorBrush";
            this._typeNameTable[18]="prilalix.Common.Controls.TimerStatus";
            this._typeNameTable[19]="prilalix.Common.Controls.AudioRecordVolumeFigure";
            this._typeNameTable[20]="prilalix.Common.Controls.AudioRecordDoubleTapper";
            this._typeNameTable[21]="System.Windows.Input.ICommand";
            this._typeNameTable[22]="prilalix.Common.Controls.AudioRecorder";
            this._typeNameTable[23]="Microsoft.Xaml.Interactivity.Interaction";
            this._typeNameTable[24]="Microsoft.Xaml.Interactivity.BehaviorCollection";
            this._typeNameTable[25]="Windows.UI.Xaml.DependencyObjectCollection";
            this._typeNameTable[26]="Windows.UI.Xaml.DependencyObject";
            this._typeNameTable[27]="prilalix.Common.Controls.AudioRecordPanelVM";
            this._typeNameTable[28]="prilalix.Common.NotificationObject";
            this._typeNameTable[29]="Boolean";
            this._typeNameTable[30]="prilalix.Common.DelegateCommand`1<Windows.UI.Xaml.RoutedEventArgs>";
            this._typeNameTable[31]="prilalix.Common.DelegateCommandBase";
            this._typeNameTable[32]="prilalix.Common.DelegateCommand`1<Windows.UI.Xaml.Input.HoldingRoutedEventArgs>";
            this._typeNameTable[33]="prilalix.Common.DelegateCommand`1<Windows.UI.Xaml.Input.ManipulationStartedRoutedEventArgs>";
            this._typeNameTable[34]="prilalix.Common.DelegateCommand`1<Windows.UI.Xaml.Input.ManipulationDeltaRoutedEventArgs>";
            this._typeNameTable[35]="prilalix.Common.DelegateCommand`1<Windows.UI.Xaml.Input.ManipulationCompletedRoutedEventArgs>";
            this._typeNameTable[36]="prilalix.Common.Controls.AudioRecordButtonBGConverter";
            this._typeNameTable[37]="prilalix.Common.Controls.TelRecordButtonBGConverter";
            this._typeNameTable[38]="prilalix.Common.Controls.RecordCanvasBGConverter";
            this._typeNameTable[39]="prilalix.Common.Controls.RecordButtonSetVisibleConverter";
            this._typeNameTable[40]="Microsoft.Xaml.Interactions.Core.EventTriggerBehavior";
            this._typeNameTable[41]="Microsoft.Xaml.Interactivity.ActionCollection";
            this._typeNameTable[42]="String";
            this._typeNameTable[43]="prilalix.Common.CallMethodAction";
            this._typeNameTable[44]="Microsoft.Xaml.Interactions.Core.InvokeCommandAction";
            this._typeNameTable[45]="Windows.UI.Xaml.Data.IValueConverter";
            this._typeNameTable[46]="Microsoft.Xaml.Interactions.Core.DataTriggerBehavior";
            this._typeNameTable[47]="Microsoft.Xaml.Interactions.Core.ComparisonConditionType";
            this._typeNameTable[48]="Microsoft.Xaml.Interactions.Core.GoToStateAction";
            this._typeNameTable[49]="Windows.UI.Xaml.FrameworkElement";
            this._typeNameTable[50]="prilalix.Common.Controls.RecordDisplayPanelBGConverter";
            this._typeNameTable[51]="prilalix.Common.Controls.RecordTimerStatusConverter";
            this._typeNameTable[52]="prilalix.Common.Controls.RecordTipConverter";
            this._typeNameTable[53]="prilalix.Common.Controls.RecordDisplayVisibilityConverter";
            this._typeNameTable[54]="prilalix.Common.Controls.RecordFormUIConverter";
            this._typeNameTable[55]="Windows.UI.Color";
            this._typeNameTable[56]="Byte";
            this._typeNameTable[57]="prilalix.Common.Controls.AudioRecordVolumeFigureVM";
            this._typeNameTable[58]="prilalix.Common.Controls.RecordVolumeFigureData";
            this._typeNameTable[59]="System.Collections.ObjectModel.ObservableCollection`1<prilalix.Common.Controls.RecordVolumeSingleData>";
            this._typeNameTable[60]="System.Collections.ObjectModel.Collection`1<prilalix.Common.Controls.RecordVolumeSingleData>";
            this._typeNameTable[61]="prilalix.Common.Controls.RecordVolumeSingleData";
            this._typeNameTable[62]="Microsoft.Xaml.Interactions.Core.CallMethodAction";
            this._typeNameTable[63]="prilalix.Common.Controls.CameraCaptureControl";
            this._typeNameTable[64]="Windows.Devices.Enumeration.Panel";
            this._typeNameTable[65]="Windows.Devices.Enumeration.DeviceInformation";
            this._typeNameTable[66]="prilalix.Common.Controls.CameraCaptureControl.FlashMode";
            this._typeNameTable[67]="prilalix.Common.Controls.CameraCaptureControl.CameraCaptureUse";
            this._typeNameTable[68]="Windows.Media.Capture.StreamingCaptureMode";
            this._typeNameTable[69]="Windows.Media.MediaProperties.VideoEncodingQuality";
            this._typeNameTable[70]="Windows.Devices.Enumeration.EnclosureLocation";
            this._typeNameTable[71]="prilalix.Common.Controls.TimeCountConverter";
            this._typeNameTable[72]="prilalix.Common.Controls.PathIconConvterter";
            this._typeNameTable[73]="prilalix.Common.Controls.IconUriConverter";
            this._typeNameTable[74]="prilalix.Common.Controls.BitmapIconConverter";
            this._typeNameTable[75]="prilalix.Common.Controls.CustomSemanticZoom";
            this._typeNameTable[76]="Windows.UI.Xaml.Controls.ISemanticZoomInformation";
            this._typeNameTable[77]="prilalix.Common.Controls.CountryItemsPanel";
            this._typeNameTable[78]="prilalix.Common.Controls.PromptControl";
            this._typeNameTable[79]="prilalix.Common.Controls.CurrentStickerLogoConverter";
            this._typeNameTable[80]="prilalix.Common.Controls.FunctionButtonVisibleConverter";
            this._typeNameTable[81]="prilalix.Common.Controls.KBStickerDataConverter";
            this._typeNameTable[82]="prilalix.Common.Controls.EmojiKBSelector";
            this._typeNameTable[83]="prilalix.Common.CustomDataTemplateSelector";
            this._typeNameTable[84]="Windows.UI.Xaml.Controls.DataTemplateSelector";
            this._typeNameTable[85]="Windows.UI.Xaml.ResourceDictionary";
            this._typeNameTable[86]="prilalix.Common.Controls.EmojiKeyboardVM";
            this._typeNameTable[87]="prilalix.Data.StickerDataSet";
            this._typeNameTable[88]="prilalix.Common.DelegateCommand`1<Windows.UI.Xaml.Controls.SelectionChangedEventArgs>";
            this._typeNameTable[89]="prilalix.Common.Controls.KBInputMode";
            this._typeNameTable[90]="prilalix.Common.SelectorCommand";
            this._typeNameTable[91]="prilalix.Common.Controls.EmojiKeyboard";
            this._typeNameTable[92]="prilalix.Data.EmojiKBType";
            this._typeNameTable[93]="prilalix.Common.Controls.ExtendedSplash";
            this._typeNameTable[94]="prilalix.Common.Controls.MediaKeyboardVM";
            this._typeNameTable[95]="System.Collections.ObjectModel.ObservableCollection`1<prilalix.Common.Controls.MediaKBPageData>";
            this._typeNameTable[96]="System.Collections.ObjectModel.Collection`1<prilalix.Common.Controls.MediaKBPageData>";
            this._typeNameTable[97]="prilalix.Common.Controls.MediaKBPageData";
            this._typeNameTable[98]="prilalix.Common.Controls.MediaFunctionDatas";
            this._typeNameTable[99]="System.Collections.ObjectModel.ObservableCollection`1<prilalix.Common.Controls.MediaFunctionData>";
            this._typeNameTable[100]="System.Collections.ObjectModel.Collection`1<prilalix.Common.Controls.MediaFunctionData>";
            this._typeNameTable[101]="prilalix.Common.Controls.MediaFunctionData";
            this._typeNameTable[102]="prilalix.Common.Controls.FunctionEnum";
            this._typeNameTable[103]="prilalix.Common.Controls.MediaKeyboard";
            this._typeNameTable[104]="prilalix.Common.Controls.FunctionCombinationEnum";
            this._typeNameTable[105]="prilalix.Common.Controls.MediaButtonSelector";
            this._typeNameTable[106]="prilalix.Common.Controls.MediaViewer";
            this._typeNameTable[107]="Windows.UI.Xaml.DataTemplate";
            this._typeNameTable[108]="System.Collections.ObjectModel.ObservableCollection`1<Object>";
            this._typeNameTable[109]="System.Collections.ObjectModel.Collection`1<Object>";
            this._typeNameTable[110]="prilalix.Common.Controls.DisplayedElementType";
            this._typeNameTable[111]="prilalix.Common.Controls.InitiallyDisplayedElementType";
            this._typeNameTable[112]="Windows.UI.Xaml.Visibility";
            this._typeNameTable[113]="prilalix.Common.Controls.ThumbnailedImageViewer";
            this._typeNameTable[114]="prilalix.Common.Controls.RatingControl";
            this._typeNameTable[115]="System.Collections.ObjectModel.ObservableCollection`1<String>";
            this._typeNameTable[116]="System.Collections.ObjectModel.Collection`1<String>";
            this._typeNameTable[117]="prilalix.Common.Controls.SettingItemControl";
            this._typeNameTable[118]="prilalix.Common.Controls.CustomTextBox";
            this._typeNameTable[119]="Windows.UI.Xaml.Controls.TextBox";
            this._typeNameTable[120]="prilalix.Common.Controls.ContactsSelector";
            this._typeNameTable[121]="System.Collections.ObjectModel.ObservableCollection`1<prilalix.Data.FriendSelect>";
            this._typeNameTable[122]="System.Collections.ObjectModel.Collection`1<prilalix.Data.FriendSelect>";
            this._typeNameTable[123]="prilalix.Data.FriendSelect";
            this._typeNameTable[124]="prilalix.Data.Friend";
            this._typeNameTable[125]="System.Collections.Generic.List`1<String>";
            this._typeNameTable[126]="prilalix.Common.Controls.OkFormatter";
            this._typeNameTable[127]="prilalix.Common.Controls.ConfirmButtonEnabledConverter";
            this._typeNameTable[128]="prilalix.Common.Controls.PhoneContactsSelector";
            this._typeNameTable[129]="nbiz.provider.SessionType";
            this._typeNameTable[130]="System.Collections.ObjectModel.ObservableCollection`1<prilalix.Data.Stranger>";
            this._typeNameTable[131]="System.Collections.ObjectModel.Collection`1<prilalix.Data.Stranger>";
            this._typeNameTable[132]="prilalix.Data.Stranger";
            this._typeNameTable[133]="prilalix.Data.UserState";
            this._typeNameTable[134]="prilalix.Common.Controls.RecentChattingUserSelector";
            this._typeNameTable[135]="prilalix.Common.Controls.TeamSelector";
            this._typeNameTable[136]="prilalix.Common.Controls.VideoPlayerControl";
            this._typeNameTable[137]="Windows.Storage.StorageFolder";
            this._typeNameTable[138]="System.Uri";
            this._typeNameTable[139]="prilalix.Common.Controls.PercentToAngleConverter";
            this._typeNameTable[140]="prilalix.Common.Controls.PieSlice";
            this._typeNameTable[141]="Windows.UI.Xaml.Shapes.Path";
            this._typeNameTable[142]="prilalix.AwarePage";
            this._typeNameTable[143]="Windows.UI.Xaml.Controls.Page";
            this._typeNameTable[144]="prilalix.View.WebImageViewer";
            this._typeNameTable[145]="prilalix.Common.Controls.WebViewComponent";
            this._typeNameTable[146]="Windows.UI.Xaml.Controls.WebView";
            this._typeNameTable[147]="System.Action`2<Windows.UI.Xaml.Controls.WebView, Windows.UI.Xaml.Controls.WebViewNavigationStartingEventArgs>";
            this._typeNameTable[148]="System.MulticastDelegate";
            this._typeNameTable[149]="System.Delegate";
            this._typeNameTable[150]="prilalix.Common.Controls.PrilalixWebViewer";
            this._typeNameTable[151]="prilalix.CustomTask.MapControlHolder";
            this._typeNameTable[152]="prilalix.CustomTask.MusicResultControlButtonBGConverter";
            this._typeNameTable[153]="prilalix.CustomTask.MusicSearchControl";
            this._typeNameTable[154]="prilalix.Common.Controls.RefreshableListView";
            this._typeNameTable[155]="Windows.UI.Xaml.Controls.ListView";
            this._typeNameTable[156]="Windows.UI.Xaml.Controls.ItemsControl";
            this._typeNameTable[157]="System.TimeSpan";
            this._typeNameTable[158]="prilalix.Common.EnumDataTemplateSelector";
            this._typeNameTable[159]="prilalix.Common.Controls.AudioPlayerControl";
            this._typeNameTable[160]="prilalix.Common.Controls.PlayState";
            this._typeNameTable[161]="prilalix.Common.SnsImagesDataTemplateSelector";
            this._typeNameTable[162]="prilalix.Common.Controls.AwareControl";
            this._typeNameTable[163]="prilalix.Common.Controls.CustomTipsControl";
            this._typeNameTable[164]="prilalix.Common.Controls.CustomMessageBox";
            this._typeNameTable[165]="prilalix.Common.Controls.MessageBoxButtonClick";
            this._typeNameTable[166]="System.EventHandler`1<prilalix.Common.Controls.DismissedEventArgs>";
            this._typeNameTable[167]="System.EventHandler`1<System.EventArgs>";
            this._typeNameTable[168]="prilalix.Common.Controls.CountrySelectButton";
            this._typeNameTable[169]="Windows.UI.Xaml.Controls.Button";
            this._typeNameTable[170]="prilalix.Common.Controls.WaitingSplashControl";
            this._typeNameTable[171]="prilalix.Common.Controls.HtmlRichTextBox";
            this._typeNameTable[172]="prilalix.Common.Controls.AnimatedSource";
            this._typeNameTable[173]="Windows.UI.Xaml.Media.Imaging.BitmapSource";
            this._typeNameTable[174]="prilalix.Common.RichTextBlockBehavior";
            this._typeNameTable[175]="prilalix.Common.Behavior`1<Windows.UI.Xaml.Controls.RichTextBlock>";
            this._typeNameTable[176]="prilalix.Common.Behavior";
            this._typeNameTable[177]="System.Collections.Generic.List`1<System.Collections.Generic.List`1<Windows.UI.Xaml.Documents.Inline>>";
            this._typeNameTable[178]="System.Collections.Generic.List`1<Windows.UI.Xaml.Documents.Inline>";
            this._typeNameTable[179]="Windows.UI.Xaml.Documents.Inline";
            this._typeNameTable[180]="prilalix.Common.InvokeCommandActionEx";
            this._typeNameTable[181]="prilalix.Common.Controls.TabSwitchControl";
            this._typeNameTable[182]="Windows.UI.Xaml.Media.Brush";
            this._typeNameTable[183]="prilalix.Common.CustomGroupStyleSelector";
            this._typeNameTable[184]="Windows.UI.Xaml.Controls.GroupStyleSelector";
            this._typeNameTable[185]="Windows.UI.Xaml.Controls.GroupStyle";
            this._typeNameTable[186]="prilalix.Common.TeamMemberIconTemplateSelector";
            this._typeNameTable[187]="Microsoft.Xaml.Interactions.Core.NavigateToPageAction";
            this._typeNameTable[188]="prilalix.Common.Controls.VideoVisibilityConverter";
            this._typeNameTable[189]="prilalix.Common.Controls.ThumbnailOpcityConverter";
            this._typeNameTable[190]="prilalix.Common.Controls.PhotoHub";
            this._typeNameTable[191]="System.Collections.Generic.List`1<prilalix.Common.AlphaKeyGroup`1<prilalix.Common.Controls.Media>>";
            this._typeNameTable[192]="prilalix.Common.AlphaKeyGroup`1<prilalix.Common.Controls.Media>";
            this._typeNameTable[193]="System.Collections.Generic.List`1<prilalix.Common.Controls.Media>";
            this._typeNameTable[194]="prilalix.Common.Controls.Media";
            this._typeNameTable[195]="Windows.Storage.StorageFile";
            this._typeNameTable[196]="System.DateTime";
            this._typeNameTable[197]="UInt64";
            this._typeNameTable[198]="System.Collections.Generic.List`1<prilalix.Common.Controls.MediaAlbum>";
            this._typeNameTable[199]="prilalix.Common.Controls.MediaAlbum";
            this._typeNameTable[200]="Windows.UI.Xaml.Controls.SelectionMode";
            this._typeNameTable[201]="System.Collections.Generic.IList`1<Object>";
            this._typeNameTable[202]="prilalix.Common.Controls.ThumbnailMediaViewerConverter";
            this._typeNameTable[203]="prilalix.Common.Controls.FileSizeConverter";
            this._typeNameTable[204]="prilalix.Common.Controls.PhotoHubVisibilityConverter";
            this._typeNameTable[205]="prilalix.Common.Controls.ThumbnailExtension";
            this._typeNameTable[206]="Windows.Storage.FileProperties.ThumbnailMode";
            this._typeNameTable[207]="Windows.Storage.FileProperties.ThumbnailOptions";
            this._typeTable = new global::System.Type[208];
            this._typeTable[0]=typeof(global::prilalix.Common.Controls.AnimatedImage);
            this._typeTable[1]=typeof(global::Windows.UI.Xaml.Controls.Control);
            this._typeTable[2]=typeof(global::Windows.UI.Xaml.Thickness);
            this._typeTable[3]=typeof(global::Windows.UI.Xaml.Media.ImageSource);
            this._typeTable[4]=typeof(global::Windows.UI.Xaml.Media.Stretch);
            this._typeTable[5]=typeof(global::prilalix.Common.Controls.AudioRecordPanel);
            this._typeTable[6]=typeof(global::Windows.UI.Xaml.Controls.UserControl);
            this._typeTable[7]=typeof(global::prilalix.Common.Controls.AudioRecordFormat);
            this._typeTable[8]=typeof(global::System.Enum);
            this._typeTable[9]=typeof(global::System.ValueType);
            this._typeTable[10]=typeof(global::System.Object);
            this._typeTable[11]=typeof(global::prilalix.Common.Controls.AudioRecordFormUI);
            this._typeTable[12]=typeof(global::System.Int32);
            this._typeTable[13]=typeof(global::prilalix.Common.Controls.AudioRecordStatus);
            this._typeTable[14]=typeof(global::prilalix.Common.Controls.AudioRecordTimer);
            this._typeTable[15]=typeof(global::Windows.UI.Xaml.Controls.ContentControl);
            this._typeTable[16]=typeof(global::System.Double);
            this._typeTable[17]=typeof(global::Windows.UI.Xaml.Media.SolidColorBrush);
            this._typeTable[18]=typeof(global::prilalix.Common.Controls.TimerStatus);
            this._typeTable[19]=typeof(global::prilalix.Common.Controls.AudioRecordVolumeFigure);
            this._typeTable[20]=typeof(global::prilalix.Common.Controls.AudioRecordDoubleTapper);
            this._typeTable[21]=typeof(global::System.Windows.Input.ICommand);
            this._typeTable[22]=typeof(global::prilalix.Common.Controls.AudioRecorder);
            this._typeTable[23]=typeof(global::Microsoft.Xaml.Interactivity.Interaction);
            this._typeTable[24]=typeof(global::Microsoft.Xaml.Interactivity.BehaviorCollection);
            this._typeTable[25]=typeof(global::Windows.UI.Xaml.DependencyObjectCollection);
            this._typeTable[26]=typeof(global::Windows.UI.Xaml.DependencyObject);
            this._typeTable[27]=typeof(global::prilalix.Common.Controls.AudioRecordPanelVM);
            this._typeTable[28]=typeof(global::prilalix.Common.NotificationObject);
            this._typeTable[29]=typeof(global::System.Boolean);
            this._typeTable[30]=typeof(global::prilalix.Common.DelegateCommand<global::Windows.UI.Xaml.RoutedEventArgs>);
            this._typeTable[31]=typeof(global::prilalix.Common.DelegateCommandBase);
            this._typeTable[32]=typeof(global::prilalix.Common.DelegateCommand<global::Windows.UI.Xaml.Input.HoldingRoutedEventArgs>);
            this._typeTable[33]=typeof(global::prilalix.Common.DelegateCommand<global::Windows.UI.Xaml.Input.ManipulationStartedRoutedEventArgs>);
            this._typeTable[34]=typeof(global::prilalix.Common.DelegateCommand<global::Windows.UI.Xaml.Input.ManipulationDeltaRoutedEventArgs>);
            this._typeTable[35]=typeof(global::prilalix.Common.DelegateCommand<global::Windows.UI.Xaml.Input.ManipulationCompletedRoutedEventArgs>);
            this._typeTable[36]=typeof(global::prilalix.Common.Controls.AudioRecordButtonBGConverter);
            this._typeTable[37]=typeof(global::prilalix.Common.Controls.TelRecordButtonBGConverter);
            this._typeTable[38]=typeof(global::prilalix.Common.Controls.RecordCanvasBGConverter);
            this._typeTable[39]=typeof(global::prilalix.Common.Controls.RecordButtonSetVisibleConverter);
            this._typeTable[40]=typeof(global::Microsoft.Xaml.Interactions.Core.EventTriggerBehavior);
            this._typeTable[41]=typeof(global::Microsoft.Xaml.Interactivity.ActionCollection);
            this._typeTable[42]=typeof(global::System.String);
            this._typeTable[43]=typeof(global::prilalix.Common.CallMethodAction);
            this._typeTable[44]=typeof(global::Microsoft.Xaml.Interactions.Core.InvokeCommandAction);
            this._typeTable[45]=typeof(global::Windows.UI.Xaml.Data.IValueConverter);
            this._typeTable[46]=typeof(global::Microsoft.Xaml.Interactions.Core.DataTriggerBehavior);
            this._typeTable[47]=typeof(global::Microsoft.Xaml.Interactions.Core.ComparisonConditionType);
            this._typeTable[48]=typeof(global::Microsoft.Xaml.Interactions.Core.GoToStateAction);
            this._typeTable[49]=typeof(global::Windows.UI.Xaml.FrameworkElement);
            this._typeTable[50]=typeof(global::prilalix.Common.Controls.RecordDisplayPanelBGConverter);
            this._typeTable[51]=typeof(global::prilalix.Common.Controls.RecordTimerStatusConverter);
            this._typeTable[52]=typeof(global::prilalix.Common.Controls.RecordTipConverter);
            this._typeTable[53]=typeof(global::prilalix.Common.Controls.RecordDisplayVisibilityConverter);
            this._typeTable[54]=typeof(global::prilalix.Common.Controls.RecordFormUIConverter);
            this._typeTable[55]=typeof(global::Windows.UI.Color);
            this._typeTable[56]=typeof(global::System.Byte);
            this._typeTable[57]=typeof(global::prilalix.Common.Controls.AudioRecordVolumeFigureVM);
            this._typeTable[58]=typeof(global::prilalix.Common.Controls.RecordVolumeFigureData);
            this._typeTable[59]=typeof(global::System.Collections.ObjectModel.ObservableCollection<global::prilalix.Common.Controls.RecordVolumeSingleData>);
            this._typeTable[60]=typeof(global::System.Collections.ObjectModel.Collection<global::prilalix.Common.Controls.RecordVolumeSingleData>);
            this._typeTable[61]=typeof(global::prilalix.Common.Controls.RecordVolumeSingleData);
            this._typeTable[62]=typeof(global::Microsoft.Xaml.Interactions.Core.CallMethodAction);
            this._typeTable[63]=typeof(global::prilalix.Common.Controls.CameraCaptureControl);
            this._typeTable[64]=typeof(global::Windows.Devices.Enumeration.Panel);
            this._typeTable[65]=typeof(global::Windows.Devices.Enumeration.DeviceInformation);
            this._typeTable[66]=typeof(global::prilalix.Common.Controls.CameraCaptureControl.FlashMode);
            this._typeTable[67]=typeof(global::prilalix.Common.Controls.CameraCaptureControl.CameraCaptureUse);
            this._typeTable[68]=typeof(global::Windows.Media.Capture.StreamingCaptureMode);
            this._typeTable[69]=typeof(global::Windows.Media.MediaProperties.VideoEncodingQuality);
            this._typeTable[70]=typeof(global::Windows.Devices.Enumeration.EnclosureLocation);
            this._typeTable[71]=typeof(global::prilalix.Common.Controls.TimeCountConverter);
            this._typeTable[72]=typeof(global::prilalix.Common.Controls.PathIconConvterter);
            this._typeTable[73]=typeof(global::prilalix.Common.Controls.IconUriConverter);
            this._typeTable[74]=typeof(global::prilalix.Common.Controls.BitmapIconConverter);
            this._typeTable[75]=typeof(global::prilalix.Common.Controls.CustomSemanticZoom);
            this._typeTable[76]=typeof(global::Windows.UI.Xaml.Controls.ISemanticZoomInformation);
            this._typeTable[77]=typeof(global::prilalix.Common.Controls.CountryItemsPanel);
            this._typeTable[78]=typeof(global::prilalix.Common.Controls.PromptControl);
            this._typeTable[79]=typeof(global::prilalix.Common.Controls.CurrentStickerLogoConverter);
            this._typeTable[80]=typeof(global::prilalix.Common.Controls.FunctionButtonVisibleConverter);
            this._typeTable[81]=typeof(global::prilalix.Common.Controls.KBStickerDataConverter);
            this._typeTable[82]=typeof(global::prilalix.Common.Controls.EmojiKBSelector);
            this._typeTable[83]=typeof(global::prilalix.Common.CustomDataTemplateSelector);
            this._typeTable[84]=typeof(global::Windows.UI.Xaml.Controls.DataTemplateSelector);
            this._typeTable[85]=typeof(global::Windows.UI.Xaml.ResourceDictionary);
            this._typeTable[86]=typeof(global::prilalix.Common.Controls.EmojiKeyboardVM);
            this._typeTable[87]=typeof(global::prilalix.Data.StickerDataSet);
            this._typeTable[88]=typeof(global::prilalix.Common.DelegateCommand<global::Windows.UI.Xaml.Controls.SelectionChangedEventArgs>);
            this._typeTable[89]=typeof(global::prilalix.Common.Controls.KBInputMode);
            this._typeTable[90]=typeof(global::prilalix.Common.SelectorCommand);
            this._typeTable[91]=typeof(global::prilalix.Common.Controls.EmojiKeyboard);
            this._typeTable[92]=typeof(global::prilalix.Data.EmojiKBType);
            this._typeTable[93]=typeof(global::prilalix.Common.Controls.ExtendedSplash);
            this._typeTable[94]=typeof(global::prilalix.Common.Controls.MediaKeyboardVM);
            this._typeTable[95]=typeof(global::System.Collections.ObjectModel.ObservableCollection<global::prilalix.Common.Controls.MediaKBPageData>);
            this._typeTable[96]=typeof(global::System.Collections.ObjectModel.Collection<global::prilalix.Common.Controls.MediaKBPageData>);
            this._typeTable[97]=typeof(global::prilalix.Common.Controls.MediaKBPageData);
            this._typeTable[98]=typeof(global::prilalix.Common.Controls.MediaFunctionDatas);
            this._typeTable[99]=typeof(global::System.Collections.ObjectModel.ObservableCollection<global::prilalix.Common.Controls.MediaFunctionData>);
            this._typeTable[100]=typeof(global::System.Collections.ObjectModel.Collection<global::prilalix.Common.Controls.MediaFunctionData>);
            this._typeTable[101]=typeof(global::prilalix.Common.Controls.MediaFunctionData);
            this._typeTable[102]=typeof(global::prilalix.Common.Controls.FunctionEnum);
            this._typeTable[103]=typeof(global::prilalix.Common.Controls.MediaKeyboard);
            this._typeTable[104]=typeof(global::prilalix.Common.Controls.FunctionCombinationEnum);
            this._typeTable[105]=typeof(global::prilalix.Common.Controls.MediaButtonSelector);
            this._typeTable[106]=typeof(global::prilalix.Common.Controls.MediaViewer);
            this._typeTable[107]=typeof(global::Windows.UI.Xaml.DataTemplate);
            this._typeTable[108]=typeof(global::System.Collections.ObjectModel.ObservableCollection<global::System.Object>);
            this._typeTable[109]=typeof(global::System.Collections.ObjectModel.Collection<global::System.Object>);
            this._typeTable[110]=typeof(global::prilalix.Common.Controls.DisplayedElementType);
            this._typeTable[111]=typeof(global::prilalix.Common.Controls.InitiallyDisplayedElementType);
            this._typeTable[112]=typeof(global::Windows.UI.Xaml.Visibility);
            this._typeTable[113]=typeof(global::prilalix.Common.Controls.ThumbnailedImageViewer);
            this._typeTable[114]=typeof(global::prilalix.Common.Controls.RatingControl);
            this._typeTable[115]=typeof(global::System.Collections.ObjectModel.ObservableCollection<global::System.String>);
            this._typeTable[116]=typeof(global::System.Collections.ObjectModel.Collection<global::System.String>);
            this._typeTable[117]=typeof(global::prilalix.Common.Controls.SettingItemControl);
            this._typeTable[118]=typeof(global::prilalix.Common.Controls.CustomTextBox);
            this._typeTable[119]=typeof(global::Windows.UI.Xaml.Controls.TextBox);
            this._typeTable[120]=typeof(global::prilalix.Common.Controls.ContactsSelector);
            this._typeTable[121]=typeof(global::System.Collections.ObjectModel.ObservableCollection<global::prilalix.Data.FriendSelect>);
            this._typeTable[122]=typeof(global::System.Collections.ObjectModel.Collection<global::prilalix.Data.FriendSelect>);
            this._typeTable[123]=typeof(global::prilalix.Data.FriendSelect);
            this._typeTable[124]=typeof(global::prilalix.Data.Friend);
            this._typeTable[125]=typeof(global::System.Collections.Generic.List<global::System.String>);
            this._typeTable[126]=typeof(global::prilalix.Common.Controls.OkFormatter);
            this._typeTable[127]=typeof(global::prilalix.Common.Controls.ConfirmButtonEnabledConverter);
            this._typeTable[128]=typeof(global::prilalix.Common.Controls.PhoneContactsSelector);
            this._typeTable[129]=typeof(global::nbiz.provider.SessionType);
            this._typeTable[130]=typeof(global::System.Collections.ObjectModel.ObservableCollection<global::prilalix.Data.Stranger>);
            this._typeTable[131]=typeof(global::System.Collections.ObjectModel.Collection<global::prilalix.Data.Stranger>);
            this._typeTable[132]=typeof(global::prilalix.Data.Stranger);
            this._typeTable[133]=typeof(global::prilalix.Data.UserState);
            this._typeTable[134]=typeof(global::prilalix.Common.Controls.RecentChattingUserSelector);
            this._typeTable[135]=typeof(global::prilalix.Common.Controls.TeamSelector);
            this._typeTable[136]=typeof(global::prilalix.Common.Controls.VideoPlayerControl);
            this._typeTable[137]=typeof(global::Windows.Storage.StorageFolder);
            this._typeTable[138]=typeof(global::System.Uri);
            this._typeTable[139]=typeof(global::prilalix.Common.Controls.PercentToAngleConverter);
            this._typeTable[140]=typeof(global::prilalix.Common.Controls.PieSlice);
            this._typeTable[141]=typeof(global::Windows.UI.Xaml.Shapes.Path);
            this._typeTable[142]=typeof(global::prilalix.AwarePage);
            this._typeTable[143]=typeof(global::Windows.UI.Xaml.Controls.Page);
            this._typeTable[144]=typeof(global::prilalix.View.WebImageViewer);
            this._typeTable[145]=typeof(global::prilalix.Common.Controls.WebViewComponent);
            this._typeTable[146]=typeof(global::Windows.UI.Xaml.Controls.WebView);
            this._typeTable[147]=typeof(global::System.Action<global::Windows.UI.Xaml.Controls.WebView, global::Windows.UI.Xaml.Controls.WebViewNavigationStartingEventArgs>);
            this._typeTable[148]=typeof(global::System.MulticastDelegate);
            this._typeTable[149]=typeof(global::System.Delegate);
            this._typeTable[150]=typeof(global::prilalix.Common.Controls.PrilalixWebViewer);
            this._typeTable[151]=typeof(global::prilalix.CustomTask.MapControlHolder);
            this._typeTable[152]=typeof(global::prilalix.CustomTask.MusicResultControlButtonBGConverter);
            this._typeTable[153]=typeof(global::prilalix.CustomTask.MusicSearchControl);
            this._typeTable[154]=typeof(global::prilalix.Common.Controls.RefreshableListView);
            this._typeTable[155]=typeof(global::Windows.UI.Xaml.Controls.ListView);
            this._typeTable[156]=typeof(global::Windows.UI.Xaml.Controls.ItemsControl);
            this._typeTable[157]=typeof(global::System.TimeSpan);
            this._typeTable[158]=typeof(global::prilalix.Common.EnumDataTemplateSelector);
            this._typeTable[159]=typeof(global::prilalix.Common.Controls.AudioPlayerControl);
            this._typeTable[160]=typeof(global::prilalix.Common.Controls.PlayState);
            this._typeTable[161]=typeof(global::prilalix.Common.SnsImagesDataTemplateSelector);
            this._typeTable[162]=typeof(global::prilalix.Common.Controls.AwareControl);
            this._typeTable[163]=typeof(global::prilalix.Common.Controls.CustomTipsControl);
            this._typeTable[164]=typeof(global::prilalix.Common.Controls.CustomMessageBox);
            this._typeTable[165]=typeof(global::prilalix.Common.Controls.MessageBoxButtonClick);
            this._typeTable[166]=typeof(global::System.EventHandler<global::prilalix.Common.Controls.DismissedEventArgs>);
            this._typeTable[167]=typeof(global::System.EventHandler<global::System.EventArgs>);
            this._typeTable[168]=typeof(global::prilalix.Common.Controls.CountrySelectButton);
            this._typeTable[169]=typeof(global::Windows.UI.Xaml.Controls.Button);
            this._typeTable[170]=typeof(global::prilalix.Common.Controls.WaitingSplashControl);
            this._typeTable[171]=typeof(global::prilalix.Common.Controls.HtmlRichTextBox);
            this._typeTable[172]=typeof(global::prilalix.Common.Controls.AnimatedSource);
            this._typeTable[173]=typeof(global::Windows.UI.Xaml.Media.Imaging.BitmapSource);
            this._typeTable[174]=typeof(global::prilalix.Common.RichTextBlockBehavior);
            this._typeTable[175]=typeof(global::prilalix.Common.Behavior<global::Windows.UI.Xaml.Controls.RichTextBlock>);
            this._typeTable[176]=typeof(global::prilalix.Common.Behavior);
            this._typeTable[177]=typeof(global::System.Collections.Generic.List<global::System.Collections.Generic.List<global::Windows.UI.Xaml.Documents.Inline>>);
            this._typeTable[178]=typeof(global::System.Collections.Generic.List<global::Windows.UI.Xaml.Documents.Inline>);
            this._typeTable[179]=typeof(global::Windows.UI.Xaml.Documents.Inline);
            this._typeTable[180]=typeof(global::prilalix.Common.InvokeCommandActionEx);
            this._typeTable[181]=typeof(global::prilalix.Common.Controls.TabSwitchControl);
            this._typeTable[182]=typeof(global::Windows.UI.Xaml.Media.Brush);
            this._typeTable[183]=typeof(global::prilalix.Common.CustomGroupStyleSelector);
            this._typeTable[184]=typeof(global::Windows.UI.Xaml.Controls.GroupStyleSelector);
            this._typeTable[185]=typeof(global::Windows.UI.Xaml.Controls.GroupStyle);
            this._typeTable[186]=typeof(global::prilalix.Common.TeamMemberIconTemplateSelector);
            this._typeTable[187]=typeof(global::Microsoft.Xaml.Interactions.Core.NavigateToPageAction);
            this._typeTable[188]=typeof(global::prilalix.Common.Controls.VideoVisibilityConverter);
            this._typeTable[189]=typeof(global::prilalix.Common.Controls.ThumbnailOpcityConverter);
            this._typeTable[190]=typeof(global::prilalix.Common.Controls.PhotoHub);
            this._typeTable[191]=typeof(global::System.Collections.Generic.List<global::prilalix.Common.AlphaKeyGroup<global::prilalix.Common.Controls.Media>>);
            this._typeTable[192]=typeof(global::prilalix.Common.AlphaKeyGroup<global::prilalix.Common.Controls.Media>);
            this._typeTable[193]=typeof(global::System.Collections.Generic.List<global::prilalix.Common.Controls.Media>);
            this._typeTable[194]=typeof(global::prilalix.Common.Controls.Media);
            this._typeTable[195]=typeof(global::Windows.Storage.StorageFile);
            this._typeTable[196]=typeof(global::System.DateTime);
            this._typeTable[197]=typeof(global::System.UInt64);
            this._typeTable[198]=typeof(global::System.Collections.Generic.List<global::prilalix.Common.Controls.MediaAlbum>);
            this._typeTable[199]=typeof(global::prilalix.Common.Controls.MediaAlbum);
            this._typeTable[200]=typeof(global::Windows.UI.Xaml.Controls.SelectionMode);
            this._typeTable[201]=typeof(global::System.Collections.Generic.IList<global::System.Object>);
            this._typeTable[202]=typeof(global::prilalix.Common.Controls.ThumbnailMediaViewerConverter);
            this._typeTable[203]=typeof(global::prilalix.Common.Controls.FileSizeConverter);
            this._typeTable[204]=typeof(global::prilalix.Common.Controls.PhotoHubVisibilityConverter);
            this._typeTable[205]=typeof(global::prilalix.Common.Controls.ThumbnailExtension);
            this._typeTable[206]=typeof(global::Windows.Storage.FileProperties.ThumbnailMode);
            this._typeTable[207]=typeof(global::Windows.Storage.FileProperties.ThumbnailOptions);
        }
    }
}

#pragma warning restore 1591
