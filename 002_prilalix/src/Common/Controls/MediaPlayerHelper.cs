/*
 * Records which audio track is current by its tag and stops background playback. An optional tag
 * keeps one caller from stopping another caller's track.
 */
using System;

using Windows.Media.Playback;

namespace prilalix.Common.Controls
{
    public static class MediaPlayerHelper
    {
        public static TrackInfo CurrentTrackInfo { get; set; }
        /// <summary>
        /// 检查当前正在播放的音频是否track_tag
        /// </summary>
        public static bool CheckCurrentTrack(string track_tag)
        {
            // An empty or whitespace tag, or having no current track, never counts as a match.
            if (string.IsNullOrWhiteSpace(track_tag) || CurrentTrackInfo == null)
            {
                return false;
            }
            return track_tag == CurrentTrackInfo.Tag;
        }

        /// <summary>
        /// 停止所有播放的声音
        /// </summary>
        public static void Stop(this MediaPlayer player, string track_tag = null)
        {
            // Everything runs inside a try whose catch discards exceptions, so Stop does not throw
            // to its callers.
            try
            {
                //防止误停止
                if (track_tag != null && CurrentTrackInfo != null && track_tag != CurrentTrackInfo.Tag)
                {
                    return;
                }
                if (string.IsNullOrWhiteSpace(track_tag) || CurrentTrackInfo == null || track_tag == CurrentTrackInfo.Tag)
                {
                    CurrentTrackInfo = null;
                }
                // With no player, the whole background player is shut down instead of being
                // paused.
                if (player == null)
                {
                    BackgroundMediaPlayer.Shutdown();
                    return;
                }
                // Stop pauses the player rather than stopping it, and a player that is already
                // closed or stopped is left as it is.
                if (player.CurrentState != MediaPlayerState.Closed && player.CurrentState != MediaPlayerState.Stopped)
                {
                    if (player != null && player.CanPause)
                    {
                        player.Pause();
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Uses BackgroundMediaPlayer.Current as the target, with the same tag guard.
        /// </summary>
        public static void Stop(string track_tag = null)
        {
            var p = BackgroundMediaPlayer.Current;
            Stop(p, track_tag);
        }
    }
}
