/*
 * Plays a video in a templated control, copying remote sources into a local cache file before
 * handing them to a MediaElement. Once the template is applied, a Source that is not an http,
 * https, ftp or www address goes straight to the MediaElement. Other addresses are looked up in a
 * cache folder under a name from ThumbnailHelper.GetMD5, and are downloaded with HttpClient if
 * absent. A single cancellationTokenSource field links the steps: each new source cancels the
 * previous download, and so does unloading. Media state, download progress and failures are shown
 * through the visual states named by the string constants and through DownloadPercent.
 */
using System;
using Windows.Foundation;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Core;
using Windows.UI.Xaml.Media;
using Windows.Storage;
using Windows.Web.Http;
using Windows.Storage.Streams;
using System.Threading;
using Windows.Storage.Search;
using Windows.Storage.FileProperties;
using Windows.UI.Xaml.Media.Imaging;
using System.IO;
using Windows.ApplicationModel.Email;
using Windows.Media.SpeechRecognition;
using Windows.Foundation.Collections;
using Windows.Media.Playback;
using Windows.System;
using Windows.UI.Xaml.Controls.Primitives;
using Windows.UI.Xaml.Input;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Windows.UI.ViewManagement;
using Windows.Networking.Connectivity;

namespace prilalix.Common.Controls
{
    /// <summary>
    /// The template must supply a MediaElement named "MediaElement" and an AppBarButton named
    /// "Play"; OnApplyTemplate dereferences both right after looking them up.
    /// </summary>
    [TemplatePart(Name = VideoPlayerControl.PlayName)]
    [TemplatePart(Name = VideoPlayerControl.MediaElementName)]
    public class VideoPlayerControl : Control
    {
        private const string MediaElementName = "MediaElement";
        private const string PlayName = "Play";

        private const string DownloadProgressName = "DownloadProgress";
        /// <summary>
        /// Changes are routed to the instance OnSourcePropertyChanged, which does nothing until the
        /// template has been applied.
        /// </summary>
        public static readonly DependencyProperty SourceProperty =
            DependencyProperty.Register("Source", typeof(Uri), typeof(VideoPlayerControl),
            new PropertyMetadata(null, new PropertyChangedCallback(OnSourcePropertyChanged)));

        /// <summary>
        /// Loaded and Unloaded are paired so the window VisibilityChanged subscription lasts only
        /// while the control is in the tree.
        /// </summary>
        public VideoPlayerControl()
        {
            this.DefaultStyleKey = typeof(VideoPlayerControl);
            this.Loaded += VideoPlayerControl_Loaded;
            this.Unloaded += VideoPlayerControl_Unloaded;
        }

        /// <summary>
        /// Takes precedence over CachedFolderPath, and GetCachedFolder stores its resolved folder
        /// here, so once a folder is in use, later changes to CachedFolderPath have no effect.
        /// </summary>
        public StorageFolder CachedFolder { get; set; }
        public string CachedFolderPath { get; set; }

        public Uri Source
        {
            get
            {
                return (Uri)GetValue(SourceProperty); ;
            }
            set
            {
                SetValue(SourceProperty, value);
            }
        }

        static void OnSourcePropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var player = d as VideoPlayerControl;
            // NewValue and OldValue are compared as object references, so an equal but distinct
            // Uri still triggers a reload.
            if (player != null && e.NewValue != e.OldValue)
            {
                player.OnSourcePropertyChanged();
            }
        }

        static bool IsUrl(string input)
        {
            if (string.IsNullOrWhiteSpace(input))
                return false;

            // Matching ignores case, requires a host containing a dot, and allows an optional port
            // and a path limited to the listed characters; a new Regex is built on every call.
            const string pattern = @"(^(http[s]{0,1}|ftp)://[a-zA-Z0-9\.\-]+\.([a-zA-Z0-9]+)(:\d+)?(/[a-zA-Z0-9\.\-~!@#$%^&*+?:_/=<>]*)?$)|(^www.[a-zA-Z0-9\.\-]+\.([a-zA-Z0-9]+)(:\d+)?(/[a-zA-Z0-9\.\-~!@#$%^&*+?:_/=<>]*)?$)";
            Regex regex = new Regex(pattern, RegexOptions.IgnoreCase | RegexOptions.Singleline);
            return regex.IsMatch(input);
        }

