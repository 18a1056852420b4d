/*
 * Holds two unsigned counters, Count and Unread, both starting at zero. Each setter passes the
 * field, the new value and the property name to SetAndRaiseProperty so that bound views can be
 * notified.
 */
#region Using directives

using prilalix.Common;

#endregion

namespace prilalix.Data
{
    public class StarCoinInfo : NotificationObject
    {
        private uint count_;
        private uint unread_;

        #region Properties (2)

        public uint Count
        {
            get
            {
                return count_;
            }

            set
            {
                SetAndRaiseProperty(ref count_, value, "Count");
            }
        }

        public uint Unread
        {
            get
            {
                return unread_;
            }

            set
            {
                SetAndRaiseProperty(ref unread_, value, "Unread");
            }
        }

        #endregion // Properties
    }
}
