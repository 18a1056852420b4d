/*
 * Backs the detail page of a single moment feed. On navigation it looks up the feed by the "fid"
 * parameter through SnsHelper and goes back if no feed is found; otherwise it starts refreshing
 * likes and the first page of comments. Users can post text comments (the Enter key or the emoji
 * keyboard's Enter) or audio comments, and can like, delete or open the feed's images and shares.
 * SnsFeedComment decides whether a new comment is a reply. The bound flags IsCommentting,
 * IsAudioSwitch and IsEmotSwitch follow the comment bar's state, while IsFocused and IsFocusedSns
 * are pulsed to move focus. IsFreshing keeps comment loads from overlapping.
 */
using System;
using System.Net.NetworkInformation;
using System.Runtime.InteropServices.WindowsRuntime;
using System.Windows.Input;
using Windows.Foundation;
using Windows.Foundation.Collections;
using Windows.UI.Core;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Controls.Primitives;
using Windows.UI.Xaml.Data;
using Windows.UI.Xaml.Input;
using Windows.UI.Xaml.Media;
using Windows.UI.Xaml.Media.Imaging;
using Windows.UI.Xaml.Navigation;
using nbiz.provider;
using prilalix.Service;
using prilalix.Service.Helpers;
using prilalix.Common;
using prilalix.ViewModel;
using prilalix.Common.Controls;
using prilalix.Common.Utilities;
using prilalix.Data;
using prilalix.Resources;
using prilalix.View;
using MessageBox = prilalix.Common.Controls.YxMessageBox;
using prilalix.Da;
using prilalix.Service.Sns;
using Windows.System;
using System.Threading.Tasks;
using prilalix.Service.Sns.Protocol;
using System.ComponentModel;
using Windows.ApplicationModel.Core;

namespace prilalix.ViewModel {
    public class MomentDetailVM : BaseViewModel{

        /// <summary>
        /// Takes the shared data set from the SnsService held by DataCenter. It also subscribes to
        /// its own PropertyChanged, so opening or closing the audio or emoji panel puts the page
        /// into commenting mode.
        /// </summary>
        public MomentDetailVM():base(true)
        {
            var snsService = DataCenter.GetService<SnsService>();
            this.SnsDataSet = snsService.DataSet;

            this.PropertyChanged += MomentDetailVM_PropertyChanged;
        }

        /// <summary>
        /// Any change to either switch, to true or to false, sets IsCommentting to true. That is
        /// why closing paths clear the switches first and set IsCommentting to false last: in the
        /// other order, the handler would turn commenting mode back on.
        /// </summary>
        void MomentDetailVM_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if ((e.PropertyName == "IsAudioSwitch") ||
                (e.PropertyName == "IsEmotSwitch"))
            {
                this.IsCommentting = true;
            }
        }

        public SnsDataSet SnsDataSet { get; private set; }
        /// <summary>
        /// Set only in OnNavigatedTo. Once it is non-null, later navigations to this instance keep
        /// the same feed.
        /// </summary>
        public SnsFeed SnsFeed { get; private set; }

        private SnsFeedComment snsfeed_comment_;
        /// <summary>
        /// Its Snser is passed to AddFeedComment as the reply target by every send path. CommentTap
        /// sets it for other people's comments and clears it for one's own, and CommentCommand
        /// clears it to start a top-level comment.
        /// </summary>
        public SnsFeedComment SnsFeedComment
        {//回复设置，当SnsFeedComment不为空时，表示回复
            get
            {
                return snsfeed_comment_;
            }
            set
            {
                if (snsfeed_comment_== value)
                {
                    return;
                }

                snsfeed_comment_ = value;
                RaisePropertyChanged(() => SnsFeedComment);
            }
        }

        private bool is_commentting_;
        public bool IsCommentting
        {
            get
            {
                return is_commentting_;
            }
            set
            {
                if (is_commentting_ == value)
                {
                    return;
                }

                is_commentting_ = value;
                RaisePropertyChanged(() => IsCommentting);
            }
        }

        private bool isfocused;
        public bool IsFocused
        {//设置这个为true时会使TextBox获得焦点
            get { return this.isfocused; }
            // Raises a change on every set, even when the value is unchanged, which the true/false
            // pulse in SetTextBoxFocus depends on.
            set
            {
                this.isfocused = value;
                RaisePropertyChanged(() => this.IsFocused);
            }
        }

