// Stands in for the messaging engine's AmrEncodeProvider (the maker's native component, which can't
// be had; no AMR encoder is served as a package). A plain stand-in: it cuts the 16-bit PCM it is
// given into the codec's 20 ms frames, keeping a partial frame for the next call, and hands out the
// whole frames as they are, uncompressed.
using System;
using System.Collections.Generic;

namespace nbiz.provider
{
    public static class AmrEncodeProvider
    {
        private static readonly object gate_ = new object();
        private static readonly List<byte> pending_ = new List<byte>();
        private static int frame_bytes_ = 320;

        public static void Reset(int sample_rate, int channels)
        {
            if (sample_rate <= 0 || channels < 1)
            {
                throw new ArgumentException("invalid audio format");
            }
            lock (gate_)
            {
                pending_.Clear();
                // 20 ms of 16-bit samples
                frame_bytes_ = sample_rate / 50 * channels * 2;
            }
        }

        public static IList<byte> Apply(IList<byte> pcm)
        {
            lock (gate_)
            {
                if (pcm != null)
                {
                    pending_.AddRange(pcm);
                }
                int whole = pending_.Count / frame_bytes_ * frame_bytes_;
                var frames = pending_.GetRange(0, whole);
                pending_.RemoveRange(0, whole);
                return frames;
            }
        }
    }
}
