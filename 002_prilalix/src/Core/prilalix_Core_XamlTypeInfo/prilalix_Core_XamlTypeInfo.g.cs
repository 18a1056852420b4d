#pragma warning disable 1591

namespace prilalix.Core.prilalix_Core_XamlTypeInfo
{
    internal partial class XamlTypeInfoProvider
    {
        private int LookupTypeIndexByName(string typeName)
        {
            if (_typeNameTable == null)
            {
                InitTypeTables();
            }

           	for (int i=0; i<_typeNameTable.Length; i++)
            {
                if(string.CompareOrdinal(_typeNameTable[i], typeName) == 0)
                {
                    return i;
                }
            }
            return -1;
        }

        private int LookupTypeIndexByType(global::System.Type type)
        {
            if (_typeTable == null)
            {
                InitTypeTables();
            }

           	for (int i=0; i<_typeTable.Length; i++)
            {
                if(type == _typeTable[i])
                {
					return i;
                }
            }
			return -1;
        }


       	private object Activate_0_AnimatedImage()
       	{
       		return new global::prilalix.Common.Controls.AnimatedImage();
       	}
       	private object Activate_5_AudioRecordPanel()
       	{
       		return new global::prilalix.Common.Controls.AudioRecordPanel();
       	}
       	private object Activate_14_AudioRecordTimer()
       	{
       		return new global::prilalix.Common.Controls.AudioRecordTimer();
       	}
       	private object Activate_19_AudioRecordVolumeFigure()
       	{
       		return new global::prilalix.Common.Controls.AudioRecordVolumeFigure();
       	}
       	private object Activate_20_AudioRecordDoubleTapper()
       	{
       		return new global::prilalix.Common.Controls.AudioRecordDoubleTapper();
       	}
       	private object Activate_22_AudioRecorder()
       	{
       		return new global::prilalix.Common.Controls.AudioRecorder();
       	}
       	private object Activate_24_BehaviorCollection()
       	{
       		return new global::Microsoft.Xaml.Interactivity.BehaviorCollection();
       	}
       	private object Activate_27_AudioRecordPanelVM()
       	{
       		return new global::prilalix.Common.Controls.AudioRecordPanelVM();
       	}
       	private object Activate_36_AudioRecordButtonBGConverter()
       	{
       		return new global::prilalix.Common.Controls.AudioRecordButtonBGConverter();
       	}
       	private object Activate_37_TelRecordButtonBGConverter()
       	{
       		return new global::prilalix.Common.Controls.TelRecordButtonBGConverter();
       	}
       	private object Activate_38_RecordCanvasBGConverter()
       	{
       		return new global::prilalix.Common.Controls.RecordCanvasBGConverter();
       	}
       	private object Activate_39_RecordButtonSetVisibleConverter()
       	{
       		return new global::prilalix.Common.Controls.RecordButtonSetVisibleConverter();
       	}
       	private object Activate_40_EventTriggerBehavior()
       	{
       		return new global::Microsoft.Xaml.Interactions.Core.EventTriggerBehavior();
       	}
       	private object Activate_41_ActionCollection()
       	{
       		return new global::Microsoft.Xaml.Interactivity.ActionCollection();
       	}
       	private object Activate_43_CallMethodAction()
       	{
       		return new global::prilalix.Common.CallMethodAction();
       	}
       	private object Activate_44_InvokeCommandAction()
       	{
       		return new global::Microsoft.Xaml.Interactions.Core.InvokeCommandAction();
       	}
       	private object Activate_46_DataTriggerBehavior()
       	{
       		return new global::Microsoft.Xaml.Interactions.Core.DataTriggerBehavior();
       	}
       	private object Activate_48_GoToStateAction()
       	{
       		return new global::Microsoft.Xaml.Interactions.Core.GoToStateAction();
       	}
       	private object Activate_50_RecordDisplayPanelBGConverter()
       	{
       		return new global::prilalix.Common.Controls.RecordDisplayPanelBGConverter();
       	}
       	private object Activate_51_RecordTimerStatusConverter()
       	{
       		return new global::prilalix.Common.Controls.RecordTimerStatusConverter();
       	}
       	private object Activate_52_RecordTipConverter()
       	{
       		return new global::prilalix.Common.Controls.RecordTipConverter();
       	}
       	private object Activate_53_RecordDisplayVisibilityConverter()
       	{
       		return new global::prilalix.Common.Controls.RecordDisplayVisibilityConverter();
       	}
       	private object Activate_54_RecordFormUIConverter()
       	{
       		return new global::prilalix.Common.Controls.RecordFormUIConverter();
       	}
       	private object Activate_57_AudioRecordVolumeFigureVM()
       	{
       		return new global::prilalix.Common.Controls.AudioRecordVolumeFigureVM();
       	}
       	private object Activate_59_ObservableCollection()
       	{
       		return new global::System.Collections.ObjectModel.ObservableCollection<prilalix.Common.Controls.RecordVolumeSingleData>();
       	}
       	private object Activate_60_Collection()
       	{
       		return new global::System.Collections.ObjectModel.Collection<prilalix.Common.Controls.RecordVolumeSingleData>();
       	}
       	private object Activate_61_RecordVolumeSingleData()
       	{
       		return new global::prilalix.Common.Controls.RecordVolumeSingleData();
       	}
       	private object Activate_62_CallMethodAction()
       	{
       		return new global::Microsoft.Xaml.Interactions.Core.CallMethodAction();
       	}
       	private object Activate_63_CameraCaptureControl()
       	{
       		return new global::prilalix.Common.Controls.CameraCaptureControl();
       	}
       	private object Activate_71_TimeCountConverter()
       	{
       		return new global::prilalix.Common.Controls.TimeCountConverter();
       	}
       	private object Activate_72_PathIconConvterter()
       	{
       		return new global::prilalix.Common.Controls.PathIconConvterter();
       	}
       	private object Activate_73_IconUriConverter()
       	{
       		return new global::prilalix.Common.Controls.IconUriConverter();
       	}
       	private object Activate_74_BitmapIconConverter()
       	{
       		return new global::prilalix.Common.Controls.BitmapIconConverter();
       	}
       	private object Activate_75_CustomSemanticZoom()
       	{
       		return new global::prilalix.Common.Controls.CustomSemanticZoom();
       	}
       	private object Activate_77_CountryItemsPanel()
       	{
       		return new global::prilalix.Common.Controls.CountryItemsPanel();
       	}
       	private object Activate_78_PromptControl()
       	{
       		return new global::prilalix.Common.Controls.PromptControl();
       	}
       	private object Activate_79_CurrentStickerLogoConverter()
       	{
       		return new global::prilalix.Common.Controls.CurrentStickerLogoConverter();
       	}
       	private object Activate_80_FunctionButtonVisibleConverter()
       	{
       		return new global::prilalix.Common.Controls.FunctionButtonVisibleConverter();
       	}
       	private object Activate_81_KBStickerDataConverter()
       	{
       		return new global::prilalix.Common.Controls.KBStickerDataConverter();
       	}
       	private object Activate_82_EmojiKBSelector()
       	{
       		return new global::prilalix.Common.Controls.EmojiKBSelector();
       	}
       	private object Activate_83_CustomDataTemplateSelector()
       	{
       		return new global::prilalix.Common.CustomDataTemplateSelector();
       	}
       	private object Activate_86_EmojiKeyboardVM()
       	{
       		return new global::prilalix.Common.Controls.EmojiKeyboardVM();
       	}
       	private object Activate_87_StickerDataSet()
       	{
       		return new global::prilalix.Data.StickerDataSet();
       	}
       	private object Activate_91_EmojiKeyboard()
       	{
       		return new global::prilalix.Common.Controls.EmojiKeyboard();
       	}
       	private object Activate_93_ExtendedSplash()
       	{
       		return new global::prilalix.Common.Controls.ExtendedSplash();
       	}
       	private object Activate_94_MediaKeyboardVM()
       	{
       		return new global::prilalix.Common.Controls.MediaKeyboardVM();
       	}
       	private object Activate_95_ObservableCollection()
       	{
       		return new global::System.Collections.ObjectModel.ObservableCollection<prilalix.Common.Controls.MediaKBPageData>();
       	}
       	private object Activate_96_Collection()
       	{
       		return new global::System.Collections.ObjectModel.Collection<prilalix.Common.Controls.MediaKBPageData>();
       	}
       	private object Activate_98_MediaFunctionDatas()
       	{
       		return new global::prilalix.Common.Controls.MediaFunctionDatas();
       	}
       	private object Activate_99_ObservableCollection()
       	{
       		return new global::System.Collections.ObjectModel.ObservableCollection<prilalix.Common.Controls.MediaFunctionData>();
       	}
       	private object Activate_100_Collection()
       	{
       		return new global::System.Collections.ObjectModel.Collection<prilalix.Common.Controls.MediaFunctionData>();
       	}
       	private object Activate_101_MediaFunctionData()
       	{
       		return new global::prilalix.Common.Controls.MediaFunctionData();
       	}
       	private object Activate_103_MediaKeyboard()
       	{
       		return new global::prilalix.Common.Controls.MediaKeyboard();
       	}
       	private object Activate_105_MediaButtonSelector()
       	{
       		return new global::prilalix.Common.Controls.MediaButtonSelector();
       	}
       	private object Activate_106_MediaViewer()
       	{
       		return new global::prilalix.Common.Controls.MediaViewer();
       	}
       	private object Activate_108_ObservableCollection()
       	{
       		return new global::System.Collections.ObjectModel.ObservableCollection<object>();
       	}
       	private object Activate_109_Collection()
       	{
       		return new global::System.Collections.ObjectModel.Collection<object>();
       	}
       	private object Activate_113_ThumbnailedImageViewer()
       	{
       		return new global::prilalix.Common.Controls.ThumbnailedImageViewer();
       	}
       	private object Activate_114_RatingControl()
       	{
       		return new global::prilalix.Common.Controls.RatingControl();
       	}
       	private object Activate_115_ObservableCollection()
       	{
       		return new global::System.Collections.ObjectModel.ObservableCollection<string>();
       	}
       	private object Activate_116_Collection()
       	{
       		return new global::System.Collections.ObjectModel.Collection<string>();
       	}
       	private object Activate_117_SettingItemControl()
       	{
       		return new global::prilalix.Common.Controls.SettingItemControl();
       	}
       	private object Activate_118_CustomTextBox()
       	{
       		return new global::prilalix.Common.Controls.CustomTextBox();
       	}
       	private object Activate_121_ObservableCollection()
       	{
       		return new global::System.Collections.ObjectModel.ObservableCollection<prilalix.Data.FriendSelect>();
       	}
       	private object Activate_122_Collection()
       	{
       		return new global::System.Collections.ObjectModel.Collection<prilalix.Data.FriendSelect>();
       	}
       	private object Activate_123_FriendSelect()
       	{
       		return new global::prilalix.Data.FriendSelect();
       	}
       	private object Activate_124_Friend()
       	{
       		return new global::prilalix.Data.Friend();
       	}
       	private object Activate_125_List()
       	{
       		return new global::System.Collections.Generic.List<string>();
       	}
       	private object Activate_126_OkFormatter()
       	{
       		return new global::prilalix.Common.Controls.OkFormatter();
       	}
       	private object Activate_127_ConfirmButtonEnabledConverter()
       	{
       		return new global::prilalix.Common.Controls.ConfirmButtonEnabledConverter();
       	}
       	private object Activate_128_PhoneContactsSelector()
       	{
       		return new global::prilalix.Common.Controls.PhoneContactsSelector();
       	}
       	private object Activate_130_ObservableCollection()
       	{
       		return new global::System.Collections.ObjectModel.ObservableCollection<prilalix.Data.Stranger>();
       	}
       	private object Activate_131_Collection()
       	{
       		return new global::System.Collections.ObjectModel.Collection<prilalix.Data.Stranger>();
       	}
       	private object Activate_132_Stranger()
       	{
       		return new global::prilalix.Data.Stranger();
       	}
       	private object Activate_136_VideoPlayerControl()
       	{
       		return new global::prilalix.Common.Controls.VideoPlayerControl();
       	}
       	private object Activate_139_PercentToAngleConverter()
       	{
       		return new global::prilalix.Common.Controls.PercentToAngleConverter();
       	}
       	private object Activate_140_PieSlice()
       	{
       		return new global::prilalix.Common.Controls.PieSlice();
       	}
       	private object Activate_142_AwarePage()
       	{
       		return new global::prilalix.AwarePage();
       	}
       	private object Activate_144_WebImageViewer()
       	{
       		return new global::prilalix.View.WebImageViewer();
       	}
       	private object Activate_145_WebViewComponent()
       	{
       		return new global::prilalix.Common.Controls.WebViewComponent();
       	}
       	private object Activate_150_PrilalixWebViewer()
       	{
       		return new global::prilalix.Common.Controls.PrilalixWebViewer();
       	}
       	private object Activate_151_MapControlHolder()
       	{
       		return new global::prilalix.CustomTask.MapControlHolder();
       	}
       	private object Activate_152_MusicResultControlButtonBGConverter()
       	{
       		return new global::prilalix.CustomTask.MusicResultControlButtonBGConverter();
       	}
       	private object Activate_153_MusicSearchControl()
       	{
       		return new global::prilalix.CustomTask.MusicSearchControl();
       	}
       	private object Activate_154_RefreshableListView()
       	{
       		return new global::prilalix.Common.Controls.RefreshableListView();
       	}
       	private object Activate_158_EnumDataTemplateSelector()
       	{
       		return new global::prilalix.Common.EnumDataTemplateSelector();
       	}
       	private object Activate_159_AudioPlayerControl()
       	{
       		return new global::prilalix.Common.Controls.AudioPlayerControl();
       	}
       	private object Activate_161_SnsImagesDataTemplateSelector()
       	{
       		return new global::prilalix.Common.SnsImagesDataTemplateSelector();
       	}
       	private object Activate_162_AwareControl()
       	{
       		return new global::prilalix.Common.Controls.AwareControl();
       	}
       	private object Activate_163_CustomTipsControl()
       	{
       		return new global::prilalix.Common.Controls.CustomTipsControl();
       	}
       	private object Activate_164_CustomMessageBox()
       	{
       		return new global::prilalix.Common.Controls.CustomMessageBox();
       	}
       	private object Activate_168_CountrySelectButton()
       	{
       		return new global::prilalix.Common.Controls.CountrySelectButton();
       	}
       	private object Activate_170_WaitingSplashControl()
       	{
       		return new global::prilalix.Common.Controls.WaitingSplashControl();
       	}
       	private object Activate_171_HtmlRichTextBox()
       	{
       		return new global::prilalix.Common.Controls.HtmlRichTextBox();
       	}
       	private object Activate_172_AnimatedSource()
       	{
       		return new global::prilalix.Common.Controls.AnimatedSource();
       	}
       	private object Activate_174_RichTextBlockBehavior()
       	{
       		return new global::prilalix.Common.RichTextBlockBehavior();
       	}
       	private object Activate_177_List()
       	{
       		return new global::System.Collections.Generic.List<global::System.Collections.Generic.List<global::Windows.UI.Xaml.Documents.Inline>>();
       	}
       	private object Activate_178_List()
       	{
       		return new global::System.Collections.Generic.List<global::Windows.UI.Xaml.Documents.Inline>();
       	}
       	private object Activate_180_InvokeCommandActionEx()
       	{
       		return new global::prilalix.Common.InvokeCommandActionEx();
       	}
       	private object Activate_181_TabSwitchControl()
       	{
       		return new global::prilalix.Common.Controls.TabSwitchControl();
       	}
       	private object Activate_183_CustomGroupStyleSelector()
       	{
       		return new global::prilalix.Common.CustomGroupStyleSelector();
       	}
       	private object Activate_186_TeamMemberIconTemplateSelector()
       	{
       		return new global::prilalix.Common.TeamMemberIconTemplateSelector();
       	}
       	private object Activate_187_NavigateToPageAction()
       	{
       		return new global::Microsoft.Xaml.Interactions.Core.NavigateToPageAction();
       	}
       	private object Activate_188_VideoVisibilityConverter()
       	{
       		return new global::prilalix.Common.Controls.VideoVisibilityConverter();
       	}
       	private object Activate_189_ThumbnailOpcityConverter()
       	{
       		return new global::prilalix.Common.Controls.ThumbnailOpcityConverter();
       	}
       	private object Activate_190_PhotoHub()
       	{
       		return new global::prilalix.Common.Controls.PhotoHub();
       	}
       	private object Activate_191_List()
       	{
       		return new global::System.Collections.Generic.List<global::prilalix.Common.AlphaKeyGroup<global::prilalix.Common.Controls.Media>>();
       	}
       	private object Activate_193_List()
       	{
       		return new global::System.Collections.Generic.List<global::prilalix.Common.Controls.Media>();
       	}
       	private object Activate_194_Media()
       	{
       		return new global::prilalix.Common.Controls.Media();
       	}
       	private object Activate_198_List()
       	{
       		return new global::System.Collections.Generic.List<global::prilalix.Common.Controls.MediaAlbum>();
       	}
       	private object Activate_202_ThumbnailMediaViewerConverter()
       	{
       		return new global::prilalix.Common.Controls.ThumbnailMediaViewerConverter();
       	}
       	private object Activate_203_FileSizeConverter()
       	{
       		return new global::prilalix.Common.Controls.FileSizeConverter();
       	}
       	private object Activate_204_PhotoHubVisibilityConverter()
       	{
       		return new global::prilalix.Common.Controls.PhotoHubVisibilityConverter();
       	}
       	private object Activate_205_ThumbnailExtension()
       	{
       		return new global::prilalix.Common.Controls.ThumbnailExtension();
       	}

