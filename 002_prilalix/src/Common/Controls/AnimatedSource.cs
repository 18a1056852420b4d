/*
 * Shows a still or animated image in a XAML BitmapSource, loaded from a URL, a local path or a
 * stream. Setting Uri fires UriPropertyChanged, which either reads a local file or runs LoadAsync,
 * which uses a cached copy or shows the default image while downloading; every path ends in
 * SetSourceAsync. For GIF data with more than one frame, SetGifSource builds a GifDecoder, shows
 * the first frame and registers with WeakTimerManager, whose ticks call OnTick to show each next
 * frame on the UI dispatcher. Initialize resets the decoder, the frame position and the timer
 * before each new source, and cancelling CancelationTokenSource makes a pending decode or download
 * drop its result.
 */
namespace prilalix.Common.Controls
{
    using System;
    using System.IO;
    using System.Threading;
    using System.Runtime.InteropServices.WindowsRuntime;
    using System.Threading.Tasks;
    using Windows.Storage.Streams;
    using Windows.UI.Xaml;
    using Windows.UI.Xaml.Media.Imaging;
    using nbiz.provider;
    using prilalix.Common;
    using prilalix.Common.Gif;
    using prilalix.Common.Utilities;
    using prilalix.Service.Sns.Protocol;

    /// <summary>
    /// In memory stream source with Uri dependency property.
    /// </summary>
    public class AnimatedSource : BitmapSource, IDisposable, IWeakTimerEvent
    {
        /// <summary>
        /// Changing this value starts loading through UriPropertyChanged; a null value is ignored
        /// there, so the current image stays.
        /// </summary>
        public static readonly DependencyProperty UriProperty = DependencyProperty.Register("Uri", typeof(string), typeof(AnimatedSource), new PropertyMetadata(null, new PropertyChangedCallback(UriPropertyChanged)));

        /// <summary>
        /// Has no change callback: the value is only read when SetSourceAsync receives a null
        /// stream, for example while LoadAsync is downloading.
        /// </summary>
        public static readonly DependencyProperty DefaultUriProperty = DependencyProperty.Register("DefaultUri", typeof(string), typeof(AnimatedSource), new PropertyMetadata(null));

        public AnimatedSource()
        {
        }

