/*
 * Converts between DateTime and whole-second Unix timestamps through Utils, hands out strictly
 * increasing current timestamps, and turns audio lengths in milliseconds into rounded seconds for
 * display.
 */
using System;

namespace prilalix.Common.Utilities
{
    public static class TimeUtil
    {
        /// <summary>
        /// Last stamp handed out; starts at 0.
        /// </summary>
        private static int _cachedCurrentTimeStamp;

        public static int GetCurrentTimeStamp()
        {
            int time_stamp = Utils.ToTicks(DateTime.Now);

            // Two calls within the same second, or a clock that goes back, get the last value plus
            // one; e.g. two calls at 1000 return 1000 and 1001, so stamps can run ahead of the
            // clock.
            if (time_stamp <= _cachedCurrentTimeStamp)
            {
                time_stamp = _cachedCurrentTimeStamp + 1;
            }

            _cachedCurrentTimeStamp = time_stamp;

            return time_stamp;
        }

        public static DateTime GetDateTimeFromTimetag(int time)
        {
            return Utils.ToDateTime((uint)time);
        }

        public static int GetTimetagFromDateTime(DateTime date)
        {
            return Utils.ToTicks(date);
        }

        //时间毫秒数，转换为标识时间长短的秒数
        public static string GetSecondTimeForShow(int millisecond)
        {
            int second_time = GetAudioSecondTime(millisecond);

            // e.g. 2600 ms gives "3\"".
            return string.Format("{0}\"", second_time);
        }

        public static int GetAudioSecondTime(int millisecond)
        {
             if (millisecond < 0)
            {
                return 0;
            }

            int second_time = millisecond / 1000;

            //多余500做一秒处理
             if (millisecond % 1000 > 500)
             {
                 second_time++;
             }

            return second_time;
        }
    }
}
