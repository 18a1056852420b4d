/*
 * Plain property bag holding Fid, Index and a MomentViewerType value.
 */
using System;

namespace prilalix.ViewModel
{
    public class MomentViewerNavigationParam
    {
        public long Fid { get; set; }
        public int Index { get; set; }
        public MomentViewerType ViewerType { get; set; }
    }
}
