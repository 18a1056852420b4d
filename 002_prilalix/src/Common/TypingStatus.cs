/*
 * Lists the two typing states: TTTyping at zero and TTCanceled at one.
 */
using Windows.UI;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Media;

namespace prilalix.Common
{
    public enum TypingStatus
    {
        TTTyping,
        TTCanceled,
    }
}
