namespace prilalix.prilalix_WindowsPhone_XamlTypeInfo
{
    internal partial class XamlTypeInfoProvider
    {
        /// <summary>
        /// Maps a type's full name to its position in _typeNameTable. The scan is linear, so its
        /// cost grows with the number of registered names. A miss yields -1, never an exception.
        /// With duplicate names, only the first position is ever found.
        /// </summary>
        private int LookupTypeIndexByName(string typeName)
        {
            // The name table is built on the first lookup rather than in a constructor.
            // InitTypeTables must leave _typeNameTable non-null, or reading Length below throws
            // NullReferenceException.
            if(_typeNameTable == null)
            {
                InitTypeTables();
            }
            // The first match wins. A name stored twice at a later position can never be returned
            // by this method.
            for(int i=0; i<_typeNameTable.Length; i++)
            {
                // The ordinal comparison is case-sensitive and ignores culture, so
                // "prilalix.View.Mine" and "prilalix.view.mine" are different keys.
                // String.CompareOrdinal treats two nulls as equal, so a null typeName matches only
                // a null table entry.
                if(global::System.String.CompareOrdinal(_typeNameTable[i], typeName) == 0)
                {
                    return i;
                }
            }
            // -1 is the "not registered" sentinel. Callers must test for it before using the
            // result as an array index.
            return -1;
        }

        /// <summary>
        /// Finds a type by runtime Type identity instead of by name. Only the exact type matches: a
        /// base class or a derived class of a registered type returns -1. Each closed generic
        /// counts as its own type, so List&lt;RegionInfo&gt; and List&lt;Feature&gt; sit at
        /// different positions.
        /// </summary>
        private int LookupTypeIndexByType(global::System.Type type)
        {
            // This is the same lazy setup as the name lookup. It checks _typeTable on its own, so
            // either lookup may be the first to trigger InitTypeTables.
            if(_typeTable == null)
            {
                InitTypeTables();
            }
            // As with names, the first equal entry wins, and a type listed twice is only ever
            // found at its first position.
            for(int i=0; i<_typeTable.Length; i++)
            {
                // Type equality is used here, not name text. Two types that share a short name but
                // live in different namespaces never collide in this lookup.
                if(type == _typeTable[i])
                {
                    return i;
                }
            }
            // -1 means the type is not registered. The caller must handle it rather than index
            // with it.
            return -1;
        }

        // Activator methods
        // ------------------------------------------------------------

