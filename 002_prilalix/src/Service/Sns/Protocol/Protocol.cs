/*
 * Result objects carry the outcome of feed, comment, like, image and block requests back to their
 * callers. Every class derives from SnsBaseResult, which holds the SnsError code, and each adds
 * the data its request returns. SnsResult is the loose form: it keeps its payload as an untyped
 * object read through typed views. SnsResult<T> and the named result classes fix their payload
 * types in the constructor. Most properties are filled by the constructor behind private setters.
 * Lists are stored as the caller's own references.
 */
using System;
using System.Collections.Generic;

using prilalix.Data;

namespace prilalix.Service.Sns.Protocol
{
    /// <summary>
    /// Shared base holding only the error code. The setter is protected, so outside code can read
    /// SnsError, but only a subclass can change it after construction, as SnsResult does through
    /// its Success setter.
    /// </summary>
    public abstract class SnsBaseResult
    {
        public SnsError SnsError { get; protected set; }

        protected SnsBaseResult(SnsError error)
        {
            SnsError = error;
        }
    }

    public class SnsResult : SnsBaseResult
    {
        /// <summary>
        /// A result not filled yet: it reads as failed until Success or an error is set.
        /// </summary>
        public SnsResult()
            : base(SnsError.kUnknownFailed)
        {
        }

        /// <summary>
        /// Args stays null here, so each typed list view below returns null.
        /// </summary>
        public SnsResult(SnsError error)
            : base(error)
        {
            
        }

        /// <summary>
        /// args is kept as an untyped object, and the typed views cast it with as. For example,
        /// passing a List&lt;SnsComment&gt; makes SnsComments non-null, while FeedComments and
        /// FeedLikes return null.
        /// </summary>
        public SnsResult(SnsError error, object args)
            : base(error)
        {
            Args = args;
        }

        public object Args { get; private set; }

        /// <summary>
        /// Whether the call succeeded (SnsError is kSuccess). Setting it false keeps an error
        /// already set and otherwise marks the result kUnknownFailed.
        /// </summary>
        public bool Success
        {
            get { return SnsError == SnsError.kSuccess; }
            set
            {
                // Assigning true overwrites whatever error was set. A later Success = true
                // therefore hides an earlier failure code.
                if (value)
                    SnsError = SnsError.kSuccess;
                else if (SnsError == SnsError.kSuccess)
                    SnsError = SnsError.kUnknownFailed;
            }
        }

        /// <summary>
        /// Args read as the comments of a feed, the notices, or my likes.
        /// </summary>
        public IList<SnsFeedComment> FeedComments
        {
            get { return Args as IList<SnsFeedComment>; }
        }

        public IList<SnsComment> SnsComments
        {
            // Returns null without throwing when Args is null or holds a different list type, so
            // callers need a null check.
            get { return Args as IList<SnsComment>; }
        }

        public IList<SnsFeedLike> FeedLikes
        {
            get { return Args as IList<SnsFeedLike>; }
        }

        /// <summary>
        /// Set on the result of a full reload of a list, as opposed to a page.
        /// </summary>
        public bool OnlyRefresh { get; set; }

        /// <summary>
        /// For an unread check: the number of unread notices, and the counts by user id.
        /// </summary>
        public int TotalCount { get; set; }

        /// <summary>
        /// No constructor assigns this, so it is null until a caller sets it.
        /// </summary>
        public IDictionary<string, int> FeedCommentCounts { get; set; }
    }

    /// <summary>
    /// Typed counterpart of SnsResult: Args has the exact type T, so no cast can come back null. It
    /// has no Success helper, and the outcome is read only through SnsError.
    /// </summary>
    public class SnsResult<T> : SnsBaseResult
    {
        public SnsResult(SnsError error, T args)
            : base(error)
        {
            Args = args;
        }

        public T Args { get; private set; }
    }

    public class AddFeedResult: SnsBaseResult
    {
        /// <summary>
        /// The four numbers come in the order long, int, int, long. Swapping recent_time with limit
        /// still compiles and stores each value in the other's property.
        /// </summary>
        public AddFeedResult(SnsError error,
            long recent_fid, int recent_time, int limit, long share_fid,
            SnsFeed feed, List<SnsFeed> feeds)
            : base(error)
        {
            RecentFid = recent_fid;
            RecentTime = recent_time;
            Limit = limit;
            ShareFid = share_fid;
            Feed = feed;
            // feeds is assigned by reference, not copied, so later changes to the caller's list
            // show through Feeds.
            Feeds = feeds;
        }

        public long RecentFid { get; private set; }
        public int RecentTime { get; private set; }
        public int Limit { get; private set; }
        public long ShareFid { get; private set; }
        public SnsFeed Feed { get; private set; }
        public List<SnsFeed> Feeds { get; private set; }
    }

    #region feed

    public class GetUnreadFeedsCountResult : SnsBaseResult
    {
        public GetUnreadFeedsCountResult(SnsError error, string uid, bool is_pa, int unread_count)
            : base(error)
        {
            Uid = uid;
            IsPA = is_pa;
            UnreadCount = unread_count;
        }

        public string Uid { get; private set; }
        public bool IsPA { get; private set; }
        public int UnreadCount { get; private set; }
    }

