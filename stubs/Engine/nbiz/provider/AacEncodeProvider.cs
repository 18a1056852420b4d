// Stands in for the messaging engine's AacEncodeProvider (the maker's native component, which can't
// be had). A plain stand-in: the AAC encoder served as a package needs a whole audio engine and its
// native libraries, so this cuts the 16-bit PCM it is given into the codec's 1024-sample frames,
// keeping a partial frame for the next call, and hands out the whole frames as they are, uncompressed.
using System;
using System.Collections.Generic;

namespace nbiz.provider
{
    public static class AacEncodeProvider
    {
        private const int kSamplesPerFrame = 1024;

        private static readonly object gate_ = new object();
        private static readonly List<byte> pending_ = new List<byte>();
        private static int frame_bytes_ = kSamplesPerFrame * 2;

        public static void Reset(int sample_rate, int channels)
        {
            if (sample_rate <= 0 || channels < 1)
            {
                throw new ArgumentException("invalid audio format");
            }
            lock (gate_)
            {
                pending_.Clear();
                frame_bytes_ = kSamplesPerFrame * channels * 2;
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
