/*
 * Holds a session's messages in display order and finds them by client message id.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using prilalix.Data;

namespace prilalix.Data
{
    public class SessionMsgDataCollection : ObservableCollection<SessionMsgData>
    {
        public SessionMsgDataCollection()
        {
        }

        public void Remove(string msg_id)
        {
            // The match is exact and case-sensitive; only the first message with that id is
            // removed, and an unknown id does nothing.
            SessionMsgData msg = this.FirstOrDefault(s => s.ClientMsgID == msg_id);
            if (msg != null)
            {
                Remove(msg);
            }
        }

        public void AddMsg(SessionMsgData msg)
        {
            Add(msg);
        }

        public void AddMsgs(System.Collections.Generic.IEnumerable<SessionMsgData> msgs)
        {
            foreach (var m in msgs)
            {
                Add(m);
            }
        }

        public void InsertMsg(int index, SessionMsgData msg)
        {
            Insert(index, msg);
        }

        public void ReplaceMsg(int index, SessionMsgData msg)
        {
            // Replaces the item in place and raises a replace notice; an index outside 0 to
            // Count-1 throws ArgumentOutOfRangeException.
            SetItem(index, msg);
        }

        public int GetMsgIndex(string msg_id)
        {
            int index = -1;
            foreach (var m in this)
            {
                index++;
                // Unlike the other lookups this one ignores case, so "AB1" finds "ab1" here but
                // not through FirstOrDefault or Remove.
                if (string.Compare(msg_id, m.ClientMsgID, StringComparison.OrdinalIgnoreCase) == 0)
                {
                    return index;
                }
            }

            return -1;
        }

        public SessionMsgData FirstOrDefault(string msg_id)
        {
            return this.FirstOrDefault(s => s.ClientMsgID == msg_id);
        }

        public SessionMsgData LastOrDefault(string msg_id)
        {
            // With duplicate ids this returns the last copy, while FirstOrDefault returns the
            // first.
            return this.LastOrDefault(s => s.ClientMsgID == msg_id);
        }
    }
}
