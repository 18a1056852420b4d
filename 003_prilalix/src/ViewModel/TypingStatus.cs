/*
 * Declares typing statuses TTTyping and TTCanceled, valued zero and one.
 */
namespace prilalix.ViewModel
{
    public enum TypingStatus
    {
        TTTyping,
        TTCanceled
    }
}
