/*
 * A call record whose constructor stamps CallDate with the current local time.
 */
using nbiz.provider;
using System;

namespace prilalix.Data
{
    public class NewbieGuideCallRecord : BaseCallRecord
    {
        public NewbieGuideCallRecord()
        {
            CallDate = DateTime.Now;
        }
    }
}