        async Task<StorageFolder> GetCachedFolder()
        {
            if (CachedFolder is StorageFolder)
                return CachedFolder;

            // GetFolderFromPathAsync throws if the path cannot be opened; the caller's outer catch
            // then switches to the None state.
            if (!string.IsNullOrWhiteSpace(CachedFolderPath))
                CachedFolder = await StorageFolder.GetFolderFromPathAsync(CachedFolderPath);

            // Falls back to the Videos library when neither a folder nor a path was given.
            if (CachedFolder == null)
                CachedFolder = KnownFolders.VideosLibrary;

            return CachedFolder;
        }
        /// <summary>
        /// Returns null when the server answers with a non-success status, so the caller sets no
        /// source. Cancellation raises OperationCanceledException instead.
        /// </summary>
        async Task<StorageFile> DownloadToFile(StorageFolder dest_folder, Uri source, CancellationToken token)
        {
            // Progress<T> posts reports to the context it was created on, so ProgressHandler runs
            // on the UI thread here and can set a dependency property.
            var progressHandler = new Progress<HttpProgress>(this.ProgressHandler);
            using (var httpClient = new HttpClient())
            using (var httpResponse = await httpClient.GetAsync(source).AsTask(token, progressHandler))
            {
                if (!httpResponse.IsSuccessStatusCode)
                    return null;
                token.ThrowIfCancellationRequested();
                // The name depends only on the source string, so a re-download for the same
                // address overwrites the earlier cached file.
                var file = await dest_folder.CreateFileAsync(ThumbnailHelper.GetMD5(source.OriginalString), CreationCollisionOption.ReplaceExisting).AsTask(token);
                try
                {
                using (IInputStream inputStream = await httpResponse.Content.ReadAsInputStreamAsync())
                {
                    using (Stream s = await file.OpenStreamForWriteAsync())
                    {
                        var source_stream = inputStream.AsStreamForRead();
                        int readLength = 0;
                        // Data is copied in 1024-byte chunks until a read returns 0 bytes.
                        byte[] buffer = new byte[1024];
                        do
                        {
                            readLength = await source_stream.ReadAsync(buffer, 0, buffer.Length).ConfigureAwait(false);
                            if (readLength > 0)
                                await s.WriteAsync(buffer, 0, readLength).ConfigureAwait(false);
                            // Cancellation is checked after every 1024-byte chunk; the partial
                            // file is deleted once the streams are closed so a truncated video is
                            // never left under the cache name and reused later.
                            token.ThrowIfCancellationRequested();
                        } while (readLength > 0);
                    }
                }
                }
                catch
                {
                    // Any failure while copying, cancellation included, removes the partly written
                    // file before the exception is rethrown.
                    await file.DeleteAsync();
                    throw;
                }
                // Even a complete copy is discarded as a result if cancellation arrived after the
                // last chunk, though the file itself stays in the cache.
                token.ThrowIfCancellationRequested();
                return file;
            }
        }

