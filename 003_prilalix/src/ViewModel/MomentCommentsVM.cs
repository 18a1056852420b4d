/*
 * Backs a page that lists comments from a shared social-feed data set, paging older comments in on
 * demand and clearing them all after a confirmation. The first navigation picks the load-more
 * caption and starts a refresh that replaces the whole list. Later pages append behind the last
 * comment held. The IsFetching, IsHaveMore and IsHaveComments flags gate these loads and, through
 * a PropertyChanged hook, choose the footer template. IsFetching keeps only one load running at a
 * time.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using Windows.ApplicationModel.Core;
using Windows.UI.Core;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Navigation;
using prilalix.Common;
using prilalix.Common.Controls;
using prilalix.Common.Utilities;
using prilalix.Data;
using prilalix.Resources;
using prilalix.Service;
using prilalix.Service.Helpers;
using prilalix.Service.Sns.Protocol;

namespace prilalix.ViewModel
{
    public class MomentCommentsVM : BaseViewModel
    {
        public MomentCommentsVM() : base(true)
        {
            var service = DataCenter.GetService<SnsService>();
            SnsDataSet = service.DataSet;

            // With the starting flags (IsHaveComments true, IsFetching false, IsHaveMore true),
            // this first call picks the load-more footer.
            ResetFooterTemplate();

            // Any change to one of the three flags queues a footer recalculation on the main
            // view's dispatcher, so the footer follows the flags wherever they are set.
            PropertyChanged += (sender, e) =>
            {
                if (e.PropertyName == "IsFetching" || e.PropertyName == "IsHaveMore" || e.PropertyName == "IsHaveComments")
                {
                    CoreApplication.MainView.CoreWindow.Dispatcher.RunAsync(CoreDispatcherPriority.Normal, ResetFooterTemplate);
                }
            };
        }

        /// <summary>
        /// Set at the start of each refresh or page load and cleared when it finishes; while true,
        /// a second load or a remove-all returns without doing anything.
        /// </summary>
        private bool is_fetching_;
        public bool IsFetching
        {
            get { return is_fetching_; }
            set
            {
                if (is_fetching_ != value)
                {
                    is_fetching_ = value;
                    RaisePropertyChanged(() => IsFetching);
                }
            }
        }

        public SnsDataSet SnsDataSet { get; private set; }

        private ObservableCollection<SnsComment> sns_comments_ = new ObservableCollection<SnsComment>();
        /// <summary>
        /// The setter has no equality check and always raises the change, because a refresh swaps
        /// in a whole new collection.
        /// </summary>
        public ObservableCollection<SnsComment> SnsComments
        {
            get { return sns_comments_; }
            set
            {
                sns_comments_ = value;
                RaisePropertyChanged(() => SnsComments);
            }
        }

        /// <summary>
        /// Starts true so the load-more footer shows before anything has been fetched.
        /// </summary>
        private bool is_have_more_ = true;
        public bool IsHaveMore
        {
            get { return is_have_more_; }
            set
            {
                if (is_have_more_ != value)
                {
                    is_have_more_ = value;
                    RaisePropertyChanged(() => IsHaveMore);
                }
            }
        }

        private bool is_have_comments_ = true;
        public bool IsHaveComments
        {
            get { return is_have_comments_; }
            set
            {
                if (is_have_comments_ != value)
                {
                    is_have_comments_ = value;
                    RaisePropertyChanged(() => IsHaveComments);
                }
            }
        }

        private DataTemplate footertemmlate_;
        public DataTemplate FooterTemplate
        {
            get { return footertemmlate_; }
            set
            {
                if (footertemmlate_ != value)
                {
                    footertemmlate_ = value;
                    RaisePropertyChanged(() => FooterTemplate);
                }
            }
        }

        /// <summary>
        /// IsHaveComments takes priority: with no comments there is no footer. Otherwise an active
        /// fetch shows the loading footer, then remaining pages show load-more, and the default
        /// footer shows last. For example, a refresh that returns an empty list clears both flags
        /// and leaves the footer null.
        /// </summary>
        private void ResetFooterTemplate()
        {
            if (IsHaveComments == false)
            {
                FooterTemplate = null;
            }
            else
            {
                if (IsFetching == true)
                {
                    FooterTemplate = Application.Current.Resources["CustomLoadingFooterTemplate"] as DataTemplate;
                }
                else if (IsHaveMore == true)
                {
                    FooterTemplate = Application.Current.Resources["CustomLoadMoreFooterTemplate"] as DataTemplate;
                }
                else
                {
                    FooterTemplate = Application.Current.Resources["CustomDefaultFooterTemplate"] as DataTemplate;
                }
            }
        }

        private string load_more_tip_;
        public string LoadMoreTip
        {
            get
            { return load_more_tip_; }
            set
            {
                if (load_more_tip_ != value)
                {
                    load_more_tip_ = value;
                    RaisePropertyChanged(() => LoadMoreTip);
                }
            }
        }

        /// <summary>
        /// Each read builds a new command. The page load it starts is not awaited, and the
        /// IsFetching guard handles repeated taps.
        /// </summary>
        public System.Windows.Input.ICommand LoadMoreCommand
        {
            get
            {
                return new DelegateCommand(() =>
                {
                    LoadOldComments();
                });
            }
        }

        public System.Windows.Input.ICommand RemoveAllCommand
        {
            get
            {
                return new DelegateCommand(() =>
                {
                    CoreApplication.MainView.CoreWindow.Dispatcher.RunAsync(CoreDispatcherPriority.Normal, () =>
                    {
                        // The count check matters because AddLatestComment reads the first comment
                        // directly.
                        if (!IsFetching 
                            && SnsComments != null 
                            && SnsComments.Count > 0)
                        {
                            YxMessageBox.Show(AppResources.Current["SnsRemoveAllCommentsTip"], string.Empty, confirm =>
                                {
                                    if (confirm)
                                    {
                                        // The confirmation callback receives true only when the
                                        // user accepts.
                                        AddLatestComment();
                                    }
                                });
                        }
                    });
                });
            }
        }

        private async void AddLatestComment()
        {
            // The first comment is passed to the helper. Only a true result empties the list and
            // clears both flags, which removes the footer; a false result leaves the list as it
            // was.
            if ((await SnsHelper.AddLatestComment(SnsComments[0].SnsFeedComment)) == true)
            {
                IsHaveMore = false;
                SnsComments.Clear();
                IsHaveComments = false;
            }
        }

        /// <summary>
        /// Replaces the list with the first page from the service. On a failed result the current
        /// list and flags stay as they are, and only IsFetching is reset.
        /// </summary>
        private async Task RefreshComments()
        {
            if (IsFetching)
            {
                return;
            }

            IsFetching = true;
            SnsResult result = await SnsHelper.RefreshSnsComments();
            if (result.SnsError == SnsError.kSuccess)
            {
                // The unread count and recent commenter are reset only on success, so a failed
                // refresh leaves the badge in place.
                SnsDataSet.UnreadCommentsCount = 0;
                SnsDataSet.RecentCommentSnser = null;
                var source = result.Args as IList<SnsComment>;
                if (source != null)
                {
                    // A new collection is assigned rather than filled in place, so bindings to
                    // SnsComments switch over to it.
                    SnsComments = new ObservableCollection<SnsComment>(source);
                }
                // A null or empty result means there is nothing to page, so the code marks both no
                // more pages and no comments.
                if (source == null || source.Count == 0)
                {
                    IsHaveMore = false;
                    IsHaveComments = false;
                }
            }
            IsFetching = false;
        }

        private async Task LoadOldComments()
        {
            if (IsFetching)
            {
                return;
            }
            // With an empty list the cursor stays at zero timetag and zero cid, and that pair is
            // what the helper receives.
            var cid_timetag = 0;
            var cid = 0L;
            IsFetching = true;
            if (SnsComments != null && SnsComments.Count > 0)
            {
                // The last element is the oldest comment held, so its timetag ticks and Cid mark
                // where the next page begins.
                var last_comment = SnsComments.ElementAt(SnsComments.Count - 1);

                cid_timetag = Utils.ToTicks(last_comment.SnsFeedComment.Timetag);
                cid = last_comment.SnsFeedComment.Cid;
            }
            SnsResult result = await SnsHelper.LoadSnsOldComments(cid_timetag, cid);
            if (result.SnsError == SnsError.kSuccess)
            {
                var source = result.Args as IList<SnsComment>;

                if (source != null)
                {
                    // Items are added one at a time to the existing collection, so they show up
                    // below the current comments without a rebind.
                    foreach (var comment in source)
                    {
                        SnsComments.Add(comment);
                    }
                }
                // Only IsHaveMore is cleared here. Comments already shown stay visible, so the
                // footer moves to the default template.
                if (source == null || source.Count == 0)
                {
                    IsHaveMore = false;
                }
            }
            IsFetching = false;
        }

        public override void OnNavigatedTo(NavigationEventArgs e)
        {
            base.OnNavigatedTo(e);

            // LoadMoreTip is empty only before the first setup, so navigating back to the same
            // instance does not refresh again.
            if (string.IsNullOrWhiteSpace(LoadMoreTip))
            {
                object entrance_val = null;
                var loadmore_tip = AppResources.Current["SnsLoadOlder"];
                var cache_dict = e.Parameter as ParameterDictionary;
                if (cache_dict != null && cache_dict.TryGetValue("entrance", out entrance_val))
                {
                    // The stored value goes through ToString and Enum.Parse. A value that names no
                    // Entrance member makes Enum.Parse throw.
                    var entrance = (Entrance)Enum.Parse(typeof(Entrance), entrance_val.ToString());
                    if (entrance == Entrance.kCommentsList)
                    {
                        loadmore_tip = AppResources.Current["SnsLoadMore"];
                    }
                }
                LoadMoreTip = loadmore_tip;

                // The refresh is not awaited, and navigation goes on while it runs.
                RefreshComments();
            }
        }
    }
}