        private bool is_focusedsns_;
        public bool IsFocusedSns
        {//朋友圈详细的scrollviewer获取焦点，使其不越界
            get { return this.is_focusedsns_; }
            // Like IsFocused, it raises on every set so that SetSnsFocus can pulse it.
            set
            {
                this.is_focusedsns_ = value;
                RaisePropertyChanged(() => this.IsFocusedSns);
            }
        }

        private string comtent_text_;
        /// <summary>
        /// Cleared after each send and whenever a comment or the comment button is tapped. The
        /// emoji-keyboard Enter path sends this value, while Comment_KeyUp sends the TextBox's own
        /// Text.
        /// </summary>
        public string CommentText
        {//评论文本
            get { return this.comtent_text_; }
            set
            {
                this.comtent_text_ = value;
                RaisePropertyChanged(() => this.CommentText);
            }
        }
        
        private bool is_audio_switch_;
        public bool IsAudioSwitch
        {//声音按钮点击
            get
            {
                return is_audio_switch_;
            }
            set
            {
                if (is_audio_switch_ == value)
                {
                    return;
                }

                is_audio_switch_ = value;
                RaisePropertyChanged(() => IsAudioSwitch);
            }
        }

        private bool is_emot_switch_;
        public bool IsEmotSwitch
        {//表情按钮点击
            get
            {
                return is_emot_switch_;
            }
            set
            {
                if (is_emot_switch_ == value)
                {
                    return;
                }

                is_emot_switch_ = value;
                RaisePropertyChanged(() => IsEmotSwitch);
            }
        }

        /// <summary>
        /// Captured from the first Comment_Loaded call; MomentHelper.EmotTap edits this box when
        /// emoji or backspace keys are pressed.
        /// </summary>
        public TextBox TextBox { get; set; }
        public ICommand AudioRecordCompleted
        {//声音录制完成
            get
            {
                return new DelegateCommand<object>((p) =>
                {
                    AudioRecordCompletedArgs args = p as AudioRecordCompletedArgs;
                    // Only a confirmed recording is sent; if Confirm is false, nothing is
                    // reported, sent or reset.
                    if (args.Confirm)
                    {

                        EventStatistics.ReportEvent(InteractionEvent.SNS.SNSCommentAudioCreated, null);
                        SnsFeedAudio audio = new SnsFeedAudio();
                        audio.FileName = args.FileName;
                        audio.FileSize = (int)args.FileLength;
                        // Seconds become milliseconds, e.g. a 7-second recording gives Duration
                        // 7000.
                        audio.Duration = args.Second * 1000;
                        audio.Md5 = ToolProvider.GetFileMD5(args.FilePath);
                        audio.LocalUploadFilePath = args.FilePath;
                        // The local file path serves as both the upload source and the Url. Md5 is
                        // computed from that same file.
                        audio.Url = args.FilePath;
                        CommentText = string.Empty;
                        IsAudioSwitch = false;
                        IsEmotSwitch = false;
                        // Set after both switches are cleared, because clearing them sets
                        // IsCommentting back to true through the PropertyChanged handler.
                        IsCommentting = false;
                        // The reply target is the tapped comment's author when SnsFeedComment is
                        // set; otherwise it is null, which makes this a top-level comment on the
                        // feed's Fid.
                        SnsHelper.AddFeedComment(FeedCommentType.kCommentTypeAudio, null, audio, SnsFeed.Snser, SnsFeedComment == null ? null : SnsFeedComment.Snser, SnsFeed.Fid).ConfigureAwait(true);
                        SetSnsFocus();
                    }
                });
            }
        }

