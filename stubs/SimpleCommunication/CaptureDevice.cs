// Stands in for CaptureDevice of SimpleCommunication (the capture component of the Windows Phone 8.1
// real-time communication sample, whose stream sink was native code; not served by the package
// registry here): records the microphone with the host's MediaCapture and hands the raw PCM on in
// pieces through StreamSinkArrived while recording. In place of the native sink, the recording goes
// as WAV (the caller's audio format) into a memory stream, which is read every 100 ms; each piece
// past the WAV header is passed on in whole samples.
using System;
using System.Collections.Generic;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Windows.Media.Capture;
using Windows.Media.MediaProperties;
using Windows.Storage.Streams;

namespace SimpleCommunication
{
    public sealed class CaptureDevice
    {
        private static readonly TimeSpan PumpInterval = TimeSpan.FromMilliseconds(100);

        private MediaCapture capture_;
        private CancellationTokenSource stop_;
        private bool recording_;

        public event EventHandler<MediaCaptureFailedEventArgs> CaptureFailed;

        public event EventHandler<StreamSinkEventArgs> StreamSinkArrived;

        public async Task InitializeAsync()
        {
            var capture = new MediaCapture();
            capture.Failed += OnCaptureFailed;
            await capture.InitializeAsync(new MediaCaptureInitializationSettings
            {
                StreamingCaptureMode = StreamingCaptureMode.Audio,
            });
            capture_ = capture;
        }

        public bool IsRecordingStarted()
        {
            return recording_;
        }

        public async Task StartRecordingAsync(MediaEncodingProfile profile)
        {
            if (capture_ == null)
            {
                throw new InvalidOperationException("The capture device is not initialized.");
            }
            if (recording_)
            {
                return;
            }
            var wav = MediaEncodingProfile.CreateWav(AudioEncodingQuality.Auto);
            wav.Audio = profile.Audio;
            var stream = new InMemoryRandomAccessStream();
            await capture_.StartRecordToStreamAsync(wav, stream);
            recording_ = true;
            stop_ = new CancellationTokenSource();
            var ignored = PumpAsync(profile.Audio, stream, stop_.Token);
        }

        public async Task StopRecordingAsync()
        {
            if (!recording_)
            {
                return;
            }
            recording_ = false;
            await capture_.StopRecordAsync();
            // The pump reads what the recording left and ends by itself.
            stop_.Cancel();
        }

        public async Task CleanUpAsync()
        {
            if (capture_ == null)
            {
                return;
            }
            if (recording_)
            {
                await StopRecordingAsync();
            }
            capture_.Failed -= OnCaptureFailed;
            capture_.Dispose();
            capture_ = null;
        }

        private void OnCaptureFailed(MediaCapture sender, MediaCaptureFailedEventArgs e)
        {
            recording_ = false;
            if (stop_ != null)
            {
                stop_.Cancel();
            }
            var handler = CaptureFailed;
            if (handler != null)
            {
                handler(this, e);
            }
        }

        private async Task PumpAsync(AudioEncodingProperties format, IRandomAccessStream stream, CancellationToken stop)
        {
            int block = (int)(format.ChannelCount * format.BitsPerSample / 8);
            long bytes_per_second = format.SampleRate * block;
            var pending = new List<byte>();
            ulong position = 0;
            bool header_done = false;
            long delivered = 0;
            try
            {
                bool last = false;
                while (!last)
                {
                    last = stop.IsCancellationRequested;
                    if (!last)
                    {
                        try
                        {
                            await Task.Delay(PumpInterval, stop);
                        }
                        catch (OperationCanceledException)
                        {
                            last = true;
                        }
                    }
                    ulong size = stream.Size;
                    if (size > position)
                    {
                        using (var input = stream.GetInputStreamAt(position))
                        using (var reader = new DataReader(input))
                        {
                            uint count = await reader.LoadAsync((uint)(size - position));
                            var chunk = new byte[count];
                            reader.ReadBytes(chunk);
                            pending.AddRange(chunk);
                            position += count;
                        }
                    }
                    if (!header_done)
                    {
                        int data_start = FindDataStart(pending);
                        if (data_start < 0)
                        {
                            continue;
                        }
                        pending.RemoveRange(0, data_start);
                        header_done = true;
                    }
                    int whole = pending.Count - pending.Count % block;
                    if (whole == 0)
                    {
                        continue;
                    }
                    var buffer = pending.GetRange(0, whole).ToArray();
                    pending.RemoveRange(0, whole);
                    delivered += whole;
                    var handler = StreamSinkArrived;
                    if (handler != null)
                    {
                        handler(this, new StreamSinkEventArgs(buffer, delivered * TimeSpan.TicksPerSecond / bytes_per_second));
                    }
                }
            }
            finally
            {
                stream.Dispose();
            }
        }

        /// <summary>
        /// The offset of the samples in a WAV file's first bytes ("RIFF" size "WAVE", then chunks of
        /// id, size, body up to the "data" chunk), or -1 while the header is not all there.
        /// </summary>
        private static int FindDataStart(List<byte> bytes)
        {
            int offset = 12;
            while (offset + 8 <= bytes.Count)
            {
                string id = Encoding.ASCII.GetString(bytes.GetRange(offset, 4).ToArray());
                int length = BitConverter.ToInt32(bytes.GetRange(offset + 4, 4).ToArray(), 0);
                if (id == "data")
                {
                    return offset + 8;
                }
                offset += 8 + length + (length & 1);
            }
            return -1;
        }
    }
}
