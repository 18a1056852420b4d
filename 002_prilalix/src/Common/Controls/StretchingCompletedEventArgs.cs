/*
 * Event data holding a stretching type and a maximum stretch value, both set once in the
 * constructor and read-only afterwards.
 */
using System;

namespace prilalix.Common.Controls
{
    public class StretchingCompletedEventArgs:EventArgs
    {
        public StretchingCompletedEventArgs(StretchingType type, double maxStretching)
        {
            this.Type = type;
            this.MaxStretching = maxStretching;
        }

        public StretchingType Type { get; private set; }

        public double MaxStretching { get; private set; }
    }
}
