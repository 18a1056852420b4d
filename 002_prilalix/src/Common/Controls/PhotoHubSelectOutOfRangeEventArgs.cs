using System;

namespace prilalix.Common.Controls
{
    /// <summary>
    /// Raised by PhotoHub when a pick would go past its SelectionLimit.
    /// </summary>
    public class PhotoHubSelectOutOfRangeEventArgs : EventArgs
    {
        public PhotoHubSelectOutOfRangeEventArgs(int limit)
        {
            Limit = limit;
        }

        public int Limit { get; private set; }
    }
}