        /// <summary>
        /// Runs as async void, so every failure must be caught inside; the try and catch blocks
        /// below turn failures into the None visual state.
        /// </summary>
        async void OnSourcePropertyChanged()
        {
            if (_mediaElement != null)
            {
                // A null Source also lands here, which clears the MediaElement.
                if (Source == null || !IsUrl(Source.OriginalString))
                {
                    _mediaElement.Source = Source;
                }
                else
                {
                    try
                    {
                        // Cancel throws if the previous source has already been disposed; in that
                        // case the stale reference is just dropped.
                        if (this.cancellationTokenSource != null)
                            this.cancellationTokenSource.Cancel();
                    }
                    catch
                    {
                        this.cancellationTokenSource = null;
                    }

                    CancellationTokenSource cancellationTokenSource = null;
                    try
                    {
                        // The using disposes this source when loading ends, which is why later
                        // Cancel calls on it can throw.
                        using (cancellationTokenSource = new CancellationTokenSource())
                        {
                            DownloadPercent = 0;
                            UpdateVisualState(DwonloadingState);
                            var token = cancellationTokenSource.Token;
                            // Publishing the token source before the first await lets a newer
                            // Source change or Unloaded cancel this load.
                            this.cancellationTokenSource = cancellationTokenSource;
                            var _folder = await GetCachedFolder();
                            StorageFolder folder = _folder;
                            // Must produce the same name that DownloadToFile uses, so that a
                            // cached file is found on the next load of the same address.
                            var file_name = ThumbnailHelper.GetMD5(Source.OriginalString);

                            StorageFile file = null;
                            try
                            {
                                // A missing file is the normal cache-miss path and falls through
                                // to a download; any other lookup error abandons caching and plays
                                // the address directly.
                                file = await folder.GetFileAsync(file_name);
                            }
                            catch (System.IO.FileNotFoundException)
                            {
                            }
                            catch (Exception)
                            {
                                if (_mediaElement != null)
                                    _mediaElement.Source = Source;
                                return;
                            }

                            try
                            {
                                // A file found in the cache is used as is, without checking it
                                // against the server. DownloadToFile is passed this.CachedFolder,
                                // which GetCachedFolder has just set to the same folder.
                                if (file is StorageFile)
                                {

                                }
                                else
                                    file = await this.DownloadToFile(this.CachedFolder, Source, token);

                                if (file is StorageFile)
                                {
                                    // The stream and its content type come from the local file, so
                                    // playback reads from disk rather than over the network.
                                    IRandomAccessStreamWithContentType randomAccessStreamWithContentType = await file.OpenReadAsync();
                                    if (_mediaElement != null)
                                        this._mediaElement.SetSource(randomAccessStreamWithContentType, randomAccessStreamWithContentType.ContentType);
                                }
                            }
                            catch (Exception)
                            {
                                UpdateVisualState(NoneState);
                            }
                        }
                    }
                    catch (Exception)
                    {
                        UpdateVisualState(NoneState);
                    }
                    finally
                    {
                        // Only clears the field if no newer load has replaced it, so a later
                        // download stays cancellable.
                        if (object.ReferenceEquals(cancellationTokenSource, this.cancellationTokenSource))
                            this.cancellationTokenSource = null;
                    }

                }
            }
        }

        /// <summary>
        /// DownloadPercent is a fraction from 0 to 1, not a percentage; for example 300000 of
        /// 1200000 bytes gives 0.25. Reports without a known total, or from stages other than
        /// receiving content, are ignored.
        /// </summary>
        private void ProgressHandler(HttpProgress progress)
        {
            if (progress.Stage == HttpProgressStage.ReceivingContent && progress.TotalBytesToReceive.HasValue)
            {
                double? percent = 1d * progress.BytesReceived / progress.TotalBytesToReceive;
                DownloadPercent = percent ?? 0d;
            }
        }

        public bool AutoPlay
        {
            get { return (bool)GetValue(AutoPlayProperty); }
            set
            {
                SetValue(AutoPlayProperty, value);
            }
        }
        /// <summary>
        /// Set to 0 at the start of each download and updated only by ProgressHandler.
        /// </summary>
        public double DownloadPercent
        {
            get { return (double)GetValue(DownloadPercentProperty); }
            set { SetValue(DownloadPercentProperty, value); }
        }

        public static readonly DependencyProperty AutoPlayProperty = DependencyProperty.Register("AutoPlay", typeof(bool), typeof(VideoPlayerControl), new PropertyMetadata(false));

        public static readonly DependencyProperty DownloadPercentProperty = DependencyProperty.Register("DownloadPercent", typeof(double), typeof(VideoPlayerControl), new PropertyMetadata(0d));

        private void VideoPlayerControl_Loaded(object sender, RoutedEventArgs e)
        {
            Window.Current.VisibilityChanged += Current_VisibilityChanged;
        }
        /// <summary>
        /// Cancels any running download, then stops playback and clears the source so the media is
        /// released while the control is out of the tree.
        /// </summary>
        private void VideoPlayerControl_Unloaded(object sender, RoutedEventArgs e)
        {
            Window.Current.VisibilityChanged -= Current_VisibilityChanged;

            try
            {
                if (this.cancellationTokenSource != null)
                    this.cancellationTokenSource.Cancel();
            }
            catch
            {
                this.cancellationTokenSource = null;
            }
            if (_mediaElement != null)
            {
                _mediaElement.Stop();
                _mediaElement.Source = null;
            }
        }
        /// <summary>
        /// Pauses playback when the window is hidden but does not resume it when the window is
        /// shown again.
        /// </summary>
        private void Current_VisibilityChanged(object sender, VisibilityChangedEventArgs e)
        {
            if (!e.Visible)
            {
                if (_mediaElement != null && _mediaElement.CanPause)
                    _mediaElement.Pause();
            }
        }

