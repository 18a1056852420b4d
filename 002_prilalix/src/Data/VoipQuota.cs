/*
 * Pairs a total minute allowance with the remaining minutes; each setter stores the value and
 * notifies only when it changes.
 */
using prilalix.Common;

namespace prilalix.Data
{
    public class VoipQuota : NotificationObject
    {
        private int quota_;

        /// <summary>
        /// 易话通分钟数总额
        /// </summary>
        public int Quota
        {
            get { return quota_; }
            set
            {
                if (quota_ == value) return;
                quota_ = value;
                RaisePropertyChanged("Quota");
            }
        }

        /// <summary>
        /// Nothing ties Balance to Quota, so a balance above the quota or below zero is stored as
        /// given.
        /// </summary>
        private int balance_;

        /// <summary>
        /// 易话通分钟数余额
        /// </summary>
        public int Balance
        {
            get { return balance_; }
            set
            {
                if (balance_ == value) return;
                balance_ = value;
                RaisePropertyChanged("Balance");
            }
        }
    }
}
