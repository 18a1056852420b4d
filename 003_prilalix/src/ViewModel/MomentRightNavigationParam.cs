/*
 * Carries the user id and SnserType that MomentSetRightsVM reads as its navigation parameter.
 */
using prilalix.Data;

namespace prilalix.ViewModel
{
    public class MomentRightNavigationParam
    {
        public string Uid { get; set; }
        public SnserType SType { get; set; }
    }
}
