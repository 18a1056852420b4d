/*
 * A user control that passes its three dependency properties through to an
 * AudioRecordVolumeFigureVM held in DataContext. A new RecordVolume pushes a sample into the view
 * model's bar collection. A RecordStatus of Stopped resets all bars. FigureForeground sets the
 * brush for samples pushed after that point. Each forwarding method casts DataContext with as and
 * calls it with no null check, so DataContext must already be that view model whenever one of
 * these properties changes.
 */
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Media;

namespace prilalix.Common.Controls
{
    public sealed partial class AudioRecordVolumeFigure : UserControl
    {
        public AudioRecordVolumeFigure()
        {
            this.InitializeComponent();
        }

        #region RecordVolume
      

        /// <summary>
        /// The default is AudioConstant.kDefaultVolume. The callback only runs on a change, so the
        /// default itself is never pushed as a sample.
        /// </summary>
        public static DependencyProperty RecordVolumeProperty = DependencyProperty.Register("RecordVolume", typeof(int), typeof(AudioRecordVolumeFigure),
           new PropertyMetadata(AudioConstant.kDefaultVolume, new PropertyChangedCallback(OnRecordVolumeChangedProperty)));

        public int RecordVolume
        {
            get
            {
                return (int)GetValue(RecordVolumeProperty);
            }
            set
            {
                SetValue(RecordVolumeProperty, value);
            }
        }

        static void OnRecordVolumeChangedProperty(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (null != d && d is AudioRecordVolumeFigure)
            {
                (d as AudioRecordVolumeFigure).ChangeRecordVolume((int)(e.NewValue));
            }
        }

        /// <summary>
        /// The view model adds the sample at the front and drops the last one, so the number of
        /// bars stays the same.
        /// </summary>
        public void ChangeRecordVolume(int volume)
        {
            (DataContext as AudioRecordVolumeFigureVM).ChangeRecordVolume(volume);
        }

        #endregion

        #region RecordStatus

       

        public static DependencyProperty RecordStatusProperty = DependencyProperty.Register("RecordStatus", typeof(AudioRecordStatus), typeof(AudioRecordVolumeFigure),
           new PropertyMetadata(AudioRecordStatus.Default, new PropertyChangedCallback(OnRecordStatusChangedProperty)));

        public AudioRecordStatus RecordStatus
        {
            get
            {
                return (AudioRecordStatus)GetValue(RecordStatusProperty);
            }
            set
            {
                SetValue(RecordStatusProperty, value);
            }
        }

        static void OnRecordStatusChangedProperty(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (null != d && d is AudioRecordVolumeFigure)
            {
                (d as AudioRecordVolumeFigure).ChangeRecordStatus((AudioRecordStatus)(e.NewValue));
            }
        }

        /// <summary>
        /// Only Stopped has an effect; every other status is ignored here.
        /// </summary>
        public void ChangeRecordStatus(AudioRecordStatus status)
        {
            if (status == AudioRecordStatus.Stopped)
            {
                (DataContext as AudioRecordVolumeFigureVM).InitDatas();
            }
        }

        #endregion

        #region FigureForeground

        

        public static DependencyProperty FigureForegroundProperty = DependencyProperty.Register("FigureForeground", typeof(SolidColorBrush), typeof(AudioRecordVolumeFigure),
           new PropertyMetadata(new SolidColorBrush(Windows.UI.Colors.White), new PropertyChangedCallback(OnFigureForegroundChangedProperty)));

        public SolidColorBrush FigureForeground
        {
            get
            {
                return (SolidColorBrush)GetValue(FigureForegroundProperty);
            }
            set
            {
                SetValue(FigureForegroundProperty, value);
            }
        }

        static void OnFigureForegroundChangedProperty(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (null != d && d is AudioRecordVolumeFigure)
            {
                (d as AudioRecordVolumeFigure).ChangeFigureForeground((SolidColorBrush)e.NewValue);
            }
        }

        /// <summary>
        /// Bars already in the collection keep the brush they were created with; only samples
        /// pushed after this call use the new one.
        /// </summary>
        public void ChangeFigureForeground(SolidColorBrush brush)
        {
            (DataContext as AudioRecordVolumeFigureVM).FigureForeground = brush;
        }
        #endregion
    }
}
