// Stands in for the messaging engine's group of calls in the call history (the maker's native
// component, which can't be had): calls in a row with the same party, newest first.
using System.Collections.Generic;

namespace nbiz.provider
{
    public class YXCallCombinedRecord
    {
        private readonly List<YXCallRecord> records_;

        public YXCallCombinedRecord(IEnumerable<YXCallRecord> records)
        {
            records_ = new List<YXCallRecord>(records ?? new YXCallRecord[0]);
        }

        public IList<YXCallRecord> GetRecords() { return records_; }
    }
}