        private void VectorAdd_24_BehaviorCollection(object instance, object item)
        {
            global::System.Collections.Generic.ICollection<global::Windows.UI.Xaml.DependencyObject> Collection = (global::System.Collections.Generic.ICollection<global::Windows.UI.Xaml.DependencyObject>)(instance);
            global::Windows.UI.Xaml.DependencyObject vectorItem = (global::Windows.UI.Xaml.DependencyObject)(item);
            Collection.Add(vectorItem); 
        }
        private void VectorAdd_41_ActionCollection(object instance, object item)
        {
            global::System.Collections.Generic.ICollection<global::Windows.UI.Xaml.DependencyObject> Collection = (global::System.Collections.Generic.ICollection<global::Windows.UI.Xaml.DependencyObject>)(instance);
            global::Windows.UI.Xaml.DependencyObject vectorItem = (global::Windows.UI.Xaml.DependencyObject)(item);
            Collection.Add(vectorItem); 
        }
        private void VectorAdd_58_RecordVolumeFigureData(object instance, object item)
        {
            global::System.Collections.Generic.ICollection<global::prilalix.Common.Controls.RecordVolumeSingleData> Collection = (global::System.Collections.Generic.ICollection<global::prilalix.Common.Controls.RecordVolumeSingleData>)(instance);
            global::prilalix.Common.Controls.RecordVolumeSingleData vectorItem = (global::prilalix.Common.Controls.RecordVolumeSingleData)(item);
            Collection.Add(vectorItem); 
        }
        private void VectorAdd_59_ObservableCollection(object instance, object item)
        {
            global::System.Collections.Generic.ICollection<global::prilalix.Common.Controls.RecordVolumeSingleData> Collection = (global::System.Collections.Generic.ICollection<global::prilalix.Common.Controls.RecordVolumeSingleData>)(instance);
            global::prilalix.Common.Controls.RecordVolumeSingleData vectorItem = (global::prilalix.Common.Controls.RecordVolumeSingleData)(item);
            Collection.Add(vectorItem); 
        }
        private void VectorAdd_60_Collection(object instance, object item)
        {
            global::System.Collections.Generic.ICollection<global::prilalix.Common.Controls.RecordVolumeSingleData> Collection = (global::System.Collections.Generic.ICollection<global::prilalix.Common.Controls.RecordVolumeSingleData>)(instance);
            global::prilalix.Common.Controls.RecordVolumeSingleData vectorItem = (global::prilalix.Common.Controls.RecordVolumeSingleData)(item);
            Collection.Add(vectorItem); 
        }
        private void VectorAdd_95_ObservableCollection(object instance, object item)
        {
            global::System.Collections.Generic.ICollection<global::prilalix.Common.Controls.MediaKBPageData> Collection = (global::System.Collections.Generic.ICollection<global::prilalix.Common.Controls.MediaKBPageData>)(instance);
            global::prilalix.Common.Controls.MediaKBPageData vectorItem = (global::prilalix.Common.Controls.MediaKBPageData)(item);
            Collection.Add(vectorItem); 
        }
        private void VectorAdd_96_Collection(object instance, object item)
        {
            global::System.Collections.Generic.ICollection<global::prilalix.Common.Controls.MediaKBPageData> Collection = (global::System.Collections.Generic.ICollection<global::prilalix.Common.Controls.MediaKBPageData>)(instance);
            global::prilalix.Common.Controls.MediaKBPageData vectorItem = (global::prilalix.Common.Controls.MediaKBPageData)(item);
            Collection.Add(vectorItem); 
        }
        private void VectorAdd_98_MediaFunctionDatas(object instance, object item)
        {
            global::System.Collections.Generic.ICollection<global::prilalix.Common.Controls.MediaFunctionData> Collection = (global::System.Collections.Generic.ICollection<global::prilalix.Common.Controls.MediaFunctionData>)(instance);
            global::prilalix.Common.Controls.MediaFunctionData vectorItem = (global::prilalix.Common.Controls.MediaFunctionData)(item);
            Collection.Add(vectorItem); 
        }
        private void VectorAdd_99_ObservableCollection(object instance, object item)
        {
            global::System.Collections.Generic.ICollection<global::prilalix.Common.Controls.MediaFunctionData> Collection = (global::System.Collections.Generic.ICollection<global::prilalix.Common.Controls.MediaFunctionData>)(instance);
            global::prilalix.Common.Controls.MediaFunctionData vectorItem = (global::prilalix.Common.Controls.MediaFunctionData)(item);
            Collection.Add(vectorItem); 
        }
        private void VectorAdd_100_Collection(object instance, object item)
        {
            global::System.Collections.Generic.ICollection<global::prilalix.Common.Controls.MediaFunctionData> Collection = (global::System.Collections.Generic.ICollection<global::prilalix.Common.Controls.MediaFunctionData>)(instance);
            global::prilalix.Common.Controls.MediaFunctionData vectorItem = (global::prilalix.Common.Controls.MediaFunctionData)(item);
            Collection.Add(vectorItem); 
        }
        private void VectorAdd_108_ObservableCollection(object instance, object item)
        {
            global::System.Collections.Generic.ICollection<object> Collection = (global::System.Collections.Generic.ICollection<object>)(instance);
            object vectorItem = (object)(item);
            Collection.Add(vectorItem); 
        }
        private void VectorAdd_109_Collection(object instance, object item)
        {
            global::System.Collections.Generic.ICollection<object> Collection = (global::System.Collections.Generic.ICollection<object>)(instance);
            object vectorItem = (object)(item);
            Collection.Add(vectorItem); 
        }
        private void VectorAdd_115_ObservableCollection(object instance, object item)
        {
            global::System.Collections.Generic.ICollection<string> Collection = (global::System.Collections.Generic.ICollection<string>)(instance);
            string vectorItem = (string)(item);
            Collection.Add(vectorItem); 
        }
        private void VectorAdd_116_Collection(object instance, object item)
        {
            global::System.Collections.Generic.ICollection<string> Collection = (global::System.Collections.Generic.ICollection<string>)(instance);
            string vectorItem = (string)(item);
            Collection.Add(vectorItem); 
        }
        private void VectorAdd_121_ObservableCollection(object instance, object item)
        {
            global::System.Collections.Generic.ICollection<global::prilalix.Data.FriendSelect> Collection = (global::System.Collections.Generic.ICollection<global::prilalix.Data.FriendSelect>)(instance);
            global::prilalix.Data.FriendSelect vectorItem = (global::prilalix.Data.FriendSelect)(item);
            Collection.Add(vectorItem); 
        }
        private void VectorAdd_122_Collection(object instance, object item)
        {
            global::System.Collections.Generic.ICollection<global::prilalix.Data.FriendSelect> Collection = (global::System.Collections.Generic.ICollection<global::prilalix.Data.FriendSelect>)(instance);
            global::prilalix.Data.FriendSelect vectorItem = (global::prilalix.Data.FriendSelect)(item);
            Collection.Add(vectorItem); 
        }
        private void VectorAdd_125_List(object instance, object item)
        {
            global::System.Collections.Generic.ICollection<string> Collection = (global::System.Collections.Generic.ICollection<string>)(instance);
            string vectorItem = (string)(item);
            Collection.Add(vectorItem); 
        }
        private void VectorAdd_130_ObservableCollection(object instance, object item)
        {
            global::System.Collections.Generic.ICollection<global::prilalix.Data.Stranger> Collection = (global::System.Collections.Generic.ICollection<global::prilalix.Data.Stranger>)(instance);
            global::prilalix.Data.Stranger vectorItem = (global::prilalix.Data.Stranger)(item);
            Collection.Add(vectorItem); 
        }
        private void VectorAdd_131_Collection(object instance, object item)
        {
            global::System.Collections.Generic.ICollection<global::prilalix.Data.Stranger> Collection = (global::System.Collections.Generic.ICollection<global::prilalix.Data.Stranger>)(instance);
            global::prilalix.Data.Stranger vectorItem = (global::prilalix.Data.Stranger)(item);
            Collection.Add(vectorItem); 
        }
        private void VectorAdd_177_List(object instance, object item)
        {
            global::System.Collections.Generic.ICollection<global::System.Collections.Generic.List<global::Windows.UI.Xaml.Documents.Inline>> Collection = (global::System.Collections.Generic.ICollection<global::System.Collections.Generic.List<global::Windows.UI.Xaml.Documents.Inline>>)(instance);
            global::System.Collections.Generic.List<global::Windows.UI.Xaml.Documents.Inline> vectorItem = (global::System.Collections.Generic.List<global::Windows.UI.Xaml.Documents.Inline>)(item);
            Collection.Add(vectorItem); 
        }
        private void VectorAdd_178_List(object instance, object item)
        {
            global::System.Collections.Generic.ICollection<global::Windows.UI.Xaml.Documents.Inline> Collection = (global::System.Collections.Generic.ICollection<global::Windows.UI.Xaml.Documents.Inline>)(instance);
            global::Windows.UI.Xaml.Documents.Inline vectorItem = (global::Windows.UI.Xaml.Documents.Inline)(item);
            Collection.Add(vectorItem); 
        }
        private void VectorAdd_191_List(object instance, object item)
        {
            global::System.Collections.Generic.ICollection<global::prilalix.Common.AlphaKeyGroup<global::prilalix.Common.Controls.Media>> Collection = (global::System.Collections.Generic.ICollection<global::prilalix.Common.AlphaKeyGroup<global::prilalix.Common.Controls.Media>>)(instance);
            global::prilalix.Common.AlphaKeyGroup<global::prilalix.Common.Controls.Media> vectorItem = (global::prilalix.Common.AlphaKeyGroup<global::prilalix.Common.Controls.Media>)(item);
            Collection.Add(vectorItem); 
        }
        private void VectorAdd_192_AlphaKeyGroup(object instance, object item)
        {
            global::System.Collections.Generic.ICollection<global::prilalix.Common.Controls.Media> Collection = (global::System.Collections.Generic.ICollection<global::prilalix.Common.Controls.Media>)(instance);
            global::prilalix.Common.Controls.Media vectorItem = (global::prilalix.Common.Controls.Media)(item);
            Collection.Add(vectorItem); 
        }
        private void VectorAdd_193_List(object instance, object item)
        {
            global::System.Collections.Generic.ICollection<global::prilalix.Common.Controls.Media> Collection = (global::System.Collections.Generic.ICollection<global::prilalix.Common.Controls.Media>)(instance);
            global::prilalix.Common.Controls.Media vectorItem = (global::prilalix.Common.Controls.Media)(item);
            Collection.Add(vectorItem); 
        }
        private void VectorAdd_198_List(object instance, object item)
        {
            global::System.Collections.Generic.ICollection<global::prilalix.Common.Controls.MediaAlbum> Collection = (global::System.Collections.Generic.ICollection<global::prilalix.Common.Controls.MediaAlbum>)(instance);
            global::prilalix.Common.Controls.MediaAlbum vectorItem = (global::prilalix.Common.Controls.MediaAlbum)(item);
            Collection.Add(vectorItem); 
        }
        private void VectorAdd_199_MediaAlbum(object instance, object item)
        {
            global::System.Collections.Generic.ICollection<global::prilalix.Common.Controls.Media> Collection = (global::System.Collections.Generic.ICollection<global::prilalix.Common.Controls.Media>)(instance);
            global::prilalix.Common.Controls.Media vectorItem = (global::prilalix.Common.Controls.Media)(item);
            Collection.Add(vectorItem); 
        }
        private void VectorAdd_201_IList(object instance, object item)
        {
            global::System.Collections.Generic.ICollection<object> Collection = (global::System.Collections.Generic.ICollection<object>)(instance);
            object vectorItem = (object)(item);
            Collection.Add(vectorItem); 
        }
    }
}
