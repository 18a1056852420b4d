/*
 * Two equality comparers for Stranger items in hash-based collections: one treats two items as
 * equal when their Sid values are equal, the other when their PhoneNumber values are equal.
 */
using System.Collections.Generic;
using Windows.ApplicationModel.Contacts;

namespace prilalix.Data
{
    public class StrangerEquality : IEqualityComparer<Stranger>
    {
        public bool Equals(Stranger x, Stranger y)
        {
            return x.Sid == y.Sid;
        }

        public int GetHashCode(Stranger obj)
        {
            // The object comparer returns 0 for a null Sid instead of throwing.
            return EqualityComparer<object>.Default.GetHashCode(obj.Sid);
        }
    }

    public class PhoneContactComparer : IEqualityComparer<Stranger>
    {
        public bool Equals(Stranger x, Stranger y)
        {
            bool f = x.PhoneNumber == y.PhoneNumber;
            return f;
        }

        public int GetHashCode(Stranger obj)
        {
            return obj.PhoneNumber.GetHashCode();
        }
    }

}
