/*
 * A templated control that shows elapsed time as mm:ss and counts up once per second. A change to
 * TimerStatus calls ChangeTimerStatus. That method first stops and drops any running
 * DispatcherTimer, and for Start it resets the count, shows 00:00 and starts a new one-second
 * timer. Each tick increments the second counter and rewrites the TextTimer template part. When
 * elapsed milliseconds reach MaxTimerDurationMS (default 120000), the tick stops the timer through
 * ChangeTimerStatus directly, so the TimerStatus property keeps its current value.
 */
using System;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Media;

namespace prilalix.Common.Controls
{
    // Audio Record
    public class AudioRecordTimer : ContentControl
    {
        /// <summary>
        /// Taken from the template in OnApplyTemplate. The Start branch writes to it without a
        /// check, so the template must be applied before the timer is started.
        /// </summary>
        private TextBlock _innerTextBlock;
        private DispatcherTimer _innerTimer;
        /// <summary>
        /// Whole seconds counted since the last Start.
        /// </summary>
        private int _innerSecond;
        public AudioRecordTimer()
        {
            DefaultStyleKey = typeof(AudioRecordTimer);
        }

        protected override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
            _innerTextBlock = GetTemplateChild("TextTimer") as TextBlock;
        }

        public void ChangeTimerStatus(TimerStatus status)
        {
            // Because any existing timer is stopped and released here, a repeated Start always
            // restarts from zero and a Stop leaves no timer running.
            if (null != _innerTimer)
            {
                _innerTimer.Stop();
                _innerTimer = null;
            }
            switch (status)
            {
                case TimerStatus.Start:
                    _innerTextBlock.Text = "00:00";
                    _innerSecond = 0;
                    _innerTimer = new DispatcherTimer();
                    _innerTimer.Interval = TimeSpan.FromSeconds(1);
                    _innerTimer.Tick += InnerTimer_Tick;
                    _innerTimer.Start();
                    break;
                case TimerStatus.Stop:
                    if (null != _innerTimer)
                    {
                        _innerTimer.Stop();
                    }
                    break;
            }
        }

        private void InnerTimer_Tick(object sender, object e)
        {
            ++_innerSecond;
            // Example: after 75 ticks the display reads 01:15, with minutes from integer division
            // and seconds from the remainder.
            _innerTextBlock.Text = string.Format("{0:00}:{1:00}", _innerSecond / 60, _innerSecond % 60);
            // With the default 120000 ms, the timer stops on tick 120, right after 02:00 is shown.
            if (_innerSecond * 1000 >= MaxTimerDurationMS)
            {
                ChangeTimerStatus(TimerStatus.Stop);
            }
        }

        #region MaxTimerDurationMS

        /// <summary>
        /// Maximum running time in milliseconds, compared against the seconds count multiplied by
        /// 1000 on every tick.
        /// </summary>
        public static readonly DependencyProperty MaxTimerDurationMSProperty =
            DependencyProperty.Register("MaxTimerDurationMS", typeof(int), typeof(AudioRecordTimer),
                new PropertyMetadata(120000, new PropertyChangedCallback(OnMaxTimerDurationMSChanged)));
        public int MaxTimerDurationMS
        {
            get { return (int)GetValue(MaxTimerDurationMSProperty); }
            set { SetValue(MaxTimerDurationMSProperty, value); }
        }

        private static void OnMaxTimerDurationMSChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (null != d && d is AudioRecordTimer)
            {
                (d as AudioRecordTimer).MaxTimerDurationMS = (int)e.NewValue;
            }
        }

        #endregion

        #region TimerStatus

        /// <summary>
        /// Starts at TimerStatus.Default, so the first assignment of Start counts as a change and
        /// starts the timer.
        /// </summary>
        public static readonly DependencyProperty TimerStatusProperty =
            DependencyProperty.Register("TimerStatus", typeof(TimerStatus), typeof(AudioRecordTimer),
                 new PropertyMetadata(TimerStatus.Default, new PropertyChangedCallback(OnTimerStatusChanged)));

        public TimerStatus TimerStatus
        {
            get { return (TimerStatus)GetValue(TimerStatusProperty); }
            set { SetValue(TimerStatusProperty, value); }
        }

        private static void OnTimerStatusChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (null != d && d is AudioRecordTimer)
            {
                var oldValue = (TimerStatus)e.OldValue;
                var newValue = (TimerStatus)e.NewValue;
                // Only an actual change of status goes on to ChangeTimerStatus.
                if (oldValue == newValue)
                {
                    return;
                }
                (d as AudioRecordTimer).ChangeTimerStatus(newValue);
            }
        }

        #endregion

        #region TextForeground

        /// <summary>
        /// Registered with a black brush as the default.
        /// </summary>
        public static readonly DependencyProperty TextForegroundProperty =
            DependencyProperty.Register("TextForeground", typeof(SolidColorBrush), typeof(AudioRecordTimer),
                                         new PropertyMetadata(new SolidColorBrush(Windows.UI.Colors.Black), new PropertyChangedCallback(OnTextForegroundChanged)));

        public SolidColorBrush TextForeground
        {
            get { return (SolidColorBrush)GetValue(TextForegroundProperty); }
            set { SetValue(TextForegroundProperty, value); }
        }

        private static void OnTextForegroundChanged(DependencyObject obj, DependencyPropertyChangedEventArgs e)
        {
        }

        private void SetTextForeground(SolidColorBrush value)
        {
        }

        #endregion

        #region TextSize

        /// <summary>
        /// Registered with a default of 20.
        /// </summary>
        public static readonly DependencyProperty TextSizeProperty =
            DependencyProperty.Register("TextSize", typeof(double), typeof(AudioRecordTimer),
                                         new PropertyMetadata(20d, new PropertyChangedCallback(OnTextSizeChanged)));

        public double TextSize
        {
            get { return (double)GetValue(TextSizeProperty); }
            set { SetValue(TextSizeProperty, value); }
        }

        private static void OnTextSizeChanged(DependencyObject obj, DependencyPropertyChangedEventArgs e)
        {
        }

        private void SetTextSize(double value)
        {
        }

        #endregion
    }
}
