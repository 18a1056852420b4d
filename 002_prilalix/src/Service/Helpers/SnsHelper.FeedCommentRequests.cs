/*
 * Feed comments and likes are fetched from the server through SnsProtocol and merged into the
 * locally cached SnsFeed, and new comments are posted by way of a local draft. The limited
 * GetFeedComments loads the latest page and either replaces the cached collection or adjusts its
 * total for the overlap, while GetNewerFeedComments puts a page at the head of the cached list.
 * Both go through the five-argument overload. AddFeedCommentDraftAsync stores a draft and shows it
 * in the feed, then DoAddFeedCommentDraft uploads any audio, posts the comment, and either swaps
 * the draft for the server's copy or drops it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Windows.Storage;
using Windows.Storage.Streams; 

using prilalix.Service.Sns;
using prilalix.Service.Sns.Protocol;

using prilalix.Data;

using Json;

using System.Runtime.Serialization.Json;


namespace prilalix.Service.Helpers
{
    public static partial class SnsHelper
    {        
		/// <summary>
		/// Fetches the first page, passing zero as recent_cid and recent_time. The error code is
		/// returned, and the comments themselves are not.
		/// </summary>
		public static async Task<SnsResult> GetFeedComments(long fid, int limit, FeedCommentType type)
        {
            SnsResult result = await GetFeedComments (fid, 0, 0, limit, type);
			if (result.SnsError == SnsError.kSuccess) 
            {
				// The feed must already be cached, because results are only merged into it.
				SnsFeed feed = GetFeed (fid);
				if (feed == null)
					return new SnsResult (SnsError.kNotExist);


				List<SnsFeedComment> comments = result.Args as List<SnsFeedComment>;
				// A limit of zero, no list, or a page shorter than the limit means the server
				// returned the whole list, so the cached collection is rebuilt from it.
				if (limit == 0 || null == comments || comments.Count < limit)
                {
					SnsFeedCommentCollection collection = type == FeedCommentType.kCommentTypeLike ? (feed.Likes == null ? new SnsFeedCommentCollection () : feed.Likes) : (feed.Comments == null ? new SnsFeedCommentCollection () : feed.Comments);

					if (type == FeedCommentType.kCommentTypeLike) 
                    {
						SnsFeedLike like = GetLike (fid);
						if (like != null) 
                        {
							// The user's own like entry is dropped from the feed here, and the
							// loop below marks any self entry the server returned.
							RemoveComment (feed, like.Cid, false);
						}
					}
                    
                    collection.Comments.Clear();
					// Count becomes the exact number returned, or zero when the list is null.
					collection.Count = comments == null ? 0 : comments.Count;
				
					if (null != comments)
						foreach (SnsFeedComment comment in comments) 
                        {
                            if(type == FeedCommentType.kCommentTypeLike && IsSelf(comment.Snser.Uid, comment.Snser.SnserType))
                            {
			                        SetFeedLike(fid, comment.Cid, false);
                            }
							collection.Comments.Add (comment);
						}
						
					if (type == FeedCommentType.kCommentTypeLike) 
                    {
						// IsMyLike is read again after the SetFeedLike calls in the loop, so it
						// reflects the server list.
						feed.IsMyLike = IsLike (fid);
						feed.Likes = collection;
					}
                    else
						feed.Comments = collection;
				} 
                else
                {
					Func<SnsFeedComment, bool> exp = null;

					int i = 0;
					// A full page means older entries exist, so comments[0] is taken as the oldest
					// timetag in this page.
					DateTime min_time = comments[0].Timetag;
					if (type == FeedCommentType.kCommentTypeLike)
                    {
						SnsFeedLike like = GetLike (fid);
						if (null != like) {
							// The local like is marked only when it falls inside the time span of
							// the returned page.
							if (like.Timetag >= min_time)
								SetFeedLike (fid, like.Cid, true);
						}
					}
				  
					SnsFeedCommentCollection dbCollection = (type == FeedCommentType.kCommentTypeLike ? 
																	 (feed.Likes == null ? new SnsFeedCommentCollection () : feed.Likes) : (feed.Comments == null ? new SnsFeedCommentCollection () : feed.Comments));

					if (dbCollection.Comments.Count > 0) 
                    {
						exp = (SnsFeedComment c) => { return c.Timetag >= min_time; };
						SnsFeedComment comment = dbCollection.Comments.FirstOrDefault (exp);
						// i counts the cached entries from the first one with a timetag at or
						// after min_time through to the end. These overlap with the new page. For
						// example, with ten cached entries and the first match at index 6, i is 4.
						i = comment == null ? 0 : dbCollection.Comments.Count - dbCollection.Comments.IndexOf (comment);
					}

                    dbCollection.Comments.Clear();

                    int before = i < 0 ? 0 : i;
                    // Only entries not already counted raise the total. For example, a Count of
                    // 25, a page of 5 and i of 4 give a Count of 26. The cached list itself is
                    // replaced by the page alone.
                    dbCollection.Count += (comments.Count - before);
                    foreach (SnsFeedComment comment in comments)
                    {
                        if (type == FeedCommentType.kCommentTypeLike && IsSelf(comment.Snser.Uid, comment.Snser.SnserType))
                        {
                            SetFeedLike(fid, comment.Cid, false);
                        }
                        dbCollection.Comments.Add(comment);
                    }

					if (type == FeedCommentType.kCommentTypeLike) 
                    {
						feed.IsMyLike = IsLike (fid);
						feed.Likes = dbCollection;
					}
                    else
						feed.Comments = dbCollection;
				}
			}

			return new SnsResult (result.SnsError);    
        }

        /// <summary>
        /// Sends the request through SnsProtocol and returns the error code with the Comments list
        /// as Args. The other methods read that list back through result.Args.
        /// </summary>
        public static async Task<SnsResult> GetFeedComments(long fid, long recent_cid, int recent_time, int limit, FeedCommentType type)
        {
            SnsBaseResult result = await SnsProtocol.GetFeedComments(fid, recent_cid, recent_time, limit, type);
            GetFeedCommentsResult ret = result as GetFeedCommentsResult;
            return new SnsResult(ret.SnsError, ret.Comments); 
        }

		/// <summary>
		/// Fetches the entries newer than recent_cid or recent_time and puts them at the head of
		/// the cached collection without clearing it.
		/// </summary>
		public static async Task<SnsResult> GetNewerFeedComments(long fid, long recent_cid, int recent_time, int limit, FeedCommentType type) 
        {
            if (limit == 0)
                throw new ArgumentException ("limit must be lager than zero");
              
		    SnsResult result = await GetFeedComments (fid, recent_cid, recent_time, limit, type);
			if (result.SnsError == SnsError.kSuccess) 
            {
				SnsFeed feed = GetFeed(fid);
				if (feed == null)
					return new SnsResult(SnsError.kNotExist);

				List<SnsFeedComment> comments = result.Args as List<SnsFeedComment>;
                if (null != comments && comments.Count > 0)
                {
					SnsFeedCommentCollection collection = type == FeedCommentType.kCommentTypeLike ? (feed.Likes == null ? new SnsFeedCommentCollection () : feed.Likes) : (feed.Comments == null ? new SnsFeedCommentCollection () : feed.Comments);
					// The page is read as ascending in time, so its first and last entries bound
					// the span it covers.
					DateTime min_time = comments[0].Timetag;  
					DateTime max_time = comments[comments.Count - 1].Timetag;        
					if (type == FeedCommentType.kCommentTypeLike) 
                    {
						SnsFeedLike like = GetLike (fid);
						if (null != like)
                        {
							// The local like is removed only if it lies within that span, so the
							// server's copy replaces it and it is not shown twice.
							if (like.Timetag >= min_time && like.Timetag <= max_time)
								RemoveComment (feed, like.Cid, false);
						}
					}

					if (null != comments) 
                    {
						// Reversing the list and then inserting each entry at index 0 places the
						// block at the head in its original order. For example, [a,b,c] becomes
						// [a,b,c,old…].
						comments.Reverse ();
						foreach (SnsFeedComment comment in comments)
                        {
                            if(type == FeedCommentType.kCommentTypeLike && IsSelf(comment.Snser.Uid, comment.Snser.SnserType))
                            {
			                        SetFeedLike(fid, comment.Cid, false);
                            }
							collection.Comments.Insert (0, comment);
						}
					}

					// A page shorter than the limit sets Count to the number of entries held.
					// Otherwise the previous total is kept.
					if (comments.Count < limit)
						collection.Count = collection.Comments.Count;
				
					if (type == FeedCommentType.kCommentTypeLike) 
                    {
						feed.IsMyLike = IsLike (fid);
						feed.Likes = collection;
					}
                    else
						feed.Comments = collection;
				}
			}

			return new SnsResult (result.SnsError);    
        }       

		public static async Task<SnsResult> AddFeedCommentDraftAsync(long fid, FeedCommentType type, string feed_content, SnsFeedAudio audio, Snser snser, Snser replyto)
        {
			SnsFeedComment comment = new SnsFeedComment();
			comment.Fid = fid;
			comment.FeedCommentType = type;
			comment.Text = feed_content;
			// The draft is attributed to the current user, and its local time stands in until the
			// server's comment replaces it.
			comment.Snser = SnsHelper.CreateSnser(PrilalixCoreHelper.CurrentUserId(), SnserType.kSNSerTYpeUser, null, null);
			comment.SnserReplyTo = replyto;
			comment.Audio = audio;            
			comment.Timetag = DateTime.Now;

			if (type == FeedCommentType.kCommentTypeAudio && !string.IsNullOrWhiteSpace(audio.LocalUploadFilePath)) 
            {
				// Backslashes become forward slashes, and Url points at the local file until the
				// upload in DoAddFeedCommentDraft sets the remote URL.
				audio.LocalUploadFilePath = audio.LocalUploadFilePath.Replace('\\', '/');

				audio.Url = audio.LocalUploadFilePath;
			}

			// If the draft cannot be stored, the call ends with kUnknownFailed and nothing reaches
			// the feed or the server.
			if(!(await SnsHelper.AddCommentDraft(comment)))
				return new SnsResult(SnsError.kUnknownFailed);

			SnsFeed feed = SnsHelper.GetFeed(fid);
			await SnsHelper.AddFeed(null, feed);

			// The draft is added to the in-memory feed so it shows before the server replies.
			SnsHelper.AddComment(feed, comment);

			SnsResult result = await DoAddFeedCommentDraft(comment, snser);
 
			return result;
        }



		/// <summary>
		/// Returns the server's comment on success, and the draft on any other outcome so it can be
		/// retried or shown.
		/// </summary>
		public static async Task<SnsResult> DoAddFeedCommentDraft(SnsFeedComment comment_draft, Snser snser)
        {
            FeedCommentType type = comment_draft.FeedCommentType;
			string feed_content = comment_draft.Text;
			SnsFeedAudio audio = comment_draft.Audio;
			Snser replyto = comment_draft.SnserReplyTo;
			long fid = comment_draft.Fid;

			SnsFeedComment comment = comment_draft;

			if (type == FeedCommentType.kCommentTypeAudio) 
            {
				SnsFeedMedia media = audio;                
				// An upload failure stops the call before the comment is posted, and the draft
				// stays stored.
				UploadResult ret = await SnsUpLoader.DoUploadSnsMedia(media);
				if (ret.SnsError != SnsError.kSuccess)
					return new SnsResult (ret.SnsError, comment);
				else 
                {
					media.Url = ret.Url;
					media.LocalUploadFilePath = null;
					IDictionary<string, object> dict = SnsSerialize.Serialize(media, false);
					// For audio, the text sent is the serialized media JSON with the remote URL
					// and no local path, not the draft's text.
					feed_content = JsonParser.ToJson(dict);
				}
			}

			SnsBaseResult feedCommentResult = await SnsProtocol.AddFeedComment(type, feed_content, snser, replyto, fid);
			AddFeedCommentResult result = feedCommentResult as AddFeedCommentResult;
			if (result.SnsError == SnsError.kSuccess) 
            {
				// On success the server's comment is stored and the draft is deleted, then the
				// draft is replaced by that comment in the cached feed.
				await SnsHelper.AddComment(result.Comment);

				if (result.Comment.FeedCommentType == FeedCommentType.kCommentTypeAudio)
					await SnsHelper.AudioSetReaded(result.Comment.Audio.Url, true);

				await SnsHelper.RemoveCommentDraft(comment_draft.Cid);

				if (result.Comment != null)
				{
					SnsFeed feed = SnsHelper.GetFeed(fid);
					if (null != feed)
					{
						SnsHelper.RemoveComment(feed, comment_draft.Cid, comment_draft.FeedCommentType != FeedCommentType.kCommentTypeLike);
						SnsHelper.AddComment(feed, result.Comment);
					}
					comment = result.Comment;
				}
            }
            else if (result.SnsError == SnsError.kNotExist || result.SnsError == SnsError.kDuplicatedComment) 
            {
				// A missing feed or a duplicate comment makes the draft useless, so it is deleted
				// from storage and from the feed. Any other error leaves it in place.
				await SnsHelper.RemoveCommentDraft(comment.Cid);

				SnsFeed feed = SnsHelper.GetFeed(fid);
				if (null != feed)
					SnsHelper.RemoveComment(feed, comment_draft.Cid, comment_draft.FeedCommentType != FeedCommentType.kCommentTypeLike);
			}

			return new SnsResult(result.SnsError, comment);
        }



    }
}
