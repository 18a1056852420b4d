/*
 * A templated control that plays one audio track through the app's background media player and
 * mirrors that player's state as visual states. Setting AudioUri resolves a local file, either the
 * path itself or a file in the audio cache. Play stores the track's metadata in
 * MediaPlayerHelper.CurrentTrackInfo, sets the player's source and subscribes to its
 * CurrentStateChanged event. Each later state change is moved to the UI thread, mapped to a
 * PlayStates visual state and reported through PlayStateChanging. Whether the control owns the
 * playing track is decided by MediaPlayerHelper.CheckCurrentTrack on AudioTag. With AutoMonitor,
 * the control instead adopts whatever current track passes the MusicFilter prefix.
 */
using nbiz.provider;
using System;
using Windows.Foundation;
using Windows.Media.Playback;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Input;
using prilalix.Common.Controls;
using prilalix.Common.Utilities;
using prilalix.Service.Sns.Protocol;

namespace prilalix.Common.Controls
{
    /// <summary>
    /// The template may supply Play, Pause and Stop parts and the four PlayStates visual states,
    /// and UpdateState switches between those states.
    /// </summary>
    [TemplateVisualState(Name = "PlayNone", GroupName = "PlayStates")]
    [TemplatePart(Name = "Play", Type = typeof(Grid))]
    [TemplatePart(Name = "Pause", Type = typeof(Grid))]
    [TemplatePart(Name = "Stop", Type = typeof(Grid))]
    [TemplateVisualState(Name = "PlayStop", GroupName = "PlayStates")]
    [TemplateVisualState(Name = "PlayStart", GroupName = "PlayStates")]
    [TemplateVisualState(Name = "PlayPause", GroupName = "PlayStates")]
    public class AudioPlayerControl : Control
    {
        /// <summary>
        /// Template parts looked up in OnApplyTemplate; a part stays null when the template lacks
        /// it, and then no handler is attached for that action.
        /// </summary>
        private FrameworkElement play_ = null;
        private FrameworkElement pause_ = null;
        private FrameworkElement stop_ = null;

        /// <summary>
        /// Raised by UpdateState only when CurrentState really changes, passing AudioTag and the
        /// new and old states as enum names, for example "PlayStart" then "PlayStop".
        /// </summary>
        public event EventHandler<PlayStateChangingEventArgs> PlayStateChanging;

        /// <summary>
        /// Loaded and Unloaded attach or detach the player's CurrentStateChanged handler when this
        /// control owns the current track.
        /// </summary>
        public AudioPlayerControl()
        {
            this.DefaultStyleKey = typeof(AudioPlayerControl);
            this.Loaded += AudioPlayerControl_Loaded;
            this.Unloaded += AudioPlayerControl_Unloaded;
        }

        /// <summary>
        /// Local file backing AudioUri, set by the AudioUri change callback or by a successful
        /// RefreshAudio; when it is blank, Play uses AudioUri itself as the source.
        /// </summary>
        private string AudioLocalPath { get; set; }

        public object ContentInfo
        {
            get { return GetValue(ContentInfoProperty); }
            set { SetValue(ContentInfoProperty, value); }
        }

        public DataTemplate ContentInfoTemplate
        {
            get { return (DataTemplate)GetValue(ContentInfoTemplateProperty); }
            set { SetValue(ContentInfoTemplateProperty, value); }
        }

        public static readonly DependencyProperty ContentInfoProperty = DependencyProperty.Register(
            "ContentInfo", typeof(object), typeof(AudioPlayerControl), new PropertyMetadata(null));

        public static readonly DependencyProperty ContentInfoTemplateProperty = DependencyProperty.Register(
            "ContentInfoTemplate", typeof(DataTemplate), typeof(AudioPlayerControl), new PropertyMetadata(null));

        public string AudioTag
        {
            get { return (string)GetValue(AudioTagProperty); }
            set { SetValue(AudioTagProperty, value); }
        }

        public static readonly DependencyProperty AudioTagProperty = DependencyProperty.Register(
            "AudioTag", typeof(string), typeof(AudioPlayerControl), new PropertyMetadata(null));

        public string AudioUri
        {
            get { return (string)GetValue(AudioUriProperty); }
            set { SetValue(AudioUriProperty, value); }
        }

