/*
 * Carries a track tag together with its new and old state strings for play-state change
 * notifications; all three values are fixed at construction.
 */
using System;

namespace prilalix.Common.Controls
{
    public class PlayStateChangingEventArgs : EventArgs
    {
        public PlayStateChangingEventArgs(string track_tag, string new_value, string old_value)
        {
            TrackTag = track_tag;
            TrackNewState = new_value;
            TrackOldState = old_value;
        }

        public string TrackTag { get; private set; }
        public string TrackNewState { get; private set; }
        public string TrackOldState { get; private set; }
    }
}
