// Stands in for the messaging engine's YxCallType (the maker's native component, which can't be had).
// The kind of a recorded call: a free call in or out, a carrier call to one number (protected number), an overseas one, a conference. Names for the same kind share its value.
namespace nbiz.provider
{
    public enum YxCallType
    {
        YX_CALL_TYPE_IN = 0,
        YX_CALL_TYPE_OUT = 1,
        YX_CALL_TYPE_MULTI = 2,
        kPrivateCall = 3,
        kOverseas = 4,

        kConferenceCall = YX_CALL_TYPE_MULTI,
        kMultiCall = YX_CALL_TYPE_MULTI,
        kProtected = kPrivateCall,
    }
}
