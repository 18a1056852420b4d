/*
 * Maps feed, comment, like and draft model objects to and from the flat rows and column
 * dictionaries used for storage. ToDB turns a feed's content into a dictionary with SnsSerialize,
 * then into JSON text and UTF-8 bytes. ToFeed and the draft FromDB reverse that chain and rebuild
 * the counters as empty collections. The *Tablekeys methods give each table's column names and CLR
 * types. The dictionary FromDB overloads read rows back using those same keys, so a key or type
 * changed in one place must change in both.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Windows.Security.Cryptography;
using Windows.Security.Cryptography.Core;
using Windows.Storage.Streams;
using prilalix.Common.Utilities;
using prilalix.Data;
using prilalix.Service.Helpers;
using prilalix.Service.Sns.Protocol;

namespace prilalix.Service.Sns.DB
{
    internal static class SnsDBHelper
    {
        /// <summary>
        /// Throws ArgumentException for a null feed. feed.Snser must also be non-null, because it
        /// is read without a check.
        /// </summary>
        public static SnsDBFeed ToDB(this SnsFeed feed, bool is_local = false)
        {
            if (feed == null)
            {
                throw new ArgumentException("toDB:feed is null");
            }

            SnsDBFeed db_feed = new SnsDBFeed();
            db_feed.Fid = feed.Fid;
            // Only Uid, Nick and SnserType are copied into a new Snser, so any other poster data,
            // such as an icon, is not stored.
            db_feed.Snser = new Snser() { Uid = feed.Snser.Uid, Nick = feed.Snser.Nick, SnserType = feed.Snser.SnserType };
            // Only counts are kept, not the like or comment items. A null list counts as 0, and a
            // list of three likes stores 3.
            db_feed.LikeCount = feed.Likes == null ? 0 : feed.Likes.Count;
            db_feed.CommentCount = feed.Comments == null ? 0 : feed.Comments.Count;
            db_feed.ReadCount = feed.Reads;
            db_feed.ShareCount = feed.Shares;
            db_feed.Timetag = Utils.ToTicks(feed.Timetag);

            // is_local is handed to SnsSerialize, and the draft path passes true. The dictionary
            // is then written as JSON text and stored as UTF-8 bytes.
            IDictionary<String, Object> dict = SnsSerialize.Serialize(feed.FeedContent, is_local);
            db_feed.FeedContent = Encoding.UTF8.GetBytes(Json.JsonParser.ToJson(dict));

            return db_feed;
        }

        /// <summary>
        /// Rebuilds a feed from a row. sd.FeedContent must be non-null, because its Length is read
        /// directly.
        /// </summary>
        public static SnsFeed ToFeed(this SnsDBFeed sd)
        {
            SnsFeed feed = new SnsFeed();
            feed.Fid = sd.Fid;
            feed.Snser = sd.Snser;
            feed.Reads = sd.ReadCount;
            feed.Shares = sd.ShareCount;
            // The rebuilt like and comment collections carry only the stored counts and hold no
            // items.
            feed.Likes = new SnsFeedCommentCollection() { Count = sd.LikeCount };
            feed.Comments = new SnsFeedCommentCollection() { Count = sd.CommentCount };
            // Convert.ToUInt32 throws OverflowException for a negative stored time, so a value of
            // -1 fails here. A value of 0 is passed on to ToDateTime as 0.
            feed.Timetag = Convert.ToUInt32(sd.Timetag).ToDateTime();

            String str = Encoding.UTF8.GetString(sd.FeedContent, 0, sd.FeedContent.Length);
            IDictionary<String, Object> dict = Json.JsonParser.FromJson(str);
            // If the JSON does not parse to a dictionary, FeedContent is left as the new SnsFeed
            // sets it.
            if (dict != null)
            {
                feed.FeedContent = new SnsFeedContent();
                SnsSerialize.Deserialize(feed.FeedContent, dict);
            }

            return feed;
        }

        /// <summary>
        /// Column schema for the feed table, mapping each column name to its CLR type. FromDB below
        /// reads neither the serial column, the Gid column nor the Param column.
        /// </summary>
        public static IDictionary<String, Type> FeedTablekeys()
        {
            IDictionary<String, Type> dict = new Dictionary<String, Type>();
            dict[SnsConstant.kDataBaseSerial] = typeof(long);
            dict[SnsConstant.kDataBaseFeedFid] = typeof(long);
            dict[SnsConstant.kDataBaseFeedUid] = typeof(String);
            dict[SnsConstant.kDataBaseFeedTime] = typeof(int);
            dict[SnsConstant.kDataBaseFeedContent] = typeof(byte[]);
            dict[SnsConstant.kDataBaseFeedGid] = typeof(String);
            dict[SnsConstant.kDataBaseFeedCcount] = typeof(int);
            dict[SnsConstant.kDataBaseFeedLcount] = typeof(int);
            dict[SnsConstant.kDataBaseFeedReads] = typeof(int);
            dict[SnsConstant.kDataBaseFeedShares] = typeof(int);
            dict[SnsConstant.kDataBaseFeedSnserType] = typeof(int);
            dict[SnsConstant.kDataBaseFeedNick] = typeof(string);
            dict[SnsConstant.kDataBaseFeedParam] = typeof(String);

            return dict;
        }

        /// <summary>
        /// A null row is ignored. The (long) and (int) casts unbox, so the stored values must be
        /// boxed as exactly long and int, or an InvalidCastException is thrown. The snser type goes
        /// through Convert.ToInt32, which also accepts other numeric types.
        /// </summary>
        public static void FromDB(this SnsDBFeed sd, IDictionary<String, Object> dict)
        {
            if (sd != null)
            {
                sd.Fid = (long)dict[SnsConstant.kDataBaseFeedFid];
                // Feed rows store no icon, so null is passed for it.
                sd.Snser = SnsHelper.CreateSnser(dict[SnsConstant.kDataBaseFeedUid] as String, (SnserType)Convert.ToInt32(dict[SnsConstant.kDataBaseFeedSnserType]), dict[SnsConstant.kDataBaseFeedNick] as string, null);
                sd.Timetag = (int)dict[SnsConstant.kDataBaseFeedTime];
                sd.FeedContent = dict[SnsConstant.kDataBaseFeedContent] as byte[];
                sd.CommentCount = (int)dict[SnsConstant.kDataBaseFeedCcount];
                sd.LikeCount = (int)dict[SnsConstant.kDataBaseFeedLcount];
                sd.ReadCount = (int)dict[SnsConstant.kDataBaseFeedReads];
                sd.ShareCount = (int)dict[SnsConstant.kDataBaseFeedShares];
            }
        }

        /// <summary>
        /// Column schema for the comment table. Audio is stored as a JSON string and not as bytes.
        /// </summary>
        public static IDictionary<String, Type> CommentTablekeys()
        {
            IDictionary<String, Type> dict = new Dictionary<String, Type>();
            dict[SnsConstant.kDataBaseSerial] = typeof(long);
            dict[SnsConstant.kDataBaseCommentCid] = typeof(long);
            dict[SnsConstant.kDataBaseCommentFid] = typeof(long);
            dict[SnsConstant.kDataBaseCommentUid] = typeof(string);
            dict[SnsConstant.kDataBaseCommentSnserType] = typeof(int);
            dict[SnsConstant.kDataBaseCommentNick] = typeof(string);
            dict[SnsConstant.kDataBaseCommentIcon] = typeof(string);
            dict[SnsConstant.kDataBaseCommentReplytoUid] = typeof(string);
            dict[SnsConstant.kDataBaseCommentReplytoSnserType] = typeof(int);
            dict[SnsConstant.kDataBaseCommentReplytoNick] = typeof(string);
            dict[SnsConstant.kDataBaseCommentTime] = typeof(int);
            dict[SnsConstant.kDataBaseCommentContent] = typeof(string);
            dict[SnsConstant.kDataBaseCommentType] = typeof(int);
            dict[SnsConstant.kDataBaseCommentAudio] = typeof(String);
            dict[SnsConstant.kDataBaseFeedParam] = typeof(String);

            return dict;
        }

        /// <summary>
        /// A null comment returns without reading the row. The Cid and Fid values must be boxed
        /// longs.
        /// </summary>
        public static void FromDB(this SnsFeedComment comment, IDictionary<String, Object> dict)
        {
            if (comment == null)
            {
                return;
            }

            comment.Cid = (long)dict[SnsConstant.kDataBaseCommentCid];
            comment.Fid = (long)dict[SnsConstant.kDataBaseCommentFid];
            comment.Snser = SnsHelper.CreateSnser(dict[SnsConstant.kDataBaseCommentUid] as string, (SnserType)Convert.ToInt32(dict[SnsConstant.kDataBaseCommentSnserType]), dict[SnsConstant.kDataBaseCommentNick] as string, dict[SnsConstant.kDataBaseCommentIcon] as string);
            // The reply-to user is always built, even when its columns are empty. What CreateSnser
            // returns in that case depends on its handling of a null uid.
            comment.SnserReplyTo = SnsHelper.CreateSnser(dict[SnsConstant.kDataBaseCommentReplytoUid] as string, (SnserType)Convert.ToInt32(dict[SnsConstant.kDataBaseCommentReplytoSnserType]), dict[SnsConstant.kDataBaseCommentReplytoNick] as string, null);
            comment.Timetag = Convert.ToUInt32(dict[SnsConstant.kDataBaseCommentTime]).ToDateTime();
            comment.FeedCommentType = (FeedCommentType)Convert.ToInt32(dict[SnsConstant.kDataBaseCommentType]);
            comment.Text = dict[SnsConstant.kDataBaseCommentContent] as string;

            string str = dict[SnsConstant.kDataBaseCommentAudio] as string;
            // Audio is set only when the column holds non-blank text that parses to a dictionary.
            // Otherwise comment.Audio keeps whatever value it had before.
            if (!String.IsNullOrWhiteSpace(str))
            {
                IDictionary<string, Object> dict2 = Json.JsonParser.FromJson(str);
                if (dict2 != null)
                {
                    SnsFeedAudio audio = new SnsFeedAudio();
                    SnsSerialize.Deserialize(audio, dict2);
                    comment.Audio = audio;
                }
            }
        }

        /// <summary>
        /// The audio table has just two columns and, unlike the other tables, no serial column.
        /// </summary>
        public static IDictionary<String, Type> AudioTableKeys()
        {
            IDictionary<String, Type> dict = new Dictionary<String, Type>();
            dict[SnsConstant.kDataBaseAudioUrl] = typeof(String);
            dict[SnsConstant.kDataBaseAudioHasReaded] = typeof(Boolean);

            return dict;
        }

        /// <summary>
        /// The cast binds the call to the SnsFeed overload with is_local set to true. The copy
        /// constructor then wraps that row, and ShareFid is added, since the base conversion does
        /// not know about drafts.
        /// </summary>
        public static SnsDBFeedDraft ToDB(this SnsFeedDraft draft)
        {
            return new SnsDBFeedDraft(((SnsFeed)draft).ToDB(true))
            {
                ShareFid = draft.ShareFid
            };
        }

        /// <summary>
        /// Mirrors ToFeed step for step but builds a SnsFeedDraft and restores ShareFid. A change
        /// to one conversion needs the same change in the other.
        /// </summary>
        public static SnsFeedDraft FromDB(this SnsDBFeedDraft sd)
        {
            SnsFeedDraft feed = new SnsFeedDraft();
            feed.Fid = sd.Fid;
            feed.Snser = sd.Snser;
            feed.Reads = sd.ReadCount;
            feed.Shares = sd.ShareCount;
            feed.Likes = new SnsFeedCommentCollection() { Count = sd.LikeCount };
            feed.Comments = new SnsFeedCommentCollection() { Count = sd.CommentCount };
            feed.Timetag = Convert.ToUInt32(sd.Timetag).ToDateTime();

            String str = Encoding.UTF8.GetString(sd.FeedContent, 0, sd.FeedContent.Length);
            IDictionary<String, Object> dict = Json.JsonParser.FromJson(str);
            if (dict != null)
            {
                feed.FeedContent = new SnsFeedContent();
                SnsSerialize.Deserialize(feed.FeedContent, dict);
            }

            feed.ShareFid = sd.ShareFid;

            return feed;
        }

        /// <summary>
        /// Draft rows have only serial, fid, content and param columns. There are no uid, time or
        /// counter columns as in the feed table.
        /// </summary>
        public static IDictionary<String, Type> FeedDraftTablekeys()
        {
            IDictionary<String, Type> dict = new Dictionary<String, Type>();
            dict[SnsConstant.kDataBaseSerial] = typeof(long);
            dict[SnsConstant.kDataBaseFeedFid] = typeof(long);
            dict[SnsConstant.kDataBaseFeedContent] = typeof(byte[]);
            dict[SnsConstant.kDataBaseFeedParam] = typeof(String);

            return dict;
        }

        /// <summary>
        /// Schema for removed comments, holding the comment id, the feed id and a Boolean IsComment
        /// column.
        /// </summary>
        public static IDictionary<String, Type> RemovedCommentDraftTableKeys()
        {
            IDictionary<String, Type> dict = new Dictionary<String, Type>();
            dict[SnsConstant.kDataBaseSerial] = typeof(long);
            dict[SnsConstant.kDataBaseCommentCid] = typeof(long);
            dict[SnsConstant.kDataBaseCommentFid] = typeof(long);
            dict[SnsConstant.kDataBaseCommentIsComment] = typeof(Boolean);

            return dict;
        }

        /// <summary>
        /// Schema for the user's own likes. The time is stored as Int32 here, in the same way as
        /// comment times.
        /// </summary>
        public static IDictionary<String, Type> MyLikeTableKeys()
        {
            IDictionary<String, Type> dict = new Dictionary<String, Type>();
            dict[SnsConstant.kDataBaseSerial] = typeof(long);
            dict[SnsConstant.kDataBaseCommentCid] = typeof(long);
            dict[SnsConstant.kDataBaseCommentFid] = typeof(long);
            dict[SnsConstant.kDataBaseCommentTime] = typeof(Int32);
            dict[SnsConstant.kDataBaseLikeInvalid] = typeof(Boolean);

            return dict;
        }

        /// <summary>
        /// There is no null check here, unlike the other FromDB overloads, so the like object must
        /// be non-null.
        /// </summary>
        public static void FromDB(this SnsFeedLike like, IDictionary<String, Object> dict)
        {
            like.Cid = (long)dict[SnsConstant.kDataBaseCommentCid];
            like.Fid = (long)dict[SnsConstant.kDataBaseCommentFid];
            like.Timetag = Convert.ToUInt32(dict[SnsConstant.kDataBaseCommentTime]).ToDateTime();
            // Convert.ToBoolean accepts numeric storage as well as bools: a stored 1 gives true
            // and 0 gives false.
            like.Invalid = Convert.ToBoolean(dict[SnsConstant.kDataBaseLikeInvalid]);
        }
    }
}
