/*
 * Event data for a message list scroll: a scroll position kind and an optional index, defaulting
 * to 0.
 */
using System;
using prilalix.Data;

namespace prilalix.ViewModel
{
    public class MsgListViewScrollArgs : EventArgs
    {
        public MsgListViewScrollArgs(ScrollPosTypeEnum pos,int index = 0)
        {
            Pos = pos;
            Index = index;
        }
        public ScrollPosTypeEnum Pos { get; private set; }
        public int Index { get; private set; }
    }
}
