/*
 * Drives a press-and-hold voice recorder. Gesture commands start a CaptureDevice recording, and
 * each captured PCM buffer is passed through AudioProcessProvider, encoded to AAC or AMR, and
 * appended to an in-memory stream. A stop then writes that stream to a cache file and raises
 * AudioRecordCompleted. Starting goes through StartRecordAsync, which initialises the encoders and
 * capture device on demand; stopping goes through StopRecordEx or, when the duration cap is
 * reached, MaxRecordTimeToStopRecord, and both paths end in CompleteRecordEx. The shared
 * _stopPending flag blocks new starts and duplicate stops until CompleteRecordEx clears it.
 * Status, volume and completion go to the optional HostUserControl and to event subscribers.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using Windows.ApplicationModel.Core;
using Windows.Media.MediaProperties;
using Windows.Media.Playback;
using Windows.Storage;
using Windows.Storage.Streams;
using Windows.UI.Core;
using Windows.UI.Popups;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Input;
using Windows.UI.Xaml.Media;
using Windows.UI.Xaml.Media.Imaging;
using Newtonsoft.Json.Linq;
using prilalix.Da;
using prilalix.Resources;
using prilalix.Service.Helpers;
using System.IO;
using prilalix.Common.Utilities;
using SimpleCommunication;
using nbiz.provider;

namespace prilalix.Common.Controls
{
    /// <summary>
    /// 长按音频控件VM
    /// </summary>
    internal class AudioRecordPanelVM : NotificationObject, IDisposable
    {
        private bool _recordEnable = true;
        /// <summary>
        /// False while the finger is dragged into the cancel zone. Every stop path ANDs this value
        /// into its send decision, so a cancelled drag discards the recording.
        /// </summary>
        private bool _recordProcess = true;
        private bool _useAAC           = true;  //默认使用aac编码
        /// <summary>
        /// Compared against the duration computed for each captured buffer; the default of 120 *
        /// 1000 ends a recording at 120000 ms.
        /// </summary>
        public int MaxAudioDurationMS  = 120 * 1000; //120秒

        //只有“完成”状态下，发送；其他状态下，取消;
        private bool _audioSend = true;
        /// <summary>
        /// The gesture commands below are created on first access to their getters and reused
        /// afterwards.
        /// </summary>
        private DelegateCommand<ManipulationStartedRoutedEventArgs> _recordBtnManipulationStarted;
        private DelegateCommand<ManipulationDeltaRoutedEventArgs> _recordBtnManipulationDelta;
        private DelegateCommand<ManipulationCompletedRoutedEventArgs> _recordBtnManipulationCompleted;
        private DelegateCommand<HoldingRoutedEventArgs> _recordBtnHolding;

        /// <summary>
        /// True only after InitAudioDeviceAsync has reset the encoders and created the device.
        /// DisposeCaptureDevice clears it, so every new recording initialises again.
        /// </summary>
        private bool _deviceInitSuccess;
        private bool _showRecordAnimation;
        /// <summary>
        /// Set synchronously when a stop begins and cleared in CompleteRecordEx. While set,
        /// StartRecordAsync and StopRecordEx do nothing and buffers past the cap no longer trigger
        /// a stop.
        /// </summary>
        private bool _stopPending = false;

        /// <summary>
        /// Holds the encoded frames of the current recording. A new instance is created with each
        /// new capture device, and it is truncated when recording starts.
        /// </summary>
        private MemoryStream _encodedAudioStream;
        private MediaEncodingProfile _mediaProfile;
        private CaptureDevice _captureDevice;

        private AudioRecordFormat _audioRecordFormat = AudioRecordFormat.Aac;

        /// <summary>
        /// Overwritten from the sink time of every buffer; stop paths read it when they begin.
        /// </summary>
        private int _audioRecordDurationMS = 0;
        /// <summary>
        /// Optional; when set, it receives the same status and volume values as the events.
        /// </summary>
        public AudioRecordPanel HostUserControl = null;

        public event EventHandler<AudioRecordStatusChangedArgs> AudioRecordStatusChanged;

        public event EventHandler<AudioRecordVolumeArgs> AudioRecordVolumeChanged;

        public event EventHandler<AudioRecordCompletedArgs> AudioRecordCompleted;

        public AudioRecordFormat AudioRecordFormat
        {
            get { return this._audioRecordFormat; }
            set
            {
                if (this._audioRecordFormat != value)
                {
                    this._audioRecordFormat = value;
                    this.RaisePropertyChanged(() => this.AudioRecordFormat);
                }
            }
        }

        /// <summary>
        /// Last reported status, used to suppress repeat notifications.
        /// </summary>
        private AudioRecordStatus _recordStatus;

        /// <summary>
        /// Returns early on an unchanged status. For example, a drag that raises many delta events
        /// while staying in the recording zone produces a single Recording notification.
        /// </summary>
        private void InvokeAudioRecordStatusChanged(AudioRecordStatus status)
        {
            if (this._recordStatus == status)
            {
                return;
            }
            this._recordStatus = status;
            if (this.HostUserControl != null)
                this.HostUserControl.RecordStatus = status;

            if (this.AudioRecordStatusChanged != null)
                this.AudioRecordStatusChanged(this, new AudioRecordStatusChangedArgs(status));
        }

        /// <summary>
        /// The host control gets the volume truncated to an int, while event subscribers get the
        /// full double.
        /// </summary>
        private void InvokeAudioRecordVolumeChanged(double volume)
        {
            if (this.HostUserControl != null)
                this.HostUserControl.RecordVolume = (int) volume;

            if (this.AudioRecordVolumeChanged != null)
                this.AudioRecordVolumeChanged(this, new AudioRecordVolumeArgs(volume));
        }

        public bool RecordEnable
        {
            get { return _recordEnable; }
            set
            {
                if (this._recordEnable != value)
                {
                    this._recordEnable = value;
                    this.RaisePropertyChanged(() => this.RecordEnable);
                }
            }
        }

        public bool RecordProcess
        {
            get { return this._recordProcess; }
            set
            {
                if (this._recordProcess != value)
                {
                    this._recordProcess = value;
                    this.RaisePropertyChanged(() => this.RecordProcess);
                }
            }
        }

        public bool ShowRecordAnimation
        {
            get { return _showRecordAnimation; }
            set
            {
                if (this._showRecordAnimation != value)
                {
                    this._showRecordAnimation = value;
                    this.RaisePropertyChanged(() => this.ShowRecordAnimation);
                }
            }
        }

        private AudioRecordFormUI _audioRecordFormUI;

        public AudioRecordFormUI AudioRecordFormUI
        {
            get
            {
                return this._audioRecordFormUI;
            }
            set
            {
                if (this._audioRecordFormUI != value)
                {
                    this._audioRecordFormUI = value;
                    this.RaisePropertyChanged(() => this.AudioRecordFormUI);
                }
            }
        }

        private DelegateCommand<RoutedEventArgs> _recordBtnClickCommand;

        /// <summary>
        /// 录音按钮的点击命令
        /// * 录音
        /// </summary>
        public DelegateCommand<RoutedEventArgs> RecordBtnClickCommand
        {
            get
            {
                if (this._recordBtnClickCommand == null)
                {
                    // Stops the recording and sends it unless the user is in the cancel zone,
                    // using the duration and stream as they are at the moment of the click.
                    this._recordBtnClickCommand = new DelegateCommand<RoutedEventArgs>((args) =>
                    {                        
                        StopRecordEx(this.RecordProcess, this._audioRecordDurationMS, this._encodedAudioStream);                        
                    });
                }
                return this._recordBtnClickCommand;
            }
        }

        private DelegateCommand<RoutedEventArgs> _recordCancelBtnClickCommand;
        /// <summary>
        /// 录音取消按钮的点击命令
        /// * 取消
        /// </summary>
        public DelegateCommand<RoutedEventArgs> RecordCancelBtnClickCommand
        {
            get
            {
                if (this._recordCancelBtnClickCommand == null)
                {
                    // Always stops with sending disabled, so the recording is discarded.
                    this._recordCancelBtnClickCommand = new DelegateCommand<RoutedEventArgs>((args) =>
                        {
                            StopRecordEx(false, this._audioRecordDurationMS, this._encodedAudioStream);
                        });
                }
                return this._recordCancelBtnClickCommand;
            }
        }

        public AudioRecordPanelVM()
        {
        }

        public DelegateCommand<HoldingRoutedEventArgs> RecordBtnHolding
        {
            get
            {
                if(this._recordBtnHolding == null){
                    // Start and Completed holding states map to starting and stopping; other
                    // holding states are ignored.
                    this._recordBtnHolding = new DelegateCommand<HoldingRoutedEventArgs>(async (e) =>
                    {
                        if (e.HoldingState == Windows.UI.Input.HoldingState.Started)
                        {
                            // If the flag is still set from an earlier gesture, waiting 500 ms
                            // lets that gesture's stop begin first. StartRecordAsync then ignores
                            // the call while a stop is pending.
                            if (this._audioRecordStarted)
                            {
                                await Task.Delay(500);
                            }
                            await this.StartRecordAsync();
                            this._audioRecordStarted = true;
                        }
                        else if (e.HoldingState == Windows.UI.Input.HoldingState.Completed)
                        {
                            // Completed can arrive while the start is still being awaited. Waiting
                            // 500 ms gives the device time to initialise, because otherwise
                            // StopRecordEx finds no initialised device and does nothing.
                            if (!this._audioRecordStarted)
                            {
                                await Task.Delay(500);
                            }
                            this.StopRecordEx(this._audioSend && this.RecordProcess, this._audioRecordDurationMS, this._encodedAudioStream);
                            this._audioRecordStarted = false;
                        }
                    });
                }
                return this._recordBtnHolding;
            }
        }

        /// <summary>
        /// Set after a holding start completes, and cleared by both the holding and the
        /// manipulation completion handlers.
        /// </summary>
        private bool _audioRecordStarted = false;

        public DelegateCommand<ManipulationStartedRoutedEventArgs> RecordBtnManipulationStarted
        {
            get
            {
                if (this._recordBtnManipulationStarted == null) {
                    // Handler with an empty body; the start of a manipulation changes nothing.
                    this._recordBtnManipulationStarted = new DelegateCommand<ManipulationStartedRoutedEventArgs>((e) =>
                    {
                    });
                }
                
                return this._recordBtnManipulationStarted;
            }
        }

        /// <summary>
        /// Initialises the device first, then empties the stream, starts capture, and only after
        /// capture has begun updates UI flags and status on the main view's dispatcher. If
        /// initialisation failed, nothing further happens.
        /// </summary>
        public async Task StartRecordAsync()
        {
            // A second start is ignored while the device is still recording, so overlapping
            // gestures do not begin a second capture. A start is also ignored while the previous
            // recording is still being completed.
            if (!this._stopPending && (this._captureDevice == null || !this._captureDevice.IsRecordingStarted()))
            {
                await this.InitAudioDeviceAsync(this.AudioRecordFormat);
                if (this._deviceInitSuccess && this._captureDevice != null && this._mediaProfile != null)
                {
                    // Drops bytes left from a previous recording when the same stream is reused.
                    if (this._encodedAudioStream != null)
                        this._encodedAudioStream.SetLength(0);
                    await this._captureDevice.StartRecordingAsync(this._mediaProfile);

                    await CoreApplication.MainView.CoreWindow.Dispatcher.RunAsync(CoreDispatcherPriority.Normal, () =>
                    {
                        // Resetting these flags clears any cancel state left from the previous
                        // gesture before the new recording is shown.
                        this.RecordProcess = true;
                        this.ShowRecordAnimation = true;
                        this._audioSend = true;
                        this.InvokeAudioRecordStatusChanged(AudioRecordStatus.Started);
                    });

                    this.ReportRecordEvent();
                }
            }
        }

        private void ReportRecordEvent()
        {
            // Reports the statistics event only when recording in AAC format.
            if (this.AudioRecordFormat == AudioRecordFormat.Aac)
            {
                EventStatistics.ReportEvent(InteractionEvent.AudioMessage.SingleClickAudio);
            }
        }

        public DelegateCommand<ManipulationDeltaRoutedEventArgs> RecordBtnManipulationDelta
        {
            get
            {
                if (this._recordBtnManipulationDelta == null)
                {
                    // Classifies the drag by its cumulative vertical translation. For example, Y =
                    // -150 is past -100, which gives Canceling; moving back to Y = -80 gives
                    // Recording again. Drags are ignored while no recording animation is shown.
                    this._recordBtnManipulationDelta = new DelegateCommand<ManipulationDeltaRoutedEventArgs>((e) =>
                        {
                            if (!this.ShowRecordAnimation)
                            {
                                return;
                            }
                            var trans = e.Cumulative.Translation;
                            if (trans.Y < -100)
                            {
                                this.RecordProcess = false;
                                this._audioSend = false;
                                this.InvokeAudioRecordStatusChanged(AudioRecordStatus.Canceling);
                            }
                            else
                            {
                                this.RecordProcess = true;
                                this._audioSend = true;
                                this.InvokeAudioRecordStatusChanged(AudioRecordStatus.Recording);
                            }
                        });
                }
                return this._recordBtnManipulationDelta;
            }
        }

        public DelegateCommand<ManipulationCompletedRoutedEventArgs> RecordBtnManipulationCompleted
        {
            get
            {
                if (this._recordBtnManipulationCompleted == null)
                {
                    this._recordBtnManipulationCompleted = new DelegateCommand<ManipulationCompletedRoutedEventArgs>((e) => {
                        // Sends only if neither the drag nor the click state has marked the
                        // recording as cancelled.
                        StopRecordEx(this._audioSend && this.RecordProcess, this._audioRecordDurationMS, this._encodedAudioStream);
                        this._audioRecordStarted = false;
                    });
                }
                return this._recordBtnManipulationCompleted;
            }
        }

        /// <summary>
        /// Takes the send decision, duration and stream as arguments, so they reflect the moment
        /// the stop was requested. _stopPending is set before the first await, so when both the
        /// holding and the manipulation completion call in, the second call returns at once.
        /// </summary>
        private async void StopRecordEx(bool audioSend, int audioDuration, MemoryStream audioStream)
        {
            if (!this._stopPending && this._deviceInitSuccess && this._captureDevice != null && this._mediaProfile != null)
            {
                this._stopPending = true;
                this.ShowRecordAnimation = false;
                // The cancel decision is already held in audioSend, so the visible cancel state is
                // cleared here.
                this.RecordProcess = true;

                this.InvokeAudioRecordStatusChanged(AudioRecordStatus.Stopped);
                // Capture is stopped before completion so that no further buffers are written to
                // the stream while it is saved.
                await this._captureDevice.StopRecordingAsync();

                //等待两个动画先展示完成，
                await Task.Delay(TimeSpan.FromMilliseconds(500));

                this.CompleteRecordEx(audioSend, audioDuration, audioStream);

            }
        }

        private void MediaPlayer_CurrentStateChanged(MediaPlayer sender, object args)
        {
        }

        /// <summary>
        /// Returns without change for AudioRecordFormat.None, and reuses the existing setup when
        /// the format is the same and initialisation has already succeeded. A failure at either
        /// stage logs the error and sets RecordEnable to false.
        /// </summary>
        private async Task InitAudioDeviceAsync(AudioRecordFormat audioRecordFormat)
        {
            if (audioRecordFormat == AudioRecordFormat.None)
            {
                return;
            }

            if (this.AudioRecordFormat == audioRecordFormat && this._deviceInitSuccess)
            {
                return;
            }

            this.AudioRecordFormat = audioRecordFormat;
            // _useAAC selects the encoder in the buffer callback and the file extension and header
            // in the save path.
            this._useAAC = audioRecordFormat == AudioRecordFormat.Aac;
            try
            {
                // The encoders are reset on every initialisation, even when a capture device
                // already exists.
                AudioProcessProvider.Reset(1, 16000, this.AudioRecordFormat == AudioRecordFormat.Amr, 16000,
                    8000);
                if (this.AudioRecordFormat == AudioRecordFormat.Aac)
                {
                    AacEncodeProvider.Reset(16000, 1);
                }
                else if (this.AudioRecordFormat == AudioRecordFormat.Amr)
                {
                    AmrEncodeProvider.Reset(8000, 1);
                }
            }
            catch (Exception ex)
            {
                LogHelper.LogErr(@"AudioRecordControlPanel init encoder Exception : {0}", ex.Message);
                this._deviceInitSuccess = false;
                this.RecordEnable = false;
                return;
            }

            // The device is created only when none exists. DisposeCaptureDevice removes it after
            // each completion, so every later recording creates a fresh device, profile and
            // stream.
            if (this._captureDevice == null)
                try
                {
                    this._captureDevice = new CaptureDevice();
                    this._captureDevice.CaptureFailed += this.CaptureDevice_CaptureFailed;
                    this._captureDevice.StreamSinkArrived += this.CaptureDevice_StreamSinkArrived;
                    await this._captureDevice.InitializeAsync();

                    this._mediaProfile = new MediaEncodingProfile();
                    // Capture is requested as 16-bit mono PCM at 16000 Hz with no video or
                    // container, so each buffer holds raw samples.
                    this._mediaProfile.Audio = AudioEncodingProperties.CreatePcm(16000, 1, 16);
                    this._mediaProfile.Video = null;
                    this._mediaProfile.Container = null;
                    this._encodedAudioStream = new MemoryStream();
                }
                catch (Exception ex)
                {
                    LogHelper.LogErr(@"AudioRecordControlPanel init capture Exception : {0}", ex.Message);
                    this._deviceInitSuccess = false;
                    this.RecordEnable = false;
                    return;
                }

            this._deviceInitSuccess = true;
        }

        private int _recordVolumeUIEvent;

        /// <summary>
        /// Runs once per captured buffer: it updates the volume display, enforces the duration cap,
        /// and otherwise processes, encodes and appends the samples.
        /// </summary>
        private void CaptureDevice_StreamSinkArrived(object sender, StreamSinkEventArgs e)
        {
            List<byte> data = e.Buffer.ToList();

            //录音回调中UI调用占用较大资源，控制回调次数，防止界面卡顿
            {
                // Volume is computed for every buffer but sent to the UI only on every tenth.
                // Buffers 1 to 9 just increment the counter; the tenth posts the value and resets
                // the counter to 0. The dispatcher call is not awaited.
                var volume = AudioRecordHelper.GetMicrophoneVolume(data);
                this._recordVolumeUIEvent++;
                if (this._recordVolumeUIEvent == 10)
                {
                    CoreApplication.MainView.CoreWindow.Dispatcher.RunAsync(CoreDispatcherPriority.Normal, () =>
                    {
                        this.InvokeAudioRecordVolumeChanged(volume);
                    });
                    this._recordVolumeUIEvent = 0;
                }
            }

            // The sink time is cast to int and divided by 10000. For example, 25,000,000 gives
            // 2500 ms, and 1,200,010,000 gives 120001 ms, which exceeds the 120000 cap and is
            // clamped.
            this._audioRecordDurationMS = (int)e.SinkTime / 10000;
            if (this._audioRecordDurationMS > this.MaxAudioDurationMS)
            {
                this._audioRecordDurationMS = this.MaxAudioDurationMS;
                // Only the first buffer over the cap starts the stop, because _stopPending is then
                // set. That buffer and every later one are returned from without being encoded.
                if (!this._stopPending)
                    this.MaxRecordTimeToStopRecord();                
                return ;
            }

            // The bytes are read in pairs and each pair becomes one unsigned 16-bit sample through
            // BitConverter's platform byte order. The buffer is therefore expected to hold an even
            // number of bytes.
            IList<ushort> pcm16z0 = new List<ushort>();
            IList<ushort> pcm16z0_src = new List<ushort>();
            for (int i = 0; i < data.Count; i++, i++)
            {
                ushort t = BitConverter.ToUInt16(new byte[] { data[i], data[i + 1] }, 0);
                pcm16z0.Add(t);
            }
            // The processed list replaces the empty list created above.
            pcm16z0_src = AudioProcessProvider.Apply(pcm16z0);

            // Converts the processed samples back to bytes, two per sample, so new_data is sized
            // from the processed sample count.
            int count = 0;
            int sample_cnt = pcm16z0_src.Count;
            byte[] new_data = new byte[sample_cnt * 2];
            for (int i = 0; i < sample_cnt; i++)
            {
                var s = pcm16z0_src[i];
                byte[] b = BitConverter.GetBytes(s);

                new_data[count++] = b[0];
                new_data[count++] = b[1];
            }
            // The chosen encoder's output is appended to the encoded stream at its current
            // position.
            IList<byte> encodedData = new List<byte>();
            if (this._useAAC)
                encodedData = AacEncodeProvider.Apply(new_data.ToList());
            else
                encodedData = AmrEncodeProvider.Apply(new_data.ToList());
            this._encodedAudioStream.Write(encodedData.ToArray(), 0, encodedData.Count);
        }

        /// <summary>
        /// Sets _stopPending and stops capture, then on the dispatcher hides the animation, reports
        /// Stopped and shows a dialog. Completion is deferred until the dialog is dismissed, so
        /// _stopPending stays set until then.
        /// </summary>
        private async void MaxRecordTimeToStopRecord()
        {
            this._stopPending = true;
            await this._captureDevice.StopRecordingAsync();

            await CoreApplication.MainView.CoreWindow.Dispatcher.RunAsync(CoreDispatcherPriority.Normal, () =>
            {
                this.ShowRecordAnimation = false;
                this.InvokeAudioRecordStatusChanged(AudioRecordStatus.Stopped);

                var dialog = new CommonMessageBox
                {
                    RightButtonContent = AppResources.Current["RecordBeyondLimitDurationRightButton"]
                };

                dialog.Dismissed += (s, args) =>
                {
                    // A result of 0 clears _audioSend. Any other result keeps the earlier
                    // decision, so a recording already dragged into the cancel zone is still
                    // discarded through RecordProcess.
                    if ((int)args.Result == 0)
                    {
                        this._audioSend = false;
                    }
                    this.CompleteRecordEx(this._audioSend && this.RecordProcess, this._audioRecordDurationMS, this._encodedAudioStream);
                };

                dialog.Show(AppResources.Current["RecordBeyondLimitDurationTip"], "", CustomMessageBoxButton.OkCancel);
            });
        }

        /// <summary>
        /// Releases the capture device and clears _stopPending before deciding what to do. It saves
        /// the recording only when audioSend and the current RecordProcess are both true, a stream
        /// exists, a cache directory is found and the data is long enough; otherwise it reports an
        /// unsuccessful completion.
        /// </summary>
        private void CompleteRecordEx(bool audioSend, int audioRecordDuration, MemoryStream audioStream)
        {
            this.DisposeCaptureDevice();
            this._stopPending = false;

            string audio_name = null;
            string audio_path = null;

            if (audioSend && this.RecordProcess)
            {
                if (audioStream != null)
                {
                    // The file name is the current timestamp followed by .aac or .amr, matching
                    // the encoder that was used.
                    audio_name = TimeUtil.GetCurrentTimeStamp() + (this._useAAC ? ".aac" : ".amr");
                    if (!PrilalixCoreProvider.GetUserCacheDirectory(UserCacheDirectoryType.AudioSend, out audio_path))
                    {
                        LogHelper.LogErr("[GetUserCacheDirectory]AudioRecordControlPanel Get Audio Path Null.");
                        // Returns without raising AudioRecordCompleted, so subscribers get no
                        // completion for this recording.
                        return;
                    }
                    audio_path += audio_name;

                    // Rewinds the stream, because SaveLocalFile copies from the current position.
                    audioStream.Seek(0, SeekOrigin.Begin);
                    // Encoded data shorter than 1500 bytes is discarded with a prompt. For
                    // example, 1200 bytes is reported as unsuccessful.
                    if (audioStream.Length < 1500) //过滤长度过小录音
                    {
                        audioSend = false;
                        SlidePrompt sp = new SlidePrompt();
                        sp.StartPrompt(AppResources.Current["RecordDurationTooShortTip"], 2000);
                    }
                    else
                    {                        
                        this.SaveLocalFile(audio_name, audio_path, audioRecordDuration, audioStream);
                        // SaveLocalFile raises the completion event itself, so returning here
                        // skips the unsuccessful report below.
                        return;
                    }
                }
            }
            // Reached on cancel, on a missing stream or on a recording that is too short; it
            // reports failure with empty name and path and zero duration and size.
            if(this.AudioRecordCompleted!=null)
                this.AudioRecordCompleted(this, new AudioRecordCompletedArgs(false, this.AudioRecordFormat, "", "", 0, 0));
        }

        /// <summary>
        /// Creates or replaces the file at audioFilePath under the local user folder, writes an AMR
        /// header when needed, copies the stream and closes the file. It then raises
        /// AudioRecordCompleted on the dispatcher with the duration in whole seconds (2500 ms gives
        /// 2) and the encoded stream length, which excludes the header.
        /// </summary>
        private async void SaveLocalFile(string audioFileName, string audioFilePath, int audioRecordDuration, MemoryStream audioStream)
        {
            StorageFile storageFile = await StoreFolderAccess.LocalUserFolder.CreateFileAsync(audioFilePath, CreationCollisionOption.ReplaceExisting);
            Stream fileStream = await storageFile.OpenStreamForWriteAsync();

            try
            {
                if (!this._useAAC) //写AMR头
                {
                    // "#!AMR\n" is the 6-byte magic that AMR files begin with; AAC output is
                    // written without a header.
                    byte[] headBytes = Encoding.UTF8.GetBytes("#!AMR\n");
                    fileStream.Write(headBytes, 0, 6);
                }

                await audioStream.CopyToAsync(fileStream);

            }
            finally
            {
                if (fileStream != null)
                    fileStream.Dispose();
            }

            await CoreApplication.MainView.CoreWindow.Dispatcher.RunAsync(CoreDispatcherPriority.Normal, () =>
            {
                if (this.AudioRecordCompleted != null)
                    this.AudioRecordCompleted(this, new AudioRecordCompletedArgs(true, this.AudioRecordFormat ,audioFileName, audioFilePath, (int)(audioRecordDuration/1000), audioStream.Length));
            });
        }

        private void CaptureDevice_CaptureFailed(object sender, Windows.Media.Capture.MediaCaptureFailedEventArgs e)
        {
        }

        /// <summary>
        /// Releases only the encoded stream; the capture device is released through
        /// DisposeCaptureDevice.
        /// </summary>
        private void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (this._encodedAudioStream != null)
                    this._encodedAudioStream.Dispose();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Starts the device cleanup without awaiting it and detaches both handlers, so later
        /// buffers from that device no longer reach this view model. Clearing the fields forces the
        /// next StartRecordAsync to initialise again.
        /// </summary>
        private void DisposeCaptureDevice() //清理相关资源
        {
            if (this._captureDevice != null)
            {
                this._captureDevice.CleanUpAsync();
                this._captureDevice.CaptureFailed -= this.CaptureDevice_CaptureFailed;
                this._captureDevice.StreamSinkArrived -= this.CaptureDevice_StreamSinkArrived;
                this._captureDevice = null;
                this._deviceInitSuccess = false;
                this._mediaProfile = null;
            }
        }

        public void OnLoad()
        {
        }

        /// <summary>
        /// Releases the capture device without completing any recording in progress, so no
        /// AudioRecordCompleted is raised for it.
        /// </summary>
        public void Unload()
        {
            this.DisposeCaptureDevice();
        }
    }
}
