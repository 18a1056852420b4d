/*
 * Holds the feed enums: comment kind, content version, draft sending state and the feed's source
 * type.
 */
using nbiz.provider;
using prilalix.Common.Utilities;
using prilalix.Common;
using prilalix.Data;

namespace prilalix.Data
{
    public enum FeedCommentType
    {
        kCommentTypeNormal = 0,

        kCommentTypeLike = 1,

        kCommentTypeAudio = 2
    }

    /// <summary>
    /// Versions start at 1 and no member is zero, so a default-initialised value is unnamed.
    /// </summary>
    public enum FeedContentVersion
    {
        kVersionAudio = 1,

        kVersionEmoticon = 2,

        kVersionPA = 3
    }

    /// <summary>
    /// kInit is zero, so a new draft state starts there before sending.
    /// </summary>
    public enum FeedDraftState
    {
        kInit,

        kSending,

        kFailed,

        kCancelled,

        kCompleted
    }

    public enum FeedSourceType
    {
        kDedault,

        kPAShare
    }
}