        /// <summary>
        /// 评论点击，如果点击的是自己的评论，弹出菜单
        /// </summary>
        public ICommand CommentTap
        {
            get
            {
                // The tapped comment arrives as the Parameter of a CommandParameterEx; any other
                // Parameter type leaves the page unchanged.
                return new DelegateCommand<CommandParameterEx>((p) =>
                {
                    EventStatistics.ReportEvent(InteractionEvent.SNS.SNSCommentEntry, null);
                    SnsFeedComment comment = p.Parameter as SnsFeedComment;
                    if (comment != null)
                    {
                        CommentText = string.Empty;
                        // A comment gets a reply when its author is a public account, or a user
                        // other than the current user; && binds tighter than ||, so the self check
                        // only applies to normal users. Any other comment is treated as one's own
                        // and offers deletion instead.
                        bool isreply = comment.Snser.SnserType == SnserType.kSNSerTypePA || comment.Snser.SnserType == SnserType.kSNSerTYpeUser && !UsersHelper.IsSelf(comment.Snser.Uid);
                        if (isreply)
                        {
                            SnsFeedComment = comment;
                            // Focus is queued on the main window's dispatcher, so it runs after
                            // the current tap handling returns and after SnsFeedComment has been
                            // set.
                            CoreApplication.MainView.CoreWindow.Dispatcher.RunAsync(CoreDispatcherPriority.Normal, new DispatchedHandler(() =>
                            {
                                SetTextBoxFocus();
                            }));
                        }
                        else
                        {//对自己的评论进行设置
                            // Clearing the reply target means the next send is top-level. The
                            // comment is removed, by its Fid and Cid, only if the user confirms
                            // the prompt.
                            SnsFeedComment = null;
                            string prompttext = AppResources.Current["SnsCommentDeleteTip"];
                            string title = string.Empty;
                            MessageBox.Show(prompttext, title, (confirm) =>
                            {
                                if (confirm)
                                {
                                    SnsHelper.RemoveFeedComment(comment.Fid, comment.Cid, true).ConfigureAwait(true);
                                }
                            });
                        }
                    }
                });
            }
        }
        //点赞
        public ICommand LikeCommand
        {
            get
            {
                return new DelegateCommand<object>((p) =>
                {
                    // Toggles the current user's like. An existing like is removed by the Cid
                    // stored for it, and otherwise a like-type comment with empty text and no
                    // reply target is added. Parameters that are not an SnsFeed are ignored.
                    SnsFeed feed = p as SnsFeed;
                    if (feed == null)
                    {
                        return;
                    }
                    if (SnsHelper.IsLike(feed.Fid))
                    {
                        SnsFeedLike like = SnsHelper.GetLike(feed.Fid);
                        SnsHelper.RemoveFeedComment(feed.Fid, like.Cid, false).ConfigureAwait(true);
                    }
                    else
                    {
                        SnsHelper.AddFeedComment(FeedCommentType.kCommentTypeLike, string.Empty, null, feed.Snser, null, feed.Fid).ConfigureAwait(true);
                    }
                });
            }
        }
        //评论
        public ICommand CommentCommand
        {
            get
            {
                // Starts a fresh top-level comment: the reply target and text are cleared, then
                // the TextBox is focused.
                return new DelegateCommand<object>((p) =>
                {
                    EventStatistics.ReportEvent(InteractionEvent.SNS.SNSCommentEntry, null);
                    SnsFeedComment = null;
                    CommentText = string.Empty;
                    SetTextBoxFocus();
                });
            }
        }
        //点击图片
        public ICommand SnsImageTapCommand
        {
            get
            {
                return new DelegateCommand<object>((p) =>
                {
                    // The feed comes from cp.Parameter and the tapped image from the sender's
                    // DataContext; if any of the checks below fails, the command does nothing.
                    CommandParameterEx cp = p as CommandParameterEx;
                    if (cp == null || cp.Sender == null || cp.Parameter == null)
                        return;

                    SnsFeed feed = cp.Parameter as SnsFeed;
                    if(feed == null || feed.FeedContent == null)
                        return;

                    FrameworkElement element = cp.Sender as FrameworkElement;
                    if (element == null || element.DataContext == null)
                        return;

                    SnsFeedImage image = element.DataContext as SnsFeedImage;
                    if (image == null)
                        return;


                    // For a feed with an image list, the index is the image's position in that
                    // list, e.g. tapping the third image gives 2. For an image share, the only
                    // valid image is the share's FeedImage, at index 0. If neither applies, index
                    // stays -1 and the viewer is still opened with -1.
                    int index = -1;
                    if (feed.FeedContent.Images != null)
                    {
                        index = feed.FeedContent.Images.IndexOf(image);
                        if (index < 0)
                            return;
                    }
                    else if (feed.FeedContent.Share != null && feed.FeedContent.Share.SubType == SDKShareSubType.kSDKShareTypeImage)
                    {
                        if (image != feed.FeedContent.Share.ShareData.FeedImage)
                            return;
                        index = 0;
                    }

                    MomentViewerType type = MomentViewerType.kMomentNone;
                    MomentHelper.NavigateToImageViewer(feed.Fid, index, type);
                });
            }
        }
        public ICommand DeleteFeedCommand
        {
            get
            {
                // Deletion always asks for confirmation first; a null feed ends the command before
                // any prompt.
                return new DelegateCommand<SnsFeed>(
                    (p) =>
                    {
                        if (p == null)
                        {
                            return;
                        }
                        MessageBox.Show(AppResources.Current["SnsDeleteFeedTip"], AppResources.Current["SnsDeleteFeedTitle"], (confirm) =>
                        {
                            if (confirm)
                            {
                                DeleteFeed(p.Fid);
                            }
                        });
                    }
                );
            }
        }
        /// <summary>
        /// Navigates to the Moment page only when removal reports kSuccess; any other SnsError
        /// leaves the user on this page.
        /// </summary>
        private async void DeleteFeed(long fid)
        {
            SnsResult result = await SnsHelper.RemoveFeed(fid);
            if (result.SnsError == SnsError.kSuccess)
            {
                NavigationUtil.GoPage(typeof(prilalix.View.Moment));
            }
        }
        //点击SDKShare
        public ICommand SDKShareTapCommand
        {
            get
            {
                // Both the music branch and the branch for every other subtype open the share's
                // Url in the in-app web view.
                return new DelegateCommand<object>((p) =>
                {
                    CommandParameterEx cp = p as CommandParameterEx;
                    SnsFeedSDKShare share = cp.Parameter as SnsFeedSDKShare;
                    if (share.SubType == SDKShareSubType.kSDKShareTypeMusic)
                    {
					    prilalix.Common.Controls.PrilalixWebViewHelper.NavigateToWebView(share.ShareData.Url);
                    }
                    else
                    {
                         prilalix.Common.Controls.PrilalixWebViewHelper.NavigateToWebView(share.ShareData.Url);                    
                    }
                });
            }
        }
        public ICommand AudioSwitchCommand
        {
            get
            {
                // The parameter is the audio panel's new state. Opening it closes the emoji panel,
                // so at most one panel is open. Opening also reports the audio-entry event and
                // moves focus to the scroll viewer; closing returns focus to the TextBox.
                return new DelegateCommand<bool>((p) =>
                {
                    if (p && IsEmotSwitch)
                    {
                        IsEmotSwitch = !p;
                    }
                    if (!p)
                    {
                        SetTextBoxFocus();
                    }
                    else
                    {
                        EventStatistics.ReportEvent(InteractionEvent.SNS.SNSCommentAudioEntry, null);
                        SetSnsFocus();
                    }
                });
            }
        }
        public ICommand EmoticSwitchCommand
        {
            get
            {
                // Mirrors AudioSwitchCommand: opening the emoji panel closes the audio one, and
                // focus moves in the same way, but no statistics event is reported.
                return new DelegateCommand<bool>((p) =>
                {
                    if (p && IsAudioSwitch)
                    {
                        IsAudioSwitch = !p;
                    }
                    if (!p)
                    {
                        SetTextBoxFocus();
                    }
                    else
                    {
                        SetSnsFocus();
                    }
                });
            }
        }

