/*
 * Holds the start and end of a quiet period as nullable times that raise change events when they
 * change. The constructor sets both times to the current time, and StartTimeString and
 * EndTimeString hold the two property names as text.
 */
using System;
using prilalix.Common;
using prilalix.Common.Utilities;

namespace prilalix.Data
{
    public class NoDisturbingTime : NotificationObject
    {
        private DateTime? _startTime = null;
        private DateTime? _endTime = null;

        public DateTime? StartTime
        {
            get
            {
                return _startTime;
            }

            set
            {
                if (_startTime == value)
                {
                    return;
                }
                _startTime = value;
                RaisePropertyChanged(() => StartTime);
            }
        }

        public DateTime? EndTime
        {
            get
            {
                return _endTime;
            }

            set
            {
                if (_endTime == value)
                {
                    return;
                }
                _endTime = value;
                RaisePropertyChanged(() => EndTime);
            }
        }

        public NoDisturbingTime()
            : base()
        {
            // The fields are written directly, so construction raises no change event.
            _startTime = DateTime.Now;
            _endTime = DateTime.Now;
        }

        public static readonly string StartTimeString = "StartTime";
        public static readonly string EndTimeString = "EndTime";
    }
}
