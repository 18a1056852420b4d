/*
 * Holds call-related state: the combined call history, three minute quotas, an older balance
 * figure, savings statistics and timestamps of recent server requests. The stored properties
 * notify only on real changes. The auto properties and the computed LastSaveMoneyStatsRequestTime
 * raise nothing.
 */
using nbiz.provider;
using System;
using prilalix.Common;
using Newtonsoft.Json;
using ICSharpCode.SharpZipLib.Zip;

namespace prilalix.Data
{
    public class VoipDataSet : NotificationObject, IClearable
    {
        /// <summary>
        /// The call history and savings stats start null. The three quotas start as fresh VoipQuota
        /// objects, so the quota properties are non-null until null is assigned.
        /// </summary>
        private CombinedCallRecordCollection combined_call_records_ = null;
        private VoipQuota voipquota_inland_ = new VoipQuota();
        private VoipQuota voipquota_overseas_ = new VoipQuota();
        private VoipQuota voipquota_voiceconf_ = new VoipQuota();
        private int ecpcall_balance_;
        private SaveMoneyStats savemoney_stats_;

        public CombinedCallRecordCollection CombinedCallRecords
        {
            get { return combined_call_records_; }
            set
            {
                // Reference comparison only; edits inside the same collection surface through its
                // own collection-changed events, not through this property.
                if (combined_call_records_ == value) return;
                combined_call_records_ = value;
                RaisePropertyChanged("CombinedCallRecords");
            }
        }

        /// <summary>
        /// 易话通分钟数余额-国内
        /// </summary>
        public VoipQuota VoipQuotaInland
        {
            get { return voipquota_inland_; }
            set
            {
                // Reference comparison: assigning a different VoipQuota with equal Quota and
                // Balance still notifies. Editing the held object's fields notifies only on that
                // object.
                if (voipquota_inland_ == value) return;
                voipquota_inland_ = value;
                RaisePropertyChanged("VoipQuotaInland");
            }
        }

        /// <summary>
        /// 易话通分钟数余额-国外
        /// </summary>
        public VoipQuota VoipQuotaOverseas
        {
            get { return voipquota_overseas_; }
            set
            {
                if (voipquota_overseas_ == value) return;
                voipquota_overseas_ = value;
                RaisePropertyChanged("VoipQuotaOverseas");
            }
        }

        /// <summary>
        /// 易话通电话会议分钟数余额
        /// </summary>
        public VoipQuota VoipQuotaVoiceConf
        {
            get { return voipquota_voiceconf_; }
            set
            {
                if (voipquota_voiceconf_ == value) return;
                voipquota_voiceconf_ = value;
                RaisePropertyChanged("VoipQuotaVoiceConf");
            }
        }

        /// <summary>
        /// 旧的易话通绑定手机余额
        /// </summary>
        public int EcpCallBalance
        {
            get { return ecpcall_balance_; }
            set
            {
                if (ecpcall_balance_ == value) return;
                ecpcall_balance_ = value;
                RaisePropertyChanged("EcpCallBalance");
            }
        }

        /// <summary>
        /// 节省话费
        /// </summary>
        public SaveMoneyStats SaveMoneyStats
        {
            get { return savemoney_stats_; }
            set
            {
                if (savemoney_stats_ == value) return;
                savemoney_stats_ = value;
                RaisePropertyChanged("SaveMoneyStats");
            }
        }

        /// <summary>
        /// Plain auto property that defaults to false; changing it raises no notification.
        /// </summary>
        public bool IsCallActEnable { get; set; }

        /// <summary>
        /// 节省话费统计的最新请求完成时间
        /// </summary>
        public int LastSaveMoneyStatsRequestTime
        {
            // Derived from the held stats: with no SaveMoneyStats it reads 0, and with stats whose
            // TimeTag is 1200 it reads 1200. Replacing the stats object does not notify for this
            // property.
            get { return savemoney_stats_ != null ? savemoney_stats_.TimeTag : 0; }
        }

        /// <summary>
        /// 请求网络电话和语音会议的资源内容的最新请求时间
        /// </summary>
        public int LastPresentedVoipResourceRequestTime { get; set; }

        /// <summary>
        /// 客户端向服务器端发送通话记录页面切换请求的最新请求时间
        /// </summary>
        public DateTime? LastReportTabActionRequestTime { get; set; }


        public void Clear()
        {
        }
    }
}