        /// <summary>
        /// The change callback runs only for a non-null new value, so assigning null keeps whatever
        /// AudioLocalPath was resolved before.
        /// </summary>
        public static readonly DependencyProperty AudioUriProperty = DependencyProperty.Register(
            "AudioUri", typeof(string), typeof(AudioPlayerControl), new PropertyMetadata(null,
                (d, e) =>
                {
                    var control = d as AudioPlayerControl;
                    if (control != null && e.NewValue != null)
                    {
                        var str = e.NewValue as string;
                        // Cleared first, so a path resolved for the previous value never survives
                        // a miss for the new one.
                        control.AudioLocalPath = null;
                        if (!str.IsUrl())
                        {
                            if (FileUtil.IsFileExist(str))
                            {
                                control.AudioLocalPath = str;
                            }
                            return;
                        }

                        // A URL is mapped to its cache path, and the cached file is used only if
                        // it already exists. A non-URL value is taken as a local path and kept
                        // only if the file exists. In both misses, AudioLocalPath is left
                        // blank.
                        var localFile = FileUtil.CalcFilePath(UserCacheDirectoryType.AudioCacheDir, str);
                        if (FileUtil.IsFileExist(localFile))
                        {
                            control.AudioLocalPath = localFile;
                        }
                    }
                }));

        /// <summary>
        /// Downloads url to the same cache path the AudioUri callback checks, and adopts the
        /// downloader's returned FilePath only when SnsError is kSuccess; on any other result
        /// AudioLocalPath keeps its previous value.
        /// </summary>
        public async System.Threading.Tasks.Task RefreshAudio(string url)
        {
            var file = FileUtil.CalcFilePath(UserCacheDirectoryType.AudioCacheDir, url);  
            var result = await SnsDownloader.Download(url, file);
            if (result.SnsError == SnsError.kSuccess)
            {
                AudioLocalPath = result.FilePath;
            }
        }

        public string Album
        {
            get { return (string)GetValue(AlbumProperty); }
            set { SetValue(AlbumProperty, value); }
        }

        public static readonly DependencyProperty AlbumProperty = DependencyProperty.Register(
            "Album", typeof(string), typeof(AudioPlayerControl), new PropertyMetadata(null));

        public string AlbumArt
        {
            get { return (string)GetValue(AlbumArtProperty); }
            set { SetValue(AlbumArtProperty, value); }
        }

        public static readonly DependencyProperty AlbumArtProperty = DependencyProperty.Register(
            "AlbumArt", typeof(string), typeof(AudioPlayerControl), new PropertyMetadata(null));

        public string Artist
        {
            get { return (string)GetValue(ArtistProperty); }
            set { SetValue(ArtistProperty, value); }
        }

        public static readonly DependencyProperty ArtistProperty = DependencyProperty.Register(
            "Artist", typeof(string), typeof(AudioPlayerControl), new PropertyMetadata(null));

        public string Title
        {
            get { return (string)GetValue(TitleProperty); }
            set { SetValue(TitleProperty, value); }
        }

        public static readonly DependencyProperty TitleProperty = DependencyProperty.Register(
            "Title", typeof(string), typeof(AudioPlayerControl), new PropertyMetadata(null));

        /// <summary>
        /// When true, the control adopts the player's current track during OnApplyTemplate and on
        /// state changes, and Unloaded leaves its player subscription in place.
        /// </summary>
        public bool AutoMonitor
        {
            get { return (bool)GetValue(AutoMonitorProperty); }
            set { SetValue(AutoMonitorProperty, value); }
        }

        public static readonly DependencyProperty AutoMonitorProperty = DependencyProperty.Register(
            "AutoMonitor", typeof(bool), typeof(AudioPlayerControl), new PropertyMetadata(false));

        public string MusicFilter
        {
            get { return (string)GetValue(MusicFilterProperty); }
            set { SetValue(MusicFilterProperty, value); }
        }

        /// <summary>
        /// Tag prefix that SetCurrentTrack requires before it adopts a track; a null or empty
        /// filter accepts any tag.
        /// </summary>
        public static readonly DependencyProperty MusicFilterProperty = DependencyProperty.Register(
            "MusicFilter", typeof(string), typeof(AudioPlayerControl), new PropertyMetadata("CloudMusic_"));

        public PlayState CurrentState
        {
            get { return (PlayState)GetValue(CurrentStateProperty); }
            set { SetValue(CurrentStateProperty, value); }
        }

