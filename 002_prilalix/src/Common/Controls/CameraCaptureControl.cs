/*
 * Drives one MediaCapture through preview, photo capture, video recording and review. The
 * template's buttons call into it, and the visual states Previewing, Recording and Reviewing show
 * which step it is in. Loaded opens the camera when ShowOnLoad is set, and Unloaded releases it.
 * Three flags shared by all handlers keep the async steps apart: _isBusy blocks new work while an
 * open or capture is still running, while _isPreviewing and _isRecording record the camera's
 * state. _capturedFile carries the result from capture to the confirm or cancel handler, and
 * ReleaseCaptureAsync is the only place the camera is torn down.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Windows.Devices.Enumeration;
using Windows.Graphics.Display;
using Windows.Media.Capture;
using Windows.Media.MediaProperties;
using Windows.Storage;
using Windows.Storage.Streams;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Media.Imaging;
using prilalix.Service.Helpers;
using Panel = Windows.Devices.Enumeration.Panel;

namespace prilalix.Common.Controls
{
    /// <summary>
    /// Camera view with photo and video capture. It previews the chosen camera, takes a photo or
    /// records a video on request, then shows the result with a confirm button, which raises
    /// CameraCaptureCompleted with the file, and a cancel button, which drops the file and goes
    /// back to the preview. The default template (Themes/Generic.xaml) provides the parts named
    /// below.
    /// </summary>
    public class CameraCaptureControl : Control
    {
        /// <summary>
        /// ApplyFlashSettings maps these as follows: Auto sets both FlashControl.Auto and Enabled;
        /// Enable sets only Enabled; Disable clears both.
        /// </summary>
        public enum FlashMode
        {
            Auto,
            Enable,
            Disable,
        }

        /// <summary>
        /// IsPhotoAllowed is false only for Video, and IsVideoAllowed is true only for Video and
        /// PhotoAndVideo, so Photo and SnsMoment behave the same in this control.
        /// </summary>
        public enum CameraCaptureUse
        {
            PhotoAndVideo,
            Photo,
            Video,
            /// <summary>
            /// Pictures for a moment post: photos only.
            /// </summary>
            SnsMoment,
        }

        /// <summary>
        /// OnApplyTemplate looks these names up; a part missing from the template comes back null,
        /// and the code that uses it is skipped.
        /// </summary>
        private const string PreviewElementName = "PreviewElement";
        private const string ReviewImageName = "ReviewImage";
        private const string CaptureButtonName = "CaptureButton";
        private const string RecordButtonName = "RecordButton";
        private const string SwitchCameraButtonName = "SwitchCameraButton";
        private const string ConfirmButtonName = "ConfirmButton";
        private const string CancelButtonName = "CancelButton";

        #region Dependency properties

        /// <summary>
        /// When this is false, Loaded does not open the camera, and the owner must call
        /// StartPreviewAsync itself.
        /// </summary>
        public static readonly DependencyProperty ShowOnLoadProperty =
            DependencyProperty.Register("ShowOnLoad", typeof(bool), typeof(CameraCaptureControl), new PropertyMetadata(true));

        public static readonly DependencyProperty PreferredCameraTypeProperty =
            DependencyProperty.Register("PreferredCameraType", typeof(Panel), typeof(CameraCaptureControl), new PropertyMetadata(Panel.Back));

        /// <summary>
        /// StartPreviewAsync writes this after it picks the camera; the private setter keeps
        /// callers from changing it.
        /// </summary>
        public static readonly DependencyProperty VideoDeviceProperty =
            DependencyProperty.Register("VideoDevice", typeof(DeviceInformation), typeof(CameraCaptureControl), new PropertyMetadata(null));

        public static readonly DependencyProperty AudioDeviceProperty =
            DependencyProperty.Register("AudioDevice", typeof(DeviceInformation), typeof(CameraCaptureControl), new PropertyMetadata(null));

        /// <summary>
        /// Changing flash or torch calls ApplyFlashSettings right away. That call does nothing
        /// until the camera is open, and StartPreviewAsync applies the settings again after
        /// initialization.
        /// </summary>
        public static readonly DependencyProperty PreferedFlashModeProperty =
            DependencyProperty.Register("PreferedFlashMode", typeof(FlashMode), typeof(CameraCaptureControl), new PropertyMetadata(FlashMode.Auto, OnFlashSettingChanged));

        public static readonly DependencyProperty TorchEnableProperty =
            DependencyProperty.Register("TorchEnable", typeof(bool), typeof(CameraCaptureControl), new PropertyMetadata(false, OnFlashSettingChanged));

        /// <summary>
        /// Reset to 0 when a recording starts, and raised by one on each one-second timer tick.
        /// </summary>
        public static readonly DependencyProperty RecordTotalSecondsProperty =
            DependencyProperty.Register("RecordTotalSeconds", typeof(int), typeof(CameraCaptureControl), new PropertyMetadata(0));

        /// <summary>
        /// Longest video in seconds; 0 or less means no limit.
        /// </summary>
        public static readonly DependencyProperty RecordLimitProperty =
            DependencyProperty.Register("RecordLimit", typeof(int), typeof(CameraCaptureControl), new PropertyMetadata(0));

        /// <summary>
        /// Used as the chosen camera only when PickVideoDeviceAutomatically is false. Each
        /// successful open overwrites it with the camera actually used, and switching cameras
        /// clears it.
        /// </summary>
        public static readonly DependencyProperty VideoDeviceIdProperty =
            DependencyProperty.Register("VideoDeviceId", typeof(string), typeof(CameraCaptureControl), new PropertyMetadata(null));

        public static readonly DependencyProperty AudioDeviceIdProperty =
            DependencyProperty.Register("AudioDeviceId", typeof(string), typeof(CameraCaptureControl), new PropertyMetadata(null));

        public static readonly DependencyProperty VideoDeviceNameProperty =
            DependencyProperty.Register("VideoDeviceName", typeof(string), typeof(CameraCaptureControl), new PropertyMetadata(null));

        public static readonly DependencyProperty AudioDeviceNameProperty =
            DependencyProperty.Register("AudioDeviceName", typeof(string), typeof(CameraCaptureControl), new PropertyMetadata(null));

        /// <summary>
        /// Defaults to true, so VideoDeviceId is ignored for selection unless this is turned off.
        /// </summary>
        public static readonly DependencyProperty PickVideoDeviceAutomaticallyProperty =
            DependencyProperty.Register("PickVideoDeviceAutomatically", typeof(bool), typeof(CameraCaptureControl), new PropertyMetadata(true));

        public static readonly DependencyProperty PickAudioDeviceAutomaticallyProperty =
            DependencyProperty.Register("PickAudioDeviceAutomatically", typeof(bool), typeof(CameraCaptureControl), new PropertyMetadata(true));

        /// <summary>
        /// Applies only when video is offered; a photo-only control always opens with
        /// StreamingCaptureMode.Video and no microphone.
        /// </summary>
        public static readonly DependencyProperty StreamingCaptureModeProperty =
            DependencyProperty.Register("StreamingCaptureMode", typeof(StreamingCaptureMode), typeof(CameraCaptureControl), new PropertyMetadata(StreamingCaptureMode.AudioAndVideo));

        public static readonly DependencyProperty VideoEncodingQualityProperty =
            DependencyProperty.Register("VideoEncodingQuality", typeof(VideoEncodingQuality), typeof(CameraCaptureControl), new PropertyMetadata(VideoEncodingQuality.Vga));

        /// <summary>
        /// Null until a camera is opened; IsCounterClockwise treats null as Panel.Unknown.
        /// </summary>
        public static readonly DependencyProperty VideoDeviceEnclosureLocationProperty =
            DependencyProperty.Register("VideoDeviceEnclosureLocation", typeof(EnclosureLocation), typeof(CameraCaptureControl), new PropertyMetadata(null));

        /// <summary>
        /// A delay before a photo is taken. A value of 0 or below takes the photo at once, and
        /// _isBusy stays set for the whole wait, so other buttons are ignored during it.
        /// </summary>
        public static readonly DependencyProperty PhotoCaptureCountdownSecondsProperty =
            DependencyProperty.Register("PhotoCaptureCountdownSeconds", typeof(int), typeof(CameraCaptureControl), new PropertyMetadata(0));

        public static readonly DependencyProperty ConfirmTextProperty =
            DependencyProperty.Register("ConfirmText", typeof(string), typeof(CameraCaptureControl), new PropertyMetadata(null));

        public static readonly DependencyProperty CancelTextProperty =
            DependencyProperty.Register("CancelText", typeof(string), typeof(CameraCaptureControl), new PropertyMetadata(null));

        /// <summary>
        /// When false, StartPreviewAsync sets the photo stream to the properties returned by
        /// GetPreferedVideoEncodingProperties. When true, the device's current photo settings are
        /// kept.
        /// </summary>
        public static readonly DependencyProperty UseDefaultPhotoResolutionProperty =
            DependencyProperty.Register("UseDefaultPhotoResolution", typeof(bool), typeof(CameraCaptureControl), new PropertyMetadata(false));

        public bool ShowOnLoad
        {
            get { return (bool)GetValue(ShowOnLoadProperty); }
            set { SetValue(ShowOnLoadProperty, value); }
        }

        public Panel PreferredCameraType
        {
            get { return (Panel)GetValue(PreferredCameraTypeProperty); }
            set { SetValue(PreferredCameraTypeProperty, value); }
        }

        /// <summary>
        /// Only StartPreviewAsync sets this, through the private setter.
        /// </summary>
        public DeviceInformation VideoDevice
        {
            get { return (DeviceInformation)GetValue(VideoDeviceProperty); }
            private set { SetValue(VideoDeviceProperty, value); }
        }

        public DeviceInformation AudioDevice
        {
            get { return (DeviceInformation)GetValue(AudioDeviceProperty); }
            set { SetValue(AudioDeviceProperty, value); }
        }

        public FlashMode PreferedFlashMode
        {
            get { return (FlashMode)GetValue(PreferedFlashModeProperty); }
            set { SetValue(PreferedFlashModeProperty, value); }
        }

        public bool TorchEnable
        {
            get { return (bool)GetValue(TorchEnableProperty); }
            set { SetValue(TorchEnableProperty, value); }
        }

        /// <summary>
        /// Which captures the control offers: photo, video or both.
        /// </summary>
        public CameraCaptureUse CameraUse { get; set; }

        /// <summary>
        /// Seconds recorded so far in the current video.
        /// </summary>
        public int RecordTotalSeconds
        {
            get { return (int)GetValue(RecordTotalSecondsProperty); }
            set { SetValue(RecordTotalSecondsProperty, value); }
        }

        public int RecordLimit
        {
            get { return (int)GetValue(RecordLimitProperty); }
            set { SetValue(RecordLimitProperty, value); }
        }

        public string VideoDeviceId
        {
            get { return (string)GetValue(VideoDeviceIdProperty); }
            set { SetValue(VideoDeviceIdProperty, value); }
        }

        public string AudioDeviceId
        {
            get { return (string)GetValue(AudioDeviceIdProperty); }
            set { SetValue(AudioDeviceIdProperty, value); }
        }

        public string VideoDeviceName
        {
            get { return (string)GetValue(VideoDeviceNameProperty); }
            private set { SetValue(VideoDeviceNameProperty, value); }
        }

        public string AudioDeviceName
        {
            get { return (string)GetValue(AudioDeviceNameProperty); }
            private set { SetValue(AudioDeviceNameProperty, value); }
        }

        public bool PickVideoDeviceAutomatically
        {
            get { return (bool)GetValue(PickVideoDeviceAutomaticallyProperty); }
            set { SetValue(PickVideoDeviceAutomaticallyProperty, value); }
        }

        public bool PickAudioDeviceAutomatically
        {
            get { return (bool)GetValue(PickAudioDeviceAutomaticallyProperty); }
            set { SetValue(PickAudioDeviceAutomaticallyProperty, value); }
        }

        public StreamingCaptureMode StreamingCaptureMode
        {
            get { return (StreamingCaptureMode)GetValue(StreamingCaptureModeProperty); }
            set { SetValue(StreamingCaptureModeProperty, value); }
        }

        public VideoEncodingQuality VideoEncodingQuality
        {
            get { return (VideoEncodingQuality)GetValue(VideoEncodingQualityProperty); }
            set { SetValue(VideoEncodingQualityProperty, value); }
        }

        public EnclosureLocation VideoDeviceEnclosureLocation
        {
            get { return (EnclosureLocation)GetValue(VideoDeviceEnclosureLocationProperty); }
            private set { SetValue(VideoDeviceEnclosureLocationProperty, value); }
        }

        public int PhotoCaptureCountdownSeconds
        {
            get { return (int)GetValue(PhotoCaptureCountdownSecondsProperty); }
            set { SetValue(PhotoCaptureCountdownSecondsProperty, value); }
        }

        public string ConfirmText
        {
            get { return (string)GetValue(ConfirmTextProperty); }
            set { SetValue(ConfirmTextProperty, value); }
        }

        public string CancelText
        {
            get { return (string)GetValue(CancelTextProperty); }
            set { SetValue(CancelTextProperty, value); }
        }

        public bool UseDefaultPhotoResolution
        {
            get { return (bool)GetValue(UseDefaultPhotoResolutionProperty); }
            set { SetValue(UseDefaultPhotoResolutionProperty, value); }
        }

        #endregion

        /// <summary>
        /// Raised only from the confirm button, after StopCapture has released the camera. The
        /// control does not delete the file afterwards, so the handler owns it.
        /// </summary>
        public event EventHandler<CaptureCompletedEventArgs> CameraCaptureCompleted;

        /// <summary>
        /// Forwarded unchanged from MediaCapture.Failed while a capture object is open.
        /// </summary>
        public event EventHandler<MediaCaptureFailedEventArgs> CameraFailed;

        private CaptureElement _previewElement;
        private Image _reviewImage;
        private Button _captureButton;
        private Button _recordButton;
        private Button _switchCameraButton;
        private Button _confirmButton;
        private Button _cancelButton;

        /// <summary>
        /// Null whenever the camera is closed; ReleaseCaptureAsync sets it to null before awaiting
        /// anything.
        /// </summary>
        private MediaCapture _capture;
        private bool _isPreviewing;
        private bool _isRecording;
        /// <summary>
        /// Set while an open, a photo capture or the start of a recording is under way. The async
        /// void click handlers can overlap, and this flag turns a second request into a no-op.
        /// </summary>
        private bool _isBusy;
        private DispatcherTimer _recordTimer;

        /// <summary>
        /// Holds the pending result. It is set when a recording starts and when a review is shown,
        /// and cleared by confirm or cancel.
        /// </summary>
        private StorageFile _capturedFile;
        private bool _capturedIsVideo;

        public CameraCaptureControl()
        {
            // Makes the control pick up its default style and template from Themes/Generic.xaml.
            this.DefaultStyleKey = typeof(CameraCaptureControl);
            this.CameraUse = CameraCaptureUse.PhotoAndVideo;
            this.Loaded += CameraCaptureControl_Loaded;
            this.Unloaded += CameraCaptureControl_Unloaded;
        }

        protected override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
            // The template can be applied more than once, so handlers on the previous template's
            // buttons are removed before the new parts are fetched.
            DetachParts();

            _previewElement = GetTemplateChild(PreviewElementName) as CaptureElement;
            _reviewImage = GetTemplateChild(ReviewImageName) as Image;
            _captureButton = GetTemplateChild(CaptureButtonName) as Button;
            _recordButton = GetTemplateChild(RecordButtonName) as Button;
            _switchCameraButton = GetTemplateChild(SwitchCameraButtonName) as Button;
            _confirmButton = GetTemplateChild(ConfirmButtonName) as Button;
            _cancelButton = GetTemplateChild(CancelButtonName) as Button;

            if (_captureButton != null)
            {
                _captureButton.Click += CaptureButton_Click;
                // Hidden rather than disabled, so a photo-only or video-only use never shows the
                // other button.
                _captureButton.Visibility = IsPhotoAllowed ? Visibility.Visible : Visibility.Collapsed;
            }
            if (_recordButton != null)
            {
                _recordButton.Click += RecordButton_Click;
                _recordButton.Visibility = IsVideoAllowed ? Visibility.Visible : Visibility.Collapsed;
            }
            if (_switchCameraButton != null)
            {
                _switchCameraButton.Click += SwitchCameraButton_Click;
            }
            if (_confirmButton != null)
            {
                _confirmButton.Click += ConfirmButton_Click;
            }
            if (_cancelButton != null)
            {
                _cancelButton.Click += CancelButton_Click;
            }
            // A template applied while a result is pending goes straight to the review layout.
            GoToState(_capturedFile == null ? "Previewing" : "Reviewing");
        }

        private void DetachParts()
        {
            if (_captureButton != null) _captureButton.Click -= CaptureButton_Click;
            if (_recordButton != null) _recordButton.Click -= RecordButton_Click;
            if (_switchCameraButton != null) _switchCameraButton.Click -= SwitchCameraButton_Click;
            if (_confirmButton != null) _confirmButton.Click -= ConfirmButton_Click;
            if (_cancelButton != null) _cancelButton.Click -= CancelButton_Click;
        }

        private bool IsPhotoAllowed
        {
            get { return CameraUse != CameraCaptureUse.Video; }
        }

        private bool IsVideoAllowed
        {
            get { return CameraUse == CameraCaptureUse.Video || CameraUse == CameraCaptureUse.PhotoAndVideo; }
        }

        private async void CameraCaptureControl_Loaded(object sender, RoutedEventArgs e)
        {
            if (ShowOnLoad)
            {
                // Errors inside StartPreviewAsync are caught there, so this async void handler
                // does not throw.
                await StartPreviewAsync();
            }
        }

        private async void CameraCaptureControl_Unloaded(object sender, RoutedEventArgs e)
        {
            // Releasing on Unloaded frees the camera whenever the control leaves the tree.
            await StopCapture();
        }

        #region Preview

        /// <summary>
        /// Opens the camera (and the microphone when video is offered) and shows its preview.
        /// </summary>
        public async Task StartPreviewAsync()
        {
            // A second call while the preview runs, or while another step is in flight, returns
            // without doing anything.
            if (_isPreviewing || _isBusy)
            {
                return;
            }
            _isBusy = true;
            try
            {
                var videoDevice = await FindVideoDeviceAsync();
                if (videoDevice == null)
                {
                    // With no camera found, it returns quietly: no state change and no event, and
                    // the finally block still clears _isBusy.
                    return;
                }
                VideoDevice = videoDevice;
                VideoDeviceId = videoDevice.Id;
                VideoDeviceName = videoDevice.Name;
                VideoDeviceEnclosureLocation = videoDevice.EnclosureLocation;

                // Example: with CameraUse set to Photo, the mode is Video even if
                // StreamingCaptureMode is AudioAndVideo, so no microphone is looked up.
                var mode = IsVideoAllowed ? StreamingCaptureMode : StreamingCaptureMode.Video;
                var settings = new MediaCaptureInitializationSettings
                {
                    VideoDeviceId = videoDevice.Id,
                    StreamingCaptureMode = mode,
                };
                if (mode != StreamingCaptureMode.Video)
                {
                    var audioDevice = await FindAudioDeviceAsync();
                    // If no audio device is found, AudioDeviceId is left out of the settings and
                    // the audio properties keep their old values.
                    if (audioDevice != null)
                    {
                        AudioDevice = audioDevice;
                        AudioDeviceId = audioDevice.Id;
                        AudioDeviceName = audioDevice.Name;
                        settings.AudioDeviceId = audioDevice.Id;
                    }
                }

                _capture = new MediaCapture();
                // Subscribed before initialization and removed again in ReleaseCaptureAsync, so
                // each capture object is hooked exactly once.
                _capture.Failed += Capture_Failed;
                await _capture.InitializeAsync(settings);

                if (!UseDefaultPhotoResolution)
                {
                    var photoProperties = _capture.GetPreferedVideoEncodingProperties(MediaStreamType.Photo);
                    await _capture.VideoDeviceController.SetMediaStreamPropertiesAsync(MediaStreamType.Photo, photoProperties);
                }
                // Applied after InitializeAsync, because the device controller's flash and torch
                // support is only known once the device is open.
                ApplyFlashSettings();
                // The rotation depends on the display orientation and on IsCounterClockwise, which
                // reads the camera panel and preview mirroring.
                _capture.SetPreviewRotation(MediaCaptureHelper.VideoRotationLookup(CurrentOrientation, IsCounterClockwise));

                if (_previewElement != null)
                {
                    _previewElement.Source = _capture;
                }
                await _capture.StartPreviewAsync();
                // Set only after StartPreviewAsync succeeds, so ReleaseCaptureAsync never stops a
                // preview that never started.
                _isPreviewing = true;
                GoToState("Previewing");
            }
            catch (Exception ex)
            {
                LogHelper.LogApp("CameraCaptureControl", ex.Message);
                // Any failure during opening disposes the half-built capture; its preview is not
                // stopped, because _isPreviewing is still false.
                await ReleaseCaptureAsync();
            }
            finally
            {
                _isBusy = false;
            }
        }

        private async Task<DeviceInformation> FindVideoDeviceAsync()
        {
            // An explicit id is used only when automatic picking is off. Otherwise the preferred
            // panel is tried first and then the fallback helper, which can still return null.
            if (!string.IsNullOrEmpty(VideoDeviceId) && !PickVideoDeviceAutomatically)
            {
                return await DeviceInformation.CreateFromIdAsync(VideoDeviceId);
            }
            var device = await MediaCaptureHelper.GetVideoCapture(PreferredCameraType);
            return device ?? await MediaCaptureHelper.GetBackOrDefaulCameraIdAsync();
        }

        private async Task<DeviceInformation> FindAudioDeviceAsync()
        {
            if (!string.IsNullOrEmpty(AudioDeviceId) && !PickAudioDeviceAutomatically)
            {
                return await DeviceInformation.CreateFromIdAsync(AudioDeviceId);
            }
            var devices = await DeviceInformation.FindAllAsync(DeviceClass.AudioCapture);
            // The first audio capture device, or null when there is none.
            return devices.FirstOrDefault();
        }

        private static DisplayOrientations CurrentOrientation
        {
            get { return DisplayInformation.GetForCurrentView().CurrentOrientation; }
        }

        private bool IsCounterClockwise
        {
            get
            {
                // Before any camera is opened the panel is Unknown, and mirroring counts as false
                // when there is no capture object.
                var panel = VideoDeviceEnclosureLocation == null ? Panel.Unknown : VideoDeviceEnclosureLocation.Panel;
                bool mirroring = _capture != null && _capture.GetPreviewMirroring();
                return MediaCaptureHelper.VideoPreviewCounterClockWiseRotation(mirroring, panel);
            }
        }

        private void ApplyFlashSettings()
        {
            if (_capture == null)
            {
                return;
            }
            var controller = _capture.VideoDeviceController;
            // Each control is checked for support first; a camera without a flash or torch
            // silently ignores those settings.
            if (controller.FlashControl.Supported)
            {
                controller.FlashControl.Auto = PreferedFlashMode == FlashMode.Auto;
                controller.FlashControl.Enabled = PreferedFlashMode != FlashMode.Disable;
            }
            if (controller.TorchControl.Supported)
            {
                controller.TorchControl.Enabled = TorchEnable;
            }
        }

        private static void OnFlashSettingChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((CameraCaptureControl)d).ApplyFlashSettings();
        }

        private async void SwitchCameraButton_Click(object sender, RoutedEventArgs e)
        {
            if (_isRecording || _isBusy)
            {
                return;
            }
            // Anything other than Front becomes Front. Example: Back or Unknown goes to Front, and
            // Front goes to Back.
            PreferredCameraType = PreferredCameraType == Panel.Front ? Panel.Back : Panel.Front;
            // Cleared so a stale explicit id does not pin the old camera when
            // PickVideoDeviceAutomatically is false.
            VideoDeviceId = null;
            // Released first, because StartPreviewAsync returns early while _isPreviewing is still
            // true.
            await ReleaseCaptureAsync();
            await StartPreviewAsync();
        }

        private void Capture_Failed(MediaCapture sender, MediaCaptureFailedEventArgs errorEventArgs)
        {
            // Copying the delegate first means a handler removed between the check and the call
            // cannot cause a null call.
            var handler = CameraFailed;
            if (handler != null)
            {
                handler(this, errorEventArgs);
            }
        }

        #endregion

        #region Photo

        private async void CaptureButton_Click(object sender, RoutedEventArgs e)
        {
            // A photo needs a running preview, no recording in progress, no other step in flight,
            // and a use that allows photos.
            if (!_isPreviewing || _isRecording || _isBusy || !IsPhotoAllowed)
            {
                return;
            }
            _isBusy = true;
            try
            {
                if (PhotoCaptureCountdownSeconds > 0)
                {
                    await Task.Delay(TimeSpan.FromSeconds(PhotoCaptureCountdownSeconds));
                }
                // The name comes from the current tick count, and GenerateUniqueName adds a suffix
                // if that name already exists.
                var file = await ApplicationData.Current.TemporaryFolder.CreateFileAsync(
                    string.Format("photo_{0}.jpg", DateTime.Now.Ticks), CreationCollisionOption.GenerateUniqueName);
                var rotation = MediaCaptureHelper.PhotoRotationLookup(CurrentOrientation, IsCounterClockwise);
                using (var captured = new InMemoryRandomAccessStream())
                {
                    // The photo is captured into memory first so it can be re-encoded with the
                    // rotation into the file. Seek(0) rewinds past the bytes just written, so the
                    // re-encoder reads them from the start.
                    await _capture.CapturePhotoToStreamAsync(ImageEncodingProperties.CreateJpeg(), captured);
                    captured.Seek(0);
                    using (var output = await file.OpenAsync(FileAccessMode.ReadWrite))
                    {
                        await MediaCaptureHelper.ReencodePhotoAsync(captured, output, rotation);
                    }
                }
                await ShowReviewAsync(file, false);
            }
            catch (Exception ex)
            {
                // A failed capture is only logged; the visual state stays Previewing.
                LogHelper.LogApp("CameraCaptureControl", ex.Message);
            }
            finally
            {
                _isBusy = false;
            }
        }

        #endregion

        #region Video

        private async void RecordButton_Click(object sender, RoutedEventArgs e)
        {
            // A single button toggles recording, and the current _isRecording value decides which
            // way it goes.
            if (_isRecording)
            {
                await StopRecordAsync();
            }
            else
            {
                await StartRecordAsync();
            }
        }

        private async Task StartRecordAsync()
        {
            // The same gate as a photo, except that the use must allow video.
            if (!_isPreviewing || _isBusy || !IsVideoAllowed)
            {
                return;
            }
            _isBusy = true;
            try
            {
                var file = await ApplicationData.Current.TemporaryFolder.CreateFileAsync(
                    string.Format("video_{0}.mp4", DateTime.Now.Ticks), CreationCollisionOption.GenerateUniqueName);
                // The record rotation is set from the orientation at the moment recording starts.
                _capture.SetRecordRotation(MediaCaptureHelper.VideoRotationLookup(CurrentOrientation, IsCounterClockwise));
                await _capture.StartRecordToStorageFileAsync(MediaEncodingProfile.CreateMp4(VideoEncodingQuality), file);
                // Kept at the start so StopRecordAsync knows which file to review.
                _capturedFile = file;
                _isRecording = true;
                RecordTotalSeconds = 0;
                // A new timer is created for each recording; StopRecordTimer stops and drops it.
                _recordTimer = new DispatcherTimer { Interval = TimeSpan.FromSeconds(1) };
                _recordTimer.Tick += RecordTimer_Tick;
                _recordTimer.Start();
                GoToState("Recording");
            }
            catch (Exception ex)
            {
                LogHelper.LogApp("CameraCaptureControl", ex.Message);
            }
            finally
            {
                _isBusy = false;
            }
        }

        private async void RecordTimer_Tick(object sender, object e)
        {
            RecordTotalSeconds += 1;
            // Example: with RecordLimit 15, the fifteenth tick brings the count to 15 and stops
            // the recording. A limit of 0 or below never stops it.
            if (RecordLimit > 0 && RecordTotalSeconds >= RecordLimit)
            {
                await StopRecordAsync();
            }
        }

        private async Task StopRecordAsync()
        {
            if (!_isRecording)
            {
                return;
            }
            // The timer and flag are cleared before awaiting, so a later tick or a second click
            // returns early instead of stopping twice.
            StopRecordTimer();
            _isRecording = false;
            try
            {
                await _capture.StopRecordAsync();
                // Reached only if stopping succeeds; on failure the error is logged and no review
                // is shown.
                await ShowReviewAsync(_capturedFile, true);
            }
            catch (Exception ex)
            {
                LogHelper.LogApp("CameraCaptureControl", ex.Message);
            }
        }

        private void StopRecordTimer()
        {
            if (_recordTimer != null)
            {
                _recordTimer.Stop();
                // Unhooking the tick lets the old timer go, so a late tick from it cannot reach
                // this control.
                _recordTimer.Tick -= RecordTimer_Tick;
                _recordTimer = null;
            }
        }

        #endregion

        #region Review

        private async Task ShowReviewAsync(StorageFile file, bool isVideo)
        {
            _capturedFile = file;
            _capturedIsVideo = isVideo;
            if (_reviewImage != null)
            {
                if (isVideo)
                {
                    // A video gets no preview image, and any earlier image is cleared so it is not
                    // shown for the video.
                    _reviewImage.Source = null;
                }
                else
                {
                    var bitmap = new BitmapImage();
                    // The photo is loaded fully into the bitmap before the stream is closed by
                    // using.
                    using (var stream = await file.OpenReadAsync())
                    {
                        await bitmap.SetSourceAsync(stream);
                    }
                    _reviewImage.Source = bitmap;
                }
            }
            GoToState("Reviewing");
        }

        private async void ConfirmButton_Click(object sender, RoutedEventArgs e)
        {
            // With no pending result, or while recording, the button does nothing.
            if (_capturedFile == null || _isRecording)
            {
                return;
            }
            var file = _capturedFile;
            bool isVideo = _capturedIsVideo;
            // Cleared before the await, so a second click during StopCapture returns early and the
            // event is raised only once.
            _capturedFile = null;
            // The camera is released before handlers run, so a handler can open the camera
            // elsewhere.
            await StopCapture();
            var handler = CameraCaptureCompleted;
            if (handler != null)
            {
                handler(this, new CaptureCompletedEventArgs(isVideo, file.Path, file));
            }
        }

        /// <summary>
        /// Drops the photo or video just taken and returns to the preview for another try.
        /// </summary>
        private async void CancelButton_Click(object sender, RoutedEventArgs e)
        {
            if (_capturedFile == null || _isRecording)
            {
                return;
            }
            var file = _capturedFile;
            _capturedFile = null;
            if (_reviewImage != null)
            {
                _reviewImage.Source = null;
            }
            // Preview was never stopped during review, so switching state is enough to return to
            // the live camera.
            GoToState("Previewing");
            try
            {
                // A failed delete is only logged; the control has already left review.
                await file.DeleteAsync();
            }
            catch (Exception ex)
            {
                LogHelper.LogApp("CameraCaptureControl", ex.Message);
            }
        }

        #endregion

        /// <summary>
        /// Ends any recording, stops the preview and releases the camera.
        /// </summary>
        public async Task StopCapture()
        {
            // The timer is stopped and the recording closed, but the file is not reviewed or
            // deleted here.
            if (_isRecording)
            {
                StopRecordTimer();
                _isRecording = false;
                try
                {
                    await _capture.StopRecordAsync();
                }
                catch (Exception ex)
                {
                    LogHelper.LogApp("CameraCaptureControl", ex.Message);
                }
            }
            await ReleaseCaptureAsync();
        }

        /// <summary>
        /// Releases the camera and hides the control.
        /// </summary>
        public async Task HideAsync()
        {
            await StopCapture();
            // Collapsed only after the camera is released; StartPreviewAsync does not make it
            // visible again.
            this.Visibility = Visibility.Collapsed;
        }

        private async Task ReleaseCaptureAsync()
        {
            // Taking the capture and setting the field to null first makes a repeated or
            // overlapping call see null and return, so each capture is disposed only once.
            var capture = _capture;
            _capture = null;
            if (capture == null)
            {
                return;
            }
            capture.Failed -= Capture_Failed;
            // StopPreviewAsync is called only for a preview that actually started; a failure there
            // is logged, and release still continues.
            if (_isPreviewing)
            {
                _isPreviewing = false;
                try
                {
                    await capture.StopPreviewAsync();
                }
                catch (Exception ex)
                {
                    LogHelper.LogApp("CameraCaptureControl", ex.Message);
                }
            }
            if (_previewElement != null)
            {
                // The preview element is detached before Dispose so it no longer points at a
                // disposed capture.
                _previewElement.Source = null;
            }
            capture.Dispose();
        }

        private void GoToState(string state)
        {
            // The state names must match the template's visual states; transitions are animated.
            VisualStateManager.GoToState(this, state, true);
        }
    }
}