    public class GetFeedsResult : SnsBaseResult
    {
        /// <summary>
        /// The bounds follow a long, int, long, int pattern. Passing the max pair where the min
        /// pair belongs still compiles, so keep this argument order.
        /// </summary>
        public GetFeedsResult(SnsError error, Snser snser, List<SnsFeed> feeds, long min_fid, int min_time, long max_fid, int max_time)
            : base(error)
        {
            Snser = snser;
            Feeds = feeds;
            MinFid = min_fid;
            MinTime = min_time;
            MaxFid = max_fid;
            MaxTime = max_time;
        }

        public long MinFid { get; private set; }
        public int MinTime { get; private set; }
        public long MaxFid { get; private set; }
        public int MaxTime { get; private set; }

        /// <summary>
        /// Unlike the bounds and the list, Snser has a public setter and can be replaced after
        /// construction.
        /// </summary>
        public Snser Snser { get; set; }

        public List<SnsFeed> Feeds { get; private set; }
    }

    public class GetFeedByIdsResult : SnsBaseResult
    {
        public GetFeedByIdsResult(SnsError error, List<SnsFeed> feeds)
            : base(error)
        {
            Feeds = feeds;
        }

        public List<SnsFeed> Feeds { get; private set; }
    }

    public class DeleteFeedResult : SnsBaseResult
    {
        /// <summary>
        /// TimeTag is a DateTime here, while GetFeedLikesResult keeps its time as an int. Comparing
        /// the two needs a conversion.
        /// </summary>
        public DeleteFeedResult(SnsError error, long fid, DateTime timetag)
            : base(error)
        {
            Fid = fid;
            TimeTag = timetag;
        }

        public long Fid { get; private set; }
        public DateTime TimeTag { get; private set; }
    }
    #endregion feed
    #region comment

    public class AddFeedCommentResult : SnsBaseResult
    {
        public AddFeedCommentResult(SnsError error, Snser snser, SnsFeedComment comment)
            : base(error)
        {
            Snser = snser;
            Comment = comment;
        }

        public Snser Snser { get; set; }
        public SnsFeedComment Comment { get; private set; }
    }

    public class GetFeedCommentsResult : SnsBaseResult
    {
        public GetFeedCommentsResult(SnsError error, long fid, FeedCommentType type, List<SnsFeedComment> comments)
            : base(error)
        {
            FeedId = fid;
            FeedCommentType = type;
            Comments = comments;
        }

        public long FeedId { get; private set; }
        public FeedCommentType FeedCommentType { get; private set; }
        public List<SnsFeedComment> Comments { get; private set; }
    }

    public class GetUnreadCommentsCountResult : SnsBaseResult
    {
        public GetUnreadCommentsCountResult(SnsError error, string uid, bool is_pa, int unread_count)
            : base(error)
        {
            Uid = uid;
            IsPA = is_pa;
            UnreadCount = unread_count;
        }

        public string Uid { get; private set; }
        public bool IsPA { get; private set; }
        public int UnreadCount { get; private set; }
    }

    public class GetCommentsResult : SnsBaseResult
    {
        public GetCommentsResult(SnsError error, List<SnsFeedComment> comments)
            : base(error)
        {
            Comments = comments;
        }

        public List<SnsFeedComment> Comments { get; private set; }
    }

    public class DeleteCommentResult : SnsBaseResult
    {
        public DeleteCommentResult(SnsError error, long fid, long cid, bool is_comment, DateTime timetag)
            : base(error)
        {
            Fid = fid;
            Cid = cid;
            IsComment = is_comment;
            TimeTag = timetag;
        }

        public long Fid { get; private set; }
        public long Cid { get; private set; }
        public bool IsComment { get; private set; }
        public DateTime TimeTag { get; private set; }
    }

    public class GetFeedLikesResult : SnsBaseResult
    {
        public GetFeedLikesResult(SnsError error, int time, long cid, List<SnsFeedLike> likes)
            : base(error)
        {
            // TimaTag is used under the name as declared; it holds the raw int time passed in.
            TimaTag = time; Cid = cid; Likes = likes;
        }

        public int TimaTag { get; private set; }
        public long Cid { get; private set; }
        public List<SnsFeedLike> Likes { get; private set; }
    }

    public class GetUserImagesResult : SnsBaseResult
    {
        /// <summary>
        /// All three properties have public setters, so unlike most results this one can be changed
        /// after it is built.
        /// </summary>
        public GetUserImagesResult(SnsError error, Snser snser, List<SnsFeedImage> images, bool is_black)
            : base(error)
        {
            Snser = snser;
            Images = images;
            IsBlack = is_black;
        }

        public Snser Snser { get; set; }
        public List<SnsFeedImage> Images { get; set; }
        public bool IsBlack { get; set; }
    }

    #endregion comment

    #region block and black

    public class SetSnsBlockResult : SnsBaseResult
    {
        public SetSnsBlockResult(SnsError error, Snser snser, bool is_block)
            : base(error)
        {
            // The user is identified by a Snser object here, while SetSnsBlackResult below
            // identifies one by a uid string.
            Snser = snser; IsBlock = is_block;
        }

        public Snser Snser { get; private set; }
        public bool IsBlock { get; private set; }
    }

    public class SetSnsBlackResult : SnsBaseResult
    {
        public SetSnsBlackResult(SnsError error, string uid, bool is_black)
            : base(error)
        {
            Uid = uid; IsBlack = is_black;
        }

        public string Uid { get; private set; }
        public bool IsBlack { get; private set; }
    }

    #endregion block and black
}