        public static readonly DependencyProperty CurrentStateProperty = DependencyProperty.Register(
            "CurrentState", typeof(PlayState), typeof(AudioPlayerControl), new PropertyMetadata(PlayState.PlayNone));

        // Update the state to the correct VisualState and store the new value.
        private void UpdateState(MediaPlayerState play_state)
        {
            // Captured before the mapping so that the event fires only on a real transition; two
            // Playing calls in a row raise it once. Any state other than Playing, Paused or
            // Stopped, such as Opening, Buffering or Closed, becomes PlayNone.
            var oldState = CurrentState;
            if (play_state == MediaPlayerState.Playing)
            {
                VisualStateManager.GoToState(this, "PlayStart", true);
                CurrentState = PlayState.PlayStart;
            }
            else if (play_state == MediaPlayerState.Paused)
            {
                VisualStateManager.GoToState(this, "PlayPause", true);
                CurrentState = PlayState.PlayPause;
            }
            else if (play_state == MediaPlayerState.Stopped)
            {
                VisualStateManager.GoToState(this, "PlayStop", true);
                CurrentState = PlayState.PlayStop;
            }
            else
            {
                CurrentState = PlayState.PlayNone;
                VisualStateManager.GoToState(this, "PlayNone", true);
            }

            if (PlayStateChanging != null && CurrentState != oldState)
            {
                PlayStateChanging(this, new PlayStateChangingEventArgs(AudioTag, CurrentState.ToString(), oldState.ToString()));
            }
        }

        /// <summary>
        /// Called by Play, Pause, Stop, Loaded, Unloaded, OnApplyTemplate and the state handler to
        /// decide whether this control owns the player's track; the control's only input to the
        /// check is AudioTag.
        /// </summary>
        private bool IsCurrentTrack()
        {
            return MediaPlayerHelper.CheckCurrentTrack(AudioTag);
        }

        /// <summary>
        /// Copies the helper's current TrackInfo into this control. AudioUri is assigned last, so
        /// its change callback resolves AudioLocalPath for the adopted source. With the default
        /// filter "CloudMusic_", a tag "CloudMusic_42" is adopted and "Other_1" is ignored.
        /// </summary>
        private void SetCurrentTrack()
        {
            var info = MediaPlayerHelper.CurrentTrackInfo;

            if (info != null && 
                (string.IsNullOrEmpty(MusicFilter) || info.Tag.StartsWith(MusicFilter)))
            {
                Album = info.Album;
                AlbumArt = info.AlbumArt;
                Artist = info.Artist;
                Title = info.Title;
                AudioTag = info.Tag;
                AudioUri = info.Source;
            }
        }

        /// <summary>
        /// If this control's track is already playing, only the visual state is refreshed.
        /// Otherwise the source is AudioLocalPath, or else AudioUri. The player is then stopped,
        /// the helper's CurrentTrackInfo is replaced, the state handler is attached and playback
        /// starts, after which Title and Artist are sent to the background side.
        /// </summary>
        private void Play()
        {
            try
            {

                var mediaPlayer = BackgroundMediaPlayer.Current;
                if (IsCurrentTrack() && mediaPlayer.CurrentState == MediaPlayerState.Playing)
                {
                    UpdateState(MediaPlayerState.Playing);
                    return;
                }

                // With no known local copy and no cached file, a download starts and is not
                // awaited, so this call plays from AudioUri; RefreshAudio sets AudioLocalPath for
                // later calls once it succeeds.
                if (string.IsNullOrWhiteSpace(AudioLocalPath))
                {
                    var url = this.AudioUri;
                    var filePath = FileUtil.CalcFilePath(UserCacheDirectoryType.AudioCacheDir, url);
                    if (!FileUtil.IsFileExist(filePath))
                    {
                        RefreshAudio(url).ConfigureAwait(true);
                    }
                }
                var file = string.IsNullOrWhiteSpace(AudioLocalPath) ? AudioUri : AudioLocalPath;
                // When neither a local path nor a uri is present, the state becomes PlayNone and
                // nothing is played.
                if (string.IsNullOrWhiteSpace(file))
                {
                    UpdateState(MediaPlayerState.Closed);
                    return;
                }
                MediaPlayerHelper.Stop(mediaPlayer, null);
                mediaPlayer = BackgroundMediaPlayer.Current;
                // A relative or malformed string makes the Uri constructor throw, and the catch
                // below turns that into PlayNone.
                var uri = new Uri(file);

                // Source holds AudioUri rather than the local file, so OnApplyTemplate's later
                // check against AudioUri compares like with like.
                MediaPlayerHelper.CurrentTrackInfo = new TrackInfo
                {
                    Title = this.Title,
                    Album = this.Album,
                    AlbumArt = this.AlbumArt,
                    Source = AudioUri,
                    Tag = this.AudioTag,
                    Artist = this.Artist
                };

                // Removing the handler before adding it keeps a single subscription when Play runs
                // many times.
                mediaPlayer.CurrentStateChanged -= mediaPlayer_CurrentStateChanged;
                mediaPlayer.CurrentStateChanged += mediaPlayer_CurrentStateChanged;

                mediaPlayer.SetUriSource(uri);
                mediaPlayer.Play();

                // The message carries only Title and Artist, keyed by those names.
                var message = new Windows.Foundation.Collections.ValueSet();
                message["Title"] = Title;
                message["Artist"] = Artist;
                BackgroundMediaPlayer.SendMessageToBackground(message);
            }
            catch (Exception ex)
            {
                // Any failure while starting playback leaves the control in PlayNone.
                var msg = ex.Message;
                UpdateState(MediaPlayerState.Closed);
            }
        }

