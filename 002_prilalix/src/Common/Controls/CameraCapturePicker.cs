/*
 * Shows a camera capture control inside a popup so a caller can take a photo or video with one
 * Show call and get the result through events. The picker holds the capture settings and copies
 * them onto a new control on each Show. It reuses one popup and swaps its child each time. When
 * the control reports a capture, the popup is closed first and Completed is raised with the file.
 * A back press or Close also closes the popup, but raises Completed with null. Camera errors pass
 * straight to Failed without closing anything.
 */
using System;
using System.Threading.Tasks;
using Windows.Foundation;
using Windows.Devices.Enumeration;
using Windows.Media.MediaProperties;
using Windows.UI.Popups;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Media;
using Windows.Media.Capture;
using System.ComponentModel;
using Windows.Storage;
using Panel = Windows.Devices.Enumeration.Panel;

namespace prilalix.Common.Controls
{
    /// <summary>
    /// Result passed to Completed after a capture; when the user cancels, Completed gets null
    /// instead of an instance.
    /// </summary>
    public class CameraCapturePickerCompletedEventArgs
    {
        public CameraCapturePickerCompletedEventArgs(bool is_video, string file_path, StorageFile file)
        {
            FilePath = file_path;
            File = file;
            IsVideo = is_video;
        }

        public string FilePath { get; private set; }

        public StorageFile File { get; private set; }

        public bool IsVideo { get; private set; }
    }

    public class CameraCapturePicker
    {
        private PopupUIBase popup_;
        public event TypedEventHandler<object, CameraCapturePickerCompletedEventArgs> Completed;
        public event TypedEventHandler<object, MediaCaptureFailedEventArgs> Failed;

        /// <summary>
        /// Defaults: back camera, auto flash, VGA quality, video streaming mode, photo and video
        /// use, a record limit of 60, and button text looked up from app resources.
        /// </summary>
        public CameraCapturePicker()
        {
            ShowOnLoad = true;
            RecordLimit = 60;
            TorchEnable = false;
            ConfirmText = Resources.AppResources.Current["Ok"];
            CancelText = Resources.AppResources.Current["Cancel"];
            CameraUse = CameraCaptureControl.CameraCaptureUse.PhotoAndVideo;
            VideoEncodingQuality = VideoEncodingQuality.Vga;
            StreamingCaptureMode = StreamingCaptureMode.Video;
            PreferredCameraType = Panel.Back;
            PreferedFlashMode = CameraCaptureControl.FlashMode.Auto;
        }

        public string ConfirmText { get; set; }

        public string CancelText { get; set; }

        public bool ShowOnLoad { get; set; }

        public int RecordLimit { get; set; }

        public Panel PreferredCameraType { get; set; }

        public CameraCaptureControl.FlashMode PreferedFlashMode { get; set; }

        public bool TorchEnable { get; set; }

        public VideoEncodingQuality VideoEncodingQuality { get; set; }

        public StreamingCaptureMode StreamingCaptureMode { get; set; }

        public CameraCaptureControl.CameraCaptureUse CameraUse { get; set; }

        public void Show()
        {
            // A new control is built on every Show, so settings changed between calls take effect
            // on the next one.
            var capture = new CameraCaptureControl
                {
                    ShowOnLoad = ShowOnLoad,
                    ConfirmText = ConfirmText,
                    CancelText = CancelText,
                    CameraUse = CameraUse,
                    RecordLimit = RecordLimit,
                    TorchEnable = TorchEnable,
                    VideoEncodingQuality = VideoEncodingQuality,
                    StreamingCaptureMode = StreamingCaptureMode,
                    PreferredCameraType = PreferredCameraType,
                    PreferedFlashMode = PreferedFlashMode
                };
            capture.CameraCaptureCompleted += capture_CameraCaptureCompleted;
            capture.CameraFailed += capture_CameraFailed;

            // The popup and its BackPressed subscription are created only once, so repeated Show
            // calls never attach a second back handler.
            if (popup_ == null)
            {
                popup_ = new PopupUIBase();
                popup_.BackPressed += popup_BackPressed;
            }

            popup_.ChildElement = capture;
            popup_.Show();
        }

        private void popup_BackPressed(object sender, CancelEventArgs e)
        {
            // Cancelling the event stops the default back handling; Close then closes the popup
            // and signals cancellation.
            e.Cancel = true;
            Close();
        }

        private void capture_CameraFailed(object sender, MediaCaptureFailedEventArgs e)
        {
            OnMediaFailed(e);
        }

        /// <summary>
        /// The popup is awaited closed before Completed is raised, so handlers run after it is
        /// gone. Because the method is async void, an exception from CloseAsync cannot reach the
        /// caller.
        /// </summary>
        private async void capture_CameraCaptureCompleted(object sender, CaptureCompletedEventArgs e)
        {
            if (popup_ != null)
            {
                await popup_.CloseAsync();
            }
            OnComplete(new CameraCapturePickerCompletedEventArgs(e.IsVideo, e.FilePath, e.File));
        }

        public async void Close()
        {
            if (popup_ != null)
            {
                await popup_.CloseAsync();
            }
            // Null arguments mean the user cancelled, so Completed handlers must check for null
            // before reading File or FilePath.
            OnComplete(null);
        }

        private void OnComplete(CameraCapturePickerCompletedEventArgs e)
        {
            // The delegate is copied to a local, so a handler that unsubscribes between the null
            // check and the call cannot cause a null reference.
            var handler = Completed;
            if (handler != null)
            {
                handler(this, e);
            }
        }

        private void OnMediaFailed(MediaCaptureFailedEventArgs e)
        {
            var handler = Failed;
            if (handler != null)
            {
                handler(this, e);
            }
        }

        /// <summary>
        /// Acts only when the popup exists and its current child is a CameraCaptureControl;
        /// otherwise it does nothing. StopCapture below follows the same rule.
        /// </summary>
        private async Task HideAsync()
        {
            if (popup_ != null)
            {
                var capture = popup_.ChildElement as CameraCaptureControl;
                if (capture != null)
                {
                    await capture.HideAsync();
                }
            }
        }

        private async Task StopCapture()
        {
            if (popup_ != null)
            {
                var capture = popup_.ChildElement as CameraCaptureControl;
                if (capture != null)
                {
                    await capture.StopCapture();
                }
            }
        }
        
    }
}
