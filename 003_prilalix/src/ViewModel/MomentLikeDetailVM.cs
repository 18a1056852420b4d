/*
 * Shows the likes of one moment feed, identified by the fid passed at navigation. Opening the page
 * first displays the cached likes, then asks the server to refresh them. A pull-up gesture later
 * either refreshes again when the list is empty or pages older likes. Each successful load ends by
 * re-reading the cached feed, and IsFreshing keeps loads from overlapping.
 */
namespace prilalix.ViewModel
{
    using Common.Controls;
    using Common.Utilities;
    using Data;
    using Service;
    using Service.Helpers;
    using Service.Sns.Protocol;
    using System;
    using System.Collections.ObjectModel;
    using Windows.UI.Xaml.Navigation;

    public class MomentLikeDetailVM : BaseViewModel
    {
        private long fid_;
        private ObservableCollection<SnsFeedComment> likes_;
        private bool is_freshing_;

        public MomentLikeDetailVM()
            : base(true)
        {
        }
        
        /// <summary>
        /// Unlike IsFreshing, this setter notifies on every assignment, even of the same
        /// collection.
        /// </summary>
        public ObservableCollection<SnsFeedComment> Likes
        {
            get { return likes_; }
            set
            {
                likes_ = value;
                RaisePropertyChanged(() => Likes);
            }
        }

        public bool IsFreshing
        {
            get { return is_freshing_; }
            set
            {
                if (is_freshing_ == value)
                    return;
                is_freshing_ = value;
                RaisePropertyChanged(() => IsFreshing);
            }
        }

        public void OnStretchingCompleted(object sender, StretchingCompletedEventArgs e)
        {
            // Only an upward stretch beyond 100 loads; a stretch of 80, or one in the other
            // direction, does nothing. A null or empty list refreshes instead, because paging
            // needs a last item.
            if (e.Type == StretchingType.kUp)
                if (e.MaxStretching > 100d)
                {
                    if (Likes == null || Likes.Count == 0)
                    {
                        RefreshFeedLikes();
                        return;
                    }
                    LoadOldFeedLikes();
                }
        }

        /// <summary>
        /// Failures are swallowed and leave Likes unchanged; the finally block clears IsFreshing so
        /// a later gesture can load again.
        /// </summary>
        private async void RefreshFeedLikes()
        {
            if (IsFreshing)
                return;
            IsFreshing = true;

            try
            {
                var result = await SnsHelper.RefreshFeedComments(fid_, Constant.kSnsLikesLimit, FeedCommentType.kCommentTypeLike);
                if (result.SnsError == SnsError.kSuccess)
                    UpdateLikes();
            }
            catch
            {
            }
            finally
            {
                IsFreshing = false;
            }
        }

        private async void LoadOldFeedLikes()
        {
            if (IsFreshing)
                return;
            IsFreshing = true;
            // Paging is anchored on the last item's cid and time tag. This relies on the caller
            // having already checked that the list is not empty.
            var last = Likes[Likes.Count - 1];
            
            try
            {
                var result = await SnsHelper.LoadOldFeedComments(fid_, last.Cid, last.Timetag.ToTicks(), Constant.kSnsLikesLimit, FeedCommentType.kCommentTypeLike);
                if (result.SnsError == SnsError.kSuccess)
                    UpdateLikes();
            }
            catch
            {
            }
            finally
            {
                IsFreshing = false;
            }
        }

        private void UpdateLikes()
        {
            SnsFeed feed = SnsHelper.GetFeed(fid_);
            Likes = feed.Likes.Comments;
        }

        public override void OnNavigatedTo(NavigationEventArgs e)
        {
            base.OnNavigatedTo(e);
            var parameter = e.Parameter as ParameterDictionary;
            // When Likes is already set, the page is not reloaded. A missing parameter returns
            // before fid is assigned and before any loading.
            if (Likes != null || parameter == null)
                return;
            fid_ = Convert.ToInt64(parameter["fid"]);
            UpdateLikes();
            RefreshFeedLikes();
        }
    }
}
