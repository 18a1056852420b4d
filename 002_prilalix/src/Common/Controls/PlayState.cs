/*
 * Lists the playback states, none, start, pause and stop. PlayNone is zero, so it is the default
 * for an unset field.
 */
using Windows.Foundation;
using Windows.UI;
using Windows.UI.Input;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Media;

namespace prilalix.Common.Controls
{
    public enum PlayState
    {
        PlayNone,
        PlayStart,
        PlayPause,
        PlayStop
    }
}
