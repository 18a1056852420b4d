/*
 * Call record for calls that may involve a conference, adding the conference id, the dialled and
 * full numbers, and the other members' numbers. Callees is built lazily from Numbers through
 * VoipHelper.ConvertToPhoneContact and cached in callees_.
 */
using System.Collections.Generic;
using prilalix.Service.Helpers;

namespace prilalix.Data
{
    public class PrivateCallRecord : BaseCallRecord
    {
        private bool	is_inactive_;
        private string	conf_id_;
        // 被叫号码
        private string	number_;
        // 随时说作为主叫向易话通发起请求时，因有主叫选号码的功能，则用该字段保存完整的号码。否则，只存储归属地号码。
        private string	full_number_;
        // 随时说作为被叫，当作为被叫开启会议模式的时候，会收到当前会议包含的其他所有成员的信息，则在此处保存被叫以外的其他成员信息。
        private List<string> numbers_;
        // 如果是会议的话，需要保存被叫号码以外的,全部会议成员列表。
        private List<Stranger> callees_;

        /// <summary>
        /// 是否用户主动删除
        /// false： 用户没有主动删除
        /// true:  用户删除
        /// </summary>
        public bool IsInactive
        {
            get { return is_inactive_; }
            // Unlike the other setters, this one raises no change notification, so bindings do not
            // see IsInactive change.
            set 
            {
                if (is_inactive_ == value) return;
                is_inactive_ = value;
            }
        }

        /// <summary>
        /// CombinedCallRecordCollection.FindRecordByConfId matches this value using ordinal string
        /// equality.
        /// </summary>
        public string ConferenceId
        {
            get { return conf_id_; }
            set 
            {
                if (conf_id_ == value) return;
                conf_id_ = value;
                RaisePropertyChanged("ConferenceId");
            }
        }

        public string CallNumber
        {
            get { return number_; }
            set 
            {
                if (number_ == value) return;
                number_ = value;
                RaisePropertyChanged("CallNumber");
            }
        }

        public string FullNumber
        {
            get { return full_number_; }
            set 
            {
                if (full_number_ == value) return;
                full_number_ = value;
                RaisePropertyChanged("FullNumber");
            }
        }

        public List<string> Numbers
        {
            get { return numbers_; }
            set 
            {
                if (numbers_ == value) return;
                numbers_ = value;
                RaisePropertyChanged("Numbers");
            }
        }

        public List<Stranger> Callees
        {
            // 首次尚未转换时，根据号码列表转换出会议成员列表；之后直接使用已转换好的内容，节省处理时间。
            get
            {
                // Once callees_ holds a list, later changes to Numbers are not reflected;
                // assigning null to Callees lets the next read rebuild it. With Numbers null or
                // empty the getter returns whatever callees_ holds, which is null if it was never
                // set, and building the cache raises no notification.
                if (callees_ == null && numbers_ != null && numbers_.Count > 0)
                {
                    callees_ = VoipHelper.ConvertToPhoneContact(numbers_);
                }
                return callees_;
            }
            set 
            {
                if (callees_ == value) return;
                callees_ = value;
                RaisePropertyChanged("Callees");
            }
        }

    }
}