        /// <summary>
        /// Emoji items insert their Desc into TextBox, and the backspace item passes "Backspace" to
        /// EmotTap. Other sticker types are ignored.
        /// </summary>
        public void OnEmojiKBOutput(object sender, EmojiKBOutputArgs e)
        {
            if (e.Item.Type == StickerDataType.Emoji)
            {
                MomentHelper.EmotTap(TextBox, e.Item.Desc);
            }
            else if (e.Item.Type == StickerDataType.Backspace)
            {
                MomentHelper.EmotTap(TextBox, "Backspace");
            }
        }

        /// <summary>
        /// Only Enter is handled. Blank or whitespace-only CommentText sends nothing; otherwise the
        /// text is sent as a normal comment and the bar is reset in the same order as after an
        /// audio comment.
        /// </summary>
        public void OnEmojiKBFunction(object sender, EmojiKBFunctionArgs e)
        {
            if (e.FuncType == EmojiFunctionType.Enter)
            {
                if (string.IsNullOrWhiteSpace(CommentText))
                {
                    return;
                }

                SnsHelper.AddFeedComment(FeedCommentType.kCommentTypeNormal, CommentText, null, SnsFeed.Snser, SnsFeedComment == null ? null : SnsFeedComment.Snser, SnsFeed.Fid).ConfigureAwait(true);
                CommentText = string.Empty;
                IsAudioSwitch = false;
                IsEmotSwitch = false;
                IsCommentting = false;
                SetSnsFocus();
            }

        }
        //点击用户
        public ICommand CoverTapCommand
        {
            get
            {
                // Focus moves to the scroll viewer first. OnTapped is then queued on the
                // dispatcher and awaited, so closing the panels runs in a later dispatcher pass.
                return new DelegateCommand<CommandParameterEx>(async (p) =>
                {
                    SetSnsFocus();
                    await CoreApplication.MainView.CoreWindow.Dispatcher.RunAsync(CoreDispatcherPriority.Normal, new DispatchedHandler(OnTapped));
                });
            }
        }
        /// <summary>
        /// 点击空白区域
        /// </summary>
        private void OnTapped()
        {
            if (IsAudioSwitch)
            {
                IsAudioSwitch = false;
            }
            if (IsEmotSwitch)
            {
                IsEmotSwitch = false;
            }
            // Written last, so it overrides the true that the switch handler set when either
            // switch was cleared.
            IsCommentting = false;
        }