        private object Activate_0_VisibilityConverter() { return new global::prilalix.Data.VisibilityConverter(); }
        /// <summary>
        /// Every activator calls the parameterless constructor and returns a brand-new instance on
        /// each call. Nothing is cached or shared. The result is typed as object, so the caller has
        /// to cast it. Any exception thrown by a constructor passes straight out of the activator.
        /// </summary>
        private object Activate_2_VisibilityEqualConverter() { return new global::prilalix.Data.VisibilityEqualConverter(); }
        private object Activate_3_VisibilityNotEqualConverter() { return new global::prilalix.Data.VisibilityNotEqualConverter(); }
        private object Activate_4_StringFormatter() { return new global::prilalix.Data.StringFormatter(); }
        private object Activate_5_ImageConverter() { return new global::prilalix.Data.ImageConverter(); }
        private object Activate_6_SingleParameterDictionaryConverter() { return new global::prilalix.Data.SingleParameterDictionaryConverter(); }
        private object Activate_7_BooleanInverseConverter() { return new global::prilalix.Data.BooleanInverseConverter(); }
        private object Activate_8_BooleanConverter() { return new global::prilalix.Data.BooleanConverter(); }
        private object Activate_9_DateTimeConverter() { return new global::prilalix.Data.DateTimeConverter(); }
        private object Activate_10_SnsDateTimeConverter() { return new global::prilalix.Data.SnsDateTimeConverter(); }
        private object Activate_11_UserProfileUriConverter() { return new global::prilalix.Data.UserProfileUriConverter(); }
        private object Activate_12_LoginedClientNameConverter() { return new global::prilalix.Data.LoginedClientNameConverter(); }
        private object Activate_13_VisibilityFileReadyConverter() { return new global::prilalix.Data.VisibilityFileReadyConverter(); }
        private object Activate_14_SwitchTextConverter() { return new global::prilalix.Data.SwitchTextConverter(); }
        private object Activate_15_BooleanEqualConverter() { return new global::prilalix.Data.BooleanEqualConverter(); }
        private object Activate_16_UserStateConverter() { return new global::prilalix.Data.UserStateConverter(); }
        private object Activate_17_NewLineConverter() { return new global::prilalix.Data.NewLineConverter(); }
        private object Activate_18_EmptyStringConverter() { return new global::prilalix.Data.EmptyStringConverter(); }
        private object Activate_19_UnreadTextConverter() { return new global::prilalix.Data.UnreadTextConverter(); }
        private object Activate_20_VisibilityNullConverter() { return new global::prilalix.Data.VisibilityNullConverter(); }
        private object Activate_21_ListIndexerConverter() { return new global::prilalix.Data.ListIndexerConverter(); }
        private object Activate_22_RichTextConverter() { return new global::prilalix.Data.RichTextConverter(); }
        private object Activate_23_SessionTipTextConverter() { return new global::prilalix.Data.SessionTipTextConverter(); }
        private object Activate_24_IndexerConverter() { return new global::prilalix.Data.IndexerConverter(); }
        private object Activate_25_DurationConverter() { return new global::prilalix.Data.DurationConverter(); }
        private object Activate_26_ShowAllCommentsConverter() { return new global::prilalix.Data.ShowAllCommentsConverter(); }
        private object Activate_27_ShowAllCommentsFormatter() { return new global::prilalix.Data.ShowAllCommentsFormatter(); }
        private object Activate_28_IsSelfVisibilityConverter() { return new global::prilalix.Data.IsSelfVisibilityConverter(); }
        private object Activate_29_SnsSetRightUriConverter() { return new global::prilalix.Data.SnsSetRightUriConverter(); }
        private object Activate_30_LongTextVisibilityConverter() { return new global::prilalix.Data.LongTextVisibilityConverter(); }
        private object Activate_31_DateTimeFormatConverter() { return new global::prilalix.Data.DateTimeFormatConverter(); }
        private object Activate_32_PlaceOnTopTextConverter() { return new global::prilalix.Data.PlaceOnTopTextConverter(); }
        private object Activate_33_AuthStatusConverter() { return new global::prilalix.Data.AuthStatusConverter(); }
        private object Activate_34_TeamPhotoConverter() { return new global::prilalix.Data.TeamPhotoConverter(); }
        private object Activate_35_CountWithBracketsConverter() { return new global::prilalix.Data.CountWithBracketsConverter(); }
        private object Activate_36_CallDurationConverter() { return new global::prilalix.Data.CallDurationConverter(); }
        private object Activate_37_CallConnectStateConverter() { return new global::prilalix.Data.CallConnectStateConverter(); }
        private object Activate_38_CallDateTimeConverter() { return new global::prilalix.Data.CallDateTimeConverter(); }
        private object Activate_39_TextForegroundConverter() { return new global::prilalix.ViewModel.TextForegroundConverter(); }
        private object Activate_40_LikesConverter() { return new global::prilalix.ViewModel.LikesConverter(); }
        private object Activate_41_FeedCommentConverter() { return new global::prilalix.ViewModel.FeedCommentConverter(); }
        private object Activate_42_CommentReplytoConverter() { return new global::prilalix.ViewModel.CommentReplytoConverter(); }
        private object Activate_43_ContentTemplateConverter() { return new global::prilalix.ViewModel.ContentTemplateConverter(); }
        private object Activate_44_ExitLoginedClientConverter() { return new global::prilalix.ViewModel.ExitLoginedClientConverter(); }
        private object Activate_45_FollowedStatusConverter() { return new global::prilalix.ViewModel.FollowedStatusConverter(); }
        private object Activate_46_MomentUtilsVM() { return new global::prilalix.ViewModel.MomentUtilsVM(); }
        private object Activate_48_RegionSelector() { return new global::prilalix.View.RegionSelector(); }
        private object Activate_49_SelectorUIBase() { return new global::prilalix.Common.Controls.SelectorUIBase(); }
        /// <summary>
        /// Several activators create List&lt;T&gt;. They share the short name List and differ only
        /// in the element type argument: RegionInfo here, then Feature, Stranger,
        /// PublicAccountMenuData and others. Resolving one by name therefore needs the full generic
        /// name, not "List".
        /// </summary>
        private object Activate_51_List() { return new global::System.Collections.Generic.List<global::prilalix.Data.RegionInfo>(); }
        private object Activate_52_RegionInfo() { return new global::prilalix.Data.RegionInfo(); }
        private object Activate_58_BubbleBG() { return new global::prilalix.View.Bubbles.BubbleBG(); }
        private object Activate_61_RegionImageVisibilityConverter() { return new global::prilalix.View.RegionImageVisibilityConverter(); }
        /// <summary>
        /// AwarePage is declared in the prilalix namespace of the core library, so its full type
        /// name is prilalix.AwarePage.
        /// </summary>
        private object Activate_62_AwarePage() { return new global::prilalix.AwarePage(); }
        /// <summary>
        /// This returns a new, empty BehaviorCollection from Microsoft.Xaml.Interactivity. Each
        /// element that declares behaviors gets its own collection instance, which the XAML loader
        /// then fills.
        /// </summary>
        private object Activate_67_BehaviorCollection() { return new global::Microsoft.Xaml.Interactivity.BehaviorCollection(); }
        private object Activate_70_SelectionTextConverter() { return new global::prilalix.ViewModel.SelectionTextConverter(); }
        private object Activate_71_HomePivotVM() { return new global::prilalix.ViewModel.HomePivotVM(); }
        private object Activate_75_FeatureCollection() { return new global::prilalix.Data.FeatureCollection(); }
        private object Activate_76_List() { return new global::System.Collections.Generic.List<global::prilalix.Data.Feature>(); }
        private object Activate_85_AuthDataSet() { return new global::prilalix.Data.AuthDataSet(); }
        private object Activate_86_SessionDataSet() { return new global::prilalix.Data.SessionDataSet(); }
        private object Activate_87_UsersDataSet() { return new global::prilalix.Data.UsersDataSet(); }
        private object Activate_88_CandidateDataSet() { return new global::prilalix.Data.CandidateDataSet(); }
        private object Activate_89_SettingDataSet() { return new global::prilalix.Data.SettingDataSet(); }
        private object Activate_90_SnsDataSet() { return new global::prilalix.Data.SnsDataSet(); }
        private object Activate_91_StickerDataSet() { return new global::prilalix.Data.StickerDataSet(); }
        private object Activate_92_VoipDataSet() { return new global::prilalix.Data.VoipDataSet(); }
        private object Activate_93_List() { return new global::System.Collections.Generic.List<global::prilalix.Data.Stranger>(); }
        private object Activate_94_Stranger() { return new global::prilalix.Data.Stranger(); }
        private object Activate_96_EventTriggerBehavior() { return new global::Microsoft.Xaml.Interactions.Core.EventTriggerBehavior(); }
        /// <summary>
        /// Like BehaviorCollection, each call yields a separate, empty ActionCollection. Actions
        /// added for one trigger are never seen by another.
        /// </summary>
        private object Activate_97_ActionCollection() { return new global::Microsoft.Xaml.Interactivity.ActionCollection(); }
        /// <summary>
        /// This CallMethodAction comes from prilalix.Common, not from
        /// Microsoft.Xaml.Interactions.Core. A lookup by type or by full name picks this class and
        /// not the library's.
        /// </summary>
        private object Activate_98_CallMethodAction() { return new global::prilalix.Common.CallMethodAction(); }
        private object Activate_99_StatusBarBehavior() { return new global::prilalix.Common.StatusBarBehavior(); }
        private object Activate_103_ComandBarBehavior() { return new global::prilalix.Common.ComandBarBehavior(); }
        /// <summary>
        /// NavigateToPageAction and InvokeCommandAction below are the library's own
        /// Microsoft.Xaml.Interactions.Core types, unlike the prilalix.Common actions around them.
        /// </summary>
        private object Activate_105_NavigateToPageAction() { return new global::Microsoft.Xaml.Interactions.Core.NavigateToPageAction(); }
        private object Activate_106_DaReportAction() { return new global::prilalix.Common.DaReportAction(); }
        /// <summary>
        /// Dictionary&lt;string, string&gt; and Dictionary&lt;object, object&gt; further down are
        /// distinct closed generic types. They are activated separately and are not
        /// interchangeable.
        /// </summary>
        private object Activate_107_Dictionary() { return new global::System.Collections.Generic.Dictionary<string, string>(); }
        private object Activate_108_InvokeCommandAction() { return new global::Microsoft.Xaml.Interactions.Core.InvokeCommandAction(); }
        /// <summary>
        /// MainPage is declared in the prilalix namespace too, so its full type name is prilalix.MainPage.
        /// </summary>
        private object Activate_110_MainPage() { return new global::prilalix.MainPage(); }
        private object Activate_111_RegisterPageContentConverter() { return new global::prilalix.ViewModel.RegisterPageContentConverter(); }
        private object Activate_112_LoginVM() { return new global::prilalix.ViewModel.LoginVM(); }
        private object Activate_113_UserLoginVM() { return new global::prilalix.ViewModel.UserLoginVM(); }
        private object Activate_114_UserRegisterVM() { return new global::prilalix.ViewModel.UserRegisterVM(); }
        private object Activate_115_UserLoginPanel() { return new global::prilalix.View.UserLoginPanel(); }
        private object Activate_116_LoginPage() { return new global::prilalix.View.LoginPage(); }
        private object Activate_117_SearchResultTipConverter() { return new global::prilalix.ViewModel.SearchResultTipConverter(); }
        private object Activate_118_ListFooterHeaderTempConverter() { return new global::prilalix.ViewModel.ListFooterHeaderTempConverter(); }
        private object Activate_119_PublicAccountAuthIcon() { return new global::prilalix.View.PublicAccountAuthIcon(); }
        private object Activate_120_CustomTextBox() { return new global::prilalix.Common.Controls.CustomTextBox(); }
        private object Activate_122_RefreshableListView() { return new global::prilalix.Common.Controls.RefreshableListView(); }
        private object Activate_125_LookForPublicAccounts() { return new global::prilalix.View.LookForPublicAccounts(); }
        private object Activate_126_VoipExtraInformationVM() { return new global::prilalix.ViewModel.VoipExtraInformationVM(); }
        private object Activate_127_List() { return new global::System.Collections.Generic.List<global::prilalix.ViewModel.VoipExtraItem>(); }
        private object Activate_128_VoipExtraItem() { return new global::prilalix.ViewModel.VoipExtraItem(); }
        private object Activate_130_VoipExtraInformation() { return new global::prilalix.View.VoipExtraInformation(); }
        private object Activate_131_WebViewComponent() { return new global::prilalix.Common.Controls.WebViewComponent(); }
        private object Activate_132_BeginnersGuide() { return new global::prilalix.View.BeginnersGuide(); }
        private object Activate_133_PurchaseRecordsVM() { return new global::prilalix.ViewModel.PurchaseRecordsVM(); }
        /// <summary>
        /// Both ObservableCollection&lt;T&gt; and its base class Collection&lt;T&gt; are activated
        /// for the same element type. An exact-type lookup treats them as two separate entries.
        /// This pairing recurs below for StickerLogoData, StickerData, StrangerSelect, string,
        /// SnsFeed, SnsComment, SnsFeedComment, SnsFeedMedia, object and PublicAccountBase.
        /// </summary>
        private object Activate_134_ObservableCollection() { return new global::System.Collections.ObjectModel.ObservableCollection<global::prilalix.ViewModel.RecordInfo>(); }
        private object Activate_135_Collection() { return new global::System.Collections.ObjectModel.Collection<global::prilalix.ViewModel.RecordInfo>(); }
        private object Activate_136_RecordInfo() { return new global::prilalix.ViewModel.RecordInfo(); }
        private object Activate_137_StickerInfoData() { return new global::prilalix.Data.StickerInfoData(); }
        private object Activate_140_StickerAnimationFlagConverter() { return new global::prilalix.Data.StickerAnimationFlagConverter(); }
        private object Activate_142_PurchaseRecords() { return new global::prilalix.View.PurchaseRecords(); }
        private object Activate_143_StickerManagePageVM() { return new global::prilalix.ViewModel.StickerManagePageVM(); }
        private object Activate_144_StickerLogoCollection() { return new global::prilalix.Data.StickerLogoCollection(); }
        private object Activate_145_ObservableCollection() { return new global::System.Collections.ObjectModel.ObservableCollection<global::prilalix.Data.StickerLogoData>(); }
        private object Activate_146_Collection() { return new global::System.Collections.ObjectModel.Collection<global::prilalix.Data.StickerLogoData>(); }
        private object Activate_147_StickerLogoData() { return new global::prilalix.Data.StickerLogoData(); }
        private object Activate_149_StickerCollection() { return new global::prilalix.Data.StickerCollection(); }
        private object Activate_150_ObservableCollection() { return new global::System.Collections.ObjectModel.ObservableCollection<global::prilalix.Data.StickerData>(); }
        private object Activate_151_Collection() { return new global::System.Collections.ObjectModel.Collection<global::prilalix.Data.StickerData>(); }
        private object Activate_152_StickerData() { return new global::prilalix.Data.StickerData(); }
        private object Activate_157_StickerManagePage() { return new global::prilalix.View.StickerManagePage(); }
        private object Activate_158_StickerStatusConverter() { return new global::prilalix.Data.StickerStatusConverter(); }
        private object Activate_159_StickerNameConverter() { return new global::prilalix.Data.StickerNameConverter(); }
        private object Activate_160_StickerPreviewControl() { return new global::prilalix.View.StickerPreviewControl(); }
        private object Activate_165_AnimatedImage() { return new global::prilalix.Common.Controls.AnimatedImage(); }
        private object Activate_169_AnimatedSource() { return new global::prilalix.Common.Controls.AnimatedSource(); }
        private object Activate_171_StickerShopVM() { return new global::prilalix.ViewModel.StickerShopVM(); }
        private object Activate_176_StickerShop() { return new global::prilalix.View.StickerShop(); }
        private object Activate_177_CandidateVM() { return new global::prilalix.ViewModel.CandidateVM(); }
        private object Activate_178_Candidate() { return new global::prilalix.View.Candidate(); }
        private object Activate_179_FriendAddVM() { return new global::prilalix.ViewModel.FriendAddVM(); }
        private object Activate_180_FriendAdd() { return new global::prilalix.View.FriendAdd(); }
        private object Activate_181_FriendAddFromPhoneVM() { return new global::prilalix.ViewModel.FriendAddFromPhoneVM(); }
        /// <summary>
        /// AnimatedSource is created separately from AnimatedImage. The two instances share no
        /// state when built through these activators.
        /// </summary>
        private object Activate_182_List() { return new global::System.Collections.Generic.List<global::prilalix.Common.AlphaKeyGroup<global::prilalix.Data.Stranger>>(); }
        private object Activate_184_CustomSemanticZoom() { return new global::prilalix.Common.Controls.CustomSemanticZoom(); }
        private object Activate_186_FriendAddFromPhone() { return new global::prilalix.View.FriendAddFromPhone(); }
        private object Activate_187_OkFormatter() { return new global::prilalix.ViewModel.OkFormatter(); }
        private object Activate_188_FriendInviteVM() { return new global::prilalix.ViewModel.FriendInviteVM(); }
        /// <summary>
        /// These are nested generics: a List of AlphaKeyGroup&lt;StrangerSelect&gt;, and a plain
        /// List&lt;StrangerSelect&gt; just below. Their element types differ, so each needs its own
        /// activator.
        /// </summary>
        private object Activate_189_List() { return new global::System.Collections.Generic.List<global::prilalix.Common.AlphaKeyGroup<global::prilalix.ViewModel.StrangerSelect>>(); }
        private object Activate_191_List() { return new global::System.Collections.Generic.List<global::prilalix.ViewModel.StrangerSelect>(); }
        private object Activate_192_StrangerSelect() { return new global::prilalix.ViewModel.StrangerSelect(); }
        private object Activate_193_ObservableCollection() { return new global::System.Collections.ObjectModel.ObservableCollection<global::prilalix.ViewModel.StrangerSelect>(); }
        private object Activate_194_Collection() { return new global::System.Collections.ObjectModel.Collection<global::prilalix.ViewModel.StrangerSelect>(); }
        private object Activate_195_FriendInvite() { return new global::prilalix.View.FriendInvite(); }
        private object Activate_196_SessionListVM() { return new global::prilalix.ViewModel.SessionListVM(); }
        private object Activate_197_SessionSendStateConverter() { return new global::prilalix.ViewModel.SessionSendStateConverter(); }
        /// <summary>
        /// AlphaKeyGroup&lt;Stranger&gt; grouped in a List is a different closed type from the
        /// StrangerSelect grouping activated further down.
        /// </summary>
        private object Activate_198_SendStateStringConverter() { return new global::prilalix.ViewModel.SendStateStringConverter(); }
        private object Activate_199_PublicAccountSessionList() { return new global::prilalix.View.PublicAccountSessionList(); }
        private object Activate_200_BooleanDataTemplateSelector() { return new global::prilalix.Common.BooleanDataTemplateSelector(); }
        private object Activate_201_CustomDataTemplateSelector() { return new global::prilalix.Common.CustomDataTemplateSelector(); }
        private object Activate_203_PivotBehavior() { return new global::prilalix.Common.PivotBehavior(); }
        private object Activate_204_VisualStateBehavior() { return new global::prilalix.Common.VisualStateBehavior(); }
        private object Activate_206_CustomTipsControl() { return new global::prilalix.Common.Controls.CustomTipsControl(); }
        private object Activate_207_Voip() { return new global::prilalix.View.Voip(); }
        private object Activate_208_VerifyingDeviceVM() { return new global::prilalix.ViewModel.VerifyingDeviceVM(); }
        private object Activate_209_CheckVerificationCode() { return new global::prilalix.View.CheckVerificationCode(); }
        private object Activate_210_AddressList() { return new global::prilalix.View.AddressList(); }
        private object Activate_211_ParameterDictionary() { return new global::prilalix.Data.ParameterDictionary(); }
        /// <summary>
        /// The key and value types here are object, so this dictionary accepts any key that
        /// implements equality and hash code.
        /// </summary>
        private object Activate_212_Dictionary() { return new global::System.Collections.Generic.Dictionary<object, object>(); }
        private object Activate_216_LookFor() { return new global::prilalix.View.LookFor(); }
        private object Activate_217_RatingControl() { return new global::prilalix.Common.Controls.RatingControl(); }
        private object Activate_218_ObservableCollection() { return new global::System.Collections.ObjectModel.ObservableCollection<string>(); }
        private object Activate_219_Collection() { return new global::System.Collections.ObjectModel.Collection<string>(); }
        private object Activate_220_Mine() { return new global::prilalix.View.Mine(); }
        private object Activate_221_SessionListSelectionEnabledConverter() { return new global::prilalix.ViewModel.SessionListSelectionEnabledConverter(); }
        private object Activate_222_PlacedOnTopBackgroundConverter() { return new global::prilalix.ViewModel.PlacedOnTopBackgroundConverter(); }
        private object Activate_223_BarHeightConverter() { return new global::prilalix.ViewModel.BarHeightConverter(); }
        private object Activate_224_MusicPlayerBarHeightConverter() { return new global::prilalix.ViewModel.MusicPlayerBarHeightConverter(); }
        private object Activate_225_AudioPlayerControl() { return new global::prilalix.Common.Controls.AudioPlayerControl(); }
        private object Activate_227_SessionDataTemplateSelector() { return new global::prilalix.Common.SessionDataTemplateSelector(); }
        private object Activate_228_ListViewBaseBehavior() { return new global::prilalix.Common.ListViewBaseBehavior(); }
        private object Activate_230_SessionList() { return new global::prilalix.View.SessionList(); }
        private object Activate_231_LoginedClientVM() { return new global::prilalix.ViewModel.LoginedClientVM(); }
        /// <summary>
        /// Two classes share the short name LoginedClient: prilalix.Data.LoginedClient here and
        /// prilalix.View.LoginedClient next. A name lookup must use the namespace-qualified name to
        /// tell the data object from the view.
        /// </summary>
        private object Activate_233_LoginedClient() { return new global::prilalix.Data.LoginedClient(); }
        private object Activate_234_LoginedClient() { return new global::prilalix.View.LoginedClient(); }
        private object Activate_235_NewDeviceVerification() { return new global::prilalix.View.NewDeviceVerification(); }
        private object Activate_236_LoginTypeTipConverter() { return new global::prilalix.ViewModel.LoginTypeTipConverter(); }
        private object Activate_237_RegisterItemVisibilityConverter() { return new global::prilalix.ViewModel.RegisterItemVisibilityConverter(); }
        private object Activate_238_Inverter() { return new global::prilalix.ViewModel.Inverter(); }
        private object Activate_239_CountDownTimeConverter() { return new global::prilalix.ViewModel.CountDownTimeConverter(); }
        private object Activate_240_CountrySelectButton() { return new global::prilalix.Common.Controls.CountrySelectButton(); }
        private object Activate_242_CloudMusicVM() { return new global::prilalix.ViewModel.CloudMusicVM(); }
        private object Activate_243_CloudMusicViewer() { return new global::prilalix.View.CloudMusicViewer(); }
        private object Activate_244_LoadingAnimationCenterYConverter() { return new global::prilalix.ViewModel.LoadingAnimationCenterYConverter(); }
        private object Activate_245_DistanceToAngleConverter() { return new global::prilalix.ViewModel.DistanceToAngleConverter(); }
        private object Activate_246_FeedCommentLimitConverter() { return new global::prilalix.Data.FeedCommentLimitConverter(); }
        private object Activate_247_RichTextBlockBehavior() { return new global::prilalix.Common.RichTextBlockBehavior(); }
        /// <summary>
        /// This is a list of lists of Inline. Each inner List&lt;Inline&gt; (activated next) is a
        /// separate type entry from the outer list.
        /// </summary>
        private object Activate_249_List() { return new global::System.Collections.Generic.List<global::System.Collections.Generic.List<global::Windows.UI.Xaml.Documents.Inline>>(); }
        /// <summary>
        /// Inline elements belong to Windows.UI.Xaml.Documents, so the list instance must be
        /// created and used on the UI thread that owns those elements.
        /// </summary>
        private object Activate_250_List() { return new global::System.Collections.Generic.List<global::Windows.UI.Xaml.Documents.Inline>(); }
        private object Activate_252_MomentVM() { return new global::prilalix.ViewModel.MomentVM(); }
        private object Activate_253_Snser() { return new global::prilalix.Data.Snser(); }
        private object Activate_254_FeedCollection() { return new global::prilalix.Data.FeedCollection(); }
        private object Activate_255_ObservableCollection() { return new global::System.Collections.ObjectModel.ObservableCollection<global::prilalix.Data.SnsFeed>(); }
        private object Activate_256_Collection() { return new global::System.Collections.ObjectModel.Collection<global::prilalix.Data.SnsFeed>(); }
        private object Activate_257_SnsFeed() { return new global::prilalix.Data.SnsFeed(); }
        private object Activate_260_SnsFeedContent() { return new global::prilalix.Data.SnsFeedContent(); }
        private object Activate_261_SnsFeedCommentCollection() { return new global::prilalix.Data.SnsFeedCommentCollection(); }
        private object Activate_265_SnsFeedComment() { return new global::prilalix.Data.SnsFeedComment(); }
        private object Activate_266_ControlFocusBehavior() { return new global::prilalix.Common.ControlFocusBehavior(); }
        private object Activate_268_EmojiKeyboard() { return new global::prilalix.Common.Controls.EmojiKeyboard(); }
        private object Activate_269_AudioRecordPanel() { return new global::prilalix.Common.Controls.AudioRecordPanel(); }
        private object Activate_274_AudioRecordTimer() { return new global::prilalix.Common.Controls.AudioRecordTimer(); }
        private object Activate_277_AudioRecordVolumeFigure() { return new global::prilalix.Common.Controls.AudioRecordVolumeFigure(); }
        /// <summary>
        /// InvokeCommandActionEx is the app's own prilalix.Common type. It is distinct from
        /// Microsoft.Xaml.Interactions.Core.InvokeCommandAction, and lookups never confuse the two.
        /// </summary>
        private object Activate_278_InvokeCommandActionEx() { return new global::prilalix.Common.InvokeCommandActionEx(); }
        private object Activate_279_Moment() { return new global::prilalix.View.Moment(); }
        private object Activate_280_ShareFeedVisibilityConverter() { return new global::prilalix.ViewModel.ShareFeedVisibilityConverter(); }
        private object Activate_281_FeedDisplayTextVisibilityConverter() { return new global::prilalix.ViewModel.FeedDisplayTextVisibilityConverter(); }
        private object Activate_282_MomentCommentsVM() { return new global::prilalix.ViewModel.MomentCommentsVM(); }
        private object Activate_283_ObservableCollection() { return new global::System.Collections.ObjectModel.ObservableCollection<global::prilalix.Data.SnsComment>(); }
        private object Activate_284_Collection() { return new global::System.Collections.ObjectModel.Collection<global::prilalix.Data.SnsComment>(); }
        private object Activate_285_SnsComment() { return new global::prilalix.Data.SnsComment(); }
        private object Activate_286_MomentComents() { return new global::prilalix.View.MomentComents(); }
        private object Activate_287_MomentDetailVM() { return new global::prilalix.ViewModel.MomentDetailVM(); }
        private object Activate_288_ScrollViewerBehavior() { return new global::prilalix.Common.ScrollViewerBehavior(); }
        private object Activate_290_MomentDetail() { return new global::prilalix.View.MomentDetail(); }
        private object Activate_291_MomentLikeDetailVM() { return new global::prilalix.ViewModel.MomentLikeDetailVM(); }
        private object Activate_292_ObservableCollection() { return new global::System.Collections.ObjectModel.ObservableCollection<global::prilalix.Data.SnsFeedComment>(); }
        private object Activate_293_Collection() { return new global::System.Collections.ObjectModel.Collection<global::prilalix.Data.SnsFeedComment>(); }
        private object Activate_295_SnsFeedAudio() { return new global::prilalix.Data.SnsFeedAudio(); }
        private object Activate_296_SnsFeedMedia() { return new global::prilalix.Data.SnsFeedMedia(); }
        private object Activate_297_MomentLikeDetail() { return new global::prilalix.View.MomentLikeDetail(); }
        private object Activate_298_LLSHeightConverter() { return new global::prilalix.ViewModel.LLSHeightConverter(); }
        private object Activate_299_MomentPublishVM() { return new global::prilalix.ViewModel.MomentPublishVM(); }
        private object Activate_300_ObservableCollection() { return new global::System.Collections.ObjectModel.ObservableCollection<global::prilalix.Data.SnsFeedMedia>(); }
        private object Activate_301_Collection() { return new global::System.Collections.ObjectModel.Collection<global::prilalix.Data.SnsFeedMedia>(); }
        private object Activate_302_SnsFeedLocation() { return new global::prilalix.Data.SnsFeedLocation(); }
        private object Activate_303_SnsFeedEmoticon() { return new global::prilalix.Data.SnsFeedEmoticon(); }
        /// <summary>
        /// ObservableCollection&lt;object&gt; accepts items of any type. Binding against it loses
        /// the element type that the typed collections above keep.
        /// </summary>
        private object Activate_305_ObservableCollection() { return new global::System.Collections.ObjectModel.ObservableCollection<object>(); }
        private object Activate_306_Collection() { return new global::System.Collections.ObjectModel.Collection<object>(); }
        private object Activate_309_MediaViewer() { return new global::prilalix.Common.Controls.MediaViewer(); }
        private object Activate_313_MomentPublish() { return new global::prilalix.View.MomentPublish(); }
        private object Activate_314_MomentSetRightsVM() { return new global::prilalix.ViewModel.MomentSetRightsVM(); }
        private object Activate_317_SettingItemControl() { return new global::prilalix.Common.Controls.SettingItemControl(); }
        private object Activate_318_SettingTrigger() { return new global::prilalix.Common.Controls.SettingTrigger(); }
        private object Activate_321_MomentSetRights() { return new global::prilalix.View.MomentSetRights(); }
        private object Activate_322_MomentViewerVM() { return new global::prilalix.ViewModel.MomentViewerVM(); }
        private object Activate_325_MomentViewer() { return new global::prilalix.View.MomentViewer(); }
        private object Activate_326_TextViewerVM() { return new global::prilalix.ViewModel.TextViewerVM(); }
        private object Activate_327_TextViewer() { return new global::prilalix.View.TextViewer(); }
        private object Activate_328_GenderStringConverter() { return new global::prilalix.ViewModel.GenderStringConverter(); }
        private object Activate_329_MyDetailInfoVM() { return new global::prilalix.ViewModel.MyDetailInfoVM(); }
        private object Activate_330_MyDetailInfo() { return new global::prilalix.View.MyDetailInfo(); }
        private object Activate_331_MyQRCodeVM() { return new global::prilalix.ViewModel.MyQRCodeVM(); }
        private object Activate_333_QRImageStyleInfo() { return new global::prilalix.ViewModel.QRImageStyleInfo(); }
        private object Activate_334_Friend() { return new global::prilalix.Data.Friend(); }
        private object Activate_335_MyQRCode() { return new global::prilalix.View.MyQRCode(); }
        private object Activate_336_ItemVisibilitiConverter() { return new global::prilalix.ViewModel.ItemVisibilitiConverter(); }
        private object Activate_337_AuthorizationSetting() { return new global::prilalix.View.AuthorizationSetting(); }
        private object Activate_338_EditReportPAComment() { return new global::prilalix.View.EditReportPAComment(); }
        private object Activate_342_HistoryMessage() { return new global::prilalix.View.HistoryMessage(); }
        private object Activate_343_TeamHeadImageConverter() { return new global::prilalix.ViewModel.TeamHeadImageConverter(); }
        private object Activate_344_InterActionTeamInfo() { return new global::prilalix.View.InterActionTeamInfo(); }
        private object Activate_345_InteractionTeamsList() { return new global::prilalix.View.InteractionTeamsList(); }
        private object Activate_346_SubMenuItemsVisibilityConverter() { return new global::prilalix.Common.Controls.SubMenuItemsVisibilityConverter(); }
        private object Activate_347_SubMenuOpenedIndicatorConverter() { return new global::prilalix.Common.Controls.SubMenuOpenedIndicatorConverter(); }
        private object Activate_348_HorizontalPanel() { return new global::prilalix.Common.Controls.HorizontalPanel(); }
        private object Activate_351_PublicAccountMenuUI() { return new global::prilalix.Common.Controls.PublicAccountMenuUI(); }
        private object Activate_352_List() { return new global::System.Collections.Generic.List<global::prilalix.Data.PublicAccountMenuData>(); }
        private object Activate_353_PublicAccountMenuData() { return new global::prilalix.Data.PublicAccountMenuData(); }
        private object Activate_356_ElementVisibilityConverter() { return new global::prilalix.ViewModel.ElementVisibilityConverter(); }
        private object Activate_357_EmptyStringVisibilityConverter() { return new global::prilalix.ViewModel.EmptyStringVisibilityConverter(); }
        private object Activate_358_AuthInfoPanelVisibilityConverter() { return new global::prilalix.Data.AuthInfoPanelVisibilityConverter(); }
        private object Activate_359_PaCanbeSubscribedTemplateSelector() { return new global::prilalix.ViewModel.PaCanbeSubscribedTemplateSelector(); }
        private object Activate_360_PaContentTemplateSelector() { return new global::prilalix.ViewModel.PaContentTemplateSelector(); }
        private object Activate_361_PublicAccountCard() { return new global::prilalix.View.PublicAccountCard(); }
        private object Activate_362_PublicAccountListVM() { return new global::prilalix.ViewModel.PublicAccountListVM(); }
        private object Activate_363_PublicAccountCollection() { return new global::prilalix.Data.PublicAccountCollection(); }
        private object Activate_364_ObservableCollection() { return new global::System.Collections.ObjectModel.ObservableCollection<global::prilalix.Data.PublicAccountBase>(); }
        private object Activate_365_Collection() { return new global::System.Collections.ObjectModel.Collection<global::prilalix.Data.PublicAccountBase>(); }
        private object Activate_366_PublicAccountBase() { return new global::prilalix.Data.PublicAccountBase(); }
        private object Activate_369_PaDataSet() { return new global::prilalix.Data.PaDataSet(); }
        private object Activate_370_PublicAccountList() { return new global::prilalix.View.PublicAccountList(); }
        private object Activate_371_ReportPublicAccount() { return new global::prilalix.View.ReportPublicAccount(); }
        private object Activate_372_FetchCodeForRegister() { return new global::prilalix.View.FetchCodeForRegister(); }
        private object Activate_373_SetUserAccountInfo() { return new global::prilalix.View.SetUserAccountInfo(); }
        private object Activate_374_VerifyCodeForRegister() { return new global::prilalix.View.VerifyCodeForRegister(); }
        private object Activate_375_ResetPassword() { return new global::prilalix.View.ResetPassword(); }
        private object Activate_376_UpdatePassword() { return new global::prilalix.View.UpdatePassword(); }
        private object Activate_377_VerifyReceivedCode() { return new global::prilalix.View.VerifyReceivedCode(); }
        private object Activate_378_ScanVM() { return new global::prilalix.ViewModel.ScanVM(); }
        /// <summary>
        /// This creates a Windows Runtime MediaCapture object without initializing it.
        /// InitializeAsync has to complete before any preview or capture call, so the instance
        /// returned here cannot capture anything yet.
        /// </summary>
        private object Activate_379_MediaCapture() { return new global::Windows.Media.Capture.MediaCapture(); }
        /// <summary>
        /// The Scan page is activated separately from ScanVM and MediaCapture. Each activator call
        /// produces an unrelated instance, so the view model and the capture object the page uses
        /// must be joined elsewhere.
        /// </summary>
        private object Activate_381_Scan() { return new global::prilalix.View.Scan(); }
        private object Activate_382_SearchInfoVisibilityConverter() { return new global::prilalix.Data.SearchInfoVisibilityConverter(); }
    }
}
