/*
 * Contract for a tick handler that takes the usual sender and event arguments.
 */
using System;

namespace prilalix.Common.Controls
{
    public interface IWeakTimerEvent
    {
        void OnTick(object sender, EventArgs e);
    }
}