        /// <summary>
        /// Only an upward stretch of more than 100 loads anything: 100 exactly does nothing, 101
        /// loads. With no comments yet, the first page is refreshed; otherwise comments older than
        /// the last loaded one are fetched.
        /// </summary>
        public void OnStretchingCompleted(object sender, StretchingCompletedEventArgs e)
        {
            if (e.Type == StretchingType.kUp)
            {
                if (e.MaxStretching > 100)
                {
                    if (SnsFeed.Comments == null || SnsFeed.Comments.Comments.Count == 0)
                    {
                        RefreshFeedComments();
                    }
                    else
                    {
                        LoadOldFeedComments();
                    }
                }
            }
        }

        public void Comment_KeyUp(object sender, KeyRoutedEventArgs e)
        {
            TextBox box = sender as TextBox;
            if (box == null)
            {
                return;
            }

            string text = box.Text;
            // Blank text returns before the key is checked, so Enter on an empty box sends
            // nothing. Unlike the emoji-keyboard path, this path leaves the switches and
            // IsCommentting unchanged.
            if (string.IsNullOrWhiteSpace(text))
            {
                return;
            }

            if (e.Key == VirtualKey.Enter)
            {
                SnsHelper.AddFeedComment(FeedCommentType.kCommentTypeNormal, text, null, SnsFeed.Snser,SnsFeedComment == null? null:SnsFeedComment.Snser, SnsFeed.Fid).ConfigureAwait(true);
                CommentText = string.Empty;
                SetSnsFocus();
            }
        }

        /// <summary>
        /// Focusing the TextBox closes both panels and enters commenting mode. The handler's own
        /// true is set again by the final line.
        /// </summary>
        public void Comment_GotFoucs(object sender, RoutedEventArgs e)
        {
            if (IsAudioSwitch)
            {
                IsAudioSwitch = false;
            }
            if (IsEmotSwitch)
            {
                IsEmotSwitch = false;
            }
            IsCommentting = true;
        }

        public void Comment_LostFoucs(object sender, RoutedEventArgs e)
        {
            // While either panel is open, commenting mode stays on, because focus leaves the
            // TextBox when a panel opens.
            if (IsAudioSwitch || IsEmotSwitch)
            {
                return;
            }
            IsCommentting = false;
        }

        public void Comment_Loaded(object sender, RoutedEventArgs e)
        {
            // Only the first TextBox that loads is kept; later Loaded events are ignored.
            if (this.TextBox == null)
            {
                this.TextBox = sender as TextBox;
            }
        }

        /// <summary>
        /// Leaving the page only ends commenting mode; the feed and text are kept for a return
        /// visit.
        /// </summary>
        public override void OnNavigatedFrom(NavigationEventArgs e)
        {
            IsCommentting = false;
        }

