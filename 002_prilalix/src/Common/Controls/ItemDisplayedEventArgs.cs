/*
 * Event arguments carrying the index of a displayed item, fixed once by the constructor.
 */
using System;

namespace prilalix.Common.Controls
{
    public class ItemDisplayedEventArgs : EventArgs
    {
        public int ItemIndex { get; private set; }
        public ItemDisplayedEventArgs(int itemIndex)
        {
            ItemIndex = itemIndex;
        }
    }
}
