using System;
using Windows.Media.Playback;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Data;
using Windows.UI.Xaml.Media.Imaging;

namespace prilalix.CustomTask
{
    /// <summary>
    /// The play/pause button's image from the player state the view model reports: while the
    /// preview plays (or buffers) the button shows pause, in every other state play.
    /// </summary>
    public partial class MusicResultControlButtonBGConverter
    {
        public object Convert(object value, Type targetType, object parameter, string language)
        {
            if (!(value is MediaPlayerState))
            {
                return null;
            }
            var state = (MediaPlayerState)value;
            if (state == MediaPlayerState.Playing || state == MediaPlayerState.Buffering)
            {
                return Application.Current.Resources["MusicPauseBtnBG"] as BitmapImage;
            }
            return Application.Current.Resources["MusicPlayBtnBG"] as BitmapImage;
        }
    }
}
