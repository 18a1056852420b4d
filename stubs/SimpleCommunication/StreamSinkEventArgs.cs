// Stands in for StreamSinkEventArgs of SimpleCommunication (the capture component of the Windows Phone
// 8.1 real-time communication sample, whose stream sink was native code; not served by the package
// registry here): one buffer of recorded audio as the sink passes it on, raw PCM in the recording's
// format, and SinkTime, the recording's length so far in 100-nanosecond units.
using System;

namespace SimpleCommunication
{
    public sealed class StreamSinkEventArgs : EventArgs
    {
        public StreamSinkEventArgs(byte[] buffer, long sinkTime)
        {
            Buffer = buffer;
            SinkTime = sinkTime;
        }

        public byte[] Buffer { get; private set; }

        public long SinkTime { get; private set; }
    }
}
