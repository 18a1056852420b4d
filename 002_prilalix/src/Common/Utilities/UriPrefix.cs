using Windows.ApplicationModel.Core;

namespace prilalix.Common.Utilities
{
    /// <summary>
    /// Matched exactly against Uri.Scheme, which Uri lowercases, so this value must stay lowercase.
    /// </summary>
    class UriPrefix
    {
        public static string Prilalix = "prilalix";
    }

    /// <summary>
    /// Compared case-sensitively with Uri.Host, which Uri lowercases, so these values must stay
    /// lowercase.
    /// </summary>
    class NavigateAction
    {
        public static readonly string OpenCard = "opencard";

        public static readonly string Subscribe = "subscribe";

        public static readonly string Unsubscribe = "unrecv";
    }
}
