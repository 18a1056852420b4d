/*
 * Loads and shows a moments feed for the snser named in the navigation parameters, lists the
 * current user's drafts, and runs the comment, like, delete and background-image actions.
 * OnNavigatedTo builds SnserOriginal, shows any cached feeds and then refreshes; the list's
 * pull-down and scroll-to-bottom events call LoadNewFeeds and LoadOldFeeds. The three loaders
 * share the cancellationTokenSource field and the IsFreshing, IsLoading and LoadingState flags,
 * and only the load that still owns the field clears them. Service callbacks edit FeedCollection
 * in place, and the comment panel is driven by IsCommentting, IsAudioSwitch and IsEmotSwitch.
 * OnNavigatedFrom cancels pending work, caches the feed list and, on back navigation, detaches the
 * service handlers.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Input;
using Windows.ApplicationModel.Core;
using Windows.Storage;
using Windows.Storage.FileProperties;
using Windows.System;
using Windows.UI;
using Windows.UI.Core;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Input;
using Windows.UI.Xaml.Media;
using Windows.UI.Xaml.Media.Animation;
using Windows.UI.Xaml.Navigation;
using prilalix.Common;
using prilalix.Common.Controls;
using prilalix.Common.Utilities;
using prilalix.Data;
using prilalix.Da;
using prilalix.Resources;
using prilalix.Service;
using prilalix.Service.Helpers;
using prilalix.Service.Sns.Protocol;
using prilalix.View;

namespace prilalix.ViewModel
{
    public class MomentVM : BaseViewModel
    {
        /// <summary>
        /// Distance a downward stretch must reach before it refreshes; it also caps how far the
        /// loading image moves down.
        /// </summary>
        const double MinPullDistance = 100;
        private LoadState loadstate_ = LoadState.kNone;
        private EmojiKBType emot_type_ = EmojiKBType.EmojiOnly;
        /// <summary>
        /// Source of whichever load is running. Each loader stores its own source here and later
        /// compares it with this field to learn whether it is still the current operation.
        /// </summary>
        private CancellationTokenSource cancellationTokenSource;

        #region Constructor
        public MomentVM()
            : base(true)
        {
            // In the designer the constructor stops here, before SnsService is read, so SnsDataSet
            // stays null and the flags keep their defaults.
            if (Windows.ApplicationModel.DesignMode.DesignModeEnabled)
            {
                return;
            }

            SnsService ss = DataCenter.GetService<SnsService>();
            SnsDataSet = ss.DataSet;

            IsCommentting = false;
            IsAudioSwitch = false;
            IsEmotSwitch = false;

            // Starts with the zero-snser app bar; ResetAppBar replaces it once SnserOriginal is
            // known.
            AppBarStates = MomentAppBarState.kMomentZero;
            AppBarOldStates = AppBarStates;

            FooterTemplate = Application.Current.Resources["CustomDefaultFooterTemplate"] as DataTemplate;

            // Listens to its own notifications so that a change to IsLoading can swap the footer
            // template.
            this.PropertyChanged += MomentVM_PropertyChanged;
            // Starts true so the first scroll to the bottom can page; LoadOldFeeds sets it false
            // when a successful page comes back empty.
            HaveMore = true;
        }
        #endregion

        #region Properties
        /// <summary>
        /// Snser shown on the page. It equals SnserOriginal except for the zero snser, where
        /// OnNavigatedTo uses the signed-in user instead. The self checks in the callbacks and
        /// commands look at this value.
        /// </summary>
        public Snser Snser
        {
            get { return this.snser_; }
            set
            {
                if (this.snser_ == value)
                {
                    return;
                }

                this.snser_ = value;
                RaisePropertyChanged(() => this.Snser);
            }
        }
        private Snser snser_;

        /// <summary>
        /// Snser parsed from the navigation parameters. The loaders, the feed cache and ResetAppBar
        /// use it, and OnNavigatedTo compares it with the newly parsed one to decide whether to
        /// reload.
        /// </summary>
        public Snser SnserOriginal { get; set; }

        /// <summary>
        /// Feed list bound to the page, holding posted feeds and drafts. Assigning a new list
        /// raises a change; the callbacks and LoadNewFeeds/LoadOldFeeds edit it in place.
        /// </summary>
        public FeedCollection FeedCollection
        {
            get { return this.feed_collection_; }
            set
            {
                if (this.feed_collection_ == value)
                {
                    return;
                }

                this.feed_collection_ = value;
                RaisePropertyChanged(() => this.FeedCollection);
            }
        }
        FeedCollection feed_collection_;

        public MomentAppBarState AppBarStates
        {
            get { return this.appbar_state; }
            set
            {
                if (this.appbar_state == value)
                {
                    return;
                }

                this.appbar_state = value;
                RaisePropertyChanged(() => this.AppBarStates);
            }
        }
        MomentAppBarState appbar_state;

        /// <summary>
        /// App bar state from just before OnNavigatedFrom hid the bar with kMomentNone.
        /// </summary>
        MomentAppBarState AppBarOldStates{ get; set; }

        public SnsDataSet SnsDataSet { get; private set; }

        /// <summary>
        /// True while a pull-down refresh or the first refresh after navigation runs. Together with
        /// IsLoading it blocks a second load and freezes the pull animation.
        /// </summary>
        public bool IsFreshing
        {
            get { return this.is_freshing_; }
            set
            {
                if (this.is_freshing_ == value)
                {
                    return;
                }

                this.is_freshing_ = value;

                RaisePropertyChanged(() => IsFreshing);
            }
        }
        bool is_freshing_;

        /// <summary>
        /// True while LoadOldFeeds pages; MomentVM_PropertyChanged shows the loading footer while
        /// it is set.
        /// </summary>
        public bool IsLoading
        {
            get { return this.is_loading_; }
            set
            {
                if (this.is_loading_ == value)
                {
                    return;
                }

                this.is_loading_ = value;

                RaisePropertyChanged(() => this.IsLoading);
            }
        }
        bool is_loading_;

        public bool HaveMore{ get; set; }

        public DataTemplate FooterTemplate
        {
            get { return this.footer_template; }
            set
            {
                // Unlike the other setters, this one raises a change even when the same template
                // is assigned again.
                this.footer_template = value;

                RaisePropertyChanged(() => this.FooterTemplate);
            }
        }
        DataTemplate footer_template;

        double actual_pulldistance;
        /// <summary>
        /// Raw stretch distance reported by the list. The setter passes the new value on to
        /// PullDownDistance only when the previously stored distance was above zero, so the first
        /// move away from zero sends 0. Example: 0 to 30 sets PullDownDistance to 0, then 30 to 60
        /// sets it to 60.
        /// </summary>
        public double ActualPullDistance
        {
            get
            {
                return this.actual_pulldistance;
            }
            set
            {
                if (this.actual_pulldistance == value)
                {
                    return;
                }

                this.PullDownDistance = this.actual_pulldistance > 0 ? value : 0;
                this.actual_pulldistance = value;
                this.RaisePropertyChanged("ActualPullDistance");
            }
        }

        double pulldown_distance_;
        /// <summary>
        /// Distance that drives the loading image. While a load or refresh runs, the value is only
        /// stored and raised, so the spinner stays where it was. Otherwise LoadingState goes back
        /// to kNone and the image is moved and turned.
        /// </summary>
        public double PullDownDistance
        {
            get
            {
                return this.pulldown_distance_;
            }
            set
            {
                if (this.pulldown_distance_ == value)
                {
                    return;
                }

                this.pulldown_distance_ = value;
                this.RaisePropertyChanged("PullDownDistance");

                if (this.IsLoading || this.IsFreshing)
                {
                    return;
                }

                this.LoadingState = LoadState.kNone;

                this.AnimatedLoadingImage(value);
            }
        }

        /// <summary>
        /// kLoading while a refresh runs and kCompleted once it ends; PullDownDistance moves it
        /// back to kNone when the user pulls again.
        /// </summary>
        public LoadState LoadingState
        {
            get { return this.loadstate_; }
            set
            {
                if (loadstate_ == value)
                {
                    return;
                }

                this.loadstate_ = value;
                this.RaisePropertyChanged("LoadingState");
            }
        }

        public EmojiKBType EmoticonKBType
        {
            get
            {
                return this.emot_type_;
            }
            set
            {
                this.SetAndRaiseProperty(ref emot_type_, value, "EmoticonKBType");
            }
        }

        #endregion

        #region Method
        /// <summary>
        /// Moves and spins the loading image through two transforms that are looked up by name. The
        /// page in the window's root Frame must therefore define loadingTranslateTransform and
        /// loadingRotateTransform. The image follows the pull down to MinPullDistance, the rotation
        /// centre sits 23 units below it, and the angle grows 18 degrees per unit. Example:
        /// distance 50 gives Y 50, CenterY 73 and Angle 900; distance 150 gives Y 100, CenterY 123
        /// and Angle 2700.
        /// </summary>
        private void AnimatedLoadingImage(double distance)
        {
            Page page = (Window.Current.Content as Frame).Content as Page;

            TranslateTransform trans = page.FindName("loadingTranslateTransform") as TranslateTransform;
            RotateTransform rotate = page.FindName("loadingRotateTransform") as RotateTransform;

            double y = Math.Min(distance, MinPullDistance);

            trans.Y = y;
            rotate.CenterY = y + 23;
            rotate.Angle = distance * 360 / 20;
        }

        /// <summary>
        /// Recomputes the app bar from SnserOriginal. Before the first navigation, while it is
        /// null, the bar keeps its current state.
        /// </summary>
        private void ResetAppBar()
        {
            if (this.SnserOriginal == null)
            {
                return;
            }

            this.AppBarStates = this.GetAppBarStateBySnser(this.SnserOriginal.Uid, this.SnserOriginal.SnserType);
        }

        /// <summary>
        /// Returns kMomentZero for the zero snser, kMomentSelf for a user-type snser who is the
        /// signed-in user, and kMomentUser for anyone else, including other snser types.
        /// </summary>
        private MomentAppBarState GetAppBarStateBySnser(string uid, SnserType type)
        {
            if (!SnsHelper.IsSnserZero(uid, type))
            {
                if (type == SnserType.kSNSerTYpeUser && UsersHelper.IsSelf(uid))
                {
                    return MomentAppBarState.kMomentSelf;
                }

                return MomentAppBarState.kMomentUser;
            }

            return MomentAppBarState.kMomentZero;
        }

        /// <summary>
        /// Drafts are listed only on the displayed Snser's own page; for anyone else the result is
        /// an empty list. Drafts come back newest Timetag first. Null is returned only when
        /// SnsService can't be found.
        /// </summary>
        List<SnsFeed> GetFeedsFromDraft()
        {
            List<SnsFeed> drafts = new List<SnsFeed>();

            if (SnsHelper.IsSelf(Snser.Uid, Snser.SnserType))
            {
                SnsService ss = DataCenter.GetService<SnsService>();
                if (null == ss)
                {
                    return null;
                }

                var q1 = from draft in ss.DataSet.SnsFeedDraftDictionary
                         orderby draft.Value.Timetag descending
                         select draft.Value;

                List<SnsFeed> list = null == q1 ? null : q1.ToList();
                if (null != list)
                {
                    drafts.AddRange(list);
                }
            }

            return drafts;
        }

        /// <summary>
        /// Turns off the audio panel, the emoji panel, the comment panel and the focus flag, then
        /// rebuilds the app bar. Each flag is written only when it is set, which matters for
        /// IsFocused because its setter raises a change even for the same value.
        /// </summary>
        private void ResetComment()
        {
            if (this.IsAudioSwitch)
            {
                this.IsAudioSwitch = false;
            }
            if (this.IsEmotSwitch)
            {
                this.IsEmotSwitch = false;
            }
            if (this.IsCommentting)
            {
                this.IsCommentting = false;
            }
            if (this.IsFocused)
            {
                this.IsFocused = false;
            }
            this.ResetAppBar();
        }
        #endregion

        #region Command
        public ICommand ScanFromLibraryCommand
        {
            get
            {
                // Each read of the property builds a new DelegateCommand.
                return new DelegateCommand(() =>
                {
                    this.ScanFromLibrary();
                });
            }
        }

        /// <summary>
        /// Lets the user pick one photo as the background image. The photo is fetched at the larger
        /// of the device's width and height, as a resized thumbnail unless the media asks for the
        /// original, and is then uploaded. On success the returned URL and the current time in
        /// ticks are stored. An upload error or any exception in the handler shows the same failure
        /// box; errors while opening the picker are only logged.
        /// </summary>
        void ScanFromLibrary()
        {
            try
            {
                PhotoHubPicker picker = new PhotoHubPicker();
                picker.SelectionMode = SelectionMode.Single;
                picker.Completed += async (sender, args) =>
                {
                    if (null != args.SelectedItems && 0 != args.SelectedItems.Count)
                    {
                        try
                        {
                            Media media = args.SelectedItems[0] as Media;
                            // Example: a 720 by 1280 screen gives a size of 1280 in either
                            // orientation.
                            uint size = (uint)Math.Max(DeviceUtil.GetDeviceResolutionWidth(), DeviceUtil.GetDeviceResolutionHeight());
                            var picturefileresult = await PhotoHubHelper.GetPhotoFile(media.Path, ThumbnailMode.SingleItem, size, media.IsUseOrignal ? ThumbnailOptions.None : ThumbnailOptions.ResizeThumbnail, media.IsUseOrignal);
                            var image = new SnsFeedImage
                            {
                                LocalUploadFilePath = picturefileresult.FilePath
                            };

                            var result = await SnsUpLoader.DoUploadSnsMedia(image);
                            if (result.SnsError == SnsError.kSuccess)
                            {
                                UsersHelper.UpdateBkImage(result.Url,Utils.ToTicks(DateTime.Now));
                            }
                            else
                            {
                                YxMessageBox.ShowConfirmBox(AppResources.Current["ModifyBkImageFailed"], "", null);
                            }
                        }
                        catch (System.Exception ex)
                        {
                            YxMessageBox.ShowConfirmBox(AppResources.Current["ModifyBkImageFailed"], "", null);
                        }
                    }
                    return;
                };
                picker.Show();
            }
            catch (System.Exception ex)
            {
                LogHelper.LogApp("ScanFromLibrary:{0}", ex.Message);
            }
        }

        /// <summary>
        /// Opens the rights page for the displayed Snser, keyed by its Sid rather than its Uid.
        /// </summary>
        public void SetMomentSetRights()
        {
            MomentHelper.NavigateToSetRights(Snser.Sid, Snser.SnserType);
        }

        /// <summary>
        /// Builds the temporary background image path in the public user cache root. The directory
        /// and the file name are joined without adding a separator. An empty or whitespace
        /// directory throws.
        /// </summary>
        public string GetTempBkImagePath()
        {
            string dir;
            nbiz.provider.PrilalixCoreProvider.GetUserCacheDirectory(nbiz.provider.UserCacheDirectoryType.kTypePublicRoot, out dir);
            if (string.IsNullOrWhiteSpace(dir))
            {
                throw new Exception("directory is null or empty");
            }
            return dir + "temp_bkimage.bmp";
        }

        public static string FilePath()
        {
            return string.Empty;
        }
        #endregion

        #region UI necessary methods
        /// <summary>
        /// Fetches feeds newer than those already shown for SnserOriginal and puts them at the top.
        /// The token is checked only after the request returns, so a cancelled refresh drops its
        /// result. A null or empty list is replaced by a new collection instead. A failed request
        /// changes nothing.
        /// </summary>
        async System.Threading.Tasks.Task LoadNewFeeds(CancellationToken token)
        {
            SnsResult result = await SnsHelper.LoadNewFeeds(this.SnserOriginal);
            token.ThrowIfCancellationRequested();

            if (SnsError.kSuccess == result.SnsError)
            {
                List<SnsFeed> feeds = result.Args as List<SnsFeed>;
                if (feeds != null)
                {
                    if (FeedCollection == null || FeedCollection.Count == 0)
                    {
                        this.FeedCollection = new FeedCollection(feeds);
                    }
                    else
                    {
                        // Reversing first and then inserting each feed at 0 keeps the server
                        // order. Example: [A, B, C] is inserted as C, then B, then A, leaving A,
                        // B, C at the top. Reverse changes the list held in result.Args.
                        feeds.Reverse();
                        foreach (SnsFeed feed in feeds)
                        {
                            this.FeedCollection.Insert(0, feed);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Pages in feeds older than the last one in the list. On success, every item from the
        /// first one with a positive Fid and a Timetag older than last_feed's through to the end is
        /// removed. The fetched page is then appended, and HaveMore records whether that page was
        /// non-empty. On failure, any feeds still carried in result.Args are appended with nothing
        /// removed.
        /// </summary>
        async System.Threading.Tasks.Task LoadOldFeeds(CancellationToken token)
        {
            SnsFeed last_feed = SnsHelper.LastFeed(this.FeedCollection);
            var result = await SnsHelper.LoadOldFeeds(SnserOriginal, last_feed);
            // If the list was set to null during the await, the result is dropped before the token
            // is even checked.
            if (null == FeedCollection)
            {
                return;
            }
            else
            {
                token.ThrowIfCancellationRequested();
                if (SnsError.kSuccess == result.SnsError)
                {
                    long check_time_tick = Utils.ToTicks(last_feed.Timetag);
                    var last_feeds = result.Args as List<SnsFeed>;

                    List<SnsFeed> fc = FeedCollection.ToList();
                    int start_index = fc.FindIndex(delegate(SnsFeed c)
                    {
                        return (c.Fid > 0 && c.Timetag < last_feed.Timetag);
                    });

                    if (start_index >= 0)
                    {
                        // Example: with 8 items and start_index 5, nums is 3 and RemoveAt(5) runs
                        // three times, because each removal shifts the next item into index 5.
                        int nums = FeedCollection.Count - start_index;
                        for (int i = nums; i > 0; i--)
                        {
                            FeedCollection.RemoveAt(start_index);
                        }
                    }

                    foreach (SnsFeed feed in last_feeds)
                    {
                        FeedCollection.Add(feed);
                    }

                    this.HaveMore = last_feeds.Count != 0;
                }
                else
                {
                    var args = result.Args as List<SnsFeed>;
                    if (args != null)
                    {
                        foreach (var feed in args)
                        {
                            FeedCollection.Add(feed);
                        }
                    }

                }
            }
        }

        /// <summary>
        /// Replaces the list with the user's drafts followed by the fetched feeds; on a page that
        /// isn't the user's own, the draft part is empty. It reads FeedCollection.Count, so it
        /// relies on OnNavigatedTo having set a list before the call.
        /// </summary>
        async System.Threading.Tasks.Task RefreshFeeds(CancellationToken token)
        {
            var result = await SnsHelper.RefreshFeeds(this.SnserOriginal);
            token.ThrowIfCancellationRequested();
            // A failed refresh keeps the cached feeds shown; with none cached the drafts are
            // still listed.
            if (SnsError.kSuccess != result.SnsError && this.FeedCollection.Count > 0)
            {
                return;
            }

            List<SnsFeed> feeds = new List<SnsFeed>();

            List<SnsFeed> drafts = this.GetFeedsFromDraft();
            feeds.AddRange(drafts);
            
            IList<SnsFeed> result_feeds = result.Args as IList<SnsFeed>;
            if (null != result_feeds)
            {
                feeds.AddRange(result_feeds);
            }

            // Assigning a new collection, rather than editing the old one, raises the
            // FeedCollection change.
            FeedCollection = new FeedCollection(feeds);
        }

        /// <summary>
        /// Runs when a post finishes, marshalled to the main view's dispatcher without awaiting. On
        /// success on the user's own page, the draft that was posting, passed as sender, is removed
        /// and the posted feed goes to the top. On failure the draft stays in the list.
        /// </summary>
        void AddFeedCallback(object sender, AddFeedEventArgs e)
        {
            Windows.ApplicationModel.Core.CoreApplication.MainView.CoreWindow.Dispatcher.RunAsync(CoreDispatcherPriority.Normal, () =>
            {
                if (SnsError.kSuccess == e.SnsError)
                {
                    if (!SnsHelper.IsSelf(Snser.Uid, Snser.SnserType))
                    {
                        return;
                    }

                    SnsFeedDraft draft = sender as SnsFeedDraft;
                    if (null == draft || null == FeedCollection || null == e.Feed)
                    {
                        return;
                    }

                    this.FeedCollection.Remove(draft);
                    if (this.FeedCollection.Count == 0)
                    {
                        this.FeedCollection.Add(e.Feed);
                    }
                    else
                    {
                        this.FeedCollection.Insert(0, e.Feed);
                    }
                }
            });
        }

        /// <summary>
        /// On a successful delete on the user's own page, removes the feed by Fid on the UI thread;
        /// other pages ignore it.
        /// </summary>
        void DeleteFeedCallback(object sender, DeleteFeedEventArgs e)
        {
            Windows.ApplicationModel.Core.CoreApplication.MainView.CoreWindow.Dispatcher.RunAsync(CoreDispatcherPriority.Normal, () =>
            {
                if (!SnsHelper.IsSelf(Snser.Uid, Snser.SnserType))
                {
                    return;
                }

                if (SnsError.kSuccess == e.SnsError)
                {
                    if (null != FeedCollection)
                    {
                        SnsHelper.RemoveFeed(FeedCollection, e.Fid);
                    }
                }
            });
        }

        /// <summary>
        /// Puts a new draft at the top of the user's own list. It runs on the thread that raises
        /// the event, without the dispatcher step the feed callbacks use.
        /// </summary>
        void AddFeedDraftCallback(object sender, AddFeedDraftEventArgs e)
        {
            if (!SnsHelper.IsSelf(Snser.Uid, Snser.SnserType))
            {
                return;
            }

            this.FeedCollection.Insert(0, e.SnsFeedDraft);
        }

        /// <summary>
        /// Removes a draft by its Fid on the user's own page when a list exists; this also runs on
        /// the raising thread.
        /// </summary>
        void DeleteFeedDraftCallback(object sender, DeleteFeedDraftEventArgs e)
        {
            if (!SnsHelper.IsSelf(Snser.Uid, Snser.SnserType))
            {
                return;
            }
            if (null != FeedCollection)
            {
                SnsHelper.RemoveFeed(FeedCollection, e.Fid);
            }
        }
        #endregion

        #region View Model
        /// <summary>
        /// Switches the list footer between the loading and default templates from the application
        /// resources whenever IsLoading changes.
        /// </summary>
        private void MomentVM_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "IsLoading")
            {
                this.FooterTemplate = this.IsLoading ? Application.Current.Resources["CustomLoadingFooterTemplate"] as DataTemplate : Application.Current.Resources["CustomDefaultFooterTemplate"] as DataTemplate;
            }
        }

        /// <summary>
        /// Pull-down handler. A downward stretch of at least MinPullDistance, with no load running,
        /// runs LoadNewFeeds under a fresh cancellation source; e.g. a stretch of 80 does nothing
        /// and one of 120 refreshes. Every exception, including cancellation, is swallowed. In
        /// finally, the flags are reset only if this call's source is still the stored one, so a
        /// newer load keeps its own flags.
        /// </summary>
        public async void sns_StretchingCompleted(object sender, StretchingCompletedEventArgs e)
        {
            if (this.IsFreshing || this.IsLoading)
            {
                return;
            }

            if (e.Type == StretchingType.kDown)
            {
                if (e.MaxStretching >= MinPullDistance)
                {
                    // Kept outside the using block so that finally can compare it with the field
                    // after the source has been disposed.
                    CancellationTokenSource cancellationTokenSource = null;
                    try
                    {
                        using (cancellationTokenSource = new CancellationTokenSource())
                        {
                            this.cancellationTokenSource = cancellationTokenSource;
                            this.IsFreshing = true;
                            this.LoadingState = LoadState.kLoading;

                            await this.LoadNewFeeds(this.cancellationTokenSource.Token);
                        }
                    }
                    catch (System.Exception)
                    {
                    }
                    finally
                    {
                        if (cancellationTokenSource == this.cancellationTokenSource)
                        {
                            this.LoadingState = LoadState.kCompleted;
                            this.IsFreshing = false;

                            this.cancellationTokenSource = null;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Scroll-to-bottom handler. It pages older feeds only when more are expected, no load is
        /// running and the list has items. It follows the same ownership rule as the pull-down
        /// handler: IsLoading and the field are cleared only by the load that still owns the field.
        /// </summary>
        public async void sns_StretchingBottom(object sender, EventArgs e)
        {
            if (this.HaveMore && !this.IsFreshing && !this.IsLoading && null != this.FeedCollection && 0 < this.FeedCollection.Count)
            {
                CancellationTokenSource cancellationTokenize = null;
                try
                {
                    using (cancellationTokenize = new CancellationTokenSource())
                    {
                        this.cancellationTokenSource = cancellationTokenize;

                        this.IsLoading = true;

                        await this.LoadOldFeeds(this.cancellationTokenSource.Token);
                    }
                }
                catch (System.Exception)
                {
                }
                finally
                {
                    if (cancellationTokenize == this.cancellationTokenSource)
                    {
                        this.IsLoading = false;

                        this.cancellationTokenSource = null;
                    }
                }
            }
        }

        /// <summary>
        /// Gives the loaded control programmatic focus and rebuilds the app bar for the current
        /// snser.
        /// </summary>
        public void Onload(object sender, RoutedEventArgs e)
        {
            Control control = sender as Control;
            if (null != control)
            {
                control.Focus(Windows.UI.Xaml.FocusState.Programmatic);
            }

            this.ResetAppBar();
        }

        /// <summary>
        /// Runs when the page is left. The four service handlers are detached only on back
        /// navigation; a forward navigation leaves them attached, so the list keeps receiving
        /// updates. Any running load is cancelled, which makes it drop its result once its request
        /// returns. The feed list is cached for SnserOriginal so the next visit starts from it.
        /// </summary>
        public override void OnNavigatedFrom(NavigationEventArgs e)
        {
            SnsService snsservice = DataCenter.GetService<SnsService>();
            if (null != snsservice)
            {
                if (e.NavigationMode == NavigationMode.Back)
                {
                    snsservice.AddFeedHandler -= this.AddFeedCallback;
                    snsservice.DeleteFeedHandler -= this.DeleteFeedCallback;
                    snsservice.AddFeedDraftHandler -= this.AddFeedDraftCallback;
                    snsservice.DeleteFeedDraftHandler -= this.DeleteFeedDraftCallback;
                }
            }

            // Exceptions from Cancel are swallowed so that the rest of the teardown still runs.
            try
            {
                if (null != this.cancellationTokenSource)
                {
                    this.cancellationTokenSource.Cancel();
                }
            }
            catch
            {
            }

            // Leaving the page counts the feeds as read and clears the recent feed snser; the app
            // bar state is saved before the bar is hidden.
            this.SnsDataSet.UnreadFeedsCount = 0;
            this.SnsDataSet.RecentFeedSnser = null;
            IsCommentting = false;
            AppBarOldStates = AppBarStates;
            AppBarStates = MomentAppBarState.kMomentNone;

            if (null != this.SnserOriginal)
            {
                SnsHelper.SetCachedFeeds(this.SnserOriginal, FeedCollection);
            }

            try
            {
                // Stops playback unless the current track's tag starts with "CloudMusic_"; when
                // there is no current track, Stop is still called.
                if (MediaPlayerHelper.CurrentTrackInfo == null || !MediaPlayerHelper.CurrentTrackInfo.Tag.StartsWith("CloudMusic_"))
                {
                    MediaPlayerHelper.Stop();
                }
            }
            catch (Exception ex)
            {
                LogHelper.LogApp("BackgroundAudioPlayer Error: {0}", ex.Message);
            }
        }

        /// <summary>
        /// Reads "sid" and "type" from a ParameterDictionary; type must be an SnserType member
        /// name, or Enum.Parse throws. Handlers are first removed and then added only for the zero
        /// snser or the user's own, so a revisit doesn't add a second subscription. When the parsed
        /// snser differs from the stored one, the flags are cleared, cached feeds are shown and a
        /// refresh runs under the same ownership rule as the list handlers. Otherwise only the app
        /// bar is rebuilt.
        /// </summary>
        public override async void OnNavigatedTo(NavigationEventArgs e)
        {
            this.CallBaseOnNavigatedTo(e);

            if (null != e.Parameter)
            {
                ParameterDictionary para = e.Parameter as ParameterDictionary;
                if (null != para)
                {
                    string uid = Utils.TryGetValue<object, object>(para, "sid").ToString();
                    SnserType type = (SnserType)Enum.Parse(typeof(SnserType), Utils.TryGetValue<object, object>(para, "type") as string);

                    Snser snserOriginal = SnsHelper.CreateSnser(uid, type, string.Empty, string.Empty);
                    SnsService ss = DataCenter.GetService<SnsService>();
                    this.IsCommentting = false;
                    if (null != snserOriginal && null != ss)
                    {
                        //先考虑删除的情况
                        ss.AddFeedHandler -= this.AddFeedCallback;
                        ss.DeleteFeedHandler -= this.DeleteFeedCallback;
                        ss.AddFeedDraftHandler -= this.AddFeedDraftCallback;
                        ss.DeleteFeedDraftHandler -= this.DeleteFeedDraftCallback;

                        //再考虑添加的情况
                        if (SnsHelper.IsSnserZero(uid, type) || SnsHelper.IsSelf(uid, type))
                        {
                            ss.AddFeedHandler += this.AddFeedCallback;
                            ss.DeleteFeedHandler += this.DeleteFeedCallback;
                            ss.AddFeedDraftHandler += this.AddFeedDraftCallback;
                            ss.DeleteFeedDraftHandler += this.DeleteFeedDraftCallback;
                        }

                        if (NavigationMode.Back == e.NavigationMode)
                        {
                            // On back navigation the sticker service is reloaded with emoji-only
                            // data.
                            prilalix.Service.StickerService ss1 = DataCenter.GetService<prilalix.Service.StickerService>();
                            ss1.UpdateData(EmojiKBType.EmojiOnly);
                        }

                        // Only a different snser triggers a reload. SnserOriginal is assigned
                        // first so that ResetAppBar and RefreshFeeds use the new one.
                        if (this.SnserOriginal != snserOriginal)
                        {
                            this.SnserOriginal = snserOriginal;

                            this.LoadingState = LoadState.kNone;
                            this.IsFreshing = false;
                            this.IsLoading = false;

                            if (SnsHelper.IsSnserZero(uid, type))
                            {
                                // For the zero snser the displayed Snser is the signed-in user, so
                                // self checks, drafts and the background image command treat the
                                // page as the user's own.
                                Snser = SnsHelper.CreateSnser(PrilalixCoreHelper.CurrentUserId(), type,string.Empty , string.Empty);
                            }
                            else
                            {
                                Snser = snserOriginal;
                            }

                            ResetAppBar();

                            var cached_feeds = SnsHelper.GetCachedFeeds(snserOriginal);
                            // Cached feeds show at once. Without a cache an empty collection is
                            // set, so RefreshFeeds can read Count.
                            this.FeedCollection = null != cached_feeds ? cached_feeds : new FeedCollection();

                            CancellationTokenSource cancellationTokenSource = null;
                            try
                            {
                                using (cancellationTokenSource = new CancellationTokenSource())
                                {
                                    this.cancellationTokenSource = cancellationTokenSource;
                                    this.IsFreshing = true;
                                    this.LoadingState = LoadState.kLoading;

                                    await this.RefreshFeeds(this.cancellationTokenSource.Token);
                                }
                            }
                            catch
                            {
                                //Nothing
                            }
                            finally
                            {
                                if (cancellationTokenSource == this.cancellationTokenSource)
                                {
                                    this.LoadingState = LoadState.kCompleted;
                                    this.IsFreshing = false;

                                    this.cancellationTokenSource = null;
                                }
                            }
                        }
                        else
                        {
                            //需要更新动态页面的能力和权限。
                            ResetAppBar();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// An already-cancelled press is left alone. An open comment panel is closed and the press
        /// is consumed. The audio and emoji panels are switched off without consuming the press, so
        /// back with only those open still navigates.
        /// </summary>
        public override void OnBackKeyPress(CancelEventArgs e)
        {
            if (e.Cancel)
            {
                return;
            }

            if (this.IsCommentting)
            {
                this.IsCommentting = false;
                e.Cancel = true;
            }
            if (this.IsAudioSwitch)
            {
                this.IsAudioSwitch = false;
            }
            if (this.IsEmotSwitch)
            {
                this.IsEmotSwitch = false;
            }
        }
        #endregion

        #region Users Operator

        public ICommand SnsImageTapCommand
        {
            get
            {
                // Opens the image viewer for a tapped picture. The parameter must carry the feed
                // and a sender whose DataContext is the tapped SnsFeedImage. The index is the
                // image's position in the feed's image list; a shared image counts as index 0; any
                // other content passes -1. The viewer is told the page is the user's own when
                // SnserOriginal is self.
                return new DelegateCommand<object>((p) =>
                {
                    CommandParameterEx ctx = p as CommandParameterEx;
                    if (null == ctx || null == ctx.Sender || null == ctx.Parameter)
                    {
                        return;
                    }

                    SnsFeed feed = ctx.Parameter as SnsFeed;
                    if (null == feed)
                    {
                        return;
                    }

                    FrameworkElement feElement = ctx.Sender as FrameworkElement;
                    if (null == feElement || null == feElement.DataContext)
                    {
                        return;
                    }

                    SnsFeedImage image = feElement.DataContext as SnsFeedImage;
                    if (null == image)
                    {
                        return;
                    }

                    int index = -1;
                    if (null != feed.FeedContent.Images)
                    {
                        index = feed.FeedContent.Images.IndexOf(image);
                        if (index < 0)
                        {
                            return;
                        }
                    }
                    else if (null != feed.FeedContent.Share && feed.FeedContent.Share.SubType == SDKShareSubType.kSDKShareTypeImage)
                    {
                        if(image != feed.FeedContent.Share.ShareData.FeedImage)
                        {
                            return;
                        }

                        index = 0;
                    }

                    MomentViewerType from = MomentViewerType.kMomentNone;
                    if (SnsHelper.IsSelf(this.SnserOriginal.Uid, this.SnserOriginal.SnserType))
                    {
                        from = MomentViewerType.kMomentSelf;
                    }

                    MomentHelper.NavigateToImageViewer(feed.Fid, index, from);
                });
            }
        }

        public ICommand LikeCommand
        {
            get
            {
                // Toggles a like: an existing like is removed by its comment id; otherwise a like
                // comment is added for the feed's snser. Neither task is awaited; ConfigureAwait
                // only wraps the returned task.
                return new DelegateCommand<object>((p) =>
                {
                    SnsFeed feed = p as SnsFeed;
                    if (null == feed)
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
                        SnsHelper.AddFeedComment(FeedCommentType.kCommentTypeLike,string.Empty, null, feed.Snser, null, feed.Fid).ConfigureAwait(true);
                    }
                });
            }
        }

        public ICommand CommentCommand
        {
            get
            {
                // Starts a top-level comment: the feed becomes the target, any reply target is
                // cleared, the panel opens and the text box gets focus after a short delay.
                return new DelegateCommand<object>((p) =>
                {
                    EventStatistics.ReportEvent(InteractionEvent.SNS.SNSCommentEntry);

                    this.SnsFeed = p as SnsFeed;
                    this.SnsFeedComment = null;
                    this.IsCommentting = true;
                    SetTextBoxFocus();
                });
            }
        }

        public ICommand NewMsgTapCommand
        {
            get
            {
                return new DelegateCommand(() =>
                {
                    // Clears the unread comment counter and the recent comment snser before the
                    // comments page opens.
                    this.SnsDataSet.UnreadCommentsCount = 0;
                    this.SnsDataSet.RecentCommentSnser = null;

                    NavigationUtil.Navigate(typeof(MomentComents));
                });
            }
        }

        /// <summary>
        /// 选择或修改头图。
        /// </summary>
        public ICommand SelectSnsBkImageCommand
        {
            get
            {
                return new DelegateCommand(() =>
                {
                    // Only on the user's own displayed Snser may the background image be changed;
                    // for anyone else the tap does nothing.
                    if (SnsHelper.IsSelf(this.Snser.Uid, this.Snser.SnserType))
                    {
                        this.ScanFromLibrary();
                    }
                });
            }
        }

        public ICommand DeleteFeedCommentCommand
        {
            get
            {
                return new DelegateCommand<SnsFeedComment>(p =>
                {
                });
            }
        }

        /// <summary>
        /// 删除自己的朋友圈动态。
        /// </summary>
        public ICommand DeleteFeedCommand
        {
            get
            {
                // Asks for confirmation and deletes the feed by Fid only when the user confirms; a
                // null feed does nothing.
                return new DelegateCommand<SnsFeed>(p =>
                {
                    if (null == p)
                    {
                        return;
                    }

                    YxMessageBox.Show(AppResources.Current["SnsDeleteFeedTip"], AppResources.Current["SnsDeleteFeedTitle"], delegate(bool confirm)
                    {
                        if (confirm)
                        {
                            this.DeleteFeed(p.Fid);
                        }
                    });
                });
            }
        }

        /// <summary>
        /// Removes the feed through SnsHelper and, on failure, shows a 2000 ms toast, with its own
        /// text when the feed no longer exists. Success shows nothing, and this method doesn't
        /// touch FeedCollection.
        /// </summary>
        async void DeleteFeed(long fid)
        {
            var result = await SnsHelper.RemoveFeed(fid);
            if (result.SnsError != SnsError.kSuccess)
            {
                string tip = AppResources.Current["SnsDeleteFeedFailed"];
                if (SnsError.kNotExist == result.SnsError)
                {
                    tip = AppResources.Current["SnsFeedNoExist"];
                }
                SlidePrompt.Toast(tip, 2000, null);
            }
        }

        public ICommand RetryCommand
        {
            get
            {
                // The parameter is the retry CheckBox bound to a draft. A checked box returns; an
                // unchecked one reposts the draft, passing 0 for all three numeric arguments.
                return new DelegateCommand<object>(p =>
                {
                    if (p == null)
                    {
                        return;
                    }

                    SnsFeedDraft draft = (p as CheckBox).DataContext as SnsFeedDraft;
                    if (null == draft)
                    {
                        return;
                    }

                    if ((p as CheckBox).IsChecked.Value)
                    {
                        return;
                    }

                    SnsHelper.DoPostFeedDraft(draft, 0, 0, 0);
                });
            }
        }
        #endregion

        #region Comment Panel Operator

        /// <summary>
        /// Feed the comment panel posts to; set by CommentCommand and CommentTap and read by the
        /// send paths.
        /// </summary>
        public SnsFeed SnsFeed { get; private set; }

        /// <summary>
        /// Comment being replied to. Null means the next comment is top-level; otherwise its Snser
        /// is passed as the reply target.
        /// </summary>
        public SnsFeedComment SnsFeedComment
        {
            get
            {
                return this.snsfeed_comment_;
            }
            set
            {
                if (this.snsfeed_comment_ == value)
                {
                    return;
                }

                this.snsfeed_comment_ = value;
                
                RaisePropertyChanged(() => this.SnsFeedComment);
            }
        }
        SnsFeedComment snsfeed_comment_;

        /// <summary>
        /// 是否正在评论或回复。
        /// </summary>
        public bool IsCommentting
        {
            get
            {
                return this.is_commentting_;
            }
            set
            {
                if (this.is_commentting_ == value)
                {
                    return;
                }

                this.is_commentting_ = value;

                RaisePropertyChanged(() => this.IsCommentting);
            }
        }
        bool is_commentting_;

        /// <summary>
        /// Has no equality check, so true then false raises two changes; SetTextBoxFocus relies on
        /// this pulse.
        /// </summary>
        public bool IsFocused
        {
            get { return isfocused; }
            set
            {
                isfocused = value;

                RaisePropertyChanged(() => this.IsFocused);
            }
        }
        bool isfocused;

        /// <summary>
        /// Same pulse pattern as IsFocused, used by SetSnsFocus when the audio or emoji panel is
        /// turned on.
        /// </summary>
        public bool IsFocusedSns
        {
            get { return is_focusedsns_; }
            set
            {
                is_focusedsns_ = value;

                RaisePropertyChanged(() => this.IsFocusedSns);
            }
        }
        bool is_focusedsns_;

        /// <summary>
        /// 评论或回复的内容。
        /// </summary>
        public string CommentText
        {
            get
            {
                return this.comtent_text_;
            }
            set
            {
                // Always raises, even for the same text; the send paths clear it with
                // string.Empty.
                this.comtent_text_ = value;
                RaisePropertyChanged(() => this.CommentText);
            }
        }
        string comtent_text_;

        /// <summary>
        /// Waits 100 ms, then on the main view's dispatcher sets IsFocused to true and back to
        /// false. Each call therefore raises a change with true, even though the value ends as
        /// false.
        /// </summary>
        private void SetTextBoxFocus()
        {
            Task.Delay(100)
                .ContinueWithStandard(task =>
                {
                    Windows.ApplicationModel.Core.CoreApplication.MainView.CoreWindow.Dispatcher.RunAsync(CoreDispatcherPriority.Normal,
                    () =>
                    {
                        IsFocused = true;
                        IsFocused = false;
                    });
                });
        }

        /// <summary>
        /// Pulses IsFocusedSns at once, on the calling thread, with no delay.
        /// </summary>
        private void SetSnsFocus()
        {
            this.IsFocusedSns = true;
            this.IsFocusedSns = false;
        }
        #endregion

        #region CommentPanel
        /// <summary>
        /// 是否启用录音表情的输入面板。
        /// </summary>
        public bool IsAudioSwitch
        {
            get { return this.is_audio_switch_; }
            set
            {
                if (this.is_audio_switch_ == value)
                {
                    return;
                }

                this.is_audio_switch_ = value;

                RaisePropertyChanged(() => this.IsAudioSwitch);
            }
        }
        bool is_audio_switch_;

        /// <summary>
        /// 是否启用表情面板。
        /// </summary>
        public bool IsEmotSwitch
        {
            get { return this.is_emot_switch_; }
            set
            {
                if (this.is_emot_switch_ == value)
                {
                    return;
                }

                this.is_emot_switch_ = value;

                RaisePropertyChanged(() => this.IsEmotSwitch);
            }
        }
        bool is_emot_switch_;

        /// <summary>
        /// 表示TextBox。
        /// </summary>
        public TextBox TextBox { get; set; }

        /// <summary>
        /// 开启或关闭评论。
        /// </summary>
        public ICommand CommentTap
        {
            get
            {
                // Handles a tap on a comment and marks the tap as handled. The comment's feed is
                // looked up by Fid, and nothing happens if it is gone. If the panel is already
                // open, the tap only closes it, with the full reset queued on the dispatcher. A
                // comment from a PA snser or from another user opens a reply to it; for the user's
                // own comment, the user is asked to delete it instead.
                return new DelegateCommand<CommandParameterEx>(p =>
                {
                    EventStatistics.ReportEvent(InteractionEvent.SNS.SNSCommentEntry);

                    TappedRoutedEventArgs e = p.EventArgs as TappedRoutedEventArgs;
                    e.Handled = true;

                    SnsFeedComment comment = p.Parameter as SnsFeedComment;
                    if (null != comment)
                    {
                        this.SnsFeed = SnsHelper.GetFeed(comment.Fid);
                        if (null == this.SnsFeed)
                        {
                            return;
                        }

                        this.CommentText = string.Empty;

                        if (this.IsCommentting)
                        {
                            this.IsCommentting = false;

                            CoreApplication.MainView.CoreWindow.Dispatcher.RunAsync(CoreDispatcherPriority.Normal, () =>
                            {
                                this.ResetComment();
                            });

                            return;
                        }

                        if (comment.Snser.SnserType == SnserType.kSNSerTypePA || (comment.Snser.SnserType == SnserType.kSNSerTYpeUser && !UsersHelper.IsSelf(comment.Snser.Uid)))
                        {
                            this.SnsFeedComment = comment;
                            this.IsCommentting = true;
                            SetTextBoxFocus();
                            return;
                        }

                        this.SnsFeedComment = null;
                        string message = AppResources.Current["SnsCommentDeleteTip"];
                        string title = string.Empty;
                        YxMessageBox.Show(message, title, delegate(bool confirm)
                        {
                            if (confirm)
                            {
                                SnsHelper.RemoveFeedComment(comment.Fid, comment.Cid, true).ConfigureAwait(true);
                            }
                        });
                    }
                });
            }
        }

        /// <summary>
        /// 开启或关闭录音。
        /// </summary>
        public ICommand AudioSwitchCommand
        {
            get
            {
                // The bool is the audio switch's new state. Emoji is turned off either way.
                // Turning audio off refocuses the text box after a delay; turning it on reports
                // the event and pulses IsFocusedSns.
                return new DelegateCommand<bool>(p =>
                {
                    if (this.IsEmotSwitch)
                    {
                        this.IsEmotSwitch = false;
                    }

                    if (!p)
                    {
                        this.SetTextBoxFocus();
                        return;
                    }

                    EventStatistics.ReportEvent(InteractionEvent.SNS.SNSCommentAudioEntry);
                    SetSnsFocus();
                });
            }
        }

        /// <summary>
        /// 开启或关闭表情。
        /// </summary>
        public ICommand EmoticSwitchCommand
        {
            get
            {
                // The bool is the emoji switch's new state. Turning emoji on also turns audio off
                // and pulses IsFocusedSns; turning it off refocuses the text box after a delay.
                return new DelegateCommand<bool>(p =>
                {
                    if (p)
                    {
                        if (this.IsAudioSwitch)
                        {
                            this.IsAudioSwitch = false;
                        }
                    }

                    if (!p)
                    {
                        this.SetTextBoxFocus();
                        return;
                    }

                    SetSnsFocus();
                });
            }
        }


        /// <summary>
        /// Emoji keys insert their Desc into the stored TextBox, the backspace key is passed as the
        /// literal "Backspace", and other sticker types are ignored.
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
        /// Enter on the emoji keyboard sends CommentText as a normal comment on SnsFeed, as a reply
        /// when SnsFeedComment is set; blank text sends nothing. The panel closes at once and the
        /// full reset is queued on the dispatcher.
        /// </summary>
        public void OnEmojiKBFunction(object sender, EmojiKBFunctionArgs e)
        {
            if (e.FuncType == EmojiFunctionType.Enter)
            {
                if (string.IsNullOrWhiteSpace(this.CommentText))
                {
                    return;
                }

                //发送评论。
                SnsHelper.AddFeedComment(FeedCommentType.kCommentTypeNormal, CommentText, null, SnsFeed.Snser, null == SnsFeedComment ? null : SnsFeedComment.Snser, SnsFeed.Fid).ConfigureAwait(true);

                CommentText = string.Empty;

                this.IsCommentting = false;
                CoreApplication.MainView.CoreWindow.Dispatcher.RunAsync(CoreDispatcherPriority.Normal, () =>
                {
                    this.ResetComment();
                });
            }
        }
        #endregion

        #region "TEMP"
        public ICommand CoverTapCommand
        {
            get
            {
                // Tapping the cover while commenting closes the comment panel and both input
                // panels and rebuilds the app bar; otherwise the tap does nothing.
                return new DelegateCommand<CommandParameterEx>((p) =>
                {
                    if (!this.IsCommentting)
                        return;
                    if (this.IsCommentting)
                    {
                        this.IsAudioSwitch = false;
                        this.IsEmotSwitch = false;
                        this.IsCommentting = false;
                        this.ResetAppBar();
                    }                        
                });
            }
        }

        public ICommand AudioRecordCompleted
        {
            get
            {
                // Handles a finished recording only when it was confirmed. A 0-second recording
                // shows a toast and deletes the file, ignoring any delete error. Otherwise an
                // audio comment is sent, with the local file as both upload path and Url and the
                // duration in milliseconds; e.g. 7 seconds becomes 7000. In both cases the comment
                // panel is then reset.
                return new DelegateCommand<object>(async (p) =>
                {
                    AudioRecordCompletedArgs args = p as AudioRecordCompletedArgs;
                    if (args.Confirm)
                    {
                        if (0 == args.Second)
                        {
                            SlidePrompt.Toast(AppResources.Current["AudioRecorderTimerInvalid"], 2000, null);
                            try
                            {
                                StorageFile file = await StorageFile.GetFileFromPathAsync(args.FilePath);
                                await file.DeleteAsync();
                            }
                            catch (System.Exception)
                            {
                            }
                        }
                        else
                        {
                            EventStatistics.ReportEvent(InteractionEvent.SNS.SNSCommentAudioCreated);
                            SnsFeedAudio media = new SnsFeedAudio();
                            media.FileName = args.FileName;
                            media.FileSize = (int)args.FileLength;
                            media.Md5 = nbiz.provider.ToolProvider.GetFileMD5(args.FilePath);
                            media.LocalUploadFilePath = args.FilePath;
                            media.Url = args.FilePath;
                            media.Duration = args.Second * 1000;
                            SnsHelper.AddFeedComment(FeedCommentType.kCommentTypeAudio, null, media, this.SnsFeed.Snser, null == this.SnsFeedComment ? null : this.SnsFeedComment.Snser, this.SnsFeed.Fid);
                        }

                        this.ResetComment();
                    }
                });
            }
        }

        public ICommand ScrollToTopCommand
        {
            get
            {
                return new DelegateCommand<object>(async (p) =>
                {
                    var v = p as RefreshableListView;
                    if (null != v && 0 != v.Items.Count)
                    {
                        await v.ScrollToTopAsync();
                    }
                });
            }
        }

        /// <summary>
        /// 处理TextBox.KeyUp事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void Comment_KeyUp(object sender, KeyRoutedEventArgs e)
        {
            // Sends the text box's own Text rather than CommentText. Blank text, or any key other
            // than Enter, does nothing; after sending, the panel closes and the reset is queued.
            TextBox textBox = sender as TextBox;
            if (null == textBox)
            {
                return;
            }

            string text = textBox.Text;
            if (string.IsNullOrWhiteSpace(text))
            {
                return;
            }

            if (e.Key == VirtualKey.Enter)
            {
                //发送评论。
                SnsHelper.AddFeedComment(FeedCommentType.kCommentTypeNormal, text, null, this.SnsFeed.Snser, null == this.SnsFeedComment ? null : this.SnsFeedComment.Snser, this.SnsFeed.Fid).ConfigureAwait(true);

                CommentText = string.Empty;

                this.IsCommentting = false;
                CoreApplication.MainView.CoreWindow.Dispatcher.RunAsync(CoreDispatcherPriority.Normal, () =>
                {
                    this.ResetComment();
                });
            }
        }

        /// <summary>
        /// 处理TextBox.GotFoucs事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void Comment_GotFoucs(object sender, RoutedEventArgs e)
        {
            // A focused text box replaces the audio and emoji panels; IsCommentting is set
            // afterwards on the dispatcher.
            if (this.IsAudioSwitch)
            {
                this.IsAudioSwitch = false;
            }

            if (this.IsEmotSwitch)
            {
                this.IsEmotSwitch = false;
            }

            CoreApplication.MainView.CoreWindow.Dispatcher.RunAsync(CoreDispatcherPriority.Normal, () =>
            {
                this.IsCommentting = true;
            });
        }


        public void Comment_LostFoucs(object sender, RoutedEventArgs e)
        {
            // The check runs later on the dispatcher and reads the flags at that time. The panel
            // stays open while audio or emoji is on; otherwise losing focus closes it.
            CoreApplication.MainView.CoreWindow.Dispatcher.RunAsync(CoreDispatcherPriority.Normal, () =>
            {
                if (this.IsAudioSwitch == true || this.IsEmotSwitch == true)
                    return;

                if (this.IsCommentting == false)
                {
                    return;
                }
                this.IsCommentting = false;
            });
        }

        void CallBaseOnNavigatedTo(NavigationEventArgs e)
        {
            // Calls the base OnNavigatedTo from the async override before any parameter is read.
            base.OnNavigatedTo(e);
        }

        public void Comment_Loaded(object sender, RoutedEventArgs e)
        {
            // Keeps the first TextBox that loads and ignores later ones; the emoji keyboard
            // handler writes into this box.
            if (this.TextBox == null)
            {
                this.TextBox = sender as TextBox;
            }
        }

        #endregion
    }
}
