/*
 * Defines three attached ICommand properties through which a host hands an AudioRecordPanel
 * commands for its status, volume and completion events. Setting a property subscribes a static
 * handler to the matching event of the panel's AudioRecordPanelVM data context. When the view
 * model raises that event, the handler goes back to a panel through the view model's
 * HostUserControl, reads that panel's current command and runs it with the event arguments if
 * CanExecute allows. The command is read when the event fires, not when it is subscribed. So
 * replacing the command takes effect at once, and setting it to null silences the event while the
 * subscription stays in place.
 */
using Windows.UI.Xaml;
using System.Windows.Input;

namespace prilalix.Common.Controls
{
    /// <summary>
    /// 基于语音录制面板实现的xaml通信接口
    /// </summary>
    public static class AudioRecordCommand
    {
        /// <summary>
        /// 语音录制状态变化命令
        /// </summary>
        public static readonly DependencyProperty AudioRecordStatusChangedProperty =
             DependencyProperty.RegisterAttached("AudioRecordStatusChangedCommand",
             typeof(ICommand), typeof(AudioRecordCommand),
             new PropertyMetadata(null, OnAudioRecordStatusChangedPropertyChanged));

        /// <summary>
        /// The change callback runs only when the stored value actually changes, so setting the
        /// same command again does not resubscribe.
        /// </summary>
        public static void SetAudioRecordStatusChangedCommand(DependencyObject d, ICommand value)
        {
            d.SetValue(AudioRecordStatusChangedProperty, value);
        }
        /// <summary>
        /// This is called by the event handler on every event, so it always returns the command
        /// that is current at that moment.
        /// </summary>
        public static ICommand GetAudioRecordStatusChangedCommand(DependencyObject d)
        {
            return (ICommand)d.GetValue(AudioRecordStatusChangedProperty);
        }

        /// <summary>
        /// Runs when the command is set. It subscribes only if the panel's DataContext is already
        /// its view model at that moment; setting the command again keeps a single subscription.
        /// </summary>
        private static void OnAudioRecordStatusChangedPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            // The data context as it is right now decides which view model gets subscribed. A view
            // model assigned later is not subscribed by this call.
            var recordPanel = d as Common.Controls.AudioRecordPanel;
            AudioRecordPanelVM vm = (recordPanel.DataContext as AudioRecordPanelVM);
            if (vm != null)
            {
                vm.AudioRecordStatusChanged -= OnAudioRecordStatusChanged;
                vm.AudioRecordStatusChanged += OnAudioRecordStatusChanged;
            }
        }

        /// <summary>
        /// The handler is static and shared by every panel. It therefore finds the right panel
        /// through the sender's HostUserControl instead of holding a reference to one.
        /// </summary>
        private static void OnAudioRecordStatusChanged(object sender, AudioRecordStatusChangedArgs e)
        {
            var vm = sender as AudioRecordPanelVM;
            var recordPanel = vm.HostUserControl;
            // Example: if the panel's command was replaced after the subscription, the new command
            // runs here. If the command is null or CanExecute(e) returns false, the event is
            // dropped.
            ICommand command = GetAudioRecordStatusChangedCommand(recordPanel);
            if (command != null && command.CanExecute(e))
            {
                command.Execute(e);
            }
        }

        /// <summary>
        /// 语音录制音量变化命令
        /// </summary>
        public static readonly DependencyProperty AudioRecordVolumeChangedProperty =
             DependencyProperty.RegisterAttached("AudioRecordVolumeChangedCommand",
             typeof(ICommand), typeof(AudioRecordCommand),
             new PropertyMetadata(null, OnAudioRecordVolumeChangedPropertyChanged));

        public static void SetAudioRecordVolumeChangedCommand(DependencyObject d, ICommand value)
        {
            d.SetValue(AudioRecordVolumeChangedProperty, value);
        }
        public static ICommand GetAudioRecordVolumeChangedCommand(DependencyObject d)
        {
            return (ICommand)d.GetValue(AudioRecordVolumeChangedProperty);
        }

        /// <summary>
        /// Follows the same rule as the status command: the DataContext must be set first, and a
        /// repeated set keeps a single subscription.
        /// </summary>
        private static void OnAudioRecordVolumeChangedPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var recordPanel = d as Common.Controls.AudioRecordPanel;
            AudioRecordPanelVM vm = (recordPanel.DataContext as AudioRecordPanelVM);
            if (vm != null)
            {
                vm.AudioRecordVolumeChanged -= OnAudioRecordVolumeChanged;
                vm.AudioRecordVolumeChanged += OnAudioRecordVolumeChanged;
            }
        }

        /// <summary>
        /// Works the same way as the status handler, but passes AudioRecordVolumeArgs to the
        /// command.
        /// </summary>
        private static void OnAudioRecordVolumeChanged(object sender, AudioRecordVolumeArgs e)
        {
            var vm = sender as AudioRecordPanelVM;
            var recordPanel = vm.HostUserControl;
            ICommand command = GetAudioRecordVolumeChangedCommand(recordPanel);
            if (command != null && command.CanExecute(e))
            {
                command.Execute(e);
            }
        }

        /// <summary>
        /// 录音完成命令
        /// </summary>
        public static readonly DependencyProperty AudioRecordCompletedProperty =
             DependencyProperty.RegisterAttached("AudioRecordCompletedCommand",
             typeof(ICommand), typeof(AudioRecordCommand),
             new PropertyMetadata(null, OnAudioRecordCompletedPropertyChanged));

        public static void SetAudioRecordCompletedCommand(DependencyObject d, ICommand value)
        {
            d.SetValue(AudioRecordCompletedProperty, value);
        }
        public static ICommand GetAudioRecordCompletedCommand(DependencyObject d)
        {
            return (ICommand)d.GetValue(AudioRecordCompletedProperty);
        }

        /// <summary>
        /// Follows the same rule as the status command: the DataContext must be set first, and a
        /// repeated set keeps a single subscription.
        /// </summary>
        private static void OnAudioRecordCompletedPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var recordPanel = d as Common.Controls.AudioRecordPanel;
            AudioRecordPanelVM vm = (recordPanel.DataContext as AudioRecordPanelVM);
            if (vm != null)
            {
                vm.AudioRecordCompleted -= OnAudioRecordCompleted;
                vm.AudioRecordCompleted += OnAudioRecordCompleted;
            }
        }

        /// <summary>
        /// Works the same way as the status handler. The command receives AudioRecordCompletedArgs,
        /// which AudioRecordAutoTask stores and passes on through its Completed event.
        /// </summary>
        private static void OnAudioRecordCompleted(object sender, AudioRecordCompletedArgs e)
        {
            var vm = sender as AudioRecordPanelVM;
            var recordPanel = vm.HostUserControl;
            ICommand command = GetAudioRecordCompletedCommand(recordPanel);
            if (command != null && command.CanExecute(e))
            {
                command.Execute(e);
            }
        }


    }
}
