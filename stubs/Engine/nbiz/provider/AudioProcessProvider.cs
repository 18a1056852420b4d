// Stands in for the messaging engine's AudioProcessProvider (the maker's native component, which
// can't be had). Prepares recorded 16-bit PCM for the encoder: passes it through, or, when asked to
// resample, converts it from the input rate to the output rate (linear interpolation after a simple
// averaging low-pass when going down), carrying the position across calls.
using System;
using System.Collections.Generic;

namespace nbiz.provider
{
    public static class AudioProcessProvider
    {
        private static readonly object gate_ = new object();
        private static int channels_ = 1;
        private static bool resample_;
        private static int in_rate_ = 16000;
        private static int out_rate_ = 16000;
        // the position of the next output sample, in input samples from the start of the next input
        private static double position_;
        private static short last_ = 0;

        // channels, the capture rate, whether to resample, the rate the input arrives at and the rate
        // to give out.
        public static void Reset(int channels, int capture_rate, bool resample, int in_rate, int out_rate)
        {
            if (channels < 1 || in_rate <= 0 || out_rate <= 0 || capture_rate <= 0)
            {
                throw new ArgumentException("invalid audio format");
            }
            lock (gate_)
            {
                channels_ = channels;
                resample_ = resample && in_rate != out_rate;
                in_rate_ = in_rate;
                out_rate_ = out_rate;
                position_ = 0;
                last_ = 0;
            }
        }

        public static IList<ushort> Apply(IList<ushort> samples)
        {
            var output = new List<ushort>();
            if (samples == null || samples.Count == 0)
            {
                return output;
            }
            lock (gate_)
            {
                if (!resample_ || channels_ != 1)
                {
                    output.AddRange(samples);
                    return output;
                }
                double step = (double)in_rate_ / out_rate_;
                int window = Math.Max(1, (int)Math.Round(step));
                // low-pass: each input sample becomes the mean of itself and the window-1 before it
                var smoothed = new short[samples.Count];
                long sum = 0;
                var history = new Queue<short>();
                for (int i = 0; i < window - 1; i++)
                {
                    history.Enqueue(last_);
                    sum += last_;
                }
                for (int i = 0; i < samples.Count; i++)
                {
                    short s = unchecked((short)samples[i]);
                    history.Enqueue(s);
                    sum += s;
                    if (history.Count > window)
                    {
                        sum -= history.Dequeue();
                    }
                    smoothed[i] = (short)(sum / history.Count);
                }
                while (position_ < smoothed.Length)
                {
                    int i = (int)position_;
                    double frac = position_ - i;
                    short a = smoothed[i];
                    short b = i + 1 < smoothed.Length ? smoothed[i + 1] : a;
                    output.Add(unchecked((ushort)(short)Math.Round(a + (b - a) * frac)));
                    position_ += step;
                }
                position_ -= smoothed.Length;
                last_ = unchecked((short)samples[samples.Count - 1]);
            }
            return output;
        }
    }
}
