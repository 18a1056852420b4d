/*
 * Declares entrance kinds; kDefault is zero and kCommentsList is one.
 */
namespace prilalix.ViewModel
{
    public enum Entrance
    {
        kDefault,
        kCommentsList
    }
}
