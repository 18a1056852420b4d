// Stands in for the messaging engine's PrivateCallRecordModel (the maker's native component, which
// can't be had). A carrier call to one number, or a conference call to several, with its call id.
using System.Collections.Generic;

namespace nbiz.provider
{
    public class PrivateCallRecordModel : YXCallRecord
    {
        private readonly string conf_id_;
        private readonly string number_;
        private readonly string full_number_;
        private readonly List<string> phone_nums_;

        internal bool Inactive;

        public PrivateCallRecordModel(YXCallRecordBase record, string conf_id, string number, string full_number, IList<string> phone_nums)
            : base(record)
        {
            conf_id_ = conf_id ?? string.Empty;
            number_ = number ?? string.Empty;
            full_number_ = full_number ?? string.Empty;
            phone_nums_ = new List<string>(phone_nums ?? new string[0]);
            Inactive = true;
        }

        public string GetConfId() { return conf_id_; }
        public string GetNumber() { return number_; }
        public string GetFullNumber() { return full_number_; }
        public IList<string> GetPhoneNums() { return phone_nums_; }

        // true until the call's end (its length) is known
        public bool IsInActive() { return Inactive; }

        internal override string Counterpart()
        {
            return GetRecordBase().call_type_ + ":" + string.Join(",", phone_nums_.Count > 0 ? phone_nums_ : new List<string> { number_ });
        }
    }
}
