using System;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.ApplicationModel;
using Windows.UI.Xaml.Navigation;
using Windows.UI.Xaml.Media.Imaging;
using Windows.Storage;
using Windows.Media.Capture;

using Windows.Storage.Streams;

#if NETFX_CORE
using System.Runtime.InteropServices.WindowsRuntime;
#endif

namespace prilalix.Common.Controls
{
	public sealed partial class AudioRecordPanel : UserControl
	{
        public AudioRecordPanel()
        {
            this.InitializeComponent();
            this.DataContext = new AudioRecordPanelVM { HostUserControl = this };
            this.Loaded += AudioRecordPanel_Loaded;
            this.Unloaded += AudioRecordPanel_Unloaded;
        }

        /// <summary>
        /// 录音音量
        /// </summary>
        public static DependencyProperty RecordVolumeProperty = DependencyProperty.Register("RecordVolume", typeof(int), typeof(AudioRecordPanel), new PropertyMetadata(AudioConstant.kDefaultVolume));
        public int RecordVolume
        {
            get { return (int)GetValue(RecordVolumeProperty); }
            set { SetValue(RecordVolumeProperty, value); }
        }
    
        /// <summary>
        /// 录音当前状态
        /// </summary>
        public static DependencyProperty RecordStatusProperty = DependencyProperty.Register("RecordStatus", typeof(AudioRecordStatus), typeof(AudioRecordPanel), new PropertyMetadata(AudioRecordStatus.Default));
        public AudioRecordStatus RecordStatus
        {
            get { return (AudioRecordStatus)GetValue(RecordStatusProperty); }
            set { SetValue(RecordStatusProperty, value); }
        }

        /// <summary>
        /// 音频录制的格式
        /// </summary>
        public static DependencyProperty AudioFormatProperty = DependencyProperty.Register("AudioRecordFormat", typeof(AudioRecordFormat), typeof(AudioRecordPanel), new PropertyMetadata(AudioRecordFormat.None, OnAudioFormatChanged));
        public AudioRecordFormat AudioRecordFormat
        {
            get { return (AudioRecordFormat)GetValue(AudioFormatProperty); }
            set { SetValue(AudioFormatProperty, value); }
        }
        private static void OnAudioFormatChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (d != null && d is AudioRecordPanel)
            {
                (d as AudioRecordPanel).ChangeAudioFormat((AudioRecordFormat)e.NewValue);
            }
        }
        public void ChangeAudioFormat(AudioRecordFormat audioRecordFormat)
        {
            (this.DataContext as AudioRecordPanelVM).AudioRecordFormat = audioRecordFormat;
        }

        /// <summary>
        /// 最大音频录制时长
        /// </summary>
        public static DependencyProperty MaxAudioDurationMSProperty = DependencyProperty.Register("MaxAudioDurationMS", typeof(int), typeof(AudioRecordPanel), new PropertyMetadata(120000, OnMaxAudioDurationMSChanged));
        public int MaxAudioDurationMS
        {
            get { return (int)GetValue(MaxAudioDurationMSProperty); }
            set { SetValue(MaxAudioDurationMSProperty, value); }
        }
        private static void OnMaxAudioDurationMSChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (d != null && d is AudioRecordPanel)
            {
                (d as AudioRecordPanel).ChangeMaxAudioDurationMS((int)e.NewValue);
            }
        }
        public void ChangeMaxAudioDurationMS(int maxAudioDurationMS)
        {
            (this.DataContext as AudioRecordPanelVM).MaxAudioDurationMS = maxAudioDurationMS;
        }

        /// <summary>
        /// 录音控件揭半圆方式
        /// </summary>
        public static DependencyProperty RecordFormUIProperty = DependencyProperty.Register("RecordFormUI", typeof(AudioRecordFormUI), typeof(AudioRecordPanel), new PropertyMetadata(AudioRecordFormUI.Manul, OnRecordFormUIChanged));
        public AudioRecordFormUI RecordFormUI
        {
            get { return (AudioRecordFormUI)GetValue(RecordFormUIProperty); }
            set { SetValue(RecordFormUIProperty, value); }
        }
        private static void OnRecordFormUIChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (d != null && d is AudioRecordPanel)
            {
                (d as AudioRecordPanel).ChangeRecordFormUI((AudioRecordFormUI)e.NewValue);
            }
        }
        public void ChangeRecordFormUI(AudioRecordFormUI audioRecordFormUI)
        {
            (this.DataContext as AudioRecordPanelVM).AudioRecordFormUI = audioRecordFormUI;
        }

		private void AudioRecordPanel_Loaded(object sender, RoutedEventArgs e)
		{
            if (DesignMode.DesignModeEnabled) return;

            Window.Current.VisibilityChanged += Current_VisibilityChanged;
		}

        void Current_VisibilityChanged(object sender, Windows.UI.Core.VisibilityChangedEventArgs e)
        {
            if (e.Visible == true)
            {
                (this.DataContext as AudioRecordPanelVM).HostUserControl = this;
            }
        }


		private void AudioRecordPanel_Unloaded(object sender, RoutedEventArgs e)
		{
            if (DesignMode.DesignModeEnabled) return;

            Window.Current.VisibilityChanged -= Current_VisibilityChanged;
		}

        public async void StartRecord()
        {
            AudioRecordPanelVM viewModel = this.DataContext as AudioRecordPanelVM;
            if (viewModel != null)
                await viewModel.StartRecordAsync();
        }
    }
}
