/*
 * Holds the state the music search template binds to: the search result list and the player state
 * mirrored from the media player.
 */
using Windows.Media.Playback;
using prilalix.Common;

namespace prilalix.CustomTask
{
    public class MusicSearchControlVM : prilalix.Common.NotificationObject
    {
        MediaPlayerState _playerStatus;
        public MediaPlayerState PlayerStatus
        {
            get
            {
                return _playerStatus;
            }
            set
            {
                // Raises a change only when the state really differs, so repeated player events
                // with the same state cause no rebinding.
                if (_playerStatus != value)
                {
                    _playerStatus = value;
                    this.RaisePropertyChanged(() => PlayerStatus);
                }
            }
        }

        public MusicSearchControlVM()
        {
            SearchResult = new MusicCollection();
        }

        public MusicCollection SearchResult { set; get; }
    }
}
