// Stands in for the messaging engine's YxCallQuotaType (the maker's native component, which can't be had).
// Which call minutes a time-limit request asks for: carrier calls, the inland allowance, roaming.
namespace nbiz.provider
{
    public enum YxCallQuotaType
    {
        ECP = 1,
        INLAND = 2,
        ROAMING = 3,
    }
}
