using System;
using Windows.UI.Xaml.Data;

namespace prilalix.Common.Controls
{
    /// <summary>
    /// Drives an AudioRecordTimer from a recording status: the timer runs from the start of a
    /// recording and stops with it.
    /// </summary>
    public class RecordTimerStatusConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, string language)
        {
            if (value is AudioRecordStatus)
            {
                switch ((AudioRecordStatus)value)
                {
                    case AudioRecordStatus.Started:
                    case AudioRecordStatus.Recording:
                    case AudioRecordStatus.Canceling:
                        return TimerStatus.Start;
                    case AudioRecordStatus.Stopped:
                        return TimerStatus.Stop;
                }
            }
            return TimerStatus.Default;
        }

        public object ConvertBack(object value, Type targetType, object parameter, string language)
        {
            throw new NotImplementedException();
        }
    }
}
