/*
 * Declares two tap operations; kNavigateToCard is the zero default.
 */
namespace prilalix.ViewModel
{
    public enum TapOperation
    {
        kNavigateToCard,
        kNavigateToSession
    }
}
