/*
 * Lists which user tip applies: Default at zero, a not-prilalix-user tip, or a not-friend tip.
 */
using Windows.UI;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Media;
using Windows.UI.Xaml.Media.Animation;

namespace prilalix.Common
{
    public enum UserTipTypeEnum
    {
        Default,
        NotPrilalixUserTip,
        NotFriendTip
    }
}
