/*
 * Holds savings statistics, each announcing its changes through the inherited notification: the
 * fee saved, the call duration and per-service call counts. It also carries a TimeTag stamp, which
 * VoipDataSet reports as its latest savings-stats request time.
 */
using prilalix.Common;

namespace prilalix.Data
{
    public class SaveMoneyStats : NotificationObject
    {
        private double save_fee_;

        /// <summary>
        /// 节省话费
        /// </summary>
        public double SaveFee
        {
            get { return save_fee_; }
            set
            {
                // Exact double comparison: any difference, however tiny, notifies. NaN never
                // equals itself, so assigning NaN notifies every time.
                if (save_fee_ == value) return;
                save_fee_ = value;
                RaisePropertyChanged("SaveFee");
            }
        }

        private int call_duration_;

        /// <summary>
        /// 通话时长
        /// </summary>
        public int CallDuration
        {
            get { return call_duration_; }
            set
            {
                // Integer comparison, so assigning the same duration again raises nothing.
                if (call_duration_ == value) return;
                call_duration_ = value;
                RaisePropertyChanged("CallDuration");
            }
        }

        /// <summary>
        /// 随时说统计时间戳
        /// </summary>
        public int TimeTag { get; set; }

        /// <summary>
        /// The four counters below use the same compare-then-notify pattern and start at zero. No
        /// range is enforced, so negative counts are stored as given.
        /// </summary>
        private int private_times_;

        /// <summary>
        /// 随时说统计
        /// </summary>
        public int PrivateTimes
        {
            get { return private_times_; }
            set
            {
                if (private_times_ == value) return;
                private_times_ = value;
                RaisePropertyChanged("PrivateTimes");
            }
        }

        private int net_times_;

        /// <summary>
        /// 网络电话通话统计
        /// </summary>
        public int NetTimes
        {
            get { return net_times_; }
            set
            {
                if (net_times_ == value) return;
                net_times_ = value;
                RaisePropertyChanged("NetTimes");
            }
        }

        private int conf_times_;

        /// <summary>
        /// 语音会议通话统计
        /// </summary>
        public int ConfTimes
        {
            get { return conf_times_; }
            set
            {
                if (conf_times_ == value) return;
                conf_times_ = value;
                RaisePropertyChanged("ConfTimes");
            }
        }

        private int voip_times_;

        /// <summary>
        /// 易话通通话统计
        /// </summary>
        public int VoipTimes
        {
            get { return voip_times_; }
            set
            {
                if (voip_times_ == value) return;
                voip_times_ = value;
                RaisePropertyChanged("VoipTimes");
            }
        }
    }
}