        /// <summary>
        /// Acts only when this control owns the current track and calls MediaPlayerHelper.Stop with
        /// this AudioTag. The visual state is left to the player's state-change event unless the
        /// call throws.
        /// </summary>
        private void Pause()
        {
            try
            {

                if (!IsCurrentTrack())
                {
                    return;
                }

                var mediaPlayer = BackgroundMediaPlayer.Current;
                MediaPlayerHelper.Stop(mediaPlayer, this.AudioTag);
            }
            catch (Exception)
            {
                UpdateState(MediaPlayerState.Closed);
            }
        }

        /// <summary>
        /// When the control does not own the track, it returns with its visual state unchanged;
        /// otherwise the finally block sets PlayStop whether the helper call succeeds or throws.
        /// </summary>
        private void Stop()
        {

            if (!IsCurrentTrack())
            {
                return;
            }

            try
            {
                var mediaPlayer = BackgroundMediaPlayer.Current;
                MediaPlayerHelper.Stop(mediaPlayer, this.AudioTag);
            }
            catch (InvalidOperationException)
            {

            }
            catch (Exception)
            {

            }
            finally
            {
                UpdateState(MediaPlayerState.Stopped);
            }
        }

        /// <summary>
        /// Without AutoMonitor, the handler is detached only when this control owns the track; a
        /// control that does not own the track keeps any handler that Play attached.
        /// </summary>
        private void AudioPlayerControl_Unloaded(object sender, RoutedEventArgs e)
        {
            if (AutoMonitor) return;
            if (IsCurrentTrack())
            {
                BackgroundMediaPlayer.Current.CurrentStateChanged -= mediaPlayer_CurrentStateChanged;
            }
        }

        /// <summary>
        /// Reattaches after a reload, again removing first so that a control loaded twice does not
        /// receive each event twice.
        /// </summary>
        private void AudioPlayerControl_Loaded(object sender, RoutedEventArgs e)
        {
            if (IsCurrentTrack())
            {
                BackgroundMediaPlayer.Current.CurrentStateChanged -= mediaPlayer_CurrentStateChanged;
                var mediaPlayer = BackgroundMediaPlayer.Current;
                mediaPlayer.CurrentStateChanged += mediaPlayer_CurrentStateChanged;
            }
        }

