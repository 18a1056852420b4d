/*
 * Pairs two lists of feed comments, one for comments and one for likes, so that a single value can
 * return both.
 */
using System.Collections.Generic;
using Windows.UI.Xaml.Documents;
using prilalix.Data;

namespace prilalix.Service.Sns.DB
{
    public class FeedCommentsResult
    {
        public FeedCommentsResult(IList<SnsFeedComment> comments, IList<SnsFeedComment> likes)
        {
            Comments = comments;
            Likes = likes;
        }

        public IList<SnsFeedComment> Comments { get; set; }

        public IList<SnsFeedComment> Likes { get; set; }
    }
}