        public override void OnNavigatedTo(NavigationEventArgs e)
        {
            base.OnNavigatedTo(e);
            // A feed that is already loaded stops the method here, so returning to the page
            // neither replaces the feed nor refreshes it.
            if (this.SnsFeed != null)
            {
                return;
            }

            if(e.Parameter == null)
                return;

            // The parameter is read as a ParameterDictionary whose "fid" entry is converted with
            // Convert.ToInt64 and looked up through SnsHelper.GetFeed.
            ParameterDictionary pd = e.Parameter as ParameterDictionary;
            long fid = Convert.ToInt64(pd["fid"]);
            SnsFeed feed = SnsHelper.GetFeed(fid);
            this.SnsFeed = feed;

            if (this.SnsFeed == null)
            {
                LogHelper.LogApp("Error: {0}",fid);
                // When no feed is found, the id is logged and going back is queued on the
                // dispatcher, not run during navigation.
                CoreApplication.MainView.CoreWindow.Dispatcher.RunAsync(CoreDispatcherPriority.Normal, new DispatchedHandler(() =>
                {
                    NavigationUtil.GoBack();
                }));
                return;
            }

            // Both refreshes are started without waiting for each other; each one updates data
            // through SnsHelper.
            RefreshFeedLikes();
            RefreshFeedComments();
        }

        /// <summary>
        /// 刷新点赞内容
        /// </summary>
        private async void RefreshFeedLikes()
        {
            // Requests like-type entries for the feed with a limit of 0; the result is not used
            // here.
            SnsResult result = await SnsHelper.RefreshFeedComments(SnsFeed.Fid, 0, FeedCommentType.kCommentTypeLike);
        }

        /// <summary>
        /// 刷新评论内容
        /// </summary>
        private async void RefreshFeedComments()
        {
            // IsFreshing keeps this and LoadOldFeedComments from overlapping. Exceptions from the
            // request are swallowed, so the flag is cleared even on failure.
            if (IsFreshing)
            {
                return;
            }

            IsFreshing = true;
            try
            {
                // Fetches up to Constant.kSnsCommentLimit normal comments for the feed.
                SnsResult result = await SnsHelper.RefreshFeedComments(SnsFeed.Fid, Constant.kSnsCommentLimit,FeedCommentType.kCommentTypeNormal);
            }
            catch
            {
            }
            IsFreshing = false;
        }

        /// <summary>
        /// 刷新旧的评论内容
        /// </summary>
        private async void LoadOldFeedComments()
        {
            // Shares the IsFreshing guard with RefreshFeedComments, so a second pull during a load
            // is ignored.
            if(IsFreshing)
            {
                return;
            }

            IsFreshing = true;
            // The last loaded comment is the paging cursor: its Cid and timetag ticks mark where
            // older comments continue. OnStretchingCompleted calls this only when Comments has at
            // least one entry.
            SnsFeedComment comment = this.SnsFeed.Comments.Comments[this.SnsFeed.Comments.Comments.Count - 1];
            try
            {
                SnsResult result = await SnsHelper.LoadOldFeedComments(SnsFeed.Fid, comment.Cid, comment.Timetag.ToTicks(), Constant.kSnsCommentLimit, FeedCommentType.kCommentTypeNormal);
            }
            catch
            {
            }

            IsFreshing = false;
        }

        private bool is_freshing_;
        /// <summary>
        /// Raised only on a real change, so a view bound to it sees one true and one false per
        /// load.
        /// </summary>
        public bool IsFreshing
        {
            get
            {
                return is_freshing_;
            }
            set
            {
                if (is_freshing_ == value)
                {
                    return;
                }

                is_freshing_ = value;
                RaisePropertyChanged(() => IsFreshing);
            }
        }

        EmojiKBType emot_type_ = EmojiKBType.EmojiOnly;
        /// <summary>
        /// Defaults to EmojiOnly; the base class's SetAndRaiseProperty stores the value and raises
        /// the change.
        /// </summary>
        public EmojiKBType EmoticonKBType
        {
            get { return this.emot_type_; }
            set { this.SetAndRaiseProperty(ref this.emot_type_, value); }
        }

        /// <summary>
        /// Pulses IsFocused true then false. The true value asks the view to focus the TextBox, and
        /// the reset lets the next call produce another change.
        /// </summary>
        private void SetTextBoxFocus()
        {
            this.IsFocused = true;
            this.IsFocused = false;
        }

        /// <summary>
        /// Pulses IsFocusedSns the same way, moving focus to the detail scroll viewer and away from
        /// the TextBox.
        /// </summary>
        private void SetSnsFocus()
        {
            this.IsFocusedSns = true;
            this.IsFocusedSns = false;
        }
    }
}