        /// <summary>
        /// Gets or sets the image source uri.
        /// </summary>
        public string Uri
        {
            get
            {
                return (string)this.GetValue(UriProperty);
            }

            set
            {
                this.SetValue(UriProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the default url for image source.
        /// </summary>
        public string DefaultUri
        {
            get
            {
                return (string)this.GetValue(DefaultUriProperty);
            }

            set
            {
                this.SetValue(DefaultUriProperty, value);
            }
        }

        /// <summary>
        /// Passed as the last argument to WeakTimerManager.AddHandler when a multi-frame GIF is
        /// registered, and not read anywhere else here.
        /// </summary>
        public bool IsAutoAnimated
        {
            get;
            set;
        }

        /// <summary>
        /// Index of the next frame to show; SetNextFramePosition wraps it back to 0 at the frame
        /// count.
        /// </summary>
        private int CurrentFramePosition
        {
            get;
            set;
        }

        /// <summary>
        /// Token source of the current GIF decode or download; CancelLastTask cancels and clears it
        /// before a new load.
        /// </summary>
        private CancellationTokenSource CancelationTokenSource
        {
            get;
            set;
        }

        public bool IsAnimated
        {
            get
            {
                // A single-frame GIF counts as not animated, so it gets no timer and
                // SetCurrentFrame does nothing for it.
                return (this.GifDecoder != null) && (this.GifDecoder.GetFrameCount() > 1);
            }
        }

        private GifDecoder GifDecoder
        {
            get;
            set;
        }

        /// <summary>
        /// Set the source image uri.
        /// </summary>
        public AnimatedSource(System.Uri uri)
        {
            // Setting the property fires UriPropertyChanged, so construction starts the load; a
            // null uri throws when OriginalString is read.
            this.SetValue(UriProperty, uri.OriginalString);
        }

        /// <summary>
        /// Set the source image from a stream, or the default image when the stream is null.
        /// </summary>
        public async Task SetSourceAsync(IRandomAccessStream streamSource)
        {
            // Runs before the null check, so even a null stream stops the timer of a previous
            // animation.
            this.Initialize();

            if (streamSource == null)
            {
                await this.SetDefaultSource(); // Set default source if the stream source is null
                return;
            }

            // The null-stream branch returns before this call, so the token source LoadAsync
            // creates just before passing null survives and can still cancel its download.
            this.CancelLastTask();

            try
            {
                // Set not null stream source
                System.IO.Stream stream = streamSource.AsStream();
                if (ExtentedImageHelper.IsGif(stream))
                {
                    this.CancelationTokenSource = new CancellationTokenSource();
                    
                    await SetGifSource(new WeakReference<AnimatedSource>(this), stream, this.CancelationTokenSource.Token);
                }

                // SetGifSource copies the stream to its end, so it is rewound before the whole
                // stream goes to SetSource.
                streamSource.Seek(0);
                this.SetSource(streamSource);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Exceptions from Cancel or Dispose are swallowed, and the property is cleared on both
        /// paths.
        /// </summary>
        private void CancelLastTask()
        {
            if (CancelationTokenSource != null)
            {
                try
                {
                    this.CancelationTokenSource.Cancel();
                    this.CancelationTokenSource.Dispose();
                    this.CancelationTokenSource = null;
                }
                catch (Exception)
                {
                    this.CancelationTokenSource = null;
                }
            }
        }

        /// <summary>
        /// Load the default image.
        /// </summary>
        private async Task SetDefaultSource()
        {
            // A blank DefaultUri leaves the current image unchanged; the stream is disposed once
            // SetSource has read it.
            if (!string.IsNullOrWhiteSpace(this.DefaultUri))
            {
                using (IRandomAccessStream s = await FileUtil.ReadRandomAccessStreamFromPath(this.DefaultUri))
                {
                    if (s != null) this.SetSource(s);
                }
            }
        }

        /// <summary>
        /// Removing the timer handler is what stops OnTick from showing frames of the previous
        /// image.
        /// </summary>
        private void Initialize()
        {
            this.GifDecoder = null;
            this.CurrentFramePosition = 0;
            WeakTimerManager.RemoveHandler(this);
        }

        public async Task SetCurrentFrame(ImageFrame frame)
        {
            // On success the position advances, so repeated calls step through the animation.
            if (this.IsAnimated && frame != null &&  frame.Stream != null && this.CurrentFramePosition <= this.GifDecoder.GetFrameCount())
            {
                await this.SetFrame(frame);
                this.SetNextFramePosition();
            }
        }

        /// <summary>
        /// With 3 frames the position goes 0, 1, 2 and back to 0; without a decoder it is reset to
        /// 0 after the increment.
        /// </summary>
        public void SetNextFramePosition()
        {
            this.CurrentFramePosition += 1;

            if (this.GifDecoder == null)
            {
                this.CurrentFramePosition = 0;
                return;
            }

            if (this.CurrentFramePosition == this.GifDecoder.GetFrameCount())
            {
                this.CurrentFramePosition = 0;
            }
        }

        /// <summary>
        /// Copies the frame into a new InMemoryRandomAccessStream for SetSource; the frame stream
        /// is rewound first because an earlier copy of the same frame left it at its end.
        /// </summary>
        private async Task SetFrame(ImageFrame frame)
        {
            if (frame != null && frame.Stream != null)
            {
                InMemoryRandomAccessStream stream = new InMemoryRandomAccessStream();
                var inputStream = frame.Stream;
                inputStream.Seek(0, SeekOrigin.Begin);
                var inStream = inputStream.AsInputStream();
                await RandomAccessStream.CopyAsync(inStream, stream);
                inputStream.Flush();
                stream.Seek(0);
                this.SetSource(stream);
            }
        }

        public ImageFrame GetCurrentFrame()
        {
            return this.GetFrame(this.CurrentFramePosition);
        }

        /// <summary>
        /// Reads CurrentFramePosition rather than the argument, and returns -1 with no decoder or a
        /// position at or past the frame count.
        /// </summary>
        public int GetFrameDelayTime(int position)
        {
            if (this.GifDecoder == null || this.CurrentFramePosition >= this.GifDecoder.GetFrameCount())
            {
                return -1;
            }
            return this.GifDecoder.GetFrameDelayTime(this.CurrentFramePosition);
        }

        /// <summary>
        /// Like GetFrameDelayTime, uses CurrentFramePosition and returns null when no decoder is
        /// set or the position is out of range.
        /// </summary>
        public ImageFrame GetFrame(int position)
        {
            if (this.GifDecoder == null || this.CurrentFramePosition >= this.GifDecoder.GetFrameCount())
            {
                return null;
            }
            return this.GifDecoder.GetFrame(this.CurrentFramePosition);
        }

        private ImageFrame GetFrameByPosition()
        {
            return this.GetFrame(this.CurrentFramePosition);
        }

        public async Task<ImageFrame> GetCurrentFrameAsync()
        {
            return await Task.Factory.StartNew<ImageFrame>(this.GetFrameByPosition);
        }

        /// <summary>
        /// Holds the control only weakly across the awaited decode; the decoder is installed only
        /// if it parsed more than one frame, the token was not cancelled and the control still
        /// exists.
        /// </summary>
        private static async Task SetGifSource(WeakReference<AnimatedSource> weak_source, Stream streamSource, CancellationToken token)
        {
            MemoryStream memoryStream = new MemoryStream();
            try
            {
                // The decode works on a private copy, which the finally block disposes only after
                // the awaited decode has finished.
                streamSource.CopyTo(memoryStream);
                memoryStream.Seek(0, SeekOrigin.Begin);
                try
                {
                    GifDecoder decoder = await DecodeGifImage(memoryStream, token);
                    if (decoder != null
                        && decoder.IsParsed
                        && decoder.GetFrameCount() > 1
                        && !token.IsCancellationRequested)
                    {
                        AnimatedSource source = null;
                        if (weak_source.TryGetTarget(out source))
                        {
                            // Initialize clears any state set since the load began; showing the
                            // first frame at once also advances the position to 1 for the first
                            // tick.
                            source.Initialize();
                            source.GifDecoder = decoder;

                            var f = source.GetCurrentFrame();
                            await source.SetCurrentFrame(f);
                            // Delays are in units of 10 ms: a DelayTime of 5 gives 50 ms, and a
                            // missing frame falls back to 10, or 100 ms.
                            int delaytime = f == null ? 10 : f.DelayTime;

                            WeakTimerManager.AddHandler(source, System.TimeSpan.FromMilliseconds(delaytime * 10), source.IsAutoAnimated);
                        }
                    }
                }
                catch (TaskCanceledException)
                {
                }
                catch (Exception)
                {
                }
            }
            finally
            {
                memoryStream.Dispose();
            }
        }

        /// <summary>
        /// The continuation completes with the decoder whatever the outcome of SetSourceAsync, so a
        /// failed or cancelled decode still yields a decoder and callers check IsParsed; the catch
        /// blocks only see exceptions thrown synchronously when the call starts.
        /// </summary>
        public static Task<GifDecoder> DecodeGifImage(Stream streamSource, CancellationToken token)
        {
            var tcs = new TaskCompletionSource<GifDecoder>();
            var decoder = new GifDecoder();
            try
            {
                decoder.SetSourceAsync(streamSource, token).ContinueWith((task) =>
                {
                    tcs.TrySetResult(decoder);
                });
            }
            catch (TaskCanceledException)
            {
                tcs.TrySetCanceled();
            }
            catch (Exception e)
            {
                tcs.TrySetException(e);
            }
            return tcs.Task;
        }

        #region Loading

        private async Task SetFileSource(string file_path)
        {
            try
            {
                using (var stream = await FileUtil.ReadRandomAccessStreamFromPath(file_path))
                {
                    if (stream != null)
                    {
                        await SetSourceAsync(stream);
                    }
                }
            }
            catch (Exception)
            {
            }

        }

        private static async Task LoadAsync(WeakReference<AnimatedSource> weak_source, string url)
        {
            // The cache path is derived from the URL, so a file downloaded earlier for the same
            // URL is reused without a network call.
            string file_path = FileUtil.CalcFilePath(UserCacheDirectoryType.kDirectoryTypeCache, url);
            if (FileUtil.IsFileExist(file_path, false))
            {
                AnimatedSource source = null;
                if (weak_source.TryGetTarget(out source))
                {
                    await source.SetFileSource(file_path);
                }
            }
            else
            {
                AnimatedSource source = null;
                if (weak_source.TryGetTarget(out source))
                {
                    // A later Uri change cancels this token through CancelLastTask, and the check
                    // after the download then drops the result.
                    source.CancelationTokenSource = new CancellationTokenSource();
                    var token = source.CancelationTokenSource.Token;
                    await source.SetSourceAsync(null);

                    // Releases the strong reference during the download so the control can be
                    // collected meanwhile; it is re-acquired from the weak reference afterwards.
                    source = null;
                    YxDownLoadResult result = await SnsDownloader.Download(url, file_path);
                    if (token.IsCancellationRequested || !weak_source.TryGetTarget(out source))
                    {
                        return;
                    }

                    // An error result leaves the default image in place; with no content stream
                    // the file at result.FilePath is loaded instead.
                    if (result.SnsError == SnsError.kSuccess)
                    {
                        if (result.ContentStream != null)
                        {
                            result.ContentStream.Seek(0, SeekOrigin.Begin);
                            await source.SetSourceAsync(result.ContentStream.AsRandomAccessStream());
                        }
                        else
                        {
                            await source.SetFileSource(result.FilePath);
                        }
                    }
                }
            }
        }
        #endregion

        /// <summary>
        /// The finalizer only removes the timer handler; the token source is disposed only through
        /// Dispose().
        /// </summary>
        ~AnimatedSource()
        {
            this.Dispose(false);
        }

        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (disposed)
            {
                return;
            }
            if (IsAnimated)
            {
                WeakTimerManager.RemoveHandler(this);
            }
            if (disposing && this.CancelationTokenSource != null)
            {
                this.CancelationTokenSource.Dispose();
            }
        }

        private bool disposed;

        #region Callback

        /// <summary>
        /// Runs as async void on each Uri change: a value Utils.IsUrl accepts takes the
        /// cache-or-download path, anything else is read as a local file path, and read errors are
        /// swallowed.
        /// </summary>
        private static async void UriPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var source = d as AnimatedSource;
            if (e.NewValue != null)
            {
                source.CancelLastTask();
                var url = e.NewValue as string;
                if (Utils.IsUrl(url))
                {
                    WeakReference<AnimatedSource> weak_source = new WeakReference<AnimatedSource>(source);
                    await LoadAsync(weak_source, url).ConfigureAwait(true);
                }
                else
                {
                    try
                    {
                        using (var stream = await prilalix.Common.Utilities.FileUtil.ReadRandomAccessStreamFromPath(url))
                        {
                            if (stream != null)
                            {
                                await source.SetSourceAsync(stream);
                            }
                        }
                    }
                    catch (Exception)
                    {

                    }
                }
            }
        }

        /// <summary>
        /// The interval is held at Timeout.InfiniteTimeSpan while the frame is drawn, then set to
        /// DelayTime times 10 ms, so 10 gives 100 ms; with no frame available the interval is left
        /// unchanged.
        /// </summary>
        public async void OnTick(object sender, EventArgs e)
        {
            WeakReferenceTimer timer = sender as WeakReferenceTimer;
            var f = this.GetCurrentFrame();
            if (f != null)
            {
                timer.Interval = System.Threading.Timeout.InfiniteTimeSpan;
                await this.SetCurrentFrameAsync(f);
                var interval = f.DelayTime;
                timer.Interval = new System.TimeSpan(0, 0, 0, 0, interval * 10);
            }
        }

        /// <summary>
        /// BitmapSource.SetSource must run on the UI thread, so the frame goes through the main
        /// view's dispatcher; DispatchedHandler returns void, so RunAsync's task can complete
        /// before SetCurrentFrame inside the lambda has finished.
        /// </summary>
        public async Task SetCurrentFrameAsync(ImageFrame f)
        {
            await Windows.ApplicationModel.Core.CoreApplication.MainView.CoreWindow.Dispatcher.RunAsync(Windows.UI.Core.CoreDispatcherPriority.Normal, new Windows.UI.Core.DispatchedHandler(async () =>
            {
                await this.SetCurrentFrame(f);
            }));
            
        }

        #endregion
    }
}
