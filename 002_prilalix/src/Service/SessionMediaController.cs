/*
 * Wraps the shared background media player, subscribing to its state changes and enabling
 * autoplay; the data setter and state handler have empty bodies.
 */
using System.Collections.Generic;
using prilalix.Data;
using prilalix.Common.Utilities;
using Windows.Media.Playback;

namespace prilalix.Service
{
    public class SessionMediaController
    {
        private MediaPlayer _mediaPlayer;

        /// <summary>
        /// Binds to BackgroundMediaPlayer.Current, so these settings apply to that shared player.
        /// </summary>
        public SessionMediaController()
        {
            _mediaPlayer = BackgroundMediaPlayer.Current;
            _mediaPlayer.CurrentStateChanged += MediaPlayer_CurrentStateChanged;
            _mediaPlayer.AutoPlay = true;
        }

        public void SetSessionMsgDatas(List<SessionMsgData> datas)
        {
        }

        void MediaPlayer_CurrentStateChanged(MediaPlayer sender, object args)
        {
        }
    }
}
