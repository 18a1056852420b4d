/*
 * Models the social feed in memory: users (Snser), feeds with their content, media, comments and
 * likes, drafts waiting to post, and SnsDataSet, which holds the caches, the current selection and
 * the unread state. Many of these types derive from NotificationObject. Scalar properties there
 * raise a change notification only when the value actually changes, while collection-valued
 * setters raise it on every assignment. Much of SnsFeedContent and SnsFeed is computed on each
 * read from other members, so those answers follow whatever content is currently set. The feed,
 * user and like collections are Dictionary or ObservableCollection subclasses with no logic of
 * their own.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using prilalix.Common;
using prilalix.Common.Utilities;
using nbiz.provider;
using Windows.Devices.Geolocation;
using Windows.Foundation;

namespace prilalix.Data
{
    /// <summary>
    /// A user in the feed. Name and Object raise change notifications only when the new value
    /// differs, and Object compares by reference. The other properties are plain.
    /// </summary>
    public class Snser : NotificationObject
    {
        public string Uid { get; set; }
        private string name_;
        public string Name
        {
            get
            {
                return name_;
            }
            set
            {
                if (name_ == value)
                    return;

                name_ = value;
                RaisePropertyChanged(() => Name);
            }
        }
        public string Nick { get; set; }
        public string IconOriginal { get; set; }
        public SnserType SnserType { get; set; }
        private object object_;
        public object Object
        {
            get { return object_; }
            set
            {
                if (object_ == value)
                    return;

                object_ = value;
                RaisePropertyChanged(() => Object);
            }
        }

        /// <summary>
        /// Computed on every read from Uid and SnserType, so it changes if either one is
        /// reassigned.
        /// </summary>
        public string Sid
        {
            get
            {
                return CreateSid(Uid, SnserType);
            }
        }

        /// <summary>
        /// Joins the uid and the type's numeric value with an underscore: uid "u1" with a type
        /// whose value is 2 gives "u1_2". A null uid yields "_2", because string concatenation
        /// treats null as empty.
        /// </summary>
        public static string CreateSid(string uid, SnserType type)
        {
            return uid + "_" + (int)type;
        }

        /// <summary>
        /// The notices (comments and likes on feeds) loaded for this user, newest first.
        /// </summary>
        public IList<SnsComment> Snses { get; set; }
    }

    /// <summary>
    /// Holds the file facts shared by image, audio and video media: remote Url,
    /// LocalUploadFilePath, Md5, name and size.
    /// </summary>
    public class SnsFeedMedia : NotificationObject
    {
        public string Url { get; set; }
        public string LocalUploadFilePath { get; set; }
        public string Md5 { get; set; }
        public string FileName { get; set; }
        public int FileSize { get; set; }
    }

    public class SnsFeedImage : SnsFeedMedia
    {
        /// <summary>
        /// Uses Windows.Foundation.Size, so width and height are doubles.
        /// </summary>
        public Size Dimensions { get; set; }

    }
    public class SnsFeedAudio : SnsFeedMedia
    {
        public int Duration { get; set; }
    }

    public class SnsFeedVideo : SnsFeedMedia
    {
       
    }

    public class SnsFeedLocation : NotificationObject
    {
        public string Title { get; set; }
        public Geopoint Coordinate { get; set; }
        public bool IsSync { get; set; }
    }

    public class SnsFeedEmoticon : NotificationObject
    {
        public string Name { get; set; }
        public string Url { get; set; }
    }

    public class SnsSDKShareData
    {
        public string Source { get; set; }
        public string AppId { get; set; }
        public string PlainText { get; set; }
        public string Title { get; set; }
        public string Description { get; set; }
        public string Url { get; set; }
        public string LowbandUrl { get; set; }
        public string MusicLowbandUrl { get; set; }
        public string MusicUrl { get; set; }
        public string ExtInfo { get; set; }
        public string ExtFileData { get; set; }
        public string Pid { get; set; }
        public string PaIcon { get; set; }

        public SnsFeedImage FeedImage { get; set; }
    }

    public class SnsFeedSDKShare : NotificationObject
    {
        public SnsSDKShareData ShareData { get; set; }
        public SnsFeedImage ThumbMedia { get; set; }
        public SDKShareSubType SubType { get; set; }
    }

    public class SnsFeedForwardSource  
    {
        public long SourceFid { get; set; }
        public FeedSourceType FeedSourceType { get; set; }
        public string SourceUid { set; get; }
        public string SourceUserName { set; get; }
    }

    public class SnsFeedRichTextItem
    {
        public string Title { get; set; }
        public string SubTitle { get; set; }
        public string Description { get; set; }
        public string Url { get; set; }
        public int Start { get; set; }
        public int End { get; set; }

        public SnsFeedImage Image { get; set; }

        public int SubType { get; set; }
        public int SubSubType { get; set; }
    }

    public class SnsFeedRichText
    {
        public int SubType { get; set; }
        public DateTime Timetag { get; set; }
        public List<SnsFeedRichTextItem> RichTextItems { get; set; }
    }

    public class SnsFeedContent : NotificationObject
    {

        public bool IsSupported { get; set; }

        /// <summary>
        /// IsShowFull is the only stored property of this class that raises a change notification.
        /// Setting Text, Images or the others does not notify, even though the computed properties
        /// below read them.
        /// </summary>
        private bool is_show_full_;
        public bool IsShowFull
        {
            get { return is_show_full_; }
            set
            {
                if (is_show_full_ == value)
                    return;

                is_show_full_ = value;
                RaisePropertyChanged(() => IsShowFull);
            }
        }

        public bool IsPaste { get; set; }
        public string Text { get; set; }

        /// <summary>
        /// Typed as SnsFeedMedia, so entries may be any media subclass. IsContentExist looks only
        /// at the list's count.
        /// </summary>
        public List<SnsFeedMedia> Images { get; set; }
        public SnsFeedAudio Audio { get; set; }
        public SnsFeedLocation Location { get; set; }
        public SnsFeedEmoticon Emoticon { get; set; }
        public SnsFeedRichText RichText { get; set; }

        public string PostScript { get; set; }

        public SnsFeedSDKShare Share { get; set; }
        public SnsFeedForwardSource ForwardSource { get; set; }


        //Dynamic Fields
        public string DisplayText
        {
            // A share or forward shows its PostScript, a plain post shows its Text, and anything
            // else is empty. With Share set and PostScript "nice" the result is "nice". With no
            // share, no forward and Text "hi" it is "hi". A forward with an empty PostScript gives
            // "" even when Text is set.
            get
            {
                if (!String.IsNullOrEmpty(PostScript) && (Share != null || ForwardSource != null))
                    return PostScript.ToString();

                if (!String.IsNullOrEmpty(Text) && Share == null && ForwardSource == null)
                    return Text.ToString();

                return String.Empty;
            }
        }

        /// <summary>
        /// A forward also counts as a share, since either ForwardSource or Share makes this true.
        /// </summary>
        public bool IsShare
        {
            get
            {
                return (Share != null || ForwardSource != null );
            }
        }

        public bool IsForward
        {
            get
            {
                return (ForwardSource != null );
            }
        }


        /// <summary>
        /// Text is reported only for forwards. For any other content, or when Text is null, the
        /// result is an empty string, never null.
        /// </summary>
        public string ForwardText
        {
            get
            {
                string forward_text = String.Empty;
                if (IsForward)
                {
                    if (Text != null)
                        forward_text = Text;
                }

                return forward_text;
            }
        }

        /// <summary>
        /// A forward is valid if it has forward text or attached content. Content that is not a
        /// forward always gives false here, whatever it holds.
        /// </summary>
        public bool IsForwardValid
        {
            get
            {
                if (!IsForward)
                    return false;

                return (!String.IsNullOrEmpty(ForwardText)) || IsContentExist;
            }
        }

        /// <summary>
        /// Only a non-empty image list, audio or an emoticon count as content. Text, location, rich
        /// text and shares do not.
        /// </summary>
        public bool IsContentExist
        {
            get
            {
                return (Images != null && Images.Count > 0) || Audio != null || Emoticon != null;
            }
        }

        /// <summary>
        /// A post with only Text "hi" is not valid, because it has no images, audio or emoticon,
        /// while a forward with Text "hi" is valid.
        /// </summary>
        public bool IsContentValid
        {
            get
            {
                return IsForward ? IsForwardValid : IsContentExist;
            }
        }

        /// <summary>
        /// This content as a post request: text, kind, the whole content serialized, and place.
        /// </summary>
        public SnsFeedContentInfo Content
        {
            get
            {
                return new SnsFeedContentInfo(this);
            }
        }
    }

    public class SnsFeedComment
    {
        public long Cid { get; set; }
        public long Fid { get; set; }
        public DateTime Timetag { get; set; }
        public string Text { get; set; }
        public Snser Snser { get; set; }
        public Snser SnserReplyTo { get; set; }
        public FeedCommentType FeedCommentType { get; set; }
        public SnsFeedAudio Audio { get; set; }
        public bool Invalid { get; set; }

    }

    public class SnsFeedLike
    {
        public long Fid { get; set; }
        public long Cid { set; get; }
        public bool Invalid { get; set; }

        public DateTime Timetag { get; set; }
    }

    public class SnsFeedLikeDictionry : Dictionary<long, SnsFeedLike>
    {
        public SnsFeedLikeDictionry() : base()
        {

        }

        /// <summary>
        /// Copies the entries into a new dictionary. The SnsFeedLike objects themselves stay shared
        /// with the source.
        /// </summary>
        public SnsFeedLikeDictionry(IDictionary<long, SnsFeedLike> dict) : base(dict)
        {

        }
    }

    public class SnsFeedCommentCollection : NotificationObject
    {
        ObservableCollection<SnsFeedComment> comments_ = new ObservableCollection<SnsFeedComment>();

        /// <summary>
        /// Count is stored separately from Comments, and this class does not keep the two in step.
        /// Its setter raises a notification even when the value is unchanged.
        /// </summary>
        private int count_;
        public int Count
        {
            get
            {
                return count_;
            }
            set
            {
               
                count_ = value;
                RaisePropertyChanged(() => Count); 
            }
        }

        public ObservableCollection<SnsFeedComment> Comments
        {
            get
            {
                return comments_;
            }

            // Replacing the collection always notifies, even with the same instance, so bindings
            // move to it. Changes inside the collection are reported by ObservableCollection
            // itself.
            set
            {
                comments_ = value;
                RaisePropertyChanged(() => Comments); 
            }
        }
    }

    /// <summary>
    /// Pairs a comment with its feed. Notice builds a new SnsNotice on every read and gives null
    /// when SnsFeedComment is null.
    /// </summary>
    public class SnsComment
    {
        public SnsFeed SnsFeed { get; set; }
        public SnsFeedComment SnsFeedComment { get; set; }

        /// <summary>
        /// The notice this entry stands for: who commented, when, and the comment's id.
        /// </summary>
        public SnsNotice Notice
        {
            get
            {
                return SnsFeedComment == null ? null : new SnsNotice(SnsFeedComment);
            }
        }
    }
    /// <summary>
    /// A feed post. Shares, Reads and IsMyLike notify only on change, and Comments and Likes notify
    /// on every assignment. Fid, Snser, Timetag and FeedContent do not notify.
    /// </summary>
    public class SnsFeed : NotificationObject
    {
        public long Fid { get; set; }
        public Snser Snser { get; set; }
        public DateTime Timetag { get; set; }

        public SnsFeedContent FeedContent { get; set; }

        private int shares_;
        public int Shares
        {
            get
            {
                return shares_;
            }

            set
            {
                if (shares_ == value)
                    return;

                shares_ = value;
                RaisePropertyChanged(() => Shares);
            }
        }

        private int reads_;
        public int Reads
        {
            get
            {
                return reads_;
            }

            set
            {
                if (reads_ == value)
                    return;

                reads_ = value;
                RaisePropertyChanged(() => Reads);
            }
        }

        //Dynamics
        public bool IsSelf
        {
            get
            {
                // Needs Snser to be non-null, and matches only the current user's own account of
                // the Prilalix type.
                return Snser.SnserType == SnserType.kSNSerTYpeUser && PrilalixCoreProvider.GetUid() == Snser.Uid;
            }
        }

        /// <summary>
        /// Returns false only when all four are missing: a time (Timetag.Ticks is 0, the default
        /// DateTime), a location, a share source and a forward source user name. A share with
        /// Source "App", a zero Timetag and no location still gives true. Needs FeedContent set,
        /// and ShareData set whenever Share is.
        /// </summary>
        public bool IsShowTimeOrLocation
        {
            get
            {
                bool bShowTimeOrLocation = true;
                if (Timetag.Ticks == 0 && FeedContent.Location == null)
                {
                    if (FeedContent.Share == null || String.IsNullOrWhiteSpace(FeedContent.Share.ShareData.Source))
                    {
                        if (FeedContent.ForwardSource == null || String.IsNullOrWhiteSpace(FeedContent.ForwardSource.SourceUserName))
                            bShowTimeOrLocation = false;
                    }
                }

                return bShowTimeOrLocation;
            }
        }

        /// <summary>
        /// The forward's source user name wins over the share's Source. Whitespace-only names count
        /// as missing, and null is returned when neither gives a name.
        /// </summary>
        public string SourceName
        {
            get
            {
                string sourceName = null;
                if (FeedContent.ForwardSource != null)
                    sourceName = FeedContent.ForwardSource.SourceUserName;
                if (!String.IsNullOrWhiteSpace(sourceName))
                    return sourceName;

                if (FeedContent.Share != null)
                    sourceName = FeedContent.Share.ShareData.Source;
                if (!String.IsNullOrWhiteSpace(sourceName))
                    return sourceName;

                return null;
            }
        }

        private bool is_my_like_;
        public bool IsMyLike
        {
            get
            {
                return is_my_like_;
            }
            set
            {
                if (is_my_like_ == value)
                    return;

                is_my_like_ = value;
                RaisePropertyChanged(() => IsMyLike);
            }
        }

        /// <summary>
        /// Set on a feed shown only to friends of its author; such a feed is dropped from the
        /// local cache once its author is no longer a friend on both sides.
        /// </summary>
        public bool RestrictRelation { get; set; }

        /// <summary>
        /// Timetag in unix seconds, the form the server pages by.
        /// </summary>
        public int CreateTime
        {
            get
            {
                return Utils.ToTicks(Timetag);
            }
        }

        /// <summary>
        /// Only feeds with a positive Fid accept likes or comments; a Fid of 0 or below gives
        /// false.
        /// </summary>
        public bool CanLikeOrComment
        {
            get
            {
                return Fid > 0;
            }
        }

        SnsFeedCommentCollection comments_; 
        public SnsFeedCommentCollection Comments
        {
            get
            {
                return comments_;
            }
            set
            {
                comments_ = value;
                RaisePropertyChanged(() => Comments);
            }
        }

        SnsFeedCommentCollection likes_;
        public SnsFeedCommentCollection Likes
        {
            get
            {
                return likes_;
            }
            set
            {
                likes_ = value;
                RaisePropertyChanged(() => Likes);
            }
        }
        
        /// <summary>
        /// Copies nine members from another feed and leaves RestrictRelation as it was. Snser,
        /// FeedContent, Comments and Likes end up shared between the two feeds, not duplicated.
        /// Shares, Reads and IsMyLike raise notifications only where the values differ.
        /// </summary>
        public void Clone(SnsFeed feed)
        {
            this.Fid = feed.Fid;
            this.Snser = feed.Snser;
            this.Timetag = feed.Timetag;
            this.FeedContent = feed.FeedContent;
            this.Shares = feed.Shares;
            this.Reads = feed.Reads;
            this.Comments = feed.Comments;
            this.Likes = feed.Likes;
            this.IsMyLike = feed.IsMyLike;
        }
    }

    public class SnsUserImages
    {
        public Snser Snser { get; set; }
        public List<SnsFeedImage> Images { get; set; }
        public bool IsBlack { get; set; }
    }

    public class SnsUserImagesDictionary : Dictionary<string, SnsUserImages>
    {
        public SnsUserImagesDictionary() : base()
        {

        }
    }

    public class SnserCollection : Dictionary<string, Snser>
    {
        public SnserCollection()
            : base()
        {

        }
    }

    public class FeedDictionary : Dictionary<string, FeedCollection>
    {
        public FeedDictionary()
            : base()
        {

        }
    }

    public class SnsFeedDictionary : Dictionary<long, SnsFeed>
    {
        public SnsFeedDictionary()
            : base()
        {

        }
    }

    
    public class FeedCollection : ObservableCollection<SnsFeed>
    {
        public FeedCollection() : base()
        {

        }

        /// <summary>
        /// ObservableCollection copies the given feeds into itself, so later changes to the source
        /// list do not show up here.
        /// </summary>
        public FeedCollection(IList<SnsFeed> feeds) : base(feeds)
        {
            
        }
    }

    public class SnserFeedCollection
    {
        public Snser Snser { get; set; }
        public FeedCollection FeedCollection { get; set; }
    }

    /// <summary>
    /// A feed waiting to be posted, carrying upload Progress and a UUID alongside the SnsFeed
    /// members. Among its own members only State raises a change notification, and only when it
    /// changes.
    /// </summary>
    public class SnsFeedDraft : SnsFeed
    {
        public double Progress { get; set; }
        public long UUID { get; set; }
        public long ShareFid { set; get; }

        /// <summary>
        /// The post as it is queued: its text and kind, the whole content serialized (Value), the
        /// time it was queued (DateTime ticks) and its place.
        /// </summary>
        public string Text { get; set; }
        public FeedType Type { get; set; }
        public string Value { get; set; }
        public long TimeStamp { get; set; }
        public double GeoLat { get; set; }
        public double GeoLng { get; set; }
        public string GeoAddress { get; set; }

        FeedDraftState state_;
        public FeedDraftState State
        {
            get { return state_; }
            set
            {
                if (state_ == value)
                    return;

                state_ = value;
                RaisePropertyChanged(() => State);
            }
        }
    }

    /// <summary>
    /// Unlike SnsFeedDraft.State, State here is a plain property that raises no notification, since
    /// SnsFeedComment is not a NotificationObject.
    /// </summary>
    public class SnsFeedCommentDraft : SnsFeedComment
    {
        public FeedDraftState State { get; set; }
        public double Progress { get; set; }
        public long UUID { set; get; }
    }

    /// <summary>
    /// Holds the feed data in memory: caches of feeds, drafts, users and user images, the recent
    /// feed and comment authors, unread counts and the notice selection. The dictionaries are
    /// created once and exposed without setters, so callers change their contents rather than
    /// replace them. SnsFeedLikeDictionry, FeedCommentCounts and RecentFeed are plain settable
    /// properties that start null.
    /// </summary>
    public class SnsDataSet : NotificationObject, IClearable
    {
        FeedDictionary feed_dictionary_ = new FeedDictionary();
        SnsFeedDictionary snsfeed_dictionary = new SnsFeedDictionary();

        /// <summary>
        /// A second string-to-FeedCollection map, separate from feed_dictionary_, so an entry added
        /// to one does not appear in the other.
        /// </summary>
        Dictionary<string, FeedCollection> feedcollection_dictionary_ = new Dictionary<string,FeedCollection>();
        
        SnserCollection snser_collection_ = new SnserCollection();

        public FeedDictionary FeedDictionary { get { return feed_dictionary_; } }
        public SnsFeedDictionary SnsFeedDictionary { get { return snsfeed_dictionary; } }

        public Dictionary<string, FeedCollection> FeedCollectionDictionary { get { return feedcollection_dictionary_; } }

        public SnserCollection SnserCollection { get { return snser_collection_; } }

        public SnsFeedLikeDictionry SnsFeedLikeDictionry { get; set; }

        SnsFeedDictionary feed_draft_dictionary_ = new SnsFeedDictionary();
        /// <summary>
        /// Uses the same long-keyed SnsFeed dictionary type as the feed cache, so drafts read back
        /// from it are typed as SnsFeed and need a cast to SnsFeedDraft.
        /// </summary>
        public SnsFeedDictionary SnsFeedDraftDictionary { get { return feed_draft_dictionary_; } }

        SnsUserImagesDictionary userimages_dictionary_ = new SnsUserImagesDictionary();
        public SnsUserImagesDictionary UserImagesDictionary { get { return userimages_dictionary_; } }

        /// <summary>
        /// RecentFeedSnser and RecentCommentSnser notify only when a different object is assigned.
        /// RecentFeed never notifies.
        /// </summary>
        Snser recent_feed_snser_;
        Snser recent_comment_snser_;

        public Snser RecentFeedSnser 
        {
            get
            {
                return recent_feed_snser_;
            }
            set
            {
                if (recent_feed_snser_ == value)
                    return;

                recent_feed_snser_ = value;
                RaisePropertyChanged(() => RecentFeedSnser);
            }
        }

        public Snser RecentCommentSnser
        {
            get
            {
                return recent_comment_snser_;
            }
            set
            {
                if (recent_comment_snser_ == value)
                    return;

                recent_comment_snser_ = value;
                RaisePropertyChanged(() => RecentCommentSnser);
            }
        }

        public SnsFeed RecentFeed
        {
            get;
            set;
        }

        /// <summary>
        /// The unread counts start at 0 and notify only when the value changes.
        /// </summary>
        long unread_feeds_count = 0;
        public long UnreadFeedsCount 
        {
            get
            {
                return unread_feeds_count;
            }

            set
            {
                if (unread_feeds_count == value)
                    return;

                unread_feeds_count = value;
                RaisePropertyChanged(() => UnreadFeedsCount);
            }
        }

        long unread_comments_count = 0;
        public long UnreadCommentsCount
        {
            get
            {
                return unread_comments_count;
            }

            set
            {
                if (unread_comments_count == value)
                    return;

                unread_comments_count = value;
                RaisePropertyChanged(() => UnreadCommentsCount);
            }
        }

        Snser selected_snser_;
        /// <summary>
        /// The user whose notice list is loaded (Snser.Snses).
        /// </summary>
        public Snser SelectedSnser
        {
            // Never returns null: an empty Snser is created on the first read, or after null is
            // assigned, and then kept.
            get
            {
                if (selected_snser_ == null)
                    selected_snser_ = new Snser();
                return selected_snser_;
            }
            set
            {
                selected_snser_ = value;
            }
        }

        /// <summary>
        /// The notice chosen in the list (time in unix seconds and id), and how many of my notices
        /// are newer than it.
        /// </summary>
        public int SelectedCommentTime { get; set; }
        public long SelectedCommentFid { get; set; }
        public int SelectedCommentCount { get; set; }

        /// <summary>
        /// Unread comment counts the server reported, by user id.
        /// </summary>
        public IDictionary<string, int> FeedCommentCounts { get; set; }

        private ObservableCollection<SnsComment> sns_comments_ = new ObservableCollection<SnsComment>();
        public ObservableCollection<SnsComment> SnsComments
        {
            get
            {
                return sns_comments_;
            }
            // Assigning a list always notifies, even when it is the same instance.
            set
            {
                sns_comments_ = value;
                RaisePropertyChanged(() => SnsComments);
            }
        }

        public void Clear()
        {
           
        }
    }
}
