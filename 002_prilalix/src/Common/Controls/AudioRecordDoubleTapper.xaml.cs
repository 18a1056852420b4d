/*
 * Wraps a record panel and passes two commands set by its owner down to that panel as attached
 * commands. The owner sets them as plain properties, and the Loaded handler copies them onto
 * RecordPanel. Values set after that copy do not reach the panel until Loaded runs again.
 * StartRecord just forwards to the panel.
 */
using System.Runtime.InteropServices.WindowsRuntime;
using System.Windows.Input;
using Windows.Foundation;
using Windows.Foundation.Collections;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Controls.Primitives;
using Windows.UI.Xaml.Data;
using Windows.UI.Xaml.Input;
using Windows.UI.Xaml.Media;
using Windows.UI.Xaml.Media.Animation;
using Windows.UI.Xaml.Navigation;



// The User Control item template is documented at http://go.microsoft.com/fwlink/?LinkId=234236

namespace prilalix.Common.Controls
{
    public sealed partial class AudioRecordDoubleTapper : UserControl
    {
        public AudioRecordDoubleTapper()
        {
            this.InitializeComponent();
        }

        public ICommand AudioRecordCompletedCommand { get; set; }

        public ICommand AudioRecordStatusChangedCommand { get; set; }

        public void StartRecord()
        {
            this.RecordPanel.StartRecord();
        }

        private void AudioRecordDoubleTapper_Loaded(object sender, RoutedEventArgs e)
        {
            // Only the completion and status commands are passed down, so the panel's volume
            // events get no command from this control.
            AudioRecordCommand.SetAudioRecordCompletedCommand(this.RecordPanel, this.AudioRecordCompletedCommand);
            AudioRecordCommand.SetAudioRecordStatusChangedCommand(this.RecordPanel, this.AudioRecordStatusChangedCommand);
        }
    }
}
