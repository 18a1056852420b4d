/*
 * Maps each uid to the set of tids recorded for it, creating the set on the first AddItem.
 * RemoveItem leaves empty sets in place, and Contains answers false for an unknown uid.
 */
using System.Collections.Generic;
using System.Linq;
using prilalix.Common.Utilities;

namespace prilalix.Service.Helpers
{
    class UserInTeamIconDictionary : Dictionary<string, HashSet<string>>
    {
        public void AddItem(string uid, string tid)
        {
            // A null from Utils.TryGetValue is treated as no entry for this uid.
            var collection = Utils.TryGetValue(this, uid);
            if (collection == null)
            {
                collection = new HashSet<string>();
                this[uid] = collection;
            }

            if (!collection.Contains(tid))
                collection.Add(tid);
        }

        public void RemoveItem(string uid, string tid)
        {
            var collection = Utils.TryGetValue(this, uid);
            if (collection == null)
                return;
            collection.Remove(tid);
        }

        public bool Contains(string uid, string tid)
        {
            var collection = Utils.TryGetValue(this, uid);
            if (collection == null)
                return false;
            return collection.Contains(tid);
        }
    }
}
