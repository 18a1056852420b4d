/*
 * Holds two keyboard enums: the stretching direction, up or down, and whether input is in sticker
 * or emoji mode.
 */
using Windows.Foundation;
using Windows.UI.Core;
using Windows.UI.ViewManagement;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Media;
namespace prilalix.Common.Controls
{
    public enum StretchingType
    {
        kUp,
        kDown,
    }

    public enum KBInputMode
    {
        Sticker,
        Emoji
    }
}
