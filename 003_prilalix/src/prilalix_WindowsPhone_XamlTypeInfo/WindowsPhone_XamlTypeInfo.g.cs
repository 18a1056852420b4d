#pragma warning disable 1591

namespace prilalix.prilalix_WindowsPhone_XamlTypeInfo
{
    internal partial class XamlTypeInfoProvider
    {
        private void set_328_MomentDetailVM_IsFocused(object instance, object Value) {
            global::prilalix.ViewModel.MomentDetailVM that = (global::prilalix.ViewModel.MomentDetailVM)instance;
            that.IsFocused = (global::System.Boolean)Value;
        }
        private object get_329_MomentDetailVM_IsFocusedSns(object instance) {
            global::prilalix.ViewModel.MomentDetailVM that = (global::prilalix.ViewModel.MomentDetailVM)instance;
            return (global::System.Boolean)that.IsFocusedSns;
        }
        private void set_329_MomentDetailVM_IsFocusedSns(object instance, object Value) {
            global::prilalix.ViewModel.MomentDetailVM that = (global::prilalix.ViewModel.MomentDetailVM)instance;
            that.IsFocusedSns = (global::System.Boolean)Value;
        }
        private object get_330_MomentDetailVM_CommentText(object instance) {
            global::prilalix.ViewModel.MomentDetailVM that = (global::prilalix.ViewModel.MomentDetailVM)instance;
            return (global::System.String)that.CommentText;
        }
        private void set_330_MomentDetailVM_CommentText(object instance, object Value) {
            global::prilalix.ViewModel.MomentDetailVM that = (global::prilalix.ViewModel.MomentDetailVM)instance;
            that.CommentText = (global::System.String)Value;
        }
        private object get_331_MomentDetailVM_IsAudioSwitch(object instance) {
            global::prilalix.ViewModel.MomentDetailVM that = (global::prilalix.ViewModel.MomentDetailVM)instance;
            return (global::System.Boolean)that.IsAudioSwitch;
        }
        private void set_331_MomentDetailVM_IsAudioSwitch(object instance, object Value) {
            global::prilalix.ViewModel.MomentDetailVM that = (global::prilalix.ViewModel.MomentDetailVM)instance;
            that.IsAudioSwitch = (global::System.Boolean)Value;
        }
        private object get_332_MomentDetailVM_IsEmotSwitch(object instance) {
            global::prilalix.ViewModel.MomentDetailVM that = (global::prilalix.ViewModel.MomentDetailVM)instance;
            return (global::System.Boolean)that.IsEmotSwitch;
        }
        private void set_332_MomentDetailVM_IsEmotSwitch(object instance, object Value) {
            global::prilalix.ViewModel.MomentDetailVM that = (global::prilalix.ViewModel.MomentDetailVM)instance;
            that.IsEmotSwitch = (global::System.Boolean)Value;
        }
        private object get_333_MomentDetailVM_TextBox(object instance) {
            global::prilalix.ViewModel.MomentDetailVM that = (global::prilalix.ViewModel.MomentDetailVM)instance;
            return (global::Windows.UI.Xaml.Controls.TextBox)that.TextBox;
        }
        private void set_333_MomentDetailVM_TextBox(object instance, object Value) {
            global::prilalix.ViewModel.MomentDetailVM that = (global::prilalix.ViewModel.MomentDetailVM)instance;
            that.TextBox = (global::Windows.UI.Xaml.Controls.TextBox)Value;
        }
        private object get_334_MomentDetailVM_IsFreshing(object instance) {
            global::prilalix.ViewModel.MomentDetailVM that = (global::prilalix.ViewModel.MomentDetailVM)instance;
            return (global::System.Boolean)that.IsFreshing;
        }
        private void set_334_MomentDetailVM_IsFreshing(object instance, object Value) {
            global::prilalix.ViewModel.MomentDetailVM that = (global::prilalix.ViewModel.MomentDetailVM)instance;
            that.IsFreshing = (global::System.Boolean)Value;
        }
        private object get_335_MomentDetailVM_EmoticonKBType(object instance) {
            global::prilalix.ViewModel.MomentDetailVM that = (global::prilalix.ViewModel.MomentDetailVM)instance;
            return (global::prilalix.Data.EmojiKBType)that.EmoticonKBType;
        }
        private void set_335_MomentDetailVM_EmoticonKBType(object instance, object Value) {
            global::prilalix.ViewModel.MomentDetailVM that = (global::prilalix.ViewModel.MomentDetailVM)instance;
            that.EmoticonKBType = (global::prilalix.Data.EmojiKBType)Value;
        }
        private object get_336_MomentDetailVM_AudioRecordCompleted(object instance) {
            global::prilalix.ViewModel.MomentDetailVM that = (global::prilalix.ViewModel.MomentDetailVM)instance;
            return (global::System.Object)(that.AudioRecordCompleted);
        }
        private object get_337_MomentDetailVM_CommentTap(object instance) {
            global::prilalix.ViewModel.MomentDetailVM that = (global::prilalix.ViewModel.MomentDetailVM)instance;
            return (global::System.Object)(that.CommentTap);
        }
        private object get_338_MomentDetailVM_LikeCommand(object instance) {
            global::prilalix.ViewModel.MomentDetailVM that = (global::prilalix.ViewModel.MomentDetailVM)instance;
            return (global::System.Object)(that.LikeCommand);
        }
        private object get_339_MomentDetailVM_CommentCommand(object instance) {
            global::prilalix.ViewModel.MomentDetailVM that = (global::prilalix.ViewModel.MomentDetailVM)instance;
            return (global::System.Object)(that.CommentCommand);
        }
        private object get_340_MomentDetailVM_SnsImageTapCommand(object instance) {
            global::prilalix.ViewModel.MomentDetailVM that = (global::prilalix.ViewModel.MomentDetailVM)instance;
            return (global::System.Object)(that.SnsImageTapCommand);
        }
        private object get_341_MomentDetailVM_DeleteFeedCommand(object instance) {
            global::prilalix.ViewModel.MomentDetailVM that = (global::prilalix.ViewModel.MomentDetailVM)instance;
            return (global::System.Object)(that.DeleteFeedCommand);
        }
        private object get_342_MomentDetailVM_SDKShareTapCommand(object instance) {
            global::prilalix.ViewModel.MomentDetailVM that = (global::prilalix.ViewModel.MomentDetailVM)instance;
            return (global::System.Object)(that.SDKShareTapCommand);
        }
        private object get_343_MomentDetailVM_AudioSwitchCommand(object instance) {
            global::prilalix.ViewModel.MomentDetailVM that = (global::prilalix.ViewModel.MomentDetailVM)instance;
            return (global::System.Object)(that.AudioSwitchCommand);
        }
        private object get_344_MomentDetailVM_EmoticSwitchCommand(object instance) {
            global::prilalix.ViewModel.MomentDetailVM that = (global::prilalix.ViewModel.MomentDetailVM)instance;
            return (global::System.Object)(that.EmoticSwitchCommand);
        }
        private object get_345_MomentDetailVM_CoverTapCommand(object instance) {
            global::prilalix.ViewModel.MomentDetailVM that = (global::prilalix.ViewModel.MomentDetailVM)instance;
            return (global::System.Object)(that.CoverTapCommand);
        }
        private object get_346_ScrollViewerBehavior_ActualPullDistance(object instance) {
            global::prilalix.Common.ScrollViewerBehavior that = (global::prilalix.Common.ScrollViewerBehavior)instance;
            return (global::System.Double)that.ActualPullDistance;
        }
        private void set_346_ScrollViewerBehavior_ActualPullDistance(object instance, object Value) {
            global::prilalix.Common.ScrollViewerBehavior that = (global::prilalix.Common.ScrollViewerBehavior)instance;
            that.ActualPullDistance = (global::System.Double)Value;
        }
        private object get_347_MomentLikeDetailVM_Likes(object instance) {
            global::prilalix.ViewModel.MomentLikeDetailVM that = (global::prilalix.ViewModel.MomentLikeDetailVM)instance;
            return (global::System.Collections.ObjectModel.ObservableCollection<global::prilalix.Data.SnsFeedComment>)(that.Likes);
        }
        private void set_347_MomentLikeDetailVM_Likes(object instance, object Value) {
            global::prilalix.ViewModel.MomentLikeDetailVM that = (global::prilalix.ViewModel.MomentLikeDetailVM)instance;
            that.Likes = (global::System.Collections.ObjectModel.ObservableCollection<global::prilalix.Data.SnsFeedComment>)Value;
        }
        private object get_348_SnsFeedComment_Cid(object instance) {
            global::prilalix.Data.SnsFeedComment that = (global::prilalix.Data.SnsFeedComment)instance;
            return (global::System.Int64)that.Cid;
        }
        private void set_348_SnsFeedComment_Cid(object instance, object Value) {
            global::prilalix.Data.SnsFeedComment that = (global::prilalix.Data.SnsFeedComment)instance;
            that.Cid = (global::System.Int64)Value;
        }
        private object get_349_SnsFeedComment_Fid(object instance) {
            global::prilalix.Data.SnsFeedComment that = (global::prilalix.Data.SnsFeedComment)instance;
            return (global::System.Int64)that.Fid;
        }
        private void set_349_SnsFeedComment_Fid(object instance, object Value) {
            global::prilalix.Data.SnsFeedComment that = (global::prilalix.Data.SnsFeedComment)instance;
            that.Fid = (global::System.Int64)Value;
        }
        private object get_350_SnsFeedComment_Timetag(object instance) {
            global::prilalix.Data.SnsFeedComment that = (global::prilalix.Data.SnsFeedComment)instance;
            return (global::System.DateTime)that.Timetag;
        }
        private void set_350_SnsFeedComment_Timetag(object instance, object Value) {
            global::prilalix.Data.SnsFeedComment that = (global::prilalix.Data.SnsFeedComment)instance;
            that.Timetag = (global::System.DateTime)Value;
        }
        private object get_351_SnsFeedComment_Text(object instance) {
            global::prilalix.Data.SnsFeedComment that = (global::prilalix.Data.SnsFeedComment)instance;
            return (global::System.String)that.Text;
        }
        private void set_351_SnsFeedComment_Text(object instance, object Value) {
            global::prilalix.Data.SnsFeedComment that = (global::prilalix.Data.SnsFeedComment)instance;
            that.Text = (global::System.String)Value;
        }
        private object get_352_SnsFeedComment_Snser(object instance) {
            global::prilalix.Data.SnsFeedComment that = (global::prilalix.Data.SnsFeedComment)instance;
            return (global::prilalix.Data.Snser)(that.Snser);
        }
        private void set_352_SnsFeedComment_Snser(object instance, object Value) {
            global::prilalix.Data.SnsFeedComment that = (global::prilalix.Data.SnsFeedComment)instance;
            that.Snser = (global::prilalix.Data.Snser)Value;
        }
        private object get_353_SnsFeedComment_SnserReplyTo(object instance) {
            global::prilalix.Data.SnsFeedComment that = (global::prilalix.Data.SnsFeedComment)instance;
            return (global::prilalix.Data.Snser)(that.SnserReplyTo);
        }
        private void set_353_SnsFeedComment_SnserReplyTo(object instance, object Value) {
            global::prilalix.Data.SnsFeedComment that = (global::prilalix.Data.SnsFeedComment)instance;
            that.SnserReplyTo = (global::prilalix.Data.Snser)Value;
        }
        private object get_354_SnsFeedComment_FeedCommentType(object instance) {
            global::prilalix.Data.SnsFeedComment that = (global::prilalix.Data.SnsFeedComment)instance;
            return (global::prilalix.Data.FeedCommentType)that.FeedCommentType;
        }
        private void set_354_SnsFeedComment_FeedCommentType(object instance, object Value) {
            global::prilalix.Data.SnsFeedComment that = (global::prilalix.Data.SnsFeedComment)instance;
            that.FeedCommentType = (global::prilalix.Data.FeedCommentType)Value;
        }
        private object get_355_SnsFeedComment_Audio(object instance) {
            global::prilalix.Data.SnsFeedComment that = (global::prilalix.Data.SnsFeedComment)instance;
            return (global::prilalix.Data.SnsFeedAudio)(that.Audio);
        }
        private void set_355_SnsFeedComment_Audio(object instance, object Value) {
            global::prilalix.Data.SnsFeedComment that = (global::prilalix.Data.SnsFeedComment)instance;
            that.Audio = (global::prilalix.Data.SnsFeedAudio)Value;
        }
        private object get_356_SnsFeedComment_Invalid(object instance) {
            global::prilalix.Data.SnsFeedComment that = (global::prilalix.Data.SnsFeedComment)instance;
            return (global::System.Boolean)that.Invalid;
        }
        private void set_356_SnsFeedComment_Invalid(object instance, object Value) {
            global::prilalix.Data.SnsFeedComment that = (global::prilalix.Data.SnsFeedComment)instance;
            that.Invalid = (global::System.Boolean)Value;
        }
        private object get_357_MomentLikeDetailVM_IsFreshing(object instance) {
            global::prilalix.ViewModel.MomentLikeDetailVM that = (global::prilalix.ViewModel.MomentLikeDetailVM)instance;
            return (global::System.Boolean)that.IsFreshing;
        }
        private void set_357_MomentLikeDetailVM_IsFreshing(object instance, object Value) {
            global::prilalix.ViewModel.MomentLikeDetailVM that = (global::prilalix.ViewModel.MomentLikeDetailVM)instance;
            that.IsFreshing = (global::System.Boolean)Value;
        }
        private object get_358_MomentPublishVM_IsShowLocation(object instance) {
            global::prilalix.ViewModel.MomentPublishVM that = (global::prilalix.ViewModel.MomentPublishVM)instance;
            return (global::System.Boolean)that.IsShowLocation;
        }
        private void set_358_MomentPublishVM_IsShowLocation(object instance, object Value) {
            global::prilalix.ViewModel.MomentPublishVM that = (global::prilalix.ViewModel.MomentPublishVM)instance;
            that.IsShowLocation = (global::System.Boolean)Value;
        }
        private object get_359_MomentPublishVM_IsPaste(object instance) {
            global::prilalix.ViewModel.MomentPublishVM that = (global::prilalix.ViewModel.MomentPublishVM)instance;
            return (global::System.Boolean)that.IsPaste;
        }
        private void set_359_MomentPublishVM_IsPaste(object instance, object Value) {
            global::prilalix.ViewModel.MomentPublishVM that = (global::prilalix.ViewModel.MomentPublishVM)instance;
            that.IsPaste = (global::System.Boolean)Value;
        }
        private object get_360_MomentPublishVM_Text(object instance) {
            global::prilalix.ViewModel.MomentPublishVM that = (global::prilalix.ViewModel.MomentPublishVM)instance;
            return (global::System.String)that.Text;
        }
        private void set_360_MomentPublishVM_Text(object instance, object Value) {
            global::prilalix.ViewModel.MomentPublishVM that = (global::prilalix.ViewModel.MomentPublishVM)instance;
            that.Text = (global::System.String)Value;
        }
        private object get_361_MomentPublishVM_Images(object instance) {
            global::prilalix.ViewModel.MomentPublishVM that = (global::prilalix.ViewModel.MomentPublishVM)instance;
            return (global::System.Collections.ObjectModel.ObservableCollection<global::prilalix.Data.SnsFeedMedia>)(that.Images);
        }
        private void set_361_MomentPublishVM_Images(object instance, object Value) {
            global::prilalix.ViewModel.MomentPublishVM that = (global::prilalix.ViewModel.MomentPublishVM)instance;
            that.Images = (global::System.Collections.ObjectModel.ObservableCollection<global::prilalix.Data.SnsFeedMedia>)Value;
        }
        private object get_362_SnsFeedMedia_Url(object instance) {
            global::prilalix.Data.SnsFeedMedia that = (global::prilalix.Data.SnsFeedMedia)instance;
            return (global::System.String)that.Url;
        }
        private void set_362_SnsFeedMedia_Url(object instance, object Value) {
            global::prilalix.Data.SnsFeedMedia that = (global::prilalix.Data.SnsFeedMedia)instance;
            that.Url = (global::System.String)Value;
        }
        private object get_363_SnsFeedMedia_LocalUploadFilePath(object instance) {
            global::prilalix.Data.SnsFeedMedia that = (global::prilalix.Data.SnsFeedMedia)instance;
            return (global::System.String)that.LocalUploadFilePath;
        }
        private void set_363_SnsFeedMedia_LocalUploadFilePath(object instance, object Value) {
            global::prilalix.Data.SnsFeedMedia that = (global::prilalix.Data.SnsFeedMedia)instance;
            that.LocalUploadFilePath = (global::System.String)Value;
        }
        private object get_364_SnsFeedMedia_Md5(object instance) {
            global::prilalix.Data.SnsFeedMedia that = (global::prilalix.Data.SnsFeedMedia)instance;
            return (global::System.String)that.Md5;
        }
        private void set_364_SnsFeedMedia_Md5(object instance, object Value) {
            global::prilalix.Data.SnsFeedMedia that = (global::prilalix.Data.SnsFeedMedia)instance;
            that.Md5 = (global::System.String)Value;
        }
        private object get_365_SnsFeedMedia_FileName(object instance) {
            global::prilalix.Data.SnsFeedMedia that = (global::prilalix.Data.SnsFeedMedia)instance;
            return (global::System.String)that.FileName;
        }
        private void set_365_SnsFeedMedia_FileName(object instance, object Value) {
            global::prilalix.Data.SnsFeedMedia that = (global::prilalix.Data.SnsFeedMedia)instance;
            that.FileName = (global::System.String)Value;
        }
        private object get_366_SnsFeedMedia_FileSize(object instance) {
            global::prilalix.Data.SnsFeedMedia that = (global::prilalix.Data.SnsFeedMedia)instance;
            return (global::System.Int32)that.FileSize;
        }
        private void set_366_SnsFeedMedia_FileSize(object instance, object Value) {
            global::prilalix.Data.SnsFeedMedia that = (global::prilalix.Data.SnsFeedMedia)instance;
            that.FileSize = (global::System.Int32)Value;
        }
        private object get_367_MomentPublishVM_Audio(object instance) {
            global::prilalix.ViewModel.MomentPublishVM that = (global::prilalix.ViewModel.MomentPublishVM)instance;
            return (global::prilalix.Data.SnsFeedAudio)(that.Audio);
        }
        private void set_367_MomentPublishVM_Audio(object instance, object Value) {
            global::prilalix.ViewModel.MomentPublishVM that = (global::prilalix.ViewModel.MomentPublishVM)instance;
            that.Audio = (global::prilalix.Data.SnsFeedAudio)Value;
        }
        private object get_368_MomentPublishVM_Location(object instance) {
            global::prilalix.ViewModel.MomentPublishVM that = (global::prilalix.ViewModel.MomentPublishVM)instance;
            return (global::prilalix.Data.SnsFeedLocation)(that.Location);
        }
        private void set_368_MomentPublishVM_Location(object instance, object Value) {
            global::prilalix.ViewModel.MomentPublishVM that = (global::prilalix.ViewModel.MomentPublishVM)instance;
            that.Location = (global::prilalix.Data.SnsFeedLocation)Value;
        }
        private object get_369_MomentPublishVM_Emoticon(object instance) {
            global::prilalix.ViewModel.MomentPublishVM that = (global::prilalix.ViewModel.MomentPublishVM)instance;
            return (global::prilalix.Data.SnsFeedEmoticon)(that.Emoticon);
        }
        private void set_369_MomentPublishVM_Emoticon(object instance, object Value) {
            global::prilalix.ViewModel.MomentPublishVM that = (global::prilalix.ViewModel.MomentPublishVM)instance;
            that.Emoticon = (global::prilalix.Data.SnsFeedEmoticon)Value;
        }
        private object get_370_MomentPublishVM_IsFocused(object instance) {
            global::prilalix.ViewModel.MomentPublishVM that = (global::prilalix.ViewModel.MomentPublishVM)instance;
            return (global::System.Boolean)that.IsFocused;
        }
        private void set_370_MomentPublishVM_IsFocused(object instance, object Value) {
            global::prilalix.ViewModel.MomentPublishVM that = (global::prilalix.ViewModel.MomentPublishVM)instance;
            that.IsFocused = (global::System.Boolean)Value;
        }
        private object get_371_MomentPublishVM_IsFocusedViewer(object instance) {
            global::prilalix.ViewModel.MomentPublishVM that = (global::prilalix.ViewModel.MomentPublishVM)instance;
            return (global::System.Boolean)that.IsFocusedViewer;
        }
        private void set_371_MomentPublishVM_IsFocusedViewer(object instance, object Value) {
            global::prilalix.ViewModel.MomentPublishVM that = (global::prilalix.ViewModel.MomentPublishVM)instance;
            that.IsFocusedViewer = (global::System.Boolean)Value;
        }
        private object get_372_MomentPublishVM_AppBarStates(object instance) {
            global::prilalix.ViewModel.MomentPublishVM that = (global::prilalix.ViewModel.MomentPublishVM)instance;
            return (global::prilalix.ViewModel.PublishAppBarState)that.AppBarStates;
        }
        private void set_372_MomentPublishVM_AppBarStates(object instance, object Value) {
            global::prilalix.ViewModel.MomentPublishVM that = (global::prilalix.ViewModel.MomentPublishVM)instance;
            that.AppBarStates = (global::prilalix.ViewModel.PublishAppBarState)Value;
        }
        private object get_373_MomentPublishVM_EmoticonKBType(object instance) {
            global::prilalix.ViewModel.MomentPublishVM that = (global::prilalix.ViewModel.MomentPublishVM)instance;
            return (global::prilalix.Data.EmojiKBType)that.EmoticonKBType;
        }
        private void set_373_MomentPublishVM_EmoticonKBType(object instance, object Value) {
            global::prilalix.ViewModel.MomentPublishVM that = (global::prilalix.ViewModel.MomentPublishVM)instance;
            that.EmoticonKBType = (global::prilalix.Data.EmojiKBType)Value;
        }
        private object get_374_MomentPublishVM_ViewImages(object instance) {
            global::prilalix.ViewModel.MomentPublishVM that = (global::prilalix.ViewModel.MomentPublishVM)instance;
            return (global::System.Collections.ObjectModel.ObservableCollection<global::System.Object>)(that.ViewImages);
        }
        private void set_374_MomentPublishVM_ViewImages(object instance, object Value) {
            global::prilalix.ViewModel.MomentPublishVM that = (global::prilalix.ViewModel.MomentPublishVM)instance;
            that.ViewImages = (global::System.Collections.ObjectModel.ObservableCollection<global::System.Object>)Value;
        }
        private object get_375_MomentPublishVM_TextBox(object instance) {
            global::prilalix.ViewModel.MomentPublishVM that = (global::prilalix.ViewModel.MomentPublishVM)instance;
            return (global::Windows.UI.Xaml.Controls.TextBox)that.TextBox;
        }
        private void set_375_MomentPublishVM_TextBox(object instance, object Value) {
            global::prilalix.ViewModel.MomentPublishVM that = (global::prilalix.ViewModel.MomentPublishVM)instance;
            that.TextBox = (global::Windows.UI.Xaml.Controls.TextBox)Value;
        }
        private object get_376_MomentPublishVM_HeaderVisibility(object instance) {
            global::prilalix.ViewModel.MomentPublishVM that = (global::prilalix.ViewModel.MomentPublishVM)instance;
            return (global::Windows.UI.Xaml.Visibility)that.HeaderVisibility;
        }
        private void set_376_MomentPublishVM_HeaderVisibility(object instance, object Value) {
            global::prilalix.ViewModel.MomentPublishVM that = (global::prilalix.ViewModel.MomentPublishVM)instance;
            that.HeaderVisibility = (global::Windows.UI.Xaml.Visibility)Value;
        }
        private object get_377_MomentPublishVM_CurrentImageIndex(object instance) {
            global::prilalix.ViewModel.MomentPublishVM that = (global::prilalix.ViewModel.MomentPublishVM)instance;
            return (global::System.Int32)that.CurrentImageIndex;
        }
        private void set_377_MomentPublishVM_CurrentImageIndex(object instance, object Value) {
            global::prilalix.ViewModel.MomentPublishVM that = (global::prilalix.ViewModel.MomentPublishVM)instance;
            that.CurrentImageIndex = (global::System.Int32)Value;
        }
        private object get_378_MomentPublishVM_MediaViewerTapCommand(object instance) {
            global::prilalix.ViewModel.MomentPublishVM that = (global::prilalix.ViewModel.MomentPublishVM)instance;
            return (global::System.Object)(that.MediaViewerTapCommand);
        }
        private object get_379_MomentPublishVM_MediaViewerDoubleTapCommand(object instance) {
            global::prilalix.ViewModel.MomentPublishVM that = (global::prilalix.ViewModel.MomentPublishVM)instance;
            return (global::System.Object)(that.MediaViewerDoubleTapCommand);
        }
        private object get_380_MomentPublishVM_MediaViewerRemoveCommand(object instance) {
            global::prilalix.ViewModel.MomentPublishVM that = (global::prilalix.ViewModel.MomentPublishVM)instance;
            return (global::System.Object)(that.MediaViewerRemoveCommand);
        }
        private object get_381_MomentPublishVM_ImageTapCommand(object instance) {
            global::prilalix.ViewModel.MomentPublishVM that = (global::prilalix.ViewModel.MomentPublishVM)instance;
            return (global::System.Object)(that.ImageTapCommand);
        }
        private object get_382_MomentPublishVM_SnsImageTapCommand(object instance) {
            global::prilalix.ViewModel.MomentPublishVM that = (global::prilalix.ViewModel.MomentPublishVM)instance;
            return (global::System.Object)(that.SnsImageTapCommand);
        }
        private object get_383_MomentPublishVM_CoverTapCommand(object instance) {
            global::prilalix.ViewModel.MomentPublishVM that = (global::prilalix.ViewModel.MomentPublishVM)instance;
            return (global::System.Object)(that.CoverTapCommand);
        }
        private object get_384_MomentPublishVM_LocationSwitchCommand(object instance) {
            global::prilalix.ViewModel.MomentPublishVM that = (global::prilalix.ViewModel.MomentPublishVM)instance;
            return (global::System.Object)(that.LocationSwitchCommand);
        }
        private object get_385_MomentPublishVM_AudioRecordCommand(object instance) {
            global::prilalix.ViewModel.MomentPublishVM that = (global::prilalix.ViewModel.MomentPublishVM)instance;
            return (global::System.Object)(that.AudioRecordCommand);
        }
        private object get_386_MomentPublishVM_AudioRemoveCommand(object instance) {
            global::prilalix.ViewModel.MomentPublishVM that = (global::prilalix.ViewModel.MomentPublishVM)instance;
            return (global::System.Object)(that.AudioRemoveCommand);
        }
        private object get_387_MomentPublishVM_PublishCommand(object instance) {
            global::prilalix.ViewModel.MomentPublishVM that = (global::prilalix.ViewModel.MomentPublishVM)instance;
            return (global::System.Object)(that.PublishCommand);
        }
        private object get_388_MomentPublishVM_EmotCommand(object instance) {
            global::prilalix.ViewModel.MomentPublishVM that = (global::prilalix.ViewModel.MomentPublishVM)instance;
            return (global::System.Object)(that.EmotCommand);
        }
        private object get_389_MomentPublishVM_KeyboardCommand(object instance) {
            global::prilalix.ViewModel.MomentPublishVM that = (global::prilalix.ViewModel.MomentPublishVM)instance;
            return (global::System.Object)(that.KeyboardCommand);
        }
        private object get_390_MomentPublishVM_EmoticonDeleteCommand(object instance) {
            global::prilalix.ViewModel.MomentPublishVM that = (global::prilalix.ViewModel.MomentPublishVM)instance;
            return (global::System.Object)(that.EmoticonDeleteCommand);
        }
        private object get_391_MomentPublishVM_EmotSendTap(object instance) {
            global::prilalix.ViewModel.MomentPublishVM that = (global::prilalix.ViewModel.MomentPublishVM)instance;
            return (global::System.Object)(that.EmotSendTap);
        }
        private object get_392_MediaViewer_Items(object instance) {
            global::prilalix.Common.Controls.MediaViewer that = (global::prilalix.Common.Controls.MediaViewer)instance;
            return (global::System.Collections.ObjectModel.ObservableCollection<global::System.Object>)(that.Items);
        }
        private void set_392_MediaViewer_Items(object instance, object Value) {
            global::prilalix.Common.Controls.MediaViewer that = (global::prilalix.Common.Controls.MediaViewer)instance;
            that.Items = (global::System.Collections.ObjectModel.ObservableCollection<global::System.Object>)Value;
        }
        private object get_393_MediaViewer_InitiallyDisplayedElement(object instance) {
            global::prilalix.Common.Controls.MediaViewer that = (global::prilalix.Common.Controls.MediaViewer)instance;
            return (global::prilalix.Common.Controls.InitiallyDisplayedElementType)that.InitiallyDisplayedElement;
        }
        private void set_393_MediaViewer_InitiallyDisplayedElement(object instance, object Value) {
            global::prilalix.Common.Controls.MediaViewer that = (global::prilalix.Common.Controls.MediaViewer)instance;
            that.InitiallyDisplayedElement = (global::prilalix.Common.Controls.InitiallyDisplayedElementType)Value;
        }
        private object get_394_MediaViewer_DisplayedItemIndex(object instance) {
            global::prilalix.Common.Controls.MediaViewer that = (global::prilalix.Common.Controls.MediaViewer)instance;
            return (global::System.Int32)that.DisplayedItemIndex;
        }
        private void set_394_MediaViewer_DisplayedItemIndex(object instance, object Value) {
            global::prilalix.Common.Controls.MediaViewer that = (global::prilalix.Common.Controls.MediaViewer)instance;
            that.DisplayedItemIndex = (global::System.Int32)Value;
        }
        private object get_395_MediaViewer_ItemTemplate(object instance) {
            global::prilalix.Common.Controls.MediaViewer that = (global::prilalix.Common.Controls.MediaViewer)instance;
            return (global::Windows.UI.Xaml.DataTemplate)that.ItemTemplate;
        }
        private void set_395_MediaViewer_ItemTemplate(object instance, object Value) {
            global::prilalix.Common.Controls.MediaViewer that = (global::prilalix.Common.Controls.MediaViewer)instance;
            that.ItemTemplate = (global::Windows.UI.Xaml.DataTemplate)Value;
        }
        private object get_396_MediaViewer_ItemConverter(object instance) {
            global::prilalix.Common.Controls.MediaViewer that = (global::prilalix.Common.Controls.MediaViewer)instance;
            return (global::Windows.UI.Xaml.Data.IValueConverter)that.ItemConverter;
        }
        private void set_396_MediaViewer_ItemConverter(object instance, object Value) {
            global::prilalix.Common.Controls.MediaViewer that = (global::prilalix.Common.Controls.MediaViewer)instance;
            that.ItemConverter = (global::Windows.UI.Xaml.Data.IValueConverter)Value;
        }
        private object get_397_MediaViewer_DisplayedElement(object instance) {
            global::prilalix.Common.Controls.MediaViewer that = (global::prilalix.Common.Controls.MediaViewer)instance;
            return (global::System.Object)(that.DisplayedElement);
        }
        private object get_398_MediaViewer_HeaderVisibility(object instance) {
            global::prilalix.Common.Controls.MediaViewer that = (global::prilalix.Common.Controls.MediaViewer)instance;
            return (global::Windows.UI.Xaml.Visibility)that.HeaderVisibility;
        }
        private void set_398_MediaViewer_HeaderVisibility(object instance, object Value) {
            global::prilalix.Common.Controls.MediaViewer that = (global::prilalix.Common.Controls.MediaViewer)instance;
            that.HeaderVisibility = (global::Windows.UI.Xaml.Visibility)Value;
        }
        private object get_399_MediaViewer_FooterVisibility(object instance) {
            global::prilalix.Common.Controls.MediaViewer that = (global::prilalix.Common.Controls.MediaViewer)instance;
            return (global::Windows.UI.Xaml.Visibility)that.FooterVisibility;
        }
        private void set_399_MediaViewer_FooterVisibility(object instance, object Value) {
            global::prilalix.Common.Controls.MediaViewer that = (global::prilalix.Common.Controls.MediaViewer)instance;
            that.FooterVisibility = (global::Windows.UI.Xaml.Visibility)Value;
        }
        private object get_400_MediaViewer_Header(object instance) {
            global::prilalix.Common.Controls.MediaViewer that = (global::prilalix.Common.Controls.MediaViewer)instance;
            return (global::Windows.UI.Xaml.FrameworkElement)that.Header;
        }
        private void set_400_MediaViewer_Header(object instance, object Value) {
            global::prilalix.Common.Controls.MediaViewer that = (global::prilalix.Common.Controls.MediaViewer)instance;
            that.Header = (global::Windows.UI.Xaml.FrameworkElement)Value;
        }
        private object get_401_MediaViewer_Footer(object instance) {
            global::prilalix.Common.Controls.MediaViewer that = (global::prilalix.Common.Controls.MediaViewer)instance;
            return (global::Windows.UI.Xaml.FrameworkElement)that.Footer;
        }
        private void set_401_MediaViewer_Footer(object instance, object Value) {
            global::prilalix.Common.Controls.MediaViewer that = (global::prilalix.Common.Controls.MediaViewer)instance;
            that.Footer = (global::Windows.UI.Xaml.FrameworkElement)Value;
        }
        private object get_402_MediaViewer_HeaderTemplate(object instance) {
            global::prilalix.Common.Controls.MediaViewer that = (global::prilalix.Common.Controls.MediaViewer)instance;
            return (global::Windows.UI.Xaml.DataTemplate)that.HeaderTemplate;
        }
        private void set_402_MediaViewer_HeaderTemplate(object instance, object Value) {
            global::prilalix.Common.Controls.MediaViewer that = (global::prilalix.Common.Controls.MediaViewer)instance;
            that.HeaderTemplate = (global::Windows.UI.Xaml.DataTemplate)Value;
        }
        private object get_403_MediaViewer_FooterTemplate(object instance) {
            global::prilalix.Common.Controls.MediaViewer that = (global::prilalix.Common.Controls.MediaViewer)instance;
            return (global::Windows.UI.Xaml.DataTemplate)that.FooterTemplate;
        }
        private void set_403_MediaViewer_FooterTemplate(object instance, object Value) {
            global::prilalix.Common.Controls.MediaViewer that = (global::prilalix.Common.Controls.MediaViewer)instance;
            that.FooterTemplate = (global::Windows.UI.Xaml.DataTemplate)Value;
        }
        private object get_404_MediaViewer_DragEnabled(object instance) {
            global::prilalix.Common.Controls.MediaViewer that = (global::prilalix.Common.Controls.MediaViewer)instance;
            return (global::System.Boolean)that.DragEnabled;
        }
        private void set_404_MediaViewer_DragEnabled(object instance, object Value) {
            global::prilalix.Common.Controls.MediaViewer that = (global::prilalix.Common.Controls.MediaViewer)instance;
            that.DragEnabled = (global::System.Boolean)Value;
        }
        private object get_405_MediaViewer_AutoScroll(object instance) {
            global::prilalix.Common.Controls.MediaViewer that = (global::prilalix.Common.Controls.MediaViewer)instance;
            return (global::System.Int32)that.AutoScroll;
        }
        private void set_405_MediaViewer_AutoScroll(object instance, object Value) {
            global::prilalix.Common.Controls.MediaViewer that = (global::prilalix.Common.Controls.MediaViewer)instance;
            that.AutoScroll = (global::System.Int32)Value;
        }
        private object get_406_MomentSetRightsVM_SnsBlack(object instance) {
            global::prilalix.ViewModel.MomentSetRightsVM that = (global::prilalix.ViewModel.MomentSetRightsVM)instance;
            return (global::prilalix.Data.SettingItem<global::prilalix.Data.SnsSetTag>)that.SnsBlack;
        }
        private void set_406_MomentSetRightsVM_SnsBlack(object instance, object Value) {
            global::prilalix.ViewModel.MomentSetRightsVM that = (global::prilalix.ViewModel.MomentSetRightsVM)instance;
            that.SnsBlack = (global::prilalix.Data.SettingItem<global::prilalix.Data.SnsSetTag>)Value;
        }
        private object get_407_MomentSetRightsVM_SnsBlock(object instance) {
            global::prilalix.ViewModel.MomentSetRightsVM that = (global::prilalix.ViewModel.MomentSetRightsVM)instance;
            return (global::prilalix.Data.SettingItem<global::prilalix.Data.SnsSetTag>)that.SnsBlock;
        }
        private void set_407_MomentSetRightsVM_SnsBlock(object instance, object Value) {
            global::prilalix.ViewModel.MomentSetRightsVM that = (global::prilalix.ViewModel.MomentSetRightsVM)instance;
            that.SnsBlock = (global::prilalix.Data.SettingItem<global::prilalix.Data.SnsSetTag>)Value;
        }
        private object get_408_MomentSetRightsVM_BlacklistRightChanged(object instance) {
            global::prilalix.ViewModel.MomentSetRightsVM that = (global::prilalix.ViewModel.MomentSetRightsVM)instance;
            return (global::System.Object)(that.BlacklistRightChanged);
        }
        private object get_409_MomentSetRightsVM_BlockRightChanged(object instance) {
            global::prilalix.ViewModel.MomentSetRightsVM that = (global::prilalix.ViewModel.MomentSetRightsVM)instance;
            return (global::System.Object)(that.BlockRightChanged);
        }
        private object get_410_SettingItemControl_IsChecked(object instance) {
            global::prilalix.Common.Controls.SettingItemControl that = (global::prilalix.Common.Controls.SettingItemControl)instance;
            return (global::System.Boolean)that.IsChecked;
        }
    }
}
