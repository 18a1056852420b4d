/*
 * Event arguments naming which media keyboard function was clicked, fixed at construction.
 */
using System;

namespace prilalix.Common.Controls
{
    public class MediaKBEventArgs : EventArgs
    {
        public MediaKBEventArgs(FunctionEnum id)
        {
            FunctionID = id;
        }

        public FunctionEnum FunctionID { get; private set; }
    }
}
