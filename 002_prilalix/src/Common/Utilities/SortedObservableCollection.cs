/*
 * Keeps items in CompareTo order by inserting each added item at its sorted position.
 */
using System;
using System.Collections.ObjectModel;

namespace prilalix.Common.Utilities
{
    public class SortedObservableCollection<T> : ObservableCollection<T> where T : IComparable<T>
    {
        public SortedObservableCollection() { }

        public void Add(T item)
        {
            int i = FindInsertPosition(item);
            Insert(i, item);
        }

        private int FindInsertPosition(T item)
        {
            int pos;
            // Naive search for interstion position.
            for (pos = 0; pos < Count; pos++)
            {
                // Stops at the first element the new item exceeds, so the order is descending and
                // equal items go after existing ones. For example, adding 4 to [5, 3, 1] gives [5,
                // 4, 3, 1].
                if (item.CompareTo(this[pos]) > 0)
                {
                    break;
                }
            }
            return pos;
        }
    }
}
