/*
 * Turns DateTime values into short localized labels for display. DateTimeHelper supplies weekday
 * names, parts of the day and relative minutes-or-hours-ago text from AppResources, and the four
 * one-way binding converters below call it. Each converter compares dt with midnight today,
 * yesterday, the day before and the latest Sunday, checking them in that order. If none matches,
 * it falls back to a month-day or year-month-day string. The converters differ in what they show
 * for today and whether they add a clock time.
 */
using System;
using Windows.UI.Xaml.Data;
using prilalix.Resources;
using Windows.Globalization.DateTimeFormatting;

namespace prilalix.Data
{
    public static class DateTimeHelper
    {
        /// <summary>
        /// Maps each DayOfWeek to its resource string. The default branch only catches values
        /// outside the enum's seven members and reuses the Sunday text.
        /// </summary>
        public static string GetOnDayOfWeek(DayOfWeek dow)
        {
            string ret;
            switch (dow)
            {
                case DayOfWeek.Monday:
                    ret = AppResources.Current["Monday"];
                    break;
                case DayOfWeek.Tuesday:
                    ret = AppResources.Current["Tuesday"];
                    break;
                case DayOfWeek.Wednesday:
                    ret = AppResources.Current["Wednesday"];
                    break;
                case DayOfWeek.Thursday:
                    ret = AppResources.Current["Thursday"];
                    break;
                case DayOfWeek.Friday:
                    ret = AppResources.Current["Friday"];
                    break;
                case DayOfWeek.Saturday:
                    ret = AppResources.Current["Saturday"];
                    break;
                case DayOfWeek.Sunday:
                    ret = AppResources.Current["Sunday"];
                    break;
                default:
                    ret = AppResources.Current["Sunday"];
                    break;
            }
            return ret;
        }

        public static string GetTimePeriod(DateTime time)
        {
            int h = time.Hour;
            string ret = String.Empty;
            // Splits the day into 0-4 daybreak, 5-11 morning, 12-17 afternoon and 18-23 evening.
            // DateTime.Hour is always 0-23, so one branch always matches and the empty string is
            // never returned.
            if (h >= 0 && h < 5)
            {
                ret = AppResources.Current["DayBreak"];
            }
            else if (h >= 5 && h < 12)
            {
                ret = AppResources.Current["Morning"];
            }
            else if (h >= 12 && h < 18)
            {
                ret = AppResources.Current["Afternoon"];
            }
            else if (h >= 18 && h < 24)
            {
                ret = AppResources.Current["Evening"];
            }
            return ret;
        }

        /// <summary>
        /// Builds a relative label from an elapsed span: under 5 minutes is just now, under 60
        /// minutes a minute count, under 24 hours an hour count. A span of 24 hours or more returns
        /// an empty string.
        /// </summary>
        public static string GetTimeToday(TimeSpan ts)
        {
            string ret = String.Empty;
            // Convert.ToInt32 rounds to nearest, so subtracting 0.5 first mostly truncates: 7.9
            // minutes becomes 7.4 and rounds to 7. At exact whole values the midpoint goes to the
            // even neighbor, so 7.0 gives 6 and 8.0 gives 8. A negative span from a future time
            // gives a negative count and lands in just now.
            int min = Convert.ToInt32(ts.TotalMinutes - 0.5);
            int hour = Convert.ToInt32(ts.TotalHours - 0.5);
            if (min < 5)
            {
                ret = AppResources.Current["JustNow"];
            }
            else if (min < 60)
            {
                ret = String.Format(AppResources.Current["BeforeMinutes"], min);
            }
            else if (hour < 24)
            {
                ret = String.Format(AppResources.Current["BeforeHours"], hour);
            }
            return ret;
        }
    }

    //显示在聊天界面右上角
    public class DateTimeConverter : IValueConverter
    {
        public object Convert(object value, System.Type targetType, object parameter, string language)
        {
            DateTime dt = (DateTime)value;
            DateTime now = DateTime.Now;
            // Midnight of the current day, with only sub-millisecond ticks left over. yesterday
            // and preYesterday step back whole days from it.
            DateTime today = now - new TimeSpan(0, now.Hour, now.Minute, now.Second, now.Millisecond);
            DateTime yesterday = today - new TimeSpan(1, 0, 0, 0, 0);
            DateTime preYesterday = yesterday - new TimeSpan(1, 0, 0, 0, 0);
            // DayOfWeek counts Sunday as 0, so this goes back to the Sunday of the current week.
            // On a Wednesday (3) it subtracts three days; on a Sunday it stays at today.
            DateTime dawnOfTheWeek = today - new TimeSpan((int)today.DayOfWeek, 0, 0, 0, 0);

