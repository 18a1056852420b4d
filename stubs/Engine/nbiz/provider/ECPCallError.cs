// Stands in for the messaging engine's ECPCallError (the maker's native component, which can't be had).
// Why a carrier call was refused (besides 8001: no minutes left).
namespace nbiz.provider
{
    public enum ECPCallError
    {
        kECPCallErrorCallerNoPhone = 601,
        kECPCallErrorNotSurportedPhone = 602,
        kECPCallErrorForbidden = 603,
        kECPCallErrorConnected = 604,
        kECPCallErrorConfHost = 605,
    }
}