        /// <summary>
        /// After wiring the parts, it syncs with the player. AutoMonitor first adopts the current
        /// track; if the control then owns it, it subscribes, applies the player's live state and
        /// copies metadata from the helper. Not owning the track, or any exception, leaves
        /// PlayNone.
        /// </summary>
        protected override void OnApplyTemplate()
        {
            base.OnApplyTemplate();

            this.play_ = this.GetTemplateChild("Play") as FrameworkElement;
            this.pause_ = this.GetTemplateChild("Pause") as FrameworkElement;
            this.stop_ = this.GetTemplateChild("Stop") as FrameworkElement;

            if (play_ != null)
            {
                // A Button part is wired to Click and any other element to Tapped, whose handlers
                // mark the tap handled.
                if (play_ is Button)
                {
                    var play = play_ as Button;
                    play.Click += play_Click;
                }
                else
                {
                    play_.Tapped += play_Tap;
                }
            }

            if (pause_ != null)
            {
                if (pause_ is Button)
                {
                    var pause = pause_ as Button;
                    pause.Click += pause_Click;
                }
                else
                {
                    pause_.Tapped += pause_Tap;
                }
            }

            if (stop_ != null)
            {
                if (stop_ is Button)
                {
                    var stop = stop_ as Button;
                    stop.Click += stop_Click;
                }
                else
                {
                    stop_.Tapped += stop_Tap;
                }
            }

            try
            {
                if (this.AutoMonitor)
                {
                    this.SetCurrentTrack();
                }

                if (IsCurrentTrack())
                {
                    var mediaPlayer = BackgroundMediaPlayer.Current;
                    mediaPlayer.CurrentStateChanged -= mediaPlayer_CurrentStateChanged;
                    mediaPlayer.CurrentStateChanged += mediaPlayer_CurrentStateChanged;
                    UpdateState(BackgroundMediaPlayer.Current.CurrentState);

                    var info = MediaPlayerHelper.CurrentTrackInfo;
                    if (info != null)
                    {
                        Album = info.Album;
                        AlbumArt = info.AlbumArt;
                        Artist = info.Artist;
                        Title = info.Title;
                        // A source that differs from AudioUri throws after the metadata has been
                        // copied, and the catch below overrides the live state with PlayNone.
                        if (AudioUri != info.Source) throw new ArgumentOutOfRangeException("audio uri are conflicting");
                    }
                }
                else
                {
                    UpdateState(MediaPlayerState.Closed);
                }

            }
            catch (Exception)
            {
                UpdateState(MediaPlayerState.Closed);
            }
        }

        /// <summary>
        /// The player can raise this off the UI thread, so the body runs through the control's
        /// Dispatcher before it touches dependency properties.
        /// </summary>
        private async void mediaPlayer_CurrentStateChanged(MediaPlayer mediaPlayer, object e)
        {
            await this.Dispatcher.RunAsync(Windows.UI.Core.CoreDispatcherPriority.Normal, () =>
            {
                // Adoption happens first, so an AutoMonitor control can take over a new track
                // before the ownership check below.
                if (AutoMonitor && !IsCurrentTrack())
                {
                    SetCurrentTrack();
                }
                var play_state = MediaPlayerState.Closed;
                bool abort = false;
                try
                {
                    play_state = mediaPlayer.CurrentState;
                }
                catch (Exception)
                {

                }
                finally
                {
                    // A control that does not own the track is reset only when it is showing
                    // PlayStart; PlayPause and PlayStop are left as shown.
                    if (!IsCurrentTrack())
                    {
                        if (CurrentState == PlayState.PlayStart)
                        {
                            UpdateState(MediaPlayerState.Closed);
                        }
                        abort = true;
                    }
                }

                if (abort) return;

                // The state is read again here, in its own try, once this control is known to own
                // the current track.
                try
                {
                    play_state = mediaPlayer.CurrentState;
                }
                catch (Exception)
                {
                    return;
                }
                // Playing and Paused pass through, and Stopped and Closed both show PlayStop.
                // Opening and Buffering keep the current visual state, so buffering in the middle
                // of a track stays PlayStart.
                switch (play_state)
                {
                    case MediaPlayerState.Playing:
                    case MediaPlayerState.Paused:
                        UpdateState(play_state);
                        break;
                    case MediaPlayerState.Stopped:
                    case MediaPlayerState.Closed:
                        UpdateState(MediaPlayerState.Stopped);
                        break;
                    default:
                        break;
                }
            });
        }

        private void stop_Click(object sender, RoutedEventArgs e)
        {
            Stop();
        }

        private void pause_Click(object sender, RoutedEventArgs e)
        {
            Pause();
        }

        private void play_Click(object sender, RoutedEventArgs e)
        {
            Play();
        }

        private void play_Tap(object sender, TappedRoutedEventArgs e)
        {
            // Marking the tap handled stops it from also reaching parent elements.
            e.Handled = true;
            Play();
        }

        private void pause_Tap(object sender, TappedRoutedEventArgs e)
        {
            e.Handled = true;
            Pause();
        }

        private void stop_Tap(object sender, TappedRoutedEventArgs e)
        {
            e.Handled = true;
            Stop();
        }
    }
}
