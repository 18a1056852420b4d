// Stands in for the messaging engine's GateType (the maker's native component, which can't be had).
// The way a message came in (key 12 of a message); the members and values are those the XAML type info lists.
namespace nbiz.provider
{
    public enum GateType
    {
        kGateNormal = 0,
        kGateYiliao = 1,
        kGateDial = 2,
        kGateSMS = 3,
    }
}
