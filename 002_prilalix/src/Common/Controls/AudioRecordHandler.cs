/*
 * Shows an audio recording panel in a popup and passes what it reports back out as events on this
 * task. Show builds a new AudioRecorder on each call and copies the format and maximum duration
 * into it. It also hands the recorder two commands, and their actions raise
 * AudioRecordStatusChanged and AudioRecordCompleted from this task. A completed result with
 * Confirm set also closes the popup, and a back press on the popup closes it too.
 */
using System;
using System.Runtime.InteropServices.WindowsRuntime;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Controls.Primitives;
using Windows.UI.Xaml.Input;
using Windows.UI.Xaml.Media;
using Windows.UI.Xaml.Shapes;
using System.Windows.Input;
using Windows.Media.Capture;
using Windows.Foundation;
using Windows.Storage;
using Windows.UI.Core;
using Windows.UI.Xaml.Media.Animation;
using Windows.System.Threading;


namespace prilalix.Common.Controls
{
    /// <summary>
    /// 录音控件 允许选择不同获取方式
    /// </summary>
    public class AudioRecorderTask
    {

        public event EventHandler<AudioRecordStatusChangedArgs> AudioRecordStatusChanged;         
        public event EventHandler<AudioRecordCompletedArgs> AudioRecordCompleted;

        /// <summary>
        /// One popup is created with the task and reused by every Show, so each Show replaces its
        /// child with a new recorder panel.
        /// </summary>
        PopupUIBase popup_ = new PopupUIBase();
        
        public AudioRecorderTask()
        {
            this.AudioRecordFormat = AudioRecordFormat.Aac;
            // 2 * 60 * 1000 = 120000, the same value as the MaxAudioDurationMS default on
            // AudioRecordPanel.
            this.MaxDuration = 2 * 60 * 1000;
        }
        
        /// <summary>
        /// 录音格式
        /// </summary>
        public AudioRecordFormat AudioRecordFormat { get; set; }

        /// <summary>
        /// 录音文件最大长度
        /// </summary>
        public int MaxDuration { get; set; }

        /// <summary>
        /// 显示录音器
        /// </summary>
        public void Show()
        {
            // Settings are copied into the panel only here, so changing AudioRecordFormat or
            // MaxDuration after Show does not reach the panel already on screen.
            var RecordPanel = new AudioRecorder();
            RecordPanel.AudioRecordFormat = AudioRecordFormat;
            RecordPanel.MaxDuration = MaxDuration;
            // Each read of these properties builds a new DelegateCommand, and both wrap this
            // task's event raisers.
            RecordPanel.AudioRecordCompletedCommand = this.AudioRecordCompletedCommand;
            RecordPanel.AudioRecordStatusChangedCommand = this.AudioRecordStatusChangedCommand;
            popup_.ChildElement = RecordPanel;
            // The handler is removed before it is added, so after several calls one back press
            // still runs it once.
            popup_.BackPressed -= popup_BackPressed;
            popup_.BackPressed += popup_BackPressed;
            popup_.Show();
        }

        /// <summary>
        /// 关闭录音控件
        /// </summary>
        public async void Close()
        {
            if (popup_ != null)
                await popup_.CloseAsync();
        }

        void popup_BackPressed(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (popup_ == null) return;
            var popup = popup_.ChildElement;
            this.Close();
            // Setting Cancel on the event args lets the popup see that this handler took care of
            // the back press by closing.
            e.Cancel = true;
        }

        private ICommand AudioRecordStatusChangedCommand
        {
            get
            {
                return new DelegateCommand<AudioRecordStatusChangedArgs>((p) =>
                {
                    this.OnAudioRecordStatusChanged(p);

                });
            }
        }

        private ICommand AudioRecordCompletedCommand
        {
            get
            {
                return new DelegateCommand<AudioRecordCompletedArgs>((p) =>
                {
                    this.OnAudioRecordCompleted(p);
                    // The completed event is raised before closing, so handlers run while the
                    // panel is still shown. When Confirm is false the popup stays open.
                    if (p.Confirm)
                    {
                        this.Close();
                    }
                });
            }
        }

        #region 事件触发
        protected void OnAudioRecordStatusChanged(AudioRecordStatusChangedArgs e)
        {
            // With no subscribers the raise is skipped, so a status change with no listener does
            // nothing.
            if (AudioRecordStatusChanged != null)
            {
                this.AudioRecordStatusChanged(this, e);
            }
        }

        protected void OnAudioRecordCompleted(AudioRecordCompletedArgs e)
        {
            if (AudioRecordCompleted != null)
            {
                this.AudioRecordCompleted(this, e);
            }
        }
        #endregion

    }

    /// <summary>
    /// 录音事件状态变化
    /// </summary>
    public class AudioRecordStatusChangedArgs : EventArgs
    {
        /// <summary>
        /// The status is fixed when the args are built, because the setter is private.
        /// </summary>
        public AudioRecordStatusChangedArgs(AudioRecordStatus status)
        {
            this.AudioRecordStatus = status;
        }

        /// <summary>
        /// 录音状态
        /// </summary>
        public AudioRecordStatus AudioRecordStatus { get; private set; }
    }
}
