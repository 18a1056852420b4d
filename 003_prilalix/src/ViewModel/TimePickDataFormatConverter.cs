/*
 * Converts between the nullable DateTime kept in settings and the TimeSpan a time picker binds to,
 * keeping only the time of day.
 */
namespace prilalix.ViewModel
{
    /// <summary>
    /// 因为TimeSpan类型直接绑定会报错，所以加了一个类型转换器
    /// </summary>
    public class TimePickDataFormatConverter : Windows.UI.Xaml.Data.IValueConverter
    {
        public object Convert(object value, System.Type targetType, object parameter, string language)
        {
            var d = value as System.DateTime?;
            if (d == null) return null;
            return new System.TimeSpan(d.Value.Hour, d.Value.Minute, d.Value.Second);
        }

        public object ConvertBack(object value, System.Type targetType, object parameter, string language)
        {
            System.TimeSpan time=(System.TimeSpan)value;
            // Attaches the time to today's date, so 07:30 becomes today at 07:30:00; a value that
            // is not a TimeSpan makes the cast throw.
            System.DateTime d = new System.DateTime(System.DateTime.Now.Year, System.DateTime.Now.Month, System.DateTime.Now.Day, time.Hours, time.Minutes, time.Seconds);
            return new System.DateTime?(d);
        }
    }
}
