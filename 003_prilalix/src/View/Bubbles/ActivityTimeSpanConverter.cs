/*
 * Turns a single activity message or a code-claim message into a display string of its start and
 * end dates, for use in XAML bindings. Both branches convert the message's numeric start and end
 * fields with Utils.ToDateTime and format each as year/month/day joined by " ~ ". The code-claim
 * branch also puts a leading label before the range. Any other value gives null, and converting
 * back is not supported.
 */
using prilalix.Data;
using System;
using Windows.UI.Xaml.Data;

namespace prilalix.View.Bubbles
{
    public class ActivityTimeSpanConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, string language)
        {
            // The zero-padded pattern gives fixed-width dates, so the two ends of the range line
            // up in the same format.
            string ymdFormat = "yyyy/MM/dd";//格式

            if (value is PASingleActivityMsg)
            {
                PASingleActivityMsg actMsg = value as PASingleActivityMsg;//单图文活动续报消息

                if (actMsg == null) return null;

                DateTime startTime = prilalix.Common.Utilities.Utils.ToDateTime((uint)actMsg.Start);
                DateTime endTime = prilalix.Common.Utilities.Utils.ToDateTime((uint)actMsg.End);

                return string.Format("{0} ~ {1}", startTime.ToString(ymdFormat), endTime.ToString(ymdFormat));
            }
            else if (value is PASendCodeMsg)
            {
                PASendCodeMsg SendCodeMsg = value as PASendCodeMsg;//单图文领码消息

                // The is test above ensures the as cast is non-null here, so no null check is
                // needed.
                DateTime startTime = prilalix.Common.Utilities.Utils.ToDateTime((uint)SendCodeMsg.StartTime);
                DateTime endTime = prilalix.Common.Utilities.Utils.ToDateTime((uint)SendCodeMsg.EndTime);

                string result = string.Format("活动时间     {0} ~ {1}", startTime.ToString(ymdFormat), endTime.ToString(ymdFormat));
                return result;
            }

            return null;
        }

        public object ConvertBack(object value, Type targetType, object parameter, string language)
        {
            throw new NotSupportedException();
        }
    }
}
