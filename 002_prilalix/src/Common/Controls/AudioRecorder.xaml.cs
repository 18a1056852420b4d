using System.Windows.Input;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;

namespace prilalix.Common.Controls
{
    /// <summary>
    /// The recorder AudioRecorderTask shows in its popup: a recording panel with a button that
    /// starts recording and, while recording, stops and keeps it, and a button that drops it.
    /// Format, limit and commands are handed to the panel when the control loads.
    /// </summary>
    public sealed partial class AudioRecorder : UserControl
    {
        public AudioRecorder()
        {
            this.AudioRecordFormat = AudioRecordFormat.Aac;
            this.MaxDuration = 2 * 60 * 1000;
            this.InitializeComponent();
        }

        /// <summary>
        /// 录音格式
        /// </summary>
        public AudioRecordFormat AudioRecordFormat { get; set; }

        /// <summary>
        /// 录音最大长度，毫秒
        /// </summary>
        public int MaxDuration { get; set; }

        public ICommand AudioRecordStatusChangedCommand { get; set; }

        public ICommand AudioRecordCompletedCommand { get; set; }

        private void AudioRecorder_Loaded(object sender, RoutedEventArgs e)
        {
            this.RecordPanel.AudioRecordFormat = this.AudioRecordFormat;
            this.RecordPanel.MaxAudioDurationMS = this.MaxDuration;
            this.RecordPanel.RecordFormUI = AudioRecordFormUI.Manul;
            AudioRecordCommand.SetAudioRecordCompletedCommand(this.RecordPanel, this.AudioRecordCompletedCommand);
            AudioRecordCommand.SetAudioRecordStatusChangedCommand(this.RecordPanel, this.AudioRecordStatusChangedCommand);
        }

        private void OnRecordButtonClick(object sender, RoutedEventArgs e)
        {
            var vm = this.RecordPanel.DataContext as AudioRecordPanelVM;
            if (vm == null)
            {
                return;
            }
            if (vm.ShowRecordAnimation)
            {
                vm.RecordBtnClickCommand.Execute(e);
            }
            else
            {
                this.RecordPanel.StartRecord();
            }
        }

        private void OnCancelButtonClick(object sender, RoutedEventArgs e)
        {
            var vm = this.RecordPanel.DataContext as AudioRecordPanelVM;
            if (vm != null)
            {
                vm.RecordCancelBtnClickCommand.Execute(e);
            }
        }
    }
}