        MediaElement _mediaElement;
        AppBarButton _play;
        /// <summary>
        /// Looks up the template parts and subscribes to their events; the MediaElement events
        /// drive the visual states through GetStateName.
        /// </summary>
        protected override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
            _mediaElement = GetTemplateChild(MediaElementName) as MediaElement;
            _mediaElement.MediaOpened += _mediaElement_MediaOpened;
            _mediaElement.MediaFailed += _mediaElement_MediaFailed;
            _mediaElement.MediaEnded += _mediaElement_MediaEnded;
            _mediaElement.BufferingProgressChanged += _mediaElement_BufferingProgressChanged;
            _mediaElement.SeekCompleted += _mediaElement_SeekCompleted;
            _mediaElement.CurrentStateChanged += _mediaElement_CurrentStateChanged;
            _mediaElement.Tapped += _mediaElement_Tapped;
            _play = GetTemplateChild(PlayName) as AppBarButton;
            _play.Click += _play_Click;
            UpdateVisualState(GetStateName(_mediaElement.CurrentState));

            // A Source set before the template existed found no MediaElement and was skipped, so
            // it is loaded here.
            this.OnSourcePropertyChanged();
        }

        /// <summary>
        /// Any MediaElementState without a case below maps to the None state.
        /// </summary>
        private string GetStateName(MediaElementState mediaState)
        {
            string state = NoneState;
            switch (mediaState)
            {
                case MediaElementState.Closed:
                    state = ClosedState;
                    break;

                case MediaElementState.Opening:
                    state = OpeningState;
                    break;

                case MediaElementState.Buffering:
                    state = BufferingState;
                    break;

                case MediaElementState.Playing:
                    state = PlayingState;
                    break;

                case MediaElementState.Paused:
                    state = PausedState;
                    break;

                case MediaElementState.Stopped:
                    state = StoppedState;
                    break;
            }
            return state;
        }

        /// <summary>
        /// Fails silently if the template defines no visual state with this name.
        /// </summary>
        private void UpdateVisualState(string state)
        {
            VisualStateManager.GoToState(this, state, true);
        }

        /// <summary>
        /// A tap stops playback and resets the position; only the Play button starts it again.
        /// </summary>
        private void _mediaElement_Tapped(object sender, TappedRoutedEventArgs e)
        {
            _mediaElement.Stop();
        }

        private void _mediaElement_BufferingProgressChanged(object sender, RoutedEventArgs e)
        {
        }

        private void _mediaElement_CurrentStateChanged(object sender, RoutedEventArgs e)
        {
            UpdateVisualState(GetStateName(_mediaElement.CurrentState));
        }

        private void _mediaElement_SeekCompleted(object sender, RoutedEventArgs e)
        {

        }

        private void _mediaElement_MediaEnded(object sender, RoutedEventArgs e)
        {
        }

        /// <summary>
        /// A playback failure returns the control to the None state, the same state used for load
        /// errors.
        /// </summary>
        private void _mediaElement_MediaFailed(object sender, ExceptionRoutedEventArgs e)
        {
            UpdateVisualState(NoneState);
        }

        private void _mediaElement_MediaOpened(object sender, RoutedEventArgs e)
        {
            UpdateVisualState(InitializedState);
        }


        /// <summary>
        /// These strings must match the visual state names in the control template.
        /// </summary>
        const string DwonloadingState = "Downloading";
        const string InitializedState = "Initialized";
        const string OpeningState = "Opening";
        const string ClosedState = "Closed";
        const string BufferingState = "Buffering";
        const string PlayingState = "Playing";
        const string PausedState = "Paused";
        const string StoppedState = "Stopped";
        const string NoneState = "None";

        private const string PrilalixFolderName = "prilalix";

        /// <summary>
        /// Holds the token source for the load in progress, or null when none is running.
        /// </summary>
        CancellationTokenSource cancellationTokenSource;

        private void _play_Click(object sender, RoutedEventArgs e)
        {
            _mediaElement.Play();
        }
    }
}
