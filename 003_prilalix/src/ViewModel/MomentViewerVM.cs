/*
 * Backs a full-screen viewer for the images of one moment feed. OnNavigatedTo reads the navigation
 * parameter (feed id, start index, viewer type) and looks the feed up. It builds one
 * RemoteThumbnailedImage per image through LoadViewImages, then publishes them as ViewImages and
 * selects the starting index. Single taps toggle the header and app bar after a 200 ms wait, so a
 * double tap in that window cancels the toggle through the shared IsDoubleTap flag. Saving,
 * sharing and retweeting all act on the image at CurrentImageIndex.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Windows.Input;
using Windows.Storage;
using Windows.Storage.Streams;
using Windows.ApplicationModel.Core;
using Windows.UI.Core;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Media.Animation;
using Windows.UI.Xaml.Media.Imaging;
using Windows.UI.Xaml.Navigation;

using nbiz.provider;
using prilalix.Common;
using prilalix.Common.Controls;
using prilalix.Common.Utilities;
using prilalix.Data;
using prilalix.Resources;
using prilalix.Service.Helpers;

namespace prilalix.ViewModel
{
    public class MomentViewerVM : BaseViewModel
    {
        /// <summary>
        /// Set once by OnNavigatedTo. Later navigations that reuse this instance keep the first
        /// feed, because loading only runs while this is null.
        /// </summary>
        private SnsFeed snsfeed_;
        private MomentViewerState appbar_state = MomentViewerState.kMomentNone;
        private MomentViewerType viewer_type_;

        /// <summary>
        /// The argument passed to the base constructor is handled by BaseViewModel.
        /// </summary>
        public MomentViewerVM()
            : base(true)
        {

        }

        public SnsFeed SnsFeed
        {
             get { return snsfeed_; }
             set { snsfeed_ = value; RaisePropertyChanged(() => SnsFeed); }
        }

        /// <summary>
        /// Chooses the app bar layout. Taps switch it between kMomentNone (header hidden) and
        /// kMomentOther or kMomentLike, depending on MomentViewerType.
        /// </summary>
        public MomentViewerState AppBarStates
        {
            get { return appbar_state; }
            set
            {
                if (appbar_state == value) return;
                appbar_state = value;
                RaisePropertyChanged(() => AppBarStates);
            }
        }

        public MomentViewerType MomentViewerType
        {
            get { return viewer_type_; }
            set
            {
                if (viewer_type_ == value) return;

                viewer_type_ = value;
                RaisePropertyChanged(() => MomentViewerType);
            }
        }

        /// <summary>
        /// Each read returns a new command instance. The parameter must be an SnsFeed; anything
        /// else does nothing. A second press undoes the first: if the feed is already liked, the
        /// stored like is removed by its comment id; otherwise a like comment addressed to the
        /// feed's author is added. The returned tasks are not awaited, so the command finishes
        /// before the server call does.
        /// </summary>
        public ICommand LikeCommand
        {
            get
            {
                return new DelegateCommand<object>(p => {
                    SnsFeed snsfeed = p as SnsFeed;
                    if (null == snsfeed) return;
                    if (SnsHelper.IsLike(snsfeed.Fid))
                    {
                        SnsFeedLike like = SnsHelper.GetLike(snsfeed.Fid);
                        SnsHelper.RemoveFeedComment(snsfeed.Fid, like.Cid, false).ConfigureAwait(true);
                    }
                    else SnsHelper.AddFeedComment(FeedCommentType.kCommentTypeLike, string.Empty,
                                                    null, snsfeed.Snser, null, snsfeed.Fid).ConfigureAwait(true);
                });
            }
        }

        /// <summary>
        /// Returns null when there is no feed or no images, and otherwise one entry per media. Each
        /// entry keeps the full URL and a placeholder path chosen in rising priority: the built-in
        /// default image, then the cached 260x260 thumbnail, then the local upload file, then the
        /// cached full-size image. For example, with an upload file on disk and a full-size cache
        /// file present, the full-size cache path wins.
        /// </summary>
        private async Task<List<IThumbnailedImage>> LoadViewImages()
        {
            if (null == SnsFeed) return null;

            List<IThumbnailedImage> images = new List<IThumbnailedImage>();

            List<SnsFeedMedia> medias = SnsFeed.FeedContent.Images != null ? SnsFeed.FeedContent.Images.ToList() : null;
            // A shared image replaces any image list, so the viewer shows only the shared
            // image.
            if (null != SnsFeed.FeedContent.Share && SnsFeed.FeedContent.Share.SubType == SDKShareSubType.kSDKShareTypeImage)
            {
                medias = new List<SnsFeedMedia>();
                medias.Add(SnsFeed.FeedContent.Share.ShareData.FeedImage);
            }

            if (null == medias)
                return null;

            // Thumbnails are cached under the URL with this suffix appended, so they are kept
            // apart from the full-size cache entry of the same URL.
            string resizify = "?resize=260x260";
            foreach (SnsFeedMedia media in medias)
            {
                string realHolder = string.Empty;
                // A local upload file on disk is used first, and the thumbnail cache is then not
                // checked.
                StorageFile cachefile2 = await FileUtil.TryGetFileAsync(media.LocalUploadFilePath);

                if (null != cachefile2)
                {
                    realHolder = media.LocalUploadFilePath;
                }
                else
                {
                    realHolder = FileUtil.CalcFilePath(nbiz.provider.UserCacheDirectoryType.ucd_UserImageCache, media.Url + resizify);
                    StorageFile cachefile = await FileUtil.TryGetFileAsync(realHolder);

                    if (null == cachefile)
                    {
                        realHolder = SnsHelper.SnsImageDefault(true);
                    }
                }

                // Runs after the branches above, so a cached full-size image replaces whichever
                // placeholder they chose.
                string img = FileUtil.CalcFilePath(nbiz.provider.UserCacheDirectoryType.ucd_UserImageCache, media.Url);
                StorageFile cacheimg = await FileUtil.TryGetFileAsync(img);
                if(null != cacheimg)
                {
                    realHolder = img;
                }

                RemoteThumbnailedImage loaded_image = new RemoteThumbnailedImage();
                loaded_image.ImageUrl = media.Url;
                loaded_image.DefaultImage = realHolder;

                images.Add(loaded_image);
            }
            return images;
        }

        private Stream GetImageByIndex(int index)
        {
            return null;
        }

        /// <summary>
        /// Valid indexes run from 0 to Count-1. With 3 images, index 3 or -1 returns null, and
        /// callers pass that null on. The cast holds because LoadViewImages fills ViewImages only
        /// with RemoteThumbnailedImage items.
        /// </summary>
        private string GetImageUrlByIndex(int index)
        {
            if (index < 0 || index >= ViewImages.Count())
            {
                return null;
            }
            return (this.ViewImages[index] as RemoteThumbnailedImage).ImageUrl;
        }

        private ObservableCollection<object> view_images;
        public ObservableCollection<object> ViewImages
        {
            get { return view_images; }
            set { view_images = value; RaisePropertyChanged(() => ViewImages); }
        }

        /// <summary>
        /// Shared between the tap and double-tap commands. It is cleared when a tap starts and read
        /// again after the delay.
        /// </summary>
        bool IsDoubleTap
        {
            get;
            set;
        }

        /// <summary>
        /// Starts collapsed, so the first single tap shows the header.
        /// </summary>
        private Visibility header_visibility_ = Visibility.Collapsed;
        public Visibility HeaderVisibility
        {
            get { return header_visibility_; }
            set
            {
                if (header_visibility_ == value)
                    return;

                header_visibility_ = value;

                RaisePropertyChanged(() => HeaderVisibility);
            }
        }

        private int current_image_Index_ = 0;

        public int CurrentImageIndex
        {
            get { return current_image_Index_; }
            set
            {
                // Compares through the property, so setting the same index raises no change
                // notification.
                if (CurrentImageIndex == value) return;

                current_image_Index_ = value;
                RaisePropertyChanged(() => CurrentImageIndex);
            }
        }

        /// <summary>
        /// Waits 200 ms before acting, so a double tap that arrives in that window sets IsDoubleTap
        /// and the toggle is skipped. The header visibility and app bar changes are then made
        /// through the main view's dispatcher.
        /// </summary>
        public ICommand MediaViewerTapCommand
        {
            get
            {
                return new DelegateCommand(async () =>
                {
                    this.IsDoubleTap = false;

                    await Task.Delay(200);

                    await CoreApplication.MainView.CoreWindow.Dispatcher.RunAsync(CoreDispatcherPriority.Normal, () =>
                    {
                        if (this.IsDoubleTap){}
                        else
                        {
                            // Both branches toggle the header the same way. Only the app bar state
                            // used when showing it differs: kMomentOther for kMomentNone viewers,
                            // and kMomentLike for any other viewer type.
                            if ((this.MomentViewerType == MomentViewerType.kMomentNone))
                            {
                                //隐藏之前的顶部栏
                                if (this.HeaderVisibility == Visibility.Visible)
                                {
                                    this.HeaderVisibility = Visibility.Collapsed;
                                    this.AppBarStates = MomentViewerState.kMomentNone;
                                }
                                else
                                {
                                    this.HeaderVisibility = Visibility.Visible;
                                    this.AppBarStates = MomentViewerState.kMomentOther;
                                }
                            }
                            else
                            {
                              //隐藏之前的顶部栏
                                if (this.HeaderVisibility == Visibility.Visible)
                                {
                                    this.HeaderVisibility = Visibility.Collapsed;
                                    this.AppBarStates = MomentViewerState.kMomentNone;
                                }
                                else
                                {
                                    this.HeaderVisibility = Visibility.Visible;
                                    this.AppBarStates = MomentViewerState.kMomentLike;
                                }
                            }
                        }
                    });
                });
            }
        }

        public ICommand MediaViewerDoubleTapCommand
        {
            get
            {
                // Only sets the flag. Its effect is to cancel a pending single-tap toggle.
                return new DelegateCommand(() =>
                {
                    this.IsDoubleTap = true;
                });
            }
        }

        public ICommand SaveToMobileCommand
        {
            get
            {
                return new DelegateCommand(async () =>
                {
                    // For example, "Prilalix_Picture_638000000000000000.png".
                    string fileName = string.Format("Prilalix_Picture_{0}.png", DateTime.Now.Ticks);
                    // Reads the image at CurrentImageIndex, fetches its stream and saves it as PNG
                    // under the tick-based name, so separate saves get distinct names.
                    RemoteThumbnailedImage pic = ViewImages[CurrentImageIndex] as RemoteThumbnailedImage;
                    Windows.Storage.Streams.IRandomAccessStream stream = await pic.GetImage();
                    SaveImageUtil.SavePngImageToMobile(stream, fileName);
                });
            }
        }

        public ICommand ShareToFriendCommand
        {
            get
            {
                return new DelegateCommand(() =>
                {
                    // Shares only the current image URL with empty text. An index outside
                    // ViewImages passes a null URL.
                    CoreApplication.MainView.CoreWindow.Dispatcher.RunAsync(CoreDispatcherPriority.Normal,
                    () =>
                    {
                        ShareMessageToSessionTask.ShareImage(string.Empty, GetImageUrlByIndex(CurrentImageIndex));
                    });
                });
            }
        }
		
        /// <summary>
        /// Returns at once for a null or blank URL. Otherwise the URL is escaped with
        /// Uri.EscapeDataString so characters such as '&amp;' or '?' in it cannot break the
        /// retweetimage query parameter of the session page URI.
        /// </summary>
        private void RetweetImage(string uid, SessionType type, string url)
        {
            if (string.IsNullOrWhiteSpace(url))
            {
                return;
            }
            string encodeUrl = Uri.EscapeDataString(url);
            UIElement currentFrame = Window.Current.Content;
            string uri = string.Format("/View/Session/SessionPage.xaml?id={0}&stype={1}&retweetimage={2}", uid, type, encodeUrl);
        }

        /// <summary>
        /// Navigates to the feed's detail page by feed id, not per image. It does nothing before a
        /// feed has been loaded.
        /// </summary>
        public void CommentCurrentImage()
        {
            if (null == this.SnsFeed)
                return;


            ParameterDictionary param = new ParameterDictionary();
            param["fid"] = this.SnsFeed.Fid;
            NavigationUtil.Navigate(typeof(View.MomentDetail), param);
        }

        /// <summary>
        /// Handles a contact picker result. One friend gets a peer-to-peer retweet of the current
        /// image. Two or more friends start creating an unnamed team from their ids, and no image
        /// is sent. A team gets a team retweet. Other contact types, or a selection that does not
        /// cast, are ignored.
        /// </summary>
        private void task_ContactSelected(object sender, ContactSelectedEventArgs e)
        {
            if (e.SelectedCantactType == ContactType.Friend)
            {
                List<Friend> friends = e.SelectedObject as List<Friend>;
                if (null != friends)
                {
                    //发送给单个好友
                    if (friends.Count == 1)
                    {
                        Friend friend = friends[0];
                        RetweetImage(friend.Uid, SessionType.kSessionTypeP2P, GetImageUrlByIndex(CurrentImageIndex));
                    }
                    else
                    {
                        List<string> ids = new List<string>();
                        foreach (Friend friend in friends)
                            ids.Add(friend.Uid);

                        TeamHelper.RemoteCreateTeam(string.Empty, ids);
                    }
                }

                return;
            }

            if (e.SelectedCantactType == ContactType.Team)
            {
                Team team = e.SelectedObject as Team;
                if (null != team)
                    RetweetImage(team.Tid, SessionType.kSessionTypeTeam, GetImageUrlByIndex(CurrentImageIndex));
                return;
            }
        }

        /// <summary>
        /// The parameter must be a MomentViewerNavigationParam. Loading happens only on the first
        /// arrival, while SnsFeed is still null.
        /// </summary>
        public async override void OnNavigatedTo(NavigationEventArgs e)
        {
            base.OnNavigatedTo(e);

			MomentViewerNavigationParam param = e.Parameter as MomentViewerNavigationParam;
			long fid = param.Fid;
			int index = param.Index;
			MomentViewerType type = param.ViewerType;
			if(null == this.SnsFeed)
			{
				SnsFeed snsfeed_ = SnsHelper.GetFeed(fid);
				// An unknown feed id is logged and leaves the viewer empty.
				if(null == snsfeed_)
				{
					LogHelper.LogApp("MomentViewer: fid {0} is not exist", fid);
					return;
				}

				this.SnsFeed = snsfeed_;
				this.MomentViewerType = type;
				// The initial bar matches what a tap would show with the header visible, even
				// though HeaderVisibility is still collapsed here.
				this.AppBarStates = (type == MomentViewerType.kMomentNone 
										? MomentViewerState.kMomentNone 
										: MomentViewerState.kMomentOther);

				List<IThumbnailedImage> images = await LoadViewImages();
				if(null == images)
				{
					LogHelper.LogApp("MomentViewer: fid {0} images is not exist", fid);
					return;
				}

				// ViewImages is assigned before the index, so the start index refers to the new
				// collection.
				this.ViewImages = new ObservableCollection<object>(images);
				this.CurrentImageIndex = index;
			}
        }
    }
}