            // Zero ticks is default(DateTime), treated as no time and shown as nothing. A null
            // value never reaches this point, because the unboxing cast above throws first.
            if (dt.Ticks == 0)
            {
                return null;
            }

            String localized = null;
            // Comparing year, month and day ignores the time of day. The three specific days are
            // tested before the week check because they can also fall on or after Sunday: on a
            // Wednesday, a Monday time shows the day-before label, not Monday.
            if (dt.Year == now.Year && dt.Month == now.Month && dt.Day == now.Day)
            {
                // Hour % 12 gives a 12-hour clock after the period word, so 14:05 becomes the
                // afternoon text followed by 2:05, and noon gives 0. {2:d2} pads minutes to two
                // digits.
                localized = String.Format("{0} {1}:{2:d2}", DateTimeHelper.GetTimePeriod(dt), dt.Hour % 12, dt.Minute);
            }
            else if (dt.Year == yesterday.Year && dt.Month == yesterday.Month && dt.Day == yesterday.Day)
            {
                localized = AppResources.Current["Yesterday"];
            }
            else if (dt.Year == preYesterday.Year && dt.Month == preYesterday.Month && dt.Day == preYesterday.Day)
            {
                localized = AppResources.Current["Preyesterday"];
            }
            else if (dt >= dawnOfTheWeek)
            {
                // Every dt on or after Sunday midnight reaches here, including a time on a later
                // day than today, which is shown by its weekday name.
                localized = DateTimeHelper.GetOnDayOfWeek(dt.DayOfWeek);
            }
            else
            {
                // Older times show month-day without padding, and switch to the yy-M-d form only
                // when the year differs.
                if (dt.Year == now.Year)
                {
                    localized = dt.ToString("M-d");
                }
                else
                {
                    localized = dt.ToString("yy-M-d");
                }
            }
            return localized;
        }

        public object ConvertBack(object value, System.Type targetType, object parameter, string language)
        {
            throw new System.NotImplementedException();
        }
    }

    //显示在朋友圈 
    public class SnsDateTimeConverter : IValueConverter 
    {
        /// <summary>
        /// Follows the same ladder as DateTimeConverter, but a time from today shows relative text
        /// from GetTimeToday instead of a clock time.
        /// </summary>
        public object Convert(object value, System.Type targetType, object parameter, string language)
        {
            DateTime dt = (DateTime)value;
            DateTime now = DateTime.Now;
            DateTime today = now - new TimeSpan(0, now.Hour, now.Minute, now.Second, now.Millisecond);
            DateTime yesterday = today - new TimeSpan(1, 0, 0, 0, 0);
            DateTime preYesterday = yesterday - new TimeSpan(1, 0, 0, 0, 0);
            DateTime dawnOfTheWeek = today - new TimeSpan((int)today.DayOfWeek, 0, 0, 0, 0);                             

            if (dt.Ticks == 0)
            {
                return null;
            }

            // For a past time today, elapsed stays under 24 hours, so GetTimeToday's empty-string
            // case does not arise there.
            TimeSpan elapsed = now - dt;
            String localized = null;
            if (dt.Year == now.Year && dt.Month == now.Month && dt.Day == now.Day) 
            {
                localized = DateTimeHelper.GetTimeToday(elapsed);
            }
            else if (dt.Year == yesterday.Year && dt.Month == yesterday.Month && dt.Day == yesterday.Day)  
            {
                localized = AppResources.Current["Yesterday"];
            }
            else if (dt.Year == preYesterday.Year && dt.Month == preYesterday.Month && dt.Day == preYesterday.Day)  
            {
                localized = AppResources.Current["Preyesterday"];
            }
            else if (dt >= dawnOfTheWeek)
            {
                localized = DateTimeHelper.GetOnDayOfWeek(dt.DayOfWeek);
            }
            else
            {
                if (dt.Year == now.Year)
                {
                    localized = dt.ToString("M-d");
                }
                else
                {
                    localized = dt.ToString("yy-M-d");
                }
            }
            return localized;
        }

        public object ConvertBack(object value, System.Type targetType, object parameter, string language)
        {
            throw new System.NotImplementedException();
        }
    }

