/*
 * A list of display items, possibly of mixed types, that can look up a call record by conference
 * id across its combined groups.
 */
using nbiz.provider;
using System.Collections.ObjectModel;
using System.Linq;

namespace prilalix.Data
{
    public class CombinedCallRecordCollection : ObservableCollection<object>
    {
        public BaseCallRecord FindRecordByConfId(string conf_id)
        {
            BaseCallRecord result = null;
            foreach(var item in this)
            {
                if (item is CombinedCallRecord)
                {
                    var c = item as CombinedCallRecord;
                    // Only groups whose representative record is multi-party or incoming are
                    // searched. The first record with an ordinally equal ConferenceId is returned,
                    // and null is returned when none match.
                    if (c.CallRecord.CallType == YxCallType.YX_CALL_TYPE_MULTI || c.CallRecord.CallType == YxCallType.YX_CALL_TYPE_IN)
                    {
                        result = c.Records.FirstOrDefault(r => (r as PrivateCallRecord).ConferenceId == conf_id);
                        if (result != null)
                        {
                            break;
                        }
                    }
                }
            }
            return result;
        }
    }
}
