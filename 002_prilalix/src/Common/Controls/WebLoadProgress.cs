/*
 * Holds web-page enums: whether a tip is opened or closed, how far a page load has got, and where
 * a navigation came from. The Data namespace below adds the page a public-account card was opened
 * from.
 */
namespace prilalix.Common.Controls
{
    public enum TipsVisualState
    {
        Opened,
        Closed,
    }

    public enum WebLoadingProgress
    {
        NotStarted,
        NavigationStarting,
        /// <summary>
        /// Values jump from 1 to 4, 9 and 10. Comparing numbers still orders the stages, but a cast
        /// from 2 or 5 gives an unnamed value.
        /// </summary>
        ContentLoading = 4,
        DOMContentLoaded = 9,
        NavigationCompleted = 10
    }

    public enum NavigateSourceType
    {
        Common,
        PublicAccount,
        Other
    }
}

namespace prilalix.Data
{
    public enum PACardPageNavigateSource
    {
        /// <summary>
        /// After this, SessionPage is 1, and each later member is one more, up to PublicAccountList
        /// at 7.
        /// </summary>
        None = 0,

        SessionPage,

        SessionList,

        Moment,

        PublicAccountSearch,

        WebView,
        
        ScanDimen,

        PublicAccountList
    }
}
