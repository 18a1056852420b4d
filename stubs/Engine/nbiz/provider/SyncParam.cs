// Stands in for the messaging engine's SyncParam (the maker's native component, which can't be had).
// Data sync after sign-in: step 0 started, step 1 finished.

namespace nbiz.provider
{
    public class SyncParam
    {
        public uint step_;
    }
}