    //直接格式化显示在聊天界面左边
    public class MsgTimeConverter : IValueConverter
    {
        public object Convert(object value, System.Type targetType, object parameter, string language)
        {
            // Only this converter checks for null before casting, and it returns an empty string
            // in that case.
            if (value == null)
            {
                return "";
            }
            DateTime dt = (DateTime)value;
            DateTime now = DateTime.Now;
            DateTime today = now - new TimeSpan(0, now.Hour, now.Minute, now.Second, now.Millisecond);
            DateTime yesterday = today - new TimeSpan(1, 0, 0, 0, 0);
            DateTime preYesterday = yesterday - new TimeSpan(1, 0, 0, 0, 0);
            DateTime dawnOfTheWeek = today - new TimeSpan((int)today.DayOfWeek, 0, 0, 0, 0);

            if (dt.Ticks == 0)
            {
                return null;
            }

            TimeSpan elapsed = now - dt;
            String localized = null;
            // A 24-hour clock time is appended to every label, including today's, giving the today
            // text, a space and a time such as 14:05.
            String timeFormat = dt.ToString("HH:mm");

            if (dt.Year == now.Year && dt.Month == now.Month && dt.Day == now.Day)
            {
                localized = AppResources.Current["Today"];
            }
            else if (dt.Year == yesterday.Year && dt.Month == yesterday.Month && dt.Day == yesterday.Day)
            {
                localized = AppResources.Current["Yesterday"];
            }
            else if (dt.Year == preYesterday.Year && dt.Month == preYesterday.Month && dt.Day == preYesterday.Day)
            {
                localized = AppResources.Current["Preyesterday"];
            }
            else if (dt >= dawnOfTheWeek)
            {
                localized = DateTimeHelper.GetOnDayOfWeek(dt.DayOfWeek);
            }
            else
            {
                if (dt.Year == now.Year)
                {
                    // Month and day are zero-padded here, unlike the M-d form in the other
                    // converters.
                    localized = dt.ToString("MM-dd");
                }
                else
                {
                    localized = dt.ToString("yy-MM-dd");
                }
            }
            return localized + " " + timeFormat;
        }

        public object ConvertBack(object value, System.Type targetType, object parameter, string language)
        {
            throw new System.NotImplementedException();
        }
    }


    public class CallDateTimeConverter : IValueConverter 
    {
        /// <summary>
        /// The converter parameter chooses between a clock time and a day label; the result is
        /// never both.
        /// </summary>
        public object Convert(object value, System.Type targetType, object parameter, string language)
        {
            DateTime dt = (DateTime)value;
            DateTime now = DateTime.Now;
            DateTime today = now - new TimeSpan(0, now.Hour, now.Minute, now.Second, now.Millisecond);
            DateTime yesterday = today - new TimeSpan(1, 0, 0, 0, 0);
            DateTime preYesterday = yesterday - new TimeSpan(1, 0, 0, 0, 0);
            DateTime dawnOfTheWeek = today - new TimeSpan((int)today.DayOfWeek, 0, 0, 0, 0);

            if (dt.Ticks == 0)
            {
                return null;
            }

            String localized = null;

            // Convert.ToBoolean turns a null parameter into false and parses "True" or "False"
            // strings case-insensitively. Any other string throws FormatException.
            bool showDate = System.Convert.ToBoolean(parameter);

            if (!showDate)
            {
                // Uses the same period-plus-12-hour format as DateTimeConverter's today case, so
                // noon shows as 0 here too.
                localized = String.Format("{0} {1}:{2:d2}", DateTimeHelper.GetTimePeriod(dt), dt.Hour%12, dt.Minute);
                return localized;
            }

            if (dt.Year == now.Year && dt.Month == now.Month && dt.Day == now.Day)
            {
                localized = AppResources.Current["Today"];
            }
            else if (dt.Year == yesterday.Year && dt.Month == yesterday.Month && dt.Day == yesterday.Day)
            {
                localized = AppResources.Current["Yesterday"];
            }
            else if (dt.Year == preYesterday.Year && dt.Month == preYesterday.Month && dt.Day == preYesterday.Day)
            {
                localized = AppResources.Current["Preyesterday"];
            }
            else if (dt >= dawnOfTheWeek)
            {
                localized = DateTimeHelper.GetOnDayOfWeek(dt.DayOfWeek);
            }
            else
            {
                if (dt.Year == now.Year)
                {
                    localized = dt.ToString("M-d");
                }
                else
                {
                    localized = dt.ToString("yy-M-d");
                }
            }
            return localized;
        }

        public object ConvertBack(object value, System.Type targetType, object parameter, string language)
        {
            throw new System.NotImplementedException();
        }
    }
}
